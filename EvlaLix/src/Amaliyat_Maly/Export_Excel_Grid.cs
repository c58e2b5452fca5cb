/*
 * Exports tabular data to an Excel file through Excel COM automation. The grid overload copies the
 * grid's visible text into a DataTable of strings and hands it to the table overload. The table
 * overload asks the user for a path, writes the table cell by cell into a new workbook, and saves
 * it. The wait cursor and the result message are applied to the owner form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    /// <summary>
    /// Writes a list to an Excel file that the user chooses: the visible text columns of a grid with
    /// their headers, or every column of a table. Used by the export buttons of the accounting and
    /// chart-of-accounts lists.
    /// </summary>
    public static class Export_Excel_Grid
    {
        /// <summary>
        /// The columns of the DataTable take the grid column Name and keep HeaderText as the
        /// Caption. Hidden columns and image columns are skipped, so the sheet shows only the text
        /// the user sees.
        /// </summary>
        public static void Save(Form owner, DataGridView grid, string fileName, string sheetName)
        {
            DataTable table = new DataTable();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (!column.Visible || column is DataGridViewImageColumn) continue;
                table.Columns.Add(column.Name).Caption = column.HeaderText;
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The placeholder row of an editable grid is skipped, so no empty row is added at
                // the end.
                if (row.IsNewRow) continue;
                DataRow dr = table.NewRow();
                foreach (DataColumn dc in table.Columns)
                    dr[dc] = Convert.ToString(row.Cells[dc.ColumnName].Value);
                table.Rows.Add(dr);
            }
            Save(owner, table, fileName, sheetName);
        }

        public static void Save(Form owner, DataTable table, string fileName, string sheetName)
        {
            try
            {
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.FileName = fileName + ".xls";
                saveDlg.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveDlg.Filter = "Excel File|*.xls";
                // If the user cancels, the method returns before the cursor changes or Excel
                // starts, so nothing is written.
                if (saveDlg.ShowDialog() != DialogResult.OK)
                    return;
                owner.Cursor = Cursors.WaitCursor;
                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                app.Visible = false;
                worksheet.Name = sheetName;
                // Excel indexes from 1, and row 1 holds the captions, so table cell [r][c] goes to
                // sheet cell [r + 2, c + 1]. For example, the first data value lands at row 2,
                // column 1. Each cell is a separate COM call.
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    worksheet.Cells[1, c + 1] = table.Columns[c].Caption;
                    for (int r = 0; r < table.Rows.Count; r++)
                        worksheet.Cells[r + 2, c + 1] = Convert.ToString(table.Rows[r][c]);
                }
                // Only the path from the dialog and exclusive access are set; the other arguments
                // keep Excel's defaults.
                workbook.SaveAs(saveDlg.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                app.Quit();
                owner.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Any failure, including Excel failing to start, resets the cursor and shows the
                // exception text as a warning.
                owner.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
