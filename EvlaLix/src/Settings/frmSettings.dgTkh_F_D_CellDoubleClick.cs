/*
 * Handles double-clicks on the dgTkh_F_D grid. The user chooses a Moen pair and then a Tafsl pair
 * for the current row, each through a modal search dialog. ClassLayer.GlobalVars is the channel:
 * the row's values are copied into its static fields, the dialog runs, and the fields are copied
 * back. tbl_Sarfasl is queried through setting_class.select into the shared dtSearch field, once
 * to confirm the Moen code and fetch its ID and once to read its Tafsir_Pazir flag. The Moen block
 * must finish before the Tafsl block, which overwrites the same globals and relies on the Moen
 * code just stored.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings:Form
    {

        /// <summary>
        /// Acts on which cells of the current row are selected, not on the clicked position in e.
        /// When both pairs have selected cells, both blocks run in order during the same
        /// double-click.
        /// </summary>
        private void dgTkh_F_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception is caught and shown as a message box, leaving earlier cell writes in
            // place.
            try
            {
                // Everything is nested under a non-empty-grid check, so an empty grid leaves the
                // handler without effect.
                if (dgTkh_F_D.Rows.Count > 0)
                {
                    if (dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected == true ||
                       dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected == true)
                    {
                        // Seeds the globals from the row first, so that a dialog which changes
                        // nothing writes the same Moen values back and keeps the Tafsl pair.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                        if (dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // Focus_On_Code is passed for a selected code cell; the name branch
                            // passes Focus_On_Name.
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein
                            ("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            // The modal ShowDialog returns only after the dialog closes, so the
                            // globals read next reflect its outcome.
                            frm.ShowDialog();
                        }
                        else if (dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein
                            ("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // Old cell text compared with the new global code detects a change of Moen
                        // account. For example, 4101 becoming 4103 empties the Tafsl pair chosen
                        // under 4101.
                        if (dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString() !=
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        }

                        // An empty result resets every column of the row, with Name_tbl set to
                        // empty and ID set to 0.
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The chosen Moen values are written before the existence check and
                            // remain even when the check fails.
                            dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes are doubled so the code stays inside the N'...'
                            // literal, for example 41'0 becoming 41''0. Mahiyat_Hesab_Sarfasl is
                            // selected but not read here.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where " +
                            "Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Only a row without a Tafsl points Name_tbl and ID at the Moen
                                // record. After the 4101 to 4103 change, the Tafsl cells are
                                // empty, so this stores tbl_Sarfasl and the ID of 4103.
                                if (dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف"
           , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        }
                    }
                    // Reads the Moen code left by the block above, which may have just been
                    // changed or cleared.
                    if (dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected == true ||
                       dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected == true)
                    {

                        // With no Moen code there is nothing to attach a Tafsl to. The Tafsl pair
                        // is emptied, Name_tbl becomes tbl_Sarfasl, ID becomes 0, and the handler
                        // returns.
                        if (dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "0";
                            return;
                        }
                        else
                        {
                            // Looks up the row's current Moen code, trimmed and with quotes
                            // doubled, to read its Tafsir_Pazir flag.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                           dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                            // A Moen code no longer found in tbl_Sarfasl wipes both pairs, resets
                            // the table name and ID, and shows a warning before returning.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                                dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                                dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                                dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                                dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین تخفیفات فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف"
      , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }

                            // The flag is parsed from its text; True or False pass, while text
                            // such as 1 throws FormatException into the catch. A false flag resets
                            // the Tafsl pair as an empty Moen code does.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                                dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                                dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "0";
                                return;
                            }

                            // Seeds all four globals from the current Tafsl cells so that an
                            // unchanged dialog restores them. From here on,
                            // Global_Code_Hesab_Sarfasl holds the Tafsl code, not the Moen code.
                            if (dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                            {
                                ClassLayer.GlobalVars.Global_Search_Str = "";
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Type_Hesab = dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_ID_tbl = dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                                // Passes the row's Moen code as the second argument, and both
                                // Tafsl branches request Focus_On_Name.
                                Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2
                                ("frm_Hesab_Sarfasl_Vahed_Sazemany", dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }
                            else if (dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                            {
                                ClassLayer.GlobalVars.Global_Search_Str = "";
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_Type_Hesab = dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                                ClassLayer.GlobalVars.Global_ID_tbl = dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                                Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2
                                ("frm_Hesab_Sarfasl_Vahed_Sazemany", dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }
                        }
                        // Reached only when the lookups above ran through without returning. The
                        // four globals then become the row's Tafsl code, name, Name_tbl and ID.
                        dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }


                }
            }
            catch (Exception ex)
            {
                // The exception text is shown unchanged in a right-aligned exclamation box.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
              , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
