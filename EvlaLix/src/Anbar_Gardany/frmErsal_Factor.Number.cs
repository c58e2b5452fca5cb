/*
 * Proposes the next dispatch number by asking Proc_tbl_Ers Last_N for the fiscal year's last
 * number. The Load handler calls it for a new form, and the save handler calls it again when the
 * chosen number is refused.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmErsal_Factor : Form
    {
        // The next dispatch number is the fiscal year's highest number plus one, or 1 when the
        // year has none yet.
        private void Create_Number_Ers()
        {
            try
            {
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "Last_N", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmErsal_Factor");
                // A missing row and an empty value are treated alike. A value that does not parse
                // as long throws, and the catch leaves txtNumber_Ers as it was.
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["LastNumber_Ers"].ToString() == "")
                    txtNumber_Ers.Text = "1";
                else
                    txtNumber_Ers.Text = (long.Parse(dtSearch.Rows[0]["LastNumber_Ers"].ToString()) + 1).ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
