/*
 * Exports the consumption slip list to Excel in two ways. The grid export hands dg to a shared
 * helper. The detail export reruns the Load_Masraf procedure with the list's current filter, taken
 * from Where_Querey. It then writes every returned row through Excel interop into a file the user
 * chooses.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Masraf : Form
    {
        // Export button (and Ctrl+E): the grid goes to an Excel file.
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "لیست برگه مصرف", "Masraf");
        }

        // The detail export writes every item row of the listed slips (the same rows the detailed
        // prints use) to an Excel file, one column per field.
        private void btnExport_Excel_Riz_Click(object sender, EventArgs e)
        {
            try
            {
                // Where_Querey holds a prefix, then '@', then the filter. Example: "top(400)@"
                // becomes "@", and index 1 is not below length minus one (0), so the filter is
                // empty.
                string s = (Where_Querey == "" || Where_Querey == "top(400)@") ? "@" : Where_Querey;
                int index = (s.IndexOf('@') + 1);
                s = index < (s.Length - 1) ? s.Substring(index) : "";
                // The year comes from GlobalVars; the slip id passed is 0.
                System.Data.DataTable dtRiz = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "Load_Masraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, s, "frmMasraf");
                // An empty result ends here without a file or a message.
                if (dtRiz.Rows.Count <= 0) return;
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.FileName = "لیست برگه مصرف با جزئیات.xls";
                saveDlg.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveDlg.Filter = "Excel File|*.xls";
                // A cancelled dialog returns before Excel is started.
                if (saveDlg.ShowDialog(this) != DialogResult.OK) return;
                this.Cursor = Cursors.WaitCursor;
                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                app.Visible = false;
                worksheet.Name = "Riz_Masraf";
                // Excel cells are 1-based: row 1 holds the column names and data starts at row 2.
                // Every value is written as text.
                for (int c = 0; c < dtRiz.Columns.Count; c++)
                {
                    worksheet.Cells[1, c + 1] = dtRiz.Columns[c].ColumnName;
                    for (int i = 0; i < dtRiz.Rows.Count; i++)
                        worksheet.Cells[i + 2, c + 1] = dtRiz.Rows[i][c].ToString();
                }
                workbook.SaveAs(saveDlg.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                app.Quit();
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // The cursor is reset here because a failure can come after it was set to the wait
                // cursor.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
