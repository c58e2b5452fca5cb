/*
 * Copies a DataGridView into a new Excel workbook through Office interop, one cell at a time, and
 * saves it where the user picks. The grid's formatted cell text is written, so numbers and dates
 * land as the text shown on screen. Any error is shown to the user instead of being thrown.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// Writes the rows of a list grid, with its visible text columns and their headers, to an Excel
    /// file that the user chooses. The invoice and instalment lists of this folder share it.
    /// </summary>
    static class Export_Excel_Grid
    {
        public static void Export(Form owner, DataGridView dg, string File_Name, string Sheet_Name)
        {
            try
            {
                // An empty grid returns before any dialog opens, and so does a cancelled save
                // dialog.
                if (dg.Rows.Count == 0) return;
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.FileName = File_Name + ".xls";
                saveDlg.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveDlg.Filter = "Excel File|*.xls";
                if (saveDlg.ShowDialog(owner) != DialogResult.OK) return;
                // The wait cursor is reset both after saving and in the catch.
                owner.Cursor = Cursors.WaitCursor;

                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                app.Visible = false;
                worksheet.Name = Sheet_Name;

                // Counts only exported columns, so skipped ones leave no gap: with visible A,
                // hidden B and visible C, A goes to Excel column 1 and C to column 2.
                int Column_Excel = 0;
                foreach (DataGridViewColumn column in dg.Columns)
                {
                    if (!column.Visible || column is DataGridViewImageColumn || column is DataGridViewCheckBoxColumn) continue;
                    Column_Excel++;
                    // Excel cells are 1-based: row 1 holds the headers, and grid row i goes to row
                    // i + 2.
                    worksheet.Cells[1, Column_Excel] = column.HeaderText;
                    for (int i = 0; i < dg.Rows.Count; i++)
                        worksheet.Cells[i + 2, Column_Excel] = Convert.ToString(dg[column.Index, i].FormattedValue);
                }
                // Saves to the chosen path, then Quit closes the hidden Excel instance.
                workbook.SaveAs(saveDlg.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                app.Quit();
                owner.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                owner.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
