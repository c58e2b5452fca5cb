/*
 * Lets the user pick a Moen account and then a Tafsl account for the current row of the dg5 grid
 * through modal search dialogs. Values pass between the grid and the dialogs only through
 * GlobalVars. The row's current values are written there before a dialog opens, and whatever those
 * fields hold after ShowDialog returns is written back to the row. The Moen pick sets or clears
 * the row's Tafsl, table-name and ID cells. The Tafsl pick first asks tbl_Sarfasl, through
 * s1_class, whether the row's Moen account accepts Tafsl entries.
 */
#region Using Directive

using System;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using DorlaRex;

#endregion

namespace EvlaLix.Hogog {
    public partial class frmVam_Bime_Hokm : Form {
        #region dg5

        /// <summary>
        /// Runs on any key, not a particular one, whenever a Moen or Tafsl cell of the current row
        /// is selected. The two checks are independent, so if both pairs are selected the Moen pick
        /// runs first and the Tafsl block then works on its result.
        /// </summary>
        private void dg5_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Selected ||
                    dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Selected) {
                    // Seeding the globals with the row's own values means that if the dialog
                    // leaves them unchanged, the same code and name are written back below.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString()
                        .Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString()
                        .Trim();
                    // The two branches differ only in the last constructor argument, which names
                    // the field to focus. Global_Search_Str is emptied before each dialog opens.
                    if (dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Selected) {
                        GlobalVars.Global_Search_Str = "";
                        var frmSearch_Select_Moein = new frmSearch_Select_Moein("frmVam_Bime_Hokm", "",
                            "Focus_On_Code");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    } else if (dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Selected) {
                        GlobalVars.Global_Search_Str = "";
                        var frmSearch_Select_Moein = new frmSearch_Select_Moein("frmVam_Bime_Hokm", "",
                            "Focus_On_Name");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    }

                    // A different Moen code invalidates the row's Tafsl account. For example, if
                    // the row holds "1101" and the global now holds "1102", the Tafsl code and
                    // name become "".
                    if (dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString() !=
                        GlobalVars.Global_Code_Hesab_Sarfasl) {
                        dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog clears every account cell of the row,
                    // including the table name, and sets the ID to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "") {
                        dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";

                        dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "0";
                    } else {
                        dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value =
                            GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Value =
                            GlobalVars.Global_Name_Hesab_Sarfasl;

                        // The picked code is checked against tbl_Sarfasl, with single quotes
                        // doubled for the SQL literal. On a match, the row's account table and ID
                        // point at that chart entry when the row has no detail account.
                        dtSearch = s1_class.select(
                            "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // If the row already has a Tafsl code, the table name and ID are left as
                        // the Tafsl pick set them.
                        if (dtSearch.Rows.Count > 0) {
                            if (Convert.ToString(dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value).Trim() == "")
                            {
                                dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value =
                                    "tbl_Sarfasl";
                                dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value =
                                    dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        } else {
                            // With no matching chart row, the new code and name stay in the row
                            // and only this warning is shown.
                            MsgBox.ShowMessage(0,
                                ".حساب معین انتخاب شده برای مشاغل سختی زیان آور از سیستم حذف شده است",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        }
                    }
                }

                // A Tafsl pick needs a Moen code. Without one, the Tafsl cells are cleared, the
                // table name is reset to tbl_Sarfasl and the ID to "0", and the handler returns.
                if (dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Selected ||
                    dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Selected) {
                    if (dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim() == "") {
                        dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "0";
                        return;
                    }

                    dtSearch = s1_class.select(
                        "select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                        dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                    // A Moen code that is no longer in tbl_Sarfasl clears the row's whole account
                    // and warns, so no Tafsl dialog opens for it.
                    if (dtSearch.Rows.Count <= 0) {
                        dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Nam_Moen_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین مشاغل سختی زیان آور از سیستم حذف شده است", "خطا",
                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The flag is parsed from its text, so "True" and "False" work, while an empty
                    // value throws a FormatException that the catch block reports. When the flag
                    // is false, the Tafsl cells are cleared and the row points back at tbl_Sarfasl
                    // with ID "0".
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())) {
                        dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value = "";
                        dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // The dialog receives the row's Moen code and starts from the row's Tafsl
                    // code, name, table name and ID held in the globals. Both branches pass
                    // "Focus_On_Name".
                    if (dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Selected) {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value.ToString()
                            .Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value.ToString()
                            .Trim();
                        GlobalVars.Global_Type_Hesab =
                            dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl =
                            dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                        var frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frmVam_Bime_Hokm",
                            dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil2.ShowDialog();
                    } else if (dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Selected) {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value.ToString()
                            .Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value.ToString()
                            .Trim();
                        GlobalVars.Global_Type_Hesab =
                            dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl =
                            dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value.ToString().Trim();
                        var frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frmVam_Bime_Hokm",
                            dg5["Cd_Moen_Mash_Bime", dg5.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil2.ShowDialog();
                    }

                    // The write-back is unconditional, so whatever the four globals hold after the
                    // dialog becomes the row's Tafsl account, table name and ID.
                    dg5["Cd_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value =
                        GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg5["Nam_Tafsl_Mash_Bime", dg5.CurrentRow.Index].Value =
                        GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg5["Name_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value =
                        GlobalVars.Global_Type_Hesab;
                    dg5["ID_tbl_Hesab_Mash_Bime", dg5.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex) {
                // A missing current row, a null cell value or a failing query ends up here as a
                // warning box. Cells changed before the error keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
