/*
 * Handles a double-click on the dgAV_F_V grid so the user can pick a subsidiary (Moen) account and
 * then a detail (Tafsl) account for the current row through modal search dialogs. GlobalVars
 * carries values both ways: the handler seeds it with the row's values, opens a dialog, then reads
 * it back after ShowDialog returns and writes it into the row. The subsidiary block runs first, so
 * a changed subsidiary clears the detail cells before the detail block reads them. Both blocks
 * look up tbl_Sarfasl by the subsidiary code, either to fill the row's table name and ID or to
 * clear the row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using ClassLayer;
using System.CodeDom;



namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// The subsidiary and detail blocks each test which cells of the current row are selected,
        /// and both can run on one double-click. After the subsidiary dialog, the row's untrimmed
        /// code is compared with the trimmed global code. For example, a cell holding "1101" with a
        /// returned "1102" clears the detail cells, and so does a cell holding "1101 " with a
        /// returned "1101".
        /// </summary>
        private void dgAV_F_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // One catch covers the whole handler, including a null cell Value reaching ToString
            // and any error raised by setting_class.select.
            try
            {
                // An empty grid does nothing, so CurrentRow below refers to an existing row.
                if (dgAV_F_V.Rows.Count > 0)
                {
                    // The globals are seeded from the row before the dialog opens, so the values
                    // read back afterwards equal the row's own values unless the dialog changes
                    // them.
                    if (dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected || dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                    {
                        //Global
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();

                        //Global
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();

                        // When both subsidiary cells are selected, the code cell wins; the two
                        // dialog calls differ only in their third argument.
                        if (dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                        {
                            //Global
                            GlobalVars.Global_Search_Str = "";

                            EvlaLix.Search_Select.frmSearch_Select_Moein FD = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            FD.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks until the dialog closes, so the lines after it see
                            // whatever GlobalVars holds at that point.
                            FD.ShowDialog();
                        }
                        else if (dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                        {
                            //Global
                            GlobalVars.Global_Search_Str = "";

                            EvlaLix.Search_Select.frmSearch_Select_Moein FD = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            FD.StartPosition = FormStartPosition.CenterParent;
                            // Same modal call as the code branch, opened with the name-focus
                            // argument instead.
                            FD.ShowDialog();
                        }

                        //Null Codes
                        if (dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            //Null
                            dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                            //Null
                            dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";
                        }

                        //Check Code is select
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            //Null
                            dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                            //Null
                            dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                            //Null
                            dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                            //Null
                            dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                            //Null
                            dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                            // An empty global code resets every reference cell. The ID becomes the
                            // string "0" and the table name is left empty, while the detail
                            // block's resets use "tbl_Sarfasl".
                            dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "0";

                        }
                        else
                        {
                            //Global
                            dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;

                            //Global
                            dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;


                            // Apostrophes in the code are doubled so it stays one N'' Unicode
                            // literal. For example, A'1 is sent as N'A''1'.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // The code and name cells were already written above, so they keep the
                            // new values whether or not a row is found.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // When no detail account remains on the row, it now points at the
                                // subsidiary account itself. The detail block may later replace
                                // this reference with the chosen detail account's table and ID.
                                if (Convert.ToString(dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value).Trim() == "")
                                {
                                    dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";

                                    // Only the first returned row is used when several rows share
                                    // the code.
                                    dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // This is only a warning, and the row is not cleared in this
                                // branch.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }

                    // Reads the row's subsidiary code, which the block above may have just
                    // replaced.
                    if (dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected || dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                    {
                        // A detail account needs a subsidiary, so an empty one resets the detail
                        // part and points the row at tbl_Sarfasl with ID "0".
                        if (dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            //Null
                            dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                            //Null
                            dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                            dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";

                            dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Looks up whether the row's current subsidiary accepts detail
                            // accounts, using the same apostrophe doubling as the earlier query.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Convert.ToBoolean on a string accepts only "True" or "False",
                                // ignoring case. Any other text, such as the empty string from a
                                // DBNull field, throws a FormatException that is caught below.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    //Check Datagrid is geted Tafsil
                                    if (dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                                    {
                                        //Global
                                        GlobalVars.Global_Search_Str = "";

                                        //Global
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();

                                        //Global
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();

                                        //Global
                                        GlobalVars.Global_Type_Hesab = dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();

                                        //Global
                                        GlobalVars.Global_ID_tbl = dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();


                                        // The globals were just overwritten with the row's detail
                                        // values, which replaces the subsidiary code stored by the
                                        // first block. The dialog receives the subsidiary code,
                                        // and both branches pass "Focus_On_Name".
                                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 FT = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        FT.StartPosition = FormStartPosition.CenterParent;
                                        // After this call, the four detail and reference cells are
                                        // written from the globals whatever the dialog did with
                                        // them.
                                        FT.ShowDialog();
                                    }
                                    else if (dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Selected)
                                    {
                                        //Global
                                        GlobalVars.Global_Search_Str = "";

                                        //Global
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();

                                        //Global
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();

                                        //Global
                                        GlobalVars.Global_Type_Hesab = dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();

                                        //Global
                                        GlobalVars.Global_ID_tbl = dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString().Trim();


                                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 FT = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        FT.StartPosition = FormStartPosition.CenterParent;
                                        // Modal call matching the code branch. The write-back
                                        // below runs after either branch returns.
                                        FT.ShowDialog();
                                    }
                                    //Global
                                    dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;

                                    //Global
                                    dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                                    //Global
                                    dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;

                                    //Global
                                    dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                else
                                {
                                    //Null
                                    dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                                    //Null
                                    dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                                    // When the subsidiary rejects detail accounts, the detail
                                    // cells are cleared and the reference drops to tbl_Sarfasl
                                    // with ID "0", not the subsidiary's real ID.
                                    dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";

                                    dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "0";
                                }
                            }
                            else
                            {
                                //Null
                                dgAV_F_V["Cd_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                                //Null
                                dgAV_F_V["Nam_Moen_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";


                                //Null
                                dgAV_F_V["Cd_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                                //Null
                                dgAV_F_V["Nam_Tafsl_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "";

                                // No tbl_Sarfasl row matches the subsidiary code, so the whole row
                                // is reset before the warning is shown.
                                dgAV_F_V["Name_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";

                                dgAV_F_V["ID_tbl_Hesab_AV_F_V", dgAV_F_V.CurrentRow.Index].Value = "0";

                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای عوارض فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown in the same right-aligned box used for the other
                // warnings, and any grid changes made before the failure remain in place.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
