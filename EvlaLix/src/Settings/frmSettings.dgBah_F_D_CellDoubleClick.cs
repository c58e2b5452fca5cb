/*
 * Handles a double-click on the dgBah_F_D grid so the user can pick a Moein account, and then a
 * Tafsil account, for the current row through modal search dialogs. Values pass to and from each
 * dialog only through GlobalVars: the handler fills the shared code, name, type and ID fields,
 * opens the dialog, and after it closes copies whatever those fields hold back into the row. The
 * Moein part runs first, so a changed or cleared Moein resets the row's Tafsil cells before the
 * Tafsil part asks tbl_Sarfasl whether that Moein accepts a Tafsil.
 */
using ClassLayer;
using ClassLayer.Settings;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using DorlaRex;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Both selection checks below read the cell Selected flags of the current row. If a Moein
        /// cell and a Tafsil cell are both selected, the two blocks run one after the other and
        /// share the same globals.
        /// </summary>
        private void dgBah_F_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows, CurrentRow is null and every lookup below would throw, so an empty
                // grid does nothing.
                if (dgBah_F_D.Rows.Count > 0)
                {
                    if (dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected || dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                    {
                        // Seed the globals with the row's current Moein, so the dialog starts from
                        // it and the row keeps these values if the dialog leaves the globals as
                        // they are.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        if (dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                        {
                            // Only the focus argument differs between the two dialog calls: it
                            // depends on whether the code or the name cell was double-clicked.
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein HesabMoein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            HesabMoein.StartPosition = FormStartPosition.CenterParent;
                            HesabMoein.ShowDialog();
                        }
                        else if (dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein HesabMoein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            HesabMoein.StartPosition = FormStartPosition.CenterParent;
                            HesabMoein.ShowDialog();
                        }
                        // The cell value is compared untrimmed. For example, a cell holding "1101
                        // " against a global of "1101" counts as a change, so the Tafsil cells are
                        // cleared.
                        if (dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog clears the whole row. Here the table name
                        // is set to "" with ID "0", while the Tafsil part below resets the table
                        // name to "tbl_Sarfasl".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";

                            dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes are doubled before the code is placed in the N'...'
                            // literal, so a code such as "A'1" is sent as N'A''1'.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Point the row at the Moein's own tbl_Sarfasl record only when no
                                // Tafsil is set. A Tafsil kept from an unchanged Moein keeps its
                                // table and ID.
                                if (dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // With no tbl_Sarfasl row for the chosen code, the Moein cells
                                // keep the dialog's values and only a warning is shown.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای هزینه بهای تمام شده فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }

                    // This block also runs right after the Moein block when a Tafsil cell is
                    // selected, so it sees any Moein value just written.
                    if (dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected || dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                    {
                        // A Tafsil needs a Moein. Without one, the row falls back to a tbl_Sarfasl
                        // reference with ID "0" and no dialog opens.
                        if (dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Reads whether the row's Moein accepts a Tafsil, looked up by its trimmed
                        // code.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // If the Moein code no longer exists in tbl_Sarfasl, the whole account is
                        // wiped from the row, since neither part can be kept.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین هزینه بهای تمام شده فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Tafsir_Pazir is converted from its string form, such as "True" or
                        // "False". A null database value gives an empty string, which makes
                        // Convert.ToBoolean throw, and the catch block reports it.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                            dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Both branches load the row's current Tafsil code, name, table name and
                        // ID into the globals, so the row keeps them if the dialog changes
                        // nothing.
                        if (dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();

                            // The Moein code is passed untrimmed, so the dialog gets the cell text
                            // exactly as stored.
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();

                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // All four Tafsil cells are written from the globals without checks, so
                        // whatever the dialog left there, including empty strings, becomes the
                        // row's value.
                        dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any failure above ends the handler here. Cells already written before the
                // exception keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region Class  ------------------------------------------------------------
        #endregion
    }
}
