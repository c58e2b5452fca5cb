/*
 * Lets the user pick a Moen account and then a Tafsl account for the current row of dgPors_F_V by
 * double-clicking their code or name cells. Each pick copies the row's current values into
 * GlobalVars, opens a modal search dialog, then copies the globals back into the row, so
 * GlobalVars is the only channel between this grid and the dialogs. The Moen branch looks the code
 * up in tbl_Sarfasl to fill the row's table name and ID. The Tafsl branch runs only when the row's
 * Moen code exists there and its Tafsir_Pazir flag is true. Any exception ends the handler with a
 * warning box showing its message.
 */
using ClassLayer;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Works on CurrentRow rather than e.RowIndex, and each cell's Selected flag decides which
        /// block runs. The Moen block does not return, so a row with both Moen and Tafsl cells
        /// selected goes through both blocks in turn.
        /// </summary>
        private void dgPors_F_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid has no CurrentRow to index, so the handler stops before any cell
                // access.
                if (!(dgPors_F_V.Rows.Count > 0))
                    return;

                if (dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected || dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected)
                {
                    // These are the row's current Moen values; if the dialog leaves the globals
                    // unchanged, the same values are written back to the row below.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                    if (dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected)
                    {
                        // The shared search string is cleared before each dialog opens. The third
                        // argument is Focus_On_Code here and Focus_On_Name in the name branch; the
                        // rest of the call is identical.
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks until the dialog closes, so every global read after
                        // this point holds whatever the dialog left in it.
                        frmSearch_Select_Moein.ShowDialog();
                    }
                    else if (dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    }

                    /// اگر کد حساب معین با کد موجود در متغیر سراسری تثدیر است برابر نباشد مقدارد آن خالی می کنیم
                    if (dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        // Example: the row held Moen 1101 and 1102 was picked, so the old Tafsl
                        // pair no longer matches the new Moen and is blanked.
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                    }

                    // An empty global code counts as clearing the Moen pick: all account cells are
                    // blanked, the table name is left empty and the ID becomes "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code and name are written before the lookup. If the code is
                        // not found in tbl_Sarfasl, they stay in the row with only a warning
                        // shown, and the table name and ID keep their previous values.
                        dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Each single quote is doubled so a code containing ' stays inside the
                        // N'...' literal. Only the first matching row is read.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        /// هرگاه حساب معین انتخاب شده جاری باشد
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID point at the tbl_Sarfasl row only while no
                            // Tafsl is set. When a Tafsl code survives, for example because the
                            // same Moen was picked again, its own table name and ID stay in the
                            // row.
                            if (Convert.ToString(dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای پورسانت بازاریاب فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                // The Moen code already in the row, possibly just set by the block above, decides
                // whether a Tafsl pick is allowed.
                if (dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected || dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected)
                {
                    /// هرگاه حساب معین خالی باشد تفصیلی نمی تواند وارد شود یا حساب معین را پاک کرده ایم فقط تفضیلی موجود در دیتاگرید 
                    /// که به حالت خالی تبدیل می شود
                    if (dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        // Each early exit in this block leaves the row in the plain Moen state:
                        // Tafsl cells blank, table name tbl_Sarfasl and ID "0".
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        
                        dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    /// هرگاه حساب معین وجود نداشته باشد این رویداد اتفاق نمی افتد و میان مدت حساب معین حذف می شود بعد باز کردن فرم تنظیمات
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code missing from tbl_Sarfasl wipes the row's whole account selection
                    // before the warning is shown.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";

                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";

                        dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "0";

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای پورسانت بازاریاب فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Convert.ToBoolean parses the flag's text. A DBNull flag becomes an empty
                    // string, which throws FormatException and lands in the catch block. A false
                    // flag means this Moen takes no Tafsl, so any Tafsl on the row is dropped.
                    if(!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "";
                        dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // Global_Code_Hesab_Sarfasl now carries the Tafsl code, replacing the Moen
                        // code stored there earlier in this handler. All four globals are seeded
                        // because the write-back below copies all four; if the dialog changes none
                        // of them, the row ends up as it was.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        // The dialog receives the row's Moen code untrimmed. Both branches pass
                        // Focus_On_Name, so they differ only in which cell's selection led here.
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil.ShowDialog();
                    }
                    else if (dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgPors_F_V["Cd_Moen_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil.ShowDialog();
                    }

                    // Whatever the dialog left in the four globals, empty values included, becomes
                    // the row's Tafsl selection. This write-back is not checked against
                    // tbl_Sarfasl.
                    dgPors_F_V["Cd_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgPors_F_V["Nam_Tafsl_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgPors_F_V["Name_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgPors_F_V["ID_tbl_Hesab_Pors_F_V", dgPors_F_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception Ex)
            {
                // A failure is shown here as a warning, for example ToString on a null cell Value
                // or an exception from setting_class.select. Any cells already written before the
                // failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
