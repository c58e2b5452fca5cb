/*
 * Handles double-clicks and edit starts on the DGS2 grid of document rows. A double-click on one
 * of four cell groups (Name_Arz1, Name_Arz_Mabna, the Moein code/name pair, the Tafsil code/name
 * pair) opens a modal search dialog and writes the chosen values back into the current row. Values
 * pass to and from each dialog through static fields on GlobalVars: they are set from the row
 * before ShowDialog and read back after it returns, so setting them must stay ahead of the dialog
 * call. Lookups go through s1_class.select against tbl_Sarfasl, tbl_Arz and tbl_TArz, reusing the
 * form's dtSearch field. Edit starts set form-level flags that record which column is being
 * edited.
 */
using ClassLayer;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Linq;
using System.Windows.Forms;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        #region گرفتن حساب معین و تفصیلی و همچنین مشخص کردن ارز و تبدیل ارز ردیف سند

        /// <summary>
        /// Each block is a separate if, not an else-if, so when one block finishes without
        /// returning, the later blocks still test their own cells. Every early return also skips
        /// the closing DGS2_CellEndEdit call, which runs only when the handler reaches its end. All
        /// row access goes through DGS2.CurrentRow rather than e.RowIndex.
        /// </summary>
        private void DGS2_CellDoubleClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
             
            try
            {
                // An empty grid or a negative RowIndex ends the handler before CurrentRow is
                // touched.
                if (DGS2.Rows.Count<=0 || e.RowIndex < 0)
                    return;
                //گرفتن ارز
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].IsSelected)
                {
                    // Only rows whose Create_By_Frm_P_s2 holds the literal "فرم سند" can have
                    // their Arz1 changed; rows with any other value are left alone. A null cell
                    // Value throws here and lands in the catch below.
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString()!="فرم سند")
                        return;
                    // Returns for rows tagged by a table other than tbl_S1 that already have a
                    // positive ID_tbl_S2, unless Create_By_Frm_P_s2 holds the form literal.
                    // Because && short-circuits, ID_tbl_S2 is parsed as a long only when both tag
                    // tests pass.
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "" && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "tbl_S1" &&
                        long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) > 0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() != "فرم سند")
                    {
                        return;
                    }
                    // When Check_After_Load returns false, the pick stops before any database
                    // query or dialog.
                    if (Check_After_Load() == false)
                        return;
                    // Reads chkArz for the row's Moein code; single quotes in the code are doubled
                    // so the value sits inside the N'...' literal.
                    dtSearch = s1_class.select("select chkArz from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Replace("'", "''") + "'");

                    // Because || short-circuits, Rows[0] is read only when the lookup returned a
                    // row. An empty code, an unknown code or chkArz false all fall into the reset.
                    // The chkArz text must convert to a boolean ("True"/"False"), or
                    // Convert.ToBoolean throws into the catch.
                    if ((DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim() == "" || dtSearch.Rows.Count <= 0) ||
                    (System.Convert.ToBoolean(dtSearch.Rows[0]["chkArz"].ToString()) == false))
                    {
                        // Resets all eight Arz cells, names to "" and amounts and IDs to "0", so
                        // an account with chkArz off keeps no leftover Arz data.
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value = "0";
                        return;
                    }
                    // Clearing LState and Global_Search_Str before the dialog keeps text from an
                    // earlier search out of this one.
                    LState.Text = "";
                    GlobalVars.Global_Search_Str = "";
                    // Global_ID_tbl_Kala is set from the row's current ID_tbl_Arz1 and read back
                    // after the dialog; the cell must parse as a long, so an empty string would
                    // throw into the catch.
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString());
                    // The Kala search dialog is opened for "tbl_Arz" as a modal dialog; ShowDialog
                    // blocks until it closes, so the globals read below hold whatever the dialog
                    // left in them.
                    Search_Select.frmSearch_Select_Kala Search = new frmSearch_Select_Kala("tbl_Arz");
                    Search.StartPosition = FormStartPosition.CenterParent;
                    Search.ShowDialog();
                    // A zero ID after the dialog clears the Arz1 name, amount, Tmbg and ID, while
                    // the Mabna cells and Mbg_Arz_Riyal are kept.
                    if (GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = "0";
                        return;
                    }
                    // Fetches the chosen tbl_Arz row by ID and copies its name and ID into the
                    // grid row.
                    dtSearch = s1_class.select("select * from tbl_Arz where ID_tbl_Arz=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = dtSearch.Rows[0]["Name_Arz"].ToString();
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();

                    //چنانچه ارز مبنا قبلا انتخاب شده باشد
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString() != "0")
                    {
                        // Tmbg comes from the tbl_TArz row that pairs ID_tbl_Arz1 (first column)
                        // with ID_tbl_Arz_Mabna (second column). The pair is matched column by
                        // column, so a row stored with the two IDs swapped does not match.
                        dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz1=" + DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() +
                            " and ID_tbl_Arz2=" + DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = dtSearch.Rows[0]["Tmbg"].ToString();
                        else
                        {
                            // With no tbl_TArz row, an Arz1 equal to its Mabna gets Tmbg "1" and
                            // any other pair gets "0". For example, Arz1 = 4 and Mabna = 4 gives
                            // "1"; Arz1 = 4 and Mabna = 5 with no row gives "0".
                            if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() == DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString())
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "1";
                            else
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                        }

                        // Mbg_Arz_Riyal is looked up separately, from the tbl_TArz row that pairs
                        // the Mabna ID with ID_tbl_Arz2 = 1, and defaults to "0" when that row is
                        // absent. It depends only on the Mabna, not on Arz1.
                        dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz1=" + DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString() +
                            " and ID_tbl_Arz2=1");
                        if (dtSearch.Rows.Count > 0)
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = dtSearch.Rows[0]["Tmbg"].ToString();
                        else
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                    }
                    else
                    {
                        // While no Mabna is chosen (its ID is "0"), neither value can be looked
                        // up, so both stay at "0" until a Mabna is picked.
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                    }
                }
                //گرفتن ارز مبنا
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].IsSelected)
                {
                    // The Mabna block mirrors the Arz1 block with the two roles swapped: the same
                    // guards, the same chkArz reset, and the same tbl_TArz lookups once both IDs
                    // are known.
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString()!="فرم سند")
                        return;

                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "" && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "tbl_S1" &&
                        long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) > 0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() != "فرم سند")
                    {
                        return;
                    }
                    if (Check_After_Load() == false)
                        return;
                    dtSearch = s1_class.select("select chkArz from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + 
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Replace("'", "''") + "'");
                    // As in the Arz1 block, this reset also clears the Arz1 cells when the account
                    // is missing or has chkArz off.
                    if ((DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim() == "" || dtSearch.Rows.Count <= 0) ||
                        (System.Convert.ToBoolean(dtSearch.Rows[0]["chkArz"].ToString()) == false))
                    {
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value = "0";
                        return;
                    }
                    LState.Text = "";
                    GlobalVars.Global_Search_Str = "";
                    // The dialog starts from the current ID_tbl_Arz_Mabna instead of ID_tbl_Arz1.
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString());
                    Search_Select.frmSearch_Select_Kala Search = new frmSearch_Select_Kala("tbl_Arz");
                    Search.StartPosition = FormStartPosition.CenterParent;
                    Search.ShowDialog();
                    // A zero ID clears only the Mabna name, amount and ID plus Tmbg; the Arz1
                    // cells and Mbg_Arz_Riyal keep their values.
                    if (GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value = "0";
                        return;
                    }
                    // Only Name_Arz and ID_tbl_Arz are selected here, where the Arz1 block uses
                    // select *.
                    dtSearch = s1_class.select("select Name_Arz,ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value = dtSearch.Rows[0]["Name_Arz"].ToString();
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
                    //چنانچه ارز مورد نظر قبلا انتخاب شده باشد
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() != "0")
                    {
                        // The Tmbg lookup uses the same Arz1-then-Mabna column order as in the
                        // Arz1 block, so picking either side first gives the same Tmbg once both
                        // are set.
                        dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz1=" + DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() +
                            " and ID_tbl_Arz2=" + DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = dtSearch.Rows[0]["Tmbg"].ToString();
                        else
                        {
                            if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() == DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString())
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "1";
                            else
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                        }

                        // Mbg_Arz_Riyal is refreshed here because the Mabna itself has changed.
                        dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz1=" + DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value.ToString() +
                            " and ID_tbl_Arz2=1");
                        if (dtSearch.Rows.Count > 0)
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = dtSearch.Rows[0]["Tmbg"].ToString();
                        else
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                    }
                    else
                    {
                        // With no Arz1 chosen, Tmbg and Mbg_Arz_Riyal are both set to "0", even
                        // though the Mabna is now known.
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                    }
                }

                //گرفتن حساب معین
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].IsSelected || DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].IsSelected)
                {
                    // These are the same two guards as in the Arz blocks, in the opposite order;
                    // both must pass before Check_After_Load runs.
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "" && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "tbl_S1" 
                        && long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) > 0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() != "فرم سند")
                    {
                        return;
                    }
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString()!="فرم سند")
                        return;
                    if (Check_After_Load() == false)
                        return;
                    LState.Text = "";
                    // The current Moein code and name go into globals before the dialog so the
                    // check after it can tell whether the account changed. If the dialog leaves
                    // them untouched, the row keeps its account.
                    GlobalVars.Global_Code_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value.ToString().Trim();
                    // A double-click on the code cell opens the Moein dialog with "Focus_On_Code",
                    // and one on the name cell uses "Focus_On_Name"; the outer condition ensures
                    // one of the two branches runs.
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].IsSelected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSanad", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].IsSelected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSanad", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    //چنانچه حساب معین جدید با حساب معین قبلی متفاوت باشد حساب تفصیلی رو خالی میکنیم
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        // The row still holds the old code at this point, so comparing it with the
                        // global detects a new Moein. The Tafsil code and name, which belonged to
                        // the old account, are then cleared.
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                    }
                    // An empty code after the dialog clears the Moein cells, the Tafsil cells and
                    // all tag cells, leaving the row with no account.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_I_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = "";
                    }
                    else
                    {
                        // The chosen code and name are written first, then tbl_Sarfasl supplies
                        // the ID and Mahiyat. Tagging the row with "tbl_S1" and _ID_tbl_S1 means
                        // the Created_By guard above lets later double-clicks through.
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When the code is not found in tbl_Sarfasl, only the code and name are
                        // updated, and the tag cells keep their earlier values.
                        if (dtSearch.Rows.Count > 0)
                        {
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Sarfasl";
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value = "tbl_S1";
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_I_S2"].Value = _ID_tbl_S1;
                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = dtSearch.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString();
                        }
                    }
                }
                //گرفتن حساب تفصیلی
                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].IsSelected || DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].IsSelected)
                {
                    // These are the same two guards as in the Arz blocks, checked before
                    // Check_After_Load.
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString()!="فرم سند")
                        return;
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "" && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "tbl_S1" &&
                        long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) > 0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() != "فرم سند")
                    {
                        return;
                    }
                    if (Check_After_Load() == false)
                        return;
                    LState.Text = "";
                    // An empty Moein code clears the Tafsil code and name and points the
                    // self-table cells at tbl_Sarfasl with ID "0"; no dialog opens.
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim() == "")
                    {
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Sarfasl";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                        return;
                    }
                    //جستجوی حساب معین براساس کد گرفته شده
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                    + DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moein code no longer present in tbl_Sarfasl clears both account levels and
                    // Mahiyat, resets the self-table cells, then shows the message before
                    // returning.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Sarfasl";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین در ردیف جاری از سیستم حذف شده است",
                                                                "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }
                    // When Tafsir_Pazir is false, the Tafsil cells are emptied and no dialog
                    // opens. As with chkArz, the text must convert to a boolean.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Sarfasl";
                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                        return;
                    }
                    // Five globals are set from the row's current Tafsil values, and the Moein
                    // code is passed to the constructor; the two branches differ only in the focus
                    // argument.
                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].IsSelected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value.ToString().Trim();
                        GlobalVars.Global_Mahiyat_Hesab = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm =
                            new EvlaLix.Search_Select.frmSearch_Select_Tafsil2
                            ("frmSanad", DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString(), "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].IsSelected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value.ToString().Trim();
                        GlobalVars.Global_Mahiyat_Hesab = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm =
                            new EvlaLix.Search_Select.frmSearch_Select_Tafsil2
                            ("frmSanad", DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // The five globals are copied back whatever the dialog did, so if it leaves
                    // them unchanged the row ends where it began.
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = GlobalVars.Global_Mahiyat_Hesab;
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = GlobalVars.Global_Type_Hesab;
                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = GlobalVars.Global_ID_tbl;
                }

                // Null is passed for both sender and event args, so DGS2_CellEndEdit is reached
                // here without a real edit event. This line runs only when no block returned
                // early.
                DGS2_CellEndEdit(null, null);
            }
            catch (Exception ex) {
                // Any exception in the handler, such as a failed long.Parse, a boolean that fails
                // to convert or a null cell Value, is shown as its message text instead of
                // propagating.
                MsgBox.ShowMessage(0, ex.Message,
                                                                "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region رویداد شروع ویرایش سلولهای شبکه ردیف های سند 
        /// <summary>
        /// Fires when a DGS2 cell enters edit mode and records the edited column in form-level
        /// fields.
        /// </summary>
        private void DGS2_CellBeginEdit(object sender, Telerik.WinControls.UI.GridViewCellCancelEventArgs e)
        {
            // Every edit start switches the copy and paste flags to the single-cell values
            // "Copy_Cell" and "Past_Cell".
            Flag_To_Copy_Cell_Or_Rows = "Copy_Cell";
            Flag_To_Past_Cell_Or_Rows = "Past_Cell";

            // Columns are matched by position, not by name, so inserting or reordering grid
            // columns changes which column triggers each branch. Index 6 clears
            // tbl_S2_Descript_KeyDown and sets flagg to "0".
            if (e.Column.Index == 6)//Tozih
            {
                tbl_S2_Descript_KeyDown = "";
                flagg = "0";
            }
            // Index 7 sets Flag_To_Insert_Bed_Bes to "bed" and index 8 sets it to "bes"; edits on
            // other columns leave the flag at its previous value.
            if (e.Column.Index == 7)//Bed
                Flag_To_Insert_Bed_Bes = "bed";
            if (e.Column.Index == 8)//Bes
                Flag_To_Insert_Bed_Bes = "bes";
            // This is a second test on index 6, separate from the one above; between them, an edit
            // on that column resets the text state and sets Desc_S2_Selected.
            if (e.Column.Index == 6) //Desc
                Desc_S2_Selected = true;

        }
        #endregion


    }
}
