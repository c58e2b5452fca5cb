/*
 * Reads a user-chosen workbook through a hidden Excel instance and walks the active sheet's used
 * rows from row 2 on. Each row with a non-empty number is appended to the recipient grid. Excel is
 * quit after the loop, and any failure resets the cursor and shows the exception message.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.SmsEmail
{
    public partial class frmSend_Sms
    {
        /// <summary>
        /// Adds recipients from an Excel file that the user chooses: row 1 holds the headers, and
        /// from row 2 on column 1 is the name and column 2 the mobile number. Each row with a
        /// number becomes a selected recipient.
        /// </summary>
        private void btnExcell_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog openDlg = new System.Windows.Forms.OpenFileDialog();
                openDlg.Title = "انتخاب فایل اکسل لیست گیرنده گان";
                openDlg.Filter = "Excel File|*.xls;*.xlsx";

                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    Microsoft.Office.Interop.Excel._Application app = new
                    Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Open(openDlg.FileName);
                    Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;

                    app.Visible = false;
                    // The row count comes from the sheet's used range. For example, a count of 5
                    // makes the loop read rows 2 through 5, and row 1 is skipped as the header
                    // row.
                    int Count_Rows = worksheet.UsedRange.Rows.Count;

                    for (int i = 2; i <= Count_Rows; i++)
                    {
                        // Value2 holds the raw cell value, so a number stored as a numeric cell is
                        // turned into its text before trimming.
                        string NG = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 1]).Value2).Trim();
                        string TG = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)worksheet.Cells[i, 2]).Value2).Trim();
                        // A row with a name but no number is dropped.
                        if (TG == "") continue;
                        // Values go in the grid's column order: an empty first cell, "True" to
                        // mark the recipient selected, the name, the number, and an empty last
                        // cell.
                        dg.Rows.Add("", "True", NG, TG, "");
                    }

                    app.Quit();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
