/*
 * Exports the Moein list grid to an Excel workbook through Excel COM automation. The user picks a
 * path, and each visible non-image column becomes a header cell plus one cell per grid row. The
 * workbook is then saved and Excel quits. Any exception resets the cursor and shows its message.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.SarFasl
{
    public partial class frmBase_Moein
    {
        /// <summary>
        /// Writes the rows shown in the list, with the visible text columns and their headers, to
        /// an Excel file that the user chooses.
        /// </summary>
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog();
                saveDlg.FileName = "لیست حساب های معین.xls";
                saveDlg.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveDlg.Filter = "Excel File|*.xls";

                // Cancelling the dialog does nothing, and the wait cursor is only set once a path
                // is chosen.
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    Microsoft.Office.Interop.Excel._Application app = new
                    Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet worksheet = null;

                    app.Visible = false;
                    worksheet = workbook.ActiveSheet;
                    worksheet.Name = "Moein List";

                    // Excel cells are 1-based, and skipped columns leave no gaps: with grid
                    // columns A (visible), B (hidden) and C (visible), A goes to Excel column 1
                    // and C to column 2.
                    int Column_Excel = 0;
                    foreach (DataGridViewColumn column in dgSarfasl.Columns)
                    {
                        if (!column.Visible || column is DataGridViewImageColumn) continue;
                        Column_Excel++;
                        worksheet.Cells[1, Column_Excel] = column.HeaderText;
                        // Row 1 holds the headers, so grid row i lands on sheet row i + 2.
                        // Convert.ToString turns null cell values into empty strings.
                        for (int i = 0; i < dgSarfasl.Rows.Count; i++)
                            worksheet.Cells[i + 2, Column_Excel] = Convert.ToString(dgSarfasl[column.Index, i].Value);
                    }

                    string FilePath = saveDlg.FileName;
                    workbook.SaveAs(FilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    app.Quit();
                    this.Cursor = Cursors.Default;
                    FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // An exception thrown after the wait cursor was set would otherwise leave it
                // showing.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
