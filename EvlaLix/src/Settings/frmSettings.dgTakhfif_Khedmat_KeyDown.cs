/*
 * Runs the account lookups for one row of the service-invoice discount grid when a key is pressed
 * in it. The handler first works on the detail-account (moen) code and name pair, then on the
 * sub-account (tafsil) pair. Each part reads the current row, may open a modal search dialog, then
 * writes the outcome back into the row. Data moves through the shared ClassLayer.GlobalVars fields
 * and the form's dtSearch table. The moen step runs first, so a moen code that changes in the same
 * keypress clears the tafsil cells before the tafsil check reads them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer;
using ClassLayer.Settings;


namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        #region Define Variables
        //************ Define


        #endregion


        /// <summary>
        /// Handles any key but an arrow key or Tab pressed in the discount grid. Which cells are selected decides which
        /// lookup runs: the detail-account (moen) pair first, then the sub-account (tafsil) pair.
        /// The dialogs return their pick through ClassLayer.GlobalVars rather than a return value.
        /// </summary>
        private void dgTakhfif_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Returns before any lookup, so keys for which Is_Grid_Move_Key is true move around
            // the grid without opening a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Any failure below goes to the catch block, for example a cell whose Value is null
            // before ToString. Cells already written before the failure keep their new values.
            try
            {
                // The same cells are tested through the grid indexer here, so this block runs only
                // when one of the two moen cells in the current row is selected.
                if (dgTakhfif_Khedmat["Nam_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected ||
                    dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected)
                {
                    // GlobalVars is seeded with the row's current moen code and name. If the
                    // dialog leaves these fields as they are, the same values are written back
                    // unchanged.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Moen_Hesab_Tkhf_Khed"].Value.ToString().Trim();

                    if (dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Selected)
                    {
                        // The shared search string is cleared so that text left by an earlier
                        // lookup does not reach the new dialog.
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein nfrm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        nfrm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        // ShowDialog blocks until the dialog closes, so the GlobalVars values read
                        // afterwards reflect that dialog.
                        nfrm.ShowDialog();
                    }
                    else if (dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Moen_Hesab_Tkhf_Khed"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein nfrm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        nfrm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        nfrm.ShowDialog();
                    }

                    // A moen code that differs from the one the row held makes the tafsil pair
                    // stale. For example, if the cell held "1101" and "1102" comes back, both
                    // tafsil cells are emptied.
                    if (dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value.ToString() !=
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value = "";
                        dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Value = "";
                    }


                    // An empty code clears the whole row. It resets the table name to "" and the
                    // ID to "0", while the tafsil block below resets the table name to
                    // "tbl_Sarfasl".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value = "";
                        dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Value = "";

                        dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value = "";
                        dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Moen_Hesab_Tkhf_Khed"].Value = "";

                        dgTakhfif_Khedmat.CurrentRow.Cells["Name_tbl_Hesab_Tkhf_Khed"].Value = "";
                        dgTakhfif_Khedmat.CurrentRow.Cells["ID_tbl_Hesab_Tkhf_Khed"].Value = "0";

                    }
                    else
                    {
                        dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Moen_Hesab_Tkhf_Khed"].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so the value stays inside the
                        // N'...' literal. For example, A'1 becomes A''1. The result replaces the
                        // shared dtSearch field.
                        dtSearch = setting_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl
                                                        where Code_Hesab_Sarfasl=N'" + 
                                                         ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                       
                        // No row in tbl_Sarfasl means the chosen code is no longer there. In that
                        // case the cells keep the picked code and name, and only a warning is
                        // shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID point at the moen account only when no tafsil
                            // is set. Otherwise they keep pointing at the tafsil pick.
                            if (dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value.ToString().Trim() == "")
                            {
                                dgTakhfif_Khedmat.CurrentRow.Cells["Name_tbl_Hesab_Tkhf_Khed"].Value = "tbl_Sarfasl";
                                dgTakhfif_Khedmat.CurrentRow.Cells["ID_tbl_Hesab_Tkhf_Khed"].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب تخفیفات فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    }

                }

                // This test is separate from the moen block above. If cells of both pairs are
                // selected, both blocks run in one keypress, and this one sees any moen code that
                // block just wrote.
                if (dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected ||
                    dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected)
                {
                    // Without a moen code there is nothing to look up under, so the tafsil cells
                    // are reset and the reference falls back to tbl_Sarfasl with ID "0".
                    if (dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value.ToString().Trim() == "")
                    {
                        dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value = "";
                        dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Value = "";

                        dgTakhfif_Khedmat.CurrentRow.Cells["Name_tbl_Hesab_Tkhf_Khed"].Value = "tbl_Sarfasl";
                        dgTakhfif_Khedmat.CurrentRow.Cells["ID_tbl_Hesab_Tkhf_Khed"].Value = "0";
                    }
                    else
                    {
                        // The moen code is read again from the cell, trimmed, and its quotes
                        // doubled, to ask whether the account accepts a tafsil.
                        dtSearch = setting_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                        dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Convert.ToBoolean accepts only "True" or "False", in any case. Any
                            // other text throws a FormatException, which goes to the catch block.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                if (dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Selected)
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                    // Both branches seed GlobalVars with the row's current tafsil
                                    // code, name, table name and ID. The moen code is passed to
                                    // the dialog as its second argument.
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Type_Hesab = dgTakhfif_Khedmat.CurrentRow.Cells["Name_tbl_Hesab_Tkhf_Khed"].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_ID_tbl = dgTakhfif_Khedmat.CurrentRow.Cells["ID_tbl_Hesab_Tkhf_Khed"].Value.ToString().Trim();

                                    EvlaLix.Search_Select.frmSearch_Select_Tafsil2 nfrm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value.ToString(), "Focus_On_Name");
                                    nfrm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                                    nfrm.ShowDialog();
                                }
                                else if (dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Selected)
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Type_Hesab = dgTakhfif_Khedmat.CurrentRow.Cells["Name_tbl_Hesab_Tkhf_Khed"].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_ID_tbl = dgTakhfif_Khedmat.CurrentRow.Cells["ID_tbl_Hesab_Tkhf_Khed"].Value.ToString().Trim();

                                    EvlaLix.Search_Select.frmSearch_Select_Tafsil2 nfrm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value.ToString(), "Focus_On_Name");
                                    nfrm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                                    nfrm.ShowDialog();
                                }

                                // All four values are copied back after either dialog. If a dialog
                                // leaves the GlobalVars fields as they were, the row keeps its
                                // previous tafsil pick.
                                dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgTakhfif_Khedmat.CurrentRow.Cells["Name_tbl_Hesab_Tkhf_Khed"].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                                dgTakhfif_Khedmat.CurrentRow.Cells["ID_tbl_Hesab_Tkhf_Khed"].Value = ClassLayer.GlobalVars.Global_ID_tbl;

                            }
                            else
                            {
                                // When the account does not accept a tafsil, any existing tafsil
                                // is removed and the reference returns to tbl_Sarfasl with ID "0".
                                dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value = "";
                                dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Value = "";

                                dgTakhfif_Khedmat.CurrentRow.Cells["Name_tbl_Hesab_Tkhf_Khed"].Value = "tbl_Sarfasl";
                                dgTakhfif_Khedmat.CurrentRow.Cells["ID_tbl_Hesab_Tkhf_Khed"].Value = "0";
                            }
                        }
                        else
                        {
                            // The moen code in the row was not found, so both pairs and the
                            // reference are reset before the warning is shown.
                            dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Moen_Hesab_Tkhf_Khed"].Value = "";
                            dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Moen_Hesab_Tkhf_Khed"].Value = "";

                            dgTakhfif_Khedmat.CurrentRow.Cells["Cd_Tafsl_Hesab_Tkhf_Khed"].Value = "";
                            dgTakhfif_Khedmat.CurrentRow.Cells["Nam_Tafsl_Hesab_Tkhf_Khed"].Value = "";

                            dgTakhfif_Khedmat.CurrentRow.Cells["Name_tbl_Hesab_Tkhf_Khed"].Value = "tbl_Sarfasl";
                            dgTakhfif_Khedmat.CurrentRow.Cells["ID_tbl_Hesab_Tkhf_Khed"].Value = "0";

                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب تخفیفات فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }



                    }

                }

            }
            catch (Exception ex)
            {
                // The exception text is shown in the same warning box the handler uses for its
                // other messages, and the key event then ends normally.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }



}
