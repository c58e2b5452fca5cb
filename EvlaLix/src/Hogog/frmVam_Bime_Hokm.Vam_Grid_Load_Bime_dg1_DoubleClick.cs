/*
 * Handles a loan grid, a name filter, an insurance-section reset and account lookups for one row
 * of dg1. Clicking a dgVam row either deletes the loan record or loads it into the edit boxes and
 * locks the grid. Typing in txtSearch_Vam re-queries tbl_VM by name. Load_dgBime computes the next
 * insurance code, rebinds dgBime and resets the six account grids to one blank row each.
 * Double-clicking dg1 opens modal lookup dialogs and copies their result back into the current
 * row. dtSearch is a shared scratch table that every method overwrites, and GlobalVars carries
 * values into each lookup dialog and results back out.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using EvlaLix;
using EvlaLix.Search_Select;
using FarsiMessageBox;
using ClassLayer.Hogog;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer;
using DorlaRex;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        #region Form Events

        /// <summary>
        /// Before acting, re-reads the clicked loan's key from tbl_VM, so a record removed
        /// elsewhere is reported instead of being edited or deleted.
        /// </summary>
        private void dgVam_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click gives RowIndex -1, and an empty grid has no CurrentRow to index,
                // so both cases return early.
                if (dgVam.Rows.Count <= 0 || e.RowIndex < 0)
                    return;
                // The key comes from CurrentRow, not e.RowIndex. int.Parse throws on an empty or
                // non-numeric ID cell, and the catch block below reports it.
                dtSearch =
                    VM_Class.select("select ID_tbl_VM from tbl_VM where ID_tbl_VM=" +
                                    int.Parse(dgVam["ID_tbl_VM", dgVam.CurrentRow.Index].Value.ToString()));
                // No rows means the record is gone from tbl_VM even though the grid still shows
                // it.
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".وام توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    return;
                }
                // Whether the clmDel1 cell is selected tells which column was clicked. Any other
                // column falls through to loading the record for editing.
                if (dgVam["clmDel1", dgVam.CurrentRow.Index].Selected)
                {
                    DialogResult Result;
                    Result = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله",
                        "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    if (Result == DialogResult.No)
                    {
                        // _ID_tbl_VM is assigned before Delete is called. The row is then removed
                        // from dgVam directly, so the grid updates without re-querying.
                        VM_Class._ID_tbl_VM = int.Parse(dgVam["ID_tbl_VM", dgVam.CurrentRow.Index].Value.ToString());
                        VM_Class.Delete();
                        DataGridViewRow SelectRow = dgVam.Rows[dgVam.CurrentRow.Index];
                        dgVam.Rows.Remove(SelectRow);

                    }
                }
                else
                {
                    // A second query fetches every column of the same record; the earlier one
                    // returned only the key.
                    dtSearch =
                        VM_Class.select("select * from tbl_VM where ID_tbl_VM=" +
                                        int.Parse(dgVam["ID_tbl_VM", dgVam.CurrentRow.Index].Value.ToString()));
                    // ID_tbl_VM1 holds the key of the record now loaded into the edit boxes.
                    ID_tbl_VM1 = int.Parse(dtSearch.Rows[0]["ID_tbl_VM"].ToString());
                    txtNam_VM.Text = dtSearch.Rows[0]["Nam_VM"].ToString();
                    txtCod_VM.Text = dtSearch.Rows[0]["Cod_VM"].ToString();
                    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case.
                    // Any other text, including the empty string from a DBNull, throws and is
                    // shown by the catch block.
                    chkBime_VM.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkBime_VM"].ToString());                    
                    // With the grid and its search box disabled, the selection can't change while
                    // the loaded record is being edited. Nothing in this handler re-enables them.
                    dgVam.Enabled = false;
                    txtSearch_Vam.Enabled = false;
                }

            }
            catch (Exception x)
            {
                // Shows any failure in this handler, such as a parse error or a null cell value,
                // as a message instead of letting it escape the event.
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs on every keystroke. Non-blank text filters tbl_VM by a substring of Nam_VM; blank
        /// text falls back to Load_dgVam.
        /// </summary>
        private void txtSearch_Vam_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch_Vam.Text.Trim() != "")
                {
                    // Doubling each single quote keeps the literal closed: typing O'Neil produces
                    // N'%O''Neil%'. The N prefix keeps Persian text as Unicode.
                    dtVam =
                        VM_Class.select("select * from tbl_VM where Nam_VM like N'%" + txtSearch_Vam.Text.Trim().Replace("'", "''") +
                                        "%'");
                }
                else
                    Load_dgVam();
                // Binds dtVam in both branches, so after Load_dgVam the grid shows whatever dtVam
                // holds at that point.
                dgVam.DataSource = dtVam;
            }
            catch (Exception x)
            {
                MsgBox.ShowMessage(0, x.Message, "!خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Resets the insurance section to a blank entry state: next free code, grid rebound newest
        /// first, selection key zeroed, account grids cleared, amounts set to "0".
        /// </summary>
        private void Load_dgBime()
        {
            // max() returns a single row whose value is NULL when tbl_Bime is empty. That value
            // reads back as "", so the code starts at 100.
            dtSearch = Bime_Class.select("select max(Cod_Bime) as Last_Cod from tbl_Bime");
            // Otherwise the next code is the largest existing one plus one: a maximum of 157 gives
            // "158". long.Parse allows codes beyond the int range.
            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod"].ToString() == "")
                txtCod_Bime.Text = "100";
            else txtCod_Bime.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod"].ToString()) + 1).ToString();
            // Descending ID order puts the most recently inserted rows at the top of dgBime.
            dtBime = Bime_Class.select("select * from tbl_Bime order by ID_tbl_Bime desc");
            dgBime.DataSource = dtBime;
            // Sets ID_tbl_Bime1 back to 0 after rebinding, as part of restoring the blank state.
            ID_tbl_Bime1 = 0;
            dg1.Rows.Clear();
            dg6.Rows.Clear();
            dg2.Rows.Clear();
            dg3.Rows.Clear();
            dg4.Rows.Clear();
            dg5.Rows.Clear();
            // Each account grid restarts with exactly one blank row.
            // The lookup handlers read the current row's cells, so a grid with no rows
            // would leave them nothing to work on.
            dg1.Rows.Add("", "","","","","");
            dg6.Rows.Add("", "", "", "", "", "");
            dg2.Rows.Add("", "", "", "", "", "");
            dg3.Rows.Add("", "", "", "", "", "");
            dg4.Rows.Add("", "", "", "", "", "");
            dg5.Rows.Add("", "", "", "", "", "");
            txtNam_Bime.Text = "";
            txtNam_Bime.Focus();
            // The amount boxes are set to "0" rather than left empty.
            txtDrsd_Karfrma.Text = "0";
            txtDrsd_Sahm_Bimeshode.Text = "0";
            txtDrsd_Bime_Bikary.Text = "0";
            txtDrsd_Bime_Darman.Text = "0";
            txtDrsd_Mashagel.Text = "0";
            txtSagf_Bime.Text = "0";
            txtNum_Bime_Shodegan.Text = "0";
            txtSearch_Bime.Text = "";
            // Unlocks the insurance grid and its search box for a new selection.
            dgBime.Enabled = true;
            txtSearch_Bime.Enabled = true;
        }

        #endregion

        #region DataGrid Events

        /// <summary>
        /// Handles two pairs of columns in the current row. Double-clicking a Moen cell opens
        /// frmSearch_Select_Moein. Double-clicking a Tafsl cell opens frmSearch_Select_Tafsil2, but
        /// only when the row's Moen code exists and its Tafsir_Pazir flag is true. Results return
        /// through GlobalVars.
        /// </summary>
        private void dg1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // No rows means no CurrentRow to read cells from.
                if (dg1.Rows.Count <= 0)
                    return;
                if (dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Selected ||
                    dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Selected)
                {
                    // Preloads the globals with the row's current code and name. After the dialog
                    // closes, the row receives whatever these globals hold.
                    GlobalVars.Global_Code_Hesab_Sarfasl =
                        dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl =
                        dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                    if (dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The two branches differ only in the last constructor argument, which
                        // depends on whether the code or the name cell was clicked.
                        Search_Select.frmSearch_Select_Moein frmSearchSelectMoein = new frmSearch_Select_Moein("frmVam_Bime_Hokm", "","Focus_On_Code");
                        frmSearchSelectMoein.StartPosition = FormStartPosition.CenterParent;
                        frmSearchSelectMoein.ShowDialog();

                    }
                    else if (dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearchSelectMoein = new frmSearch_Select_Moein("frmVam_Bime_Hokm", "","Focus_On_Name");
                        frmSearchSelectMoein.StartPosition = FormStartPosition.CenterParent;
                        frmSearchSelectMoein.ShowDialog();

                    }
                    // When the returned code differs from the one in the cell, the Tafsl cells are
                    // cleared. This keeps them from holding values picked under a different Moen
                    // code.
                    if(dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString()!=GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                    }
                    // An empty returned code clears the whole row and sets its ID cell to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Looks up the chosen code in tbl_Sarfasl to get its ID. Doubling quotes
                        // keeps the string literal intact.
                        dtSearch =
                            s1_class.select(
                                "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // If the code is no longer in tbl_Sarfasl, the row keeps the new code and
                        // name but its Name/ID cells are left unchanged, and a message is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl and the Moen ID only when no Tafsl is
                            // set. Otherwise the Name/ID cells keep what the Tafsl selection
                            // stored.
                            if (Convert.ToString(dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value).Trim() == "")
                            {
                                dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value =
                                    dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب حساب سازمان بیمه(سهم کارفرما) از سیستم حذف شده است", "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                if (dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Selected ||
                    dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Selected)
                {
                    // A Tafsl can't be picked without a Moen code, so the Tafsl cells are reset
                    // and the handler returns.
                    if (dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Reads the Tafsir_Pazir flag for the row's Moen code.
                    dtSearch =
                        s1_class.select(
                            "select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code that no longer exists in tbl_Sarfasl invalidates the whole row.
                    // Both pairs are cleared and the ID is reset to "0" before the message is
                    // shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, @".حساب معین برای حساب حساب سازمان بیمه(سهم کارفرما) از سیستم حذف شده است", "خطا",
                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // When Tafsir_Pazir is false, the Tafsl cells are emptied and the row falls
                    // back to tbl_Sarfasl with ID "0". Text that isn't "True" or "False" throws
                    // into the catch block.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "0";
                        return;

                    }
                    // Preloads all four globals from the current row and passes the Moen code to
                    // the dialog.
                    if (dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl =
                            dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl =
                            dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab =
                            dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl =
                            dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frmSearchSelectTafsil2 =
                            new frmSearch_Select_Tafsil2("frmVam_Bime_Hokm",
                                dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString(),"Focus_On_Name");
                        frmSearchSelectTafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearchSelectTafsil2.ShowDialog();

                    }
                    else if (dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl =
                            dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl =
                            dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab =
                            dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl =
                            dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frmSearchSelectTafsil2 =
                            new frmSearch_Select_Tafsil2("frmVam_Bime_Hokm",
                                dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString(),"Focus_On_Name");
                        frmSearchSelectTafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearchSelectTafsil2.ShowDialog();
                    }
                    // Copies all four globals back regardless of which Tafsl cell opened the
                    // dialog. Values the dialog left untouched restore the row's previous
                    // contents.
                    dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;


                }

            }
            catch (Exception x)
            {
                // Shows any failure in this handler, such as a null cell Value, as a message
                // instead of letting it escape the event.
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
