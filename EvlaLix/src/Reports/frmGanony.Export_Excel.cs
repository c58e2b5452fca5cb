/*
 * Exports the rows of dtSearch to a new Excel workbook through Office automation. It checks that
 * the table has rows, asks the user where to save, fills one sheet cell by cell and saves it. A
 * message is shown on success, on an empty table or on any exception.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmGanony
    {
        /// <summary>
        /// Writes the rows of the last report run (dtSearch, filled by tolBtn_Report_Click), with
        /// the column names as headers, to the Excel file the user chooses.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty table stops here, before any dialog is shown or any Excel instance is
                // started.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.FileName = "دفاتر قانونی.xls";
                saveDlg.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveDlg.Filter = "Excel File|*.xls";
                // Cancelling the dialog returns with nothing created or written.
                if (saveDlg.ShowDialog() != DialogResult.OK) return;

                this.Cursor = Cursors.WaitCursor;
                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                app.Visible = false;
                worksheet.Name = "Dafater Ganony";

                // Sheet cells are 1-based and row 1 holds the headers, so table cell [i][j] goes
                // to row i+2, column j+1; the first data value lands in A2. Convert.ToString turns
                // DBNull into an empty cell.
                for (int j = 0; j < dtSearch.Columns.Count; j++)
                {
                    worksheet.Cells[1, j + 1] = dtSearch.Columns[j].ColumnName;
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                        worksheet.Cells[i + 2, j + 1] = Convert.ToString(dtSearch.Rows[i][j]);
                }

                // Only the access mode is set to exclusive; every other SaveAs option is left at
                // its default by passing Type.Missing.
                workbook.SaveAs(saveDlg.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                app.Quit();
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // The wait cursor set before the export is reset here as well, so a failure does
                // not leave it showing.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
