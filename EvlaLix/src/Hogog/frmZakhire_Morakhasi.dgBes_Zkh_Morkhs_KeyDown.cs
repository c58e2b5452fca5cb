/*
 * Handles a key press in the dgBes_Zkh_Morkhs grid by letting the user pick a Moein account, and
 * then a Tafsil account, for the current row through modal search dialogs. Values pass to and from
 * each dialog only through GlobalVars. The handler fills GlobalVars with the cell's current
 * values, shows the dialog, then copies GlobalVars back into the row. Each account code is checked
 * against tbl_Sarfasl, and the Tafsil cells are cleared whenever the Moein account is empty,
 * unknown, changed or does not accept a Tafsil. Dispose releases the form's component container.
 */
using System;
using EvlaLix.Search_Select;
using FarsiMessageBox;
using System.Windows.Forms;
using ClassLayer;
namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : Form
    {
        private void dgBes_Zkh_Morkhs_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // An empty grid has no CurrentRow, so the cell lookups below would fail without
                // this early exit.
                if (dgBes_Zkh_Morkhs.Rows.Count <= 0)
                    return;

                // The Moein block and the Tafsil block below are separate ifs. If cells from both
                // pairs are selected, one key press runs both dialogs in turn.
                if (dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected == true || dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                {

                    // The current code and name are stored before the dialog opens. If the dialog
                    // leaves GlobalVars unchanged, the same values are written back. A null cell
                    // value makes ToString throw, and the catch at the end handles it.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();


                    if (dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                    {
                        // The search string is reset so the dialog does not start from text left
                        // over by an earlier search.
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmSrchM = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                        frmSrchM.StartPosition = FormStartPosition.CenterParent;
                        frmSrchM.ShowDialog();
                    }
                    else if (dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmSrchMN = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "",
                            "Focus_On_Name");
                        frmSrchMN.StartPosition = FormStartPosition.CenterParent;
                        frmSrchMN.ShowDialog();
                    }

                    // The untrimmed cell text is compared with the trimmed global. For example, a
                    // cell holding "1101 " with "1101" chosen counts as a change and clears the
                    // Tafsil cells.
                    if (dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog clears the whole row's account data. The ID
                    // is reset to "0" rather than left empty.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code and name are written before the existence check. If the
                        // lookup below finds nothing, the row keeps the new code while its table
                        // name and ID stay as they were.
                        dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so the code stays inside the N'...' literal.
                        // For example, O'1 becomes O''1.
                        dtSearch =
                               S1_Class.select(
                                   "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                   GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // Only the first matching row's ID is used. Mahiyat_Hesab_Sarfasl is
                        // fetched but not read here.
                        if (dtSearch.Rows.Count > 0)
                        {
                            dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                            MsgBox.ShowMessage(0, @".حساب معین انتخاب شده برای بستانکاری دخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }

                }
                // This block runs after the Moein block when both apply, so it sees any Moein code
                // that was just chosen.
                if (dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected == true || dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                {
                    //اگر حساب معین خالی بود
                    if (dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        // With no Moein account, a Tafsil cannot be picked. The row's table name
                        // falls back to "tbl_Sarfasl" and its ID to "0", and the handler stops.
                        dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                        return;
                    }


                    // The Moein code is looked up again here so that an account removed from
                    // tbl_Sarfasl is caught before any Tafsil is picked.
                    dtSearch =
                               S1_Class.select(
                                   "select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // An unknown Moein code clears every account cell in the row. A warning is
                        // shown and no dialog opens.
                        dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, @".حساب معین بستانکاری دخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    //اگر تفصیل پذیرنباشد
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // For a Moein account that does not accept a Tafsil, any Tafsil already in
                        // the row is cleared and no dialog opens.
                        dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                        return;
                    }



                    //----گرفتن تفصیل

                    if (dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        // The dialog receives the row's Moein code, which it can use to choose the
                        // Tafsil entries it offers. Both branches pass "Focus_On_Name".
                        frmSearch_Select_Tafsil2 frmSrchTl = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh",
                            dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString(),
                            "Focus_On_Name");
                        frmSrchTl.StartPosition = FormStartPosition.CenterParent;
                        frmSrchTl.ShowDialog();
                    }
                    else if (dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                    {
                        // The block is the same as the Code branch above. Only the local variable
                        // name differs.
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frmSrchTln = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh",
                            dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString(),
                            "Focus_On_Name");
                        frmSrchTln.StartPosition = FormStartPosition.CenterParent;
                        frmSrchTln.ShowDialog();
                    }


                    // One of the two branches above always runs, because the enclosing if requires
                    // one of the two Tafsil cells to be selected. So these lines always copy back
                    // what the dialog left in GlobalVars.
                    dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                }

            }
            catch (Exception exp)
            {
                // Any exception in the handler, such as a null cell value, a failed query or an
                // unparsable Tafsir_Pazir value, ends the handler. Its message is shown, and the
                // row keeps whatever was written before the failure.
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose (disposing true)
            // and only if it was created. The base Form cleanup then always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
