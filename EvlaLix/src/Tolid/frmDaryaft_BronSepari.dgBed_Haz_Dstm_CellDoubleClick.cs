/*
 * Responds to a double-click in the dgBed_Haz_Dstm grid by letting the user choose, through modal
 * search dialogs, a Moen account and then a Tafsl account for the current row, and writes the
 * choice into that row's code, name, table-name and ID cells. Values pass to and from each dialog
 * through GlobalVars: the handler loads the row's current code and name into the globals, shows
 * the dialog, then copies whatever the globals hold afterwards back into the row. The Moen block
 * runs first and may rewrite the Moen cells that the Tafsl block then reads. Both blocks look the
 * Moen code up in tbl_Sarfasl through BronSepari_class.select, keeping the result in the form's
 * dtSearch field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer;
using ClassLayer.Tolid;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        /// <summary>
        /// Every cell access goes through CurrentRow.Index, so a row must be current; a cell whose
        /// Value is null makes ToString throw, and the catch at the end reports that instead of
        /// crashing.
        /// </summary>
        private void dgBed_Haz_Dstm_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgBed_Haz_Dstm.Rows.Count > 0)
                {
                    if (dgBed_Haz_Dstm["Nam_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Selected || dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Selected)
                    {
                        // Preloading the globals with the row's own values means that if they are
                        // still unchanged when the dialog closes, the row ends up holding its old
                        // Moen account.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Haz_Dstm["Nam_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();

                        // The two dialogs differ only in the focus argument, which follows the
                        // Moen column that is selected.
                        if (dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmDaryaft_BronSepari", "", "Focus_On_Code");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                        }
                        else if (dgBed_Haz_Dstm["Nam_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein f2 = new Search_Select.frmSearch_Select_Moein("frmDaryaft_BronSepari", "", "Focus_On_Name");
                            f2.StartPosition = FormStartPosition.CenterParent;
                            f2.ShowDialog();
                        }

                        // Compares the row's Moen code with the code now in the globals; for
                        // example, a cell holding 1101 while the globals hold 1102 clears both
                        // Tafsl cells, since the old Tafsl account no longer matches its Moen
                        // account.
                        if (dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                        }

                        // An empty code in the globals resets the whole row: Tafsl and Moen cells
                        // and the table name become empty and the ID becomes "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";

                            dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBed_Haz_Dstm["Nam_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";

                            dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBed_Haz_Dstm["Nam_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes in the code are doubled so the value fits inside the
                            // N'...' literal; only the first matching row is used.
                            dtSearch = BronSepari_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row records that its account lives in tbl_Sarfasl and stores
                                // that row's ID_tbl_Sarfasl.
                                dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب حساب بدهکاری هزینه دستمزد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    // This block is tested on its own after the Moen block, reading the Moen code
                    // as that block left it.
                    if (dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Selected || dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Selected)
                    {
                        // A Tafsl account cannot be picked without a Moen code, so the Tafsl cells
                        // are cleared, the table is set to tbl_Sarfasl with ID "0", and the
                        // handler returns before the globals are written back at the end.
                        if (dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";

                            dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "0";
                            return;
                        }
                        else
                        {
                            // Reads the Tafsir_Pazir flag of the row's Moen account so that the
                            // Tafsl dialog opens only for a Moen account whose flag is true.
                            dtSearch = BronSepari_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            // With no match for the Moen code, every account cell in the row is
                            // reset, a message is shown and the handler returns.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBed_Haz_Dstm["Nam_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "0";

                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب حساب بدهکاری هزینه دستمزد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = "0";
                                return;
                            }

                            if (dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                // Code, name, table name and ID are all preloaded, so the
                                // write-back after the dialog restores these same four values if
                                // the globals stay unchanged.
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();

                                // The dialog receives the row's Moen code, untrimmed, as its
                                // second argument.
                                Search_Select.frmSearch_Select_Tafsil2 f = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft_BronSepari", dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                f.StartPosition = FormStartPosition.CenterParent;
                                f.ShowDialog();
                            }
                            else if (dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Selected)
                            {

                                // Same preload as the Tafsl code branch, taken when only the Tafsl
                                // name cell is selected.
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();

                                Search_Select.frmSearch_Select_Tafsil2 f2 = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft_BronSepari", dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                f2.StartPosition = FormStartPosition.CenterParent;
                                f2.ShowDialog();
                            }
                        }

                        // Runs after whichever Tafsl dialog was shown, copying the four globals
                        // into the row; the early returns above are the only paths that skip this
                        // write-back.
                        dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgBed_Haz_Dstm["Name_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgBed_Haz_Dstm["ID_tbl_Hesab_Bed_Haz_Dstm", dgBed_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown as a message with its text, and cells already changed
                // before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
