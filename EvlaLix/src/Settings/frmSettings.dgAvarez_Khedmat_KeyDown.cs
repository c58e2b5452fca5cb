/*
 * Lets a user pick, for the current row of the levy grid, a ledger account and then a sub-ledger
 * account through modal search dialogs, and writes the choice back into the row's hidden type and
 * ID cells. Data moves through shared GlobalVars fields: the handler copies the row's current
 * values into them, opens a dialog, and copies whatever they hold after the dialog closes back
 * into the row. The ledger block runs before the sub-ledger block in the same key press, so a
 * ledger change clears the sub-ledger before that block checks the ledger. tbl_Sarfasl is queried
 * through setting_class.select to confirm that the ledger code exists and whether it accepts
 * sub-ledgers.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using EvlaLix;
using ClassLayer;
using ClassLayer.Settings;
using EvlaLix.Search_Select;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Handles a key press but an arrow key or Tab in the levy grid and acts on the selected cell of the current row.
        /// The ledger cells open the ledger search and validate the choice against tbl_Sarfasl. The
        /// sub-ledger cells first require a valid ledger that accepts sub-ledgers, then open the
        /// sub-ledger search limited to that ledger.
        /// </summary>
        private void dgAvarez_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that Is_Grid_Move_Key accepts are left to the grid, so moving between cells
            // never opens a search dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Any exception in either block goes to the catch at the end, so a row may be left
            // partly updated.
            try
            {
                //کد معین انتخاب شود
                if ((dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected == true) || dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected == true)
                {
                    // The globals are seeded with the row's current values. If the dialog leaves
                    // them unchanged, the code comparison below finds no change and the row keeps
                    // its ledger.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                    if (dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        //کد معین انتخاب شود
                        GlobalVars.Global_Search_Str = "";
                        // The code-column and name-column branches differ only in the third
                        // constructor argument. The first argument is the caller's name and the
                        // second is empty here.
                        frmSearch_Select_Moein frm_sea = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm_sea.StartPosition = FormStartPosition.CenterParent;
                        frm_sea.ShowDialog();


                    }
                    else if (dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        //نام معین انتخاب شود
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm_sea = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm_sea.StartPosition = FormStartPosition.CenterParent;
                        frm_sea.ShowDialog();


                    }
                    //اگر کد معین تغییر کرده باشد نام و کد تفصیل بایستی خالی شود
                    if (dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                    }

                    // An empty returned code clears the whole account: both ledger cells, both
                    // sub-ledger cells, an empty table name and ID "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The returned code and name are written before the lookup, so they stay
                        // in the row even if the lookup below finds nothing.
                        dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;


                        //وجود کد معین در حساب های سرفصل
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // If several tbl_Sarfasl rows share the code, the first row's ID is used.
                        if (dtSearch.Rows.Count > 0)
                        {
                            dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // When the code is not found, only a message is shown; the table-name
                            // and ID cells keep their earlier values.
                            MsgBox.ShowMessage(0, ".\u062D\u0633\u0627\u0628 \u0645\u0639\u06CC\u0646 \u0627\u0646\u062A\u062E\u0627\u0628 \u0634\u062F\u0647 \u0628\u0631\u0627\u06CC \u062D\u0633\u0627\u0628 \u0639\u0648\u0627\u0631\u0636 \u0641\u0627\u06A9\u062A\u0648\u0631 \u0647\u0627\u06CC \u062E\u062F\u0645\u062A \u0627\u0632 \u0633\u06CC\u0633\u062A\u0645 \u062D\u0630\u0641 \u0634\u062F\u0647 \u0627\u0633\u062A", "\u062E\u0637\u0627", "\u062A\u0627\u06CC\u06CC\u062F", "\u0628\u0644\u0647", "\u0627\u0646\u0635\u0631\u0627\u0641", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                }

                // This block checks the ledger cell of the same row, which the block above may
                // already have changed during this key press.
                if ((dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected == true) || dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected == true)
                {
                    //ابتدا بررسی شو که کد حسابی انتخاب شده باشد یا خیر
                    if (dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        // With no ledger chosen, the sub-ledger is cleared and no dialog opens.
                        // The table name is set to "tbl_Sarfasl" with ID "0", unlike the empty
                        // table name set by the ledger block.
                        dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // The ledger is re-checked on each key press in a sub-ledger cell, because the
                    // stored ledger code may have been removed from tbl_Sarfasl since it was
                    // chosen.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // A ledger missing from tbl_Sarfasl invalidates the whole account, so both
                        // the ledger and the sub-ledger cells are cleared before the message is
                        // shown.
                        dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".\u062D\u0633\u0627\u0628 \u0645\u0639\u06CC\u0646 \u062D\u0633\u0627\u0628 \u0639\u0648\u0627\u0631\u0636 \u0641\u0627\u06A9\u062A\u0648\u0631 \u0647\u0627\u06CC \u062E\u062F\u0645\u062A \u0627\u0632 \u0633\u06CC\u0633\u062A\u0645 \u062D\u0630\u0641 \u0634\u062F\u0647 \u0627\u0633\u062A", "\u062E\u0637\u0627", "\u062A\u0627\u06CC\u06CC\u062F", "\u0628\u0644\u0647", "\u0627\u0646\u0635\u0631\u0627\u0641", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Tafsir_Pazir is converted from its string form. A null column gives an empty
                    // string, which Convert.ToBoolean rejects, and that exception reaches the
                    // catch. A false value silently clears the sub-ledger and stops here.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "0";
                        return;
                    }


                    if (dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        //کد تفصیل انتخاب شود
                        GlobalVars.Global_Search_Str = "";
                        // All four sub-ledger values are seeded, so if the dialog changes none of
                        // the globals, the write-back below restores the row's own values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        // The row's ledger code is passed untrimmed as the second argument; the
                        // ledger check above compared its trimmed form.
                        frmSearch_Select_Tafsil2 frm_sea = new frmSearch_Select_Tafsil2("frmSettings", dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm_sea.StartPosition = FormStartPosition.CenterParent;
                        frm_sea.ShowDialog();
                    }
                    else if (dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        //نام تفصیل انتخاب شود
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        // Same seeding and dialog as the code-column branch; both branches pass
                        // "Focus_On_Name".
                        frmSearch_Select_Tafsil2 frm_sea = new frmSearch_Select_Tafsil2("frmSettings", dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm_sea.StartPosition = FormStartPosition.CenterParent;
                        frm_sea.ShowDialog();

                    }

                    // Reached only after one of the two dialogs has run, since this block is
                    // entered only when a sub-ledger cell is selected. The four globals are copied
                    // into the row as the chosen sub-ledger.
                    dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Errors such as a null cell value, whose ToString call throws, or a database
                // failure are shown with the exception text. The method then returns without
                // undoing cells already changed.
                MsgBox.ShowMessage(0, ex.Message, "\u062E\u0637\u0627", "\u062A\u0627\u06CC\u06CC\u062F", "\u0628\u0644\u0647", "\u0627\u0646\u0635\u0631\u0627\u0641", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
