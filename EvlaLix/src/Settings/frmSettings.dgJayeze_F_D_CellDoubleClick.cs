/*
 * Lets the user pick accounts for the current row of grid dgJayeze_F_D by double-clicking it. The
 * Moen code or name cell opens a Moen search dialog, and the Tafsl code or name cell opens a
 * Tafsil2 search dialog filtered by the row's Moen code. Values pass to and from the dialogs only
 * through static GlobalVars fields: the handler sets them from the row before ShowDialog and
 * copies them back into the cells afterwards. When a choice is empty or not allowed, the dependent
 * cells are blanked and the ID cell is reset to "0". Any exception ends the handler with its
 * message shown in a warning box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {

        #region Events

        /// <summary>
        /// Both account sections below are plain if blocks rather than if/else, so each one is
        /// checked on every double-click. The detail-account block runs if one of its cells is
        /// selected, whether or not the Moen block ran first.
        /// </summary>
        private void dgJayeze_F_D_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Errors are not rethrown, so a failure part-way can leave the row partly updated. For
            // example, cells blanked before a failing query or Convert call keep their blank
            // values.
            try
            {
                // An empty grid does nothing. Every later step reads CurrentRow.Index, so it
                // assumes there is a current row once rows exist.
                if (((System.Windows.Forms.DataGridView)dgJayeze_F_D).Rows.Count > 0)
                {
                    #region حساب جایزه اجناس فروش داخلی

                    #region حساب معین
                    // Moen section: this runs only when the Moen name or code cell of the current
                    // row is selected.
                    if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Selected ||
                       ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Selected)
                    {
                        // The globals start out as the row's current values. If the dialog leaves
                        // them unchanged, the comparison below finds no change and the detail
                        // cells are kept.
                        GlobalVars.Global_Code_Hesab_Sarfasl = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();

                        // Code and name cells open the same dialog. The only difference is the
                        // third argument, "Focus_On_Code" or "Focus_On_Name", which sets which
                        // search field gets focus.
                        if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein FRM = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            FRM.StartPosition = FormStartPosition.CenterParent;
                            FRM.ShowDialog();
                        }

                        else if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein FRM = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            FRM.StartPosition = FormStartPosition.CenterParent;
                            FRM.ShowDialog();
                        }

                        // After the dialog closes, a Moen code different from the one in the cell
                        // means any detail account chosen under the old Moen no longer applies, so
                        // both detail cells are cleared. Example: the cell holds "1101" and the
                        // global now holds "1102", so the detail cells are cleared.
                        if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                        }

                        // An empty global code is treated as no Moen account. All six linked cells
                        // are blanked, and the ID cell becomes the string "0" rather than empty.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Name_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["ID_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = (0).ToString();
                        }
                        else
                        {
                            //نام حساب معین جایزه جنسی فروش داخلی بر روی گرید قرار می گیرد
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            //نام جدول معین جایزه جنسی فروش داخلی بر روی گرید قرار می گیرد
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                            // The query doubles any single quote in the code before putting it in
                            // the N'...' literal. For example, O'1 becomes N'O''1'. A matching row
                            // confirms the account still exists in tbl_Sarfasl.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // A non-empty detail code means the table-name and ID cells
                                // already describe that detail account, set by the branch below,
                                // so they are left unchanged. Only a row with no detail account is
                                // pointed at tbl_Sarfasl and the Moen's ID_tbl_Sarfasl.
                                if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Name_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "tbl_Sarfasl";
                                    ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["ID_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // The code and name from the dialog have already been written to
                                // the cells, even though no tbl_Sarfasl row matched. Only this
                                // warning is shown.
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای جایزه جنسی فروش داخلی از سیستم حذف شده است",
                                 "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                 MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                    #endregion حساب معین

                    #region حساب تفضیلی
                    // Detail section: this runs only when the Tafsl name or code cell is selected,
                    // and it depends on the Moen code already in the row.
                    if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Selected ||
                       ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Selected)
                    {
                        // A detail account cannot be chosen without a Moen account. The detail
                        // cells are blanked, the link is reset to tbl_Sarfasl with ID "0", and the
                        // handler stops.
                        if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";

                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            // نام جدول حساب جایزه جنسی فروش داخلی
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Name_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "tbl_Sarfasl";
                            // ای دی جدول حساب جایزه جنسی فروش داخلی
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["ID_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = (0).ToString();

                            // The return leaves the whole handler, so nothing after this point
                            // runs for this click.
                            return;
                        }

                        // This reads the Tafsir_Pazir flag of the row's Moen account. The code is
                        // trimmed and has its quotes doubled, the same as in the Moen lookup
                        // above.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                        // If the Moen account is gone, the Moen cells are cleared too, because the
                        // row would otherwise keep a code that no longer matches any tbl_Sarfasl
                        // entry.
                        if (dtSearch.Rows.Count == 0)
                        {
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";

                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";

                            // نام جدول حساب جایزه جنسی فروش داخلی
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Name_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "tbl_Sarfasl";
                            // ای دی جدول حساب جایزه جنسی فروش داخلی
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["ID_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = (0).ToString();

                            MsgBox.ShowMessage(0, ".حساب معین برای جایزه جنسی فروش داخلی از سیستم حذف شده است",
                                  "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                  MessageBoxOptions.RightAlign);

                            // Stops here so the flag check below never reads Rows[0] of an empty
                            // table.
                            return;
                        }

                        // Convert.ToBoolean on a string accepts only "True" or "False", in any
                        // case. A DBNull turns into "" and any other text throws FormatException,
                        // which the catch turns into a message box. When the flag is false, the
                        // detail cells are cleared and no dialog opens.
                        if (!System.Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "";
                            // نام جدول حساب جایزه جنسی فروش داخلی
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Name_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = "tbl_Sarfasl";
                            // ای دی جدول حساب جایزه جنسی فروش داخلی
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["ID_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = (0).ToString();

                            // With the flag false the row keeps only its Moen account, and the
                            // link cells point back to tbl_Sarfasl with ID "0".
                            return;
                        }

                        else
                        {
                            // Both branches load the same four globals from the detail cells and
                            // open the same dialog. It receives the row's untrimmed Moen code as
                            // its second argument and is always given "Focus_On_Name", even for
                            // the code cell.
                            if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                // Global_Code_Hesab_Sarfasl now holds the detail code, overwriting
                                // the Moen value it may hold from earlier. The write-back after
                                // the dialog copies all four globals into the detail and link
                                // cells as they stand once it closes.
                                GlobalVars.Global_Code_Hesab_Sarfasl = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Name_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["ID_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();

                                // The row's Moen code is passed as the dialog's second argument.
                                // Unlike the Moen dialog, which is given "" there, this one gets a
                                // value.
                                frmSearch_Select_Tafsil2 FRM2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                FRM2.StartPosition = FormStartPosition.CenterParent;
                                FRM2.ShowDialog();
                            }

                            else if (((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_Code_Hesab_Sarfasl = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Name_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["ID_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString().Trim();

                                // After either dialog closes, the four globals are copied back
                                // into the Tafsl code, name, table-name and ID cells. If the
                                // dialog changed none of them, the cells get back their own
                                // trimmed values.
                                frmSearch_Select_Tafsil2 FRM2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Moen_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                FRM2.StartPosition = FormStartPosition.CenterParent;
                                FRM2.ShowDialog();
                            }

                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Cd_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Nam_Tafsl_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["Name_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                            ((System.Windows.Forms.DataGridView)dgJayeze_F_D)["ID_tbl_Hesab_Jayeze_F_D", ((System.Windows.Forms.DataGridView)dgJayeze_F_D).CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                        }
                    }
                    #endregion حساب تفضیلی
                    #endregion حساب جایزه اجناس فروش داخلی
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, such as a null cell Value, a failed select or a bad
                // Tafsir_Pazir text. It shows ex.Message in the right-aligned warning box, and the
                // grid keeps whatever changes were made before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
