using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmDafaterElektonic
    {
        /// <summary>
        /// Writes the books grouped by general account (the rows p1_Click prints) to an Excel file.
        /// </summary>
        private void E1_Click(object sender, EventArgs e)
        {
            Export_Excel("DafaterElektonic_Koll");
        }

        /// <summary>
        /// Writes the books grouped by general and subsidiary account (the rows p2_Click prints) to
        /// an Excel file.
        /// </summary>
        private void E2_Click(object sender, EventArgs e)
        {
            Export_Excel("DafaterElektonic_KollMoein");
        }

        /// <summary>
        /// Builds the same positional filter as the print handlers (general code, "@", subsidiary
        /// code, then one "@1"/"@0" flag for each box chk0 to chk14), reads the rows of the mode
        /// and writes them, with the column names as headers, to the Excel file the user chooses.
        /// </summary>
        void Export_Excel(string Type_Call)
        {
            try
            {
                Where_Querey = txtCode_Hesab_Sarfasl_Koll.Text.Trim() + "@" + txtCode_Hesab_Sarfasl_Moein.Text.Trim();
                CheckBox[] chks = { chk0, chk1, chk2, chk3, chk4, chk5, chk6, chk7, chk8, chk9, chk10, chk11, chk12, chk13, chk14 };
                foreach (CheckBox chk in chks)
                    Where_Querey = Where_Querey + "@" + (chk.Checked ? "1" : "0");

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_DafaterElektonic", Type_Call, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey, "frmHesabdary");
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.FileName = "دفاتر تجاری الکترونیکی.xls";
                saveDlg.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveDlg.Filter = "Excel File|*.xls";
                if (saveDlg.ShowDialog() != DialogResult.OK) return;

                this.Cursor = Cursors.WaitCursor;
                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                Microsoft.Office.Interop.Excel._Worksheet worksheet = workbook.ActiveSheet;
                app.Visible = false;
                worksheet.Name = "Dafater Elektonic";

                for (int j = 0; j < dtSearch.Columns.Count; j++)
                {
                    worksheet.Cells[1, j + 1] = dtSearch.Columns[j].ColumnName;
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                        worksheet.Cells[i + 2, j + 1] = Convert.ToString(dtSearch.Rows[i][j]);
                }

                workbook.SaveAs(saveDlg.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                app.Quit();
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
