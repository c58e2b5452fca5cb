/*
 * Handles keys pressed in the dgMal_BKh_V grid by letting the user pick a Moen account, then a
 * Tafsl account, for the current row through search dialogs. Values pass to and from each dialog
 * only through ClassLayer.GlobalVars: the handler seeds those fields from the row, opens the
 * dialog modally, then writes whatever the fields hold afterwards back into the row. A chosen Moen
 * code is checked against tbl_Sarfasl to fill the row's Name_tbl and ID_tbl cells. A Tafsl pick is
 * allowed only when the row's Moen code exists there and its Tafsir_Pazir flag is true. Any
 * exception is shown to the user in a message box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Settings;
using System.Security.Cryptography;
using EvlaLix.Search_Select;
using static FarsiMessageBox.MsgBox;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxOptions = System.Windows.Forms.MessageBoxOptions;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {


        /// <summary>
        /// Works only on the current row; every cell access reads CurrentRow.Index, so a grid with
        /// no current row throws and lands in the catch block.
        /// </summary>
        private void dgMal_BKh_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the handler at once, so they
            // never open a search dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // The Moen block runs when either the Moen code or Moen name cell of the current
                // row is selected.
                if ((bool)(dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected) ||
                    (bool)(dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected))
                {
                    // Seeds the globals with the row's current Moen code and name, so if the
                    // dialog leaves them unchanged the row gets its own values back.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                        dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                        dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();

                    // The code cell is tested first, so only one dialog opens per key press; the
                    // two branches differ only in the focus argument.
                    if ((bool)(dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected))
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        var frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if ((bool)(dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected))
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        var frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // Compares the untrimmed cell text with the trimmed global, so a changed code
                    // clears the dependent Tafsl cells; for example, cell "1101 " and global
                    // "1101" also count as different.
                    if ((dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString()) !=
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";

                    }

                    // An empty code after the dialog blanks the whole account selection, with
                    // Name_tbl set to "" and ID_tbl set to "0".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "0";

                    }
                    else
                    {
                        // Writes the chosen Moen code and name into the row before the lookup, so
                        // they stay even if the lookup finds no row.
                        dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value =
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value =
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled to keep the value inside the N'...' literal;
                        // for example, O'Neil is sent as O''Neil.
                        dtSearch = setting_class.select(
                            "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When no tbl_Sarfasl row matches, the code and name written above remain
                        // and only a warning is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Name_tbl and ID_tbl are set to the Moen account only while no Tafsl
                            // code is present; a kept Tafsl selection keeps its own Name_tbl and
                            // ID_tbl.
                            if (dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString(); 
                            }
                        }

                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات برگشت از خرید وارداتی از سیستم حذف شده است", "خطا",
                                "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);

                    }
                }
                // Checked independently of the Moen block, so both can run in one key press if
                // cells of both kinds are selected.
                if ((bool)(dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected) || (bool)(dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected))
                {
                    // With no Moen code the Tafsl cells are reset, with ID_tbl "0" and Name_tbl
                    // "tbl_Sarfasl", and no dialog opens.
                    if (dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Reads the Tafsir_Pazir flag of the row's Moen account, which decides whether
                    // a Tafsl pick is allowed.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                        dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                    // A Moen code no longer in tbl_Sarfasl clears all six account cells of the row
                    // before warning the user.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "0";

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مالیات برگشت از خرید وارداتی از سیستم حذف شده است", "خطا",
                            "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // Convert.ToBoolean parses the text "True" or "False"; an empty string
                        // from a null column throws FormatException, which the catch block
                        // reports.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "0";
                            // A Moen account whose flag is false cannot carry a Tafsl, so the
                            // Tafsl cells are reset and no dialog opens.
                            return;
                        }
                    }

                    // Like the Moen block, the code cell wins over the name cell, so only one
                    // Tafsl dialog opens.
                    if (dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        // Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl are reused here
                        // to carry the Tafsl code and name, overwriting the Moen values seeded
                        // earlier.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();

                        // Passes the row's untrimmed Moen code; both Tafsl branches pass
                        // "Focus_On_Name".
                        var frm = new frmSearch_Select_Tafsil2("frmSettings", dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if ((bool)(dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected))
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();

                        var frm = new frmSearch_Select_Tafsil2("frmSettings", dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // Writes all four globals back unconditionally, including when neither Tafsl
                    // branch ran; the globals then hold their values from earlier code, and those
                    // are written into the row.
                    dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;

                }
            }
            catch (Exception ex)
            {
                // The message shows only ex.Message, and row cells written before the failure keep
                // their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }
    }
}
