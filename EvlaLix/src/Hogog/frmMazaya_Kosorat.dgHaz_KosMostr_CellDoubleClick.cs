/*
 * Handles a double-click on the dgHaz_KosMostr grid with the same steps as the dgHaz_GMzyMostr key
 * handler, but through KosMostr_Class and the *_Haz_KosMostr columns. The current row's Moen pair
 * is picked through frmSearch_Select_Moein and its Tafsl pair through frmSearch_Select_Tafsil2.
 * GlobalVars carries the values into each modal dialog and back out of it. Each choice is checked
 * in tbl_Sarfasl, and the row's Name_tbl and ID_tbl cells end up referring either to the Moen
 * record or to the chosen Tafsl.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using ClassLayer.Hogog;
using ClassLayer;
using EvlaLix.Search_Select;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        /// <summary>
        /// Which part runs depends on the selected cells of the current row, not on the row and
        /// column in e; a missing current row or a null cell value throws into the catch.
        /// </summary>
        private void dgHaz_KosMostr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid returns at once, before CurrentRow is touched.
                if (dgHaz_KosMostr.Rows.Count <= 0) return;
                // Moen part; it runs first, and the Tafsl part below may also run in the same call
                // if a Tafsl cell is selected too.
                if (dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected || dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected)
                {
                    // Seeding the globals with the current code and name means an unchanged
                    // selection writes the same values back after the dialog.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                    // The code cell is tested first; the branches differ only in the focus
                    // argument given to the search form.
                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein f = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    else if (dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein f = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    // Changing the Moen invalidates the existing Tafsl, so its pair is cleared and
                    // Name_tbl/ID_tbl are fixed up just below; the raw cell text is compared with
                    // the trimmed global.
                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                    }
                    // An empty code clears every field of the row, leaving Name_tbl empty and ID
                    // "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Code and name are written before the lookup, so they remain in the row
                        // even when the warning below is shown.
                        dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Quotes are doubled so the code fits inside the N'...' literal.
                        dtSearch = KosMostr_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // With no Tafsl in the row, the references point at the Moen's own
                            // tbl_Sarfasl ID; with a Tafsl still there they are left as they are.
                            // Convert.ToString gives "" for a null cell.
                            if (Convert.ToString(dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب هزینه کسورات مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // Tafsl part: it needs a Moen in the row that still exists in tbl_Sarfasl and has
                // Tafsir_Pazir true; each failed check resets the row and returns.
                if (dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected || dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected)
                {
                    // With no Moen there is nothing to attach a Tafsl to, so the references fall
                    // back to "tbl_Sarfasl" and "0".
                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "0";
                        return;
                    }
                    dtSearch = KosMostr_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen is no longer found: every pair is cleared before the warning, so
                    // the row keeps no stale value.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین برای حساب هزینه کسورات مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean accepts only "True" or "False" strings, so any other
                    // stored value throws and is reported by the catch; false means this Moen
                    // takes no Tafsl.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "";
                        dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // All four globals are seeded from the row so that an unchanged selection
                    // survives the dialog; the Moen code is passed to the search form.
                    if (dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 cc = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        cc.StartPosition = FormStartPosition.CenterParent;
                        cc.ShowDialog();
                    }
                    else if (dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 cc = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        cc.StartPosition = FormStartPosition.CenterParent;
                        cc.ShowDialog();
                    }
                    // Written back unconditionally once the dialog closes: the four cells take the
                    // globals' current values.
                    dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", dgHaz_KosMostr.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception dt) { MsgBox.ShowMessage(0, dt.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
    }
}
