/*
 * Handles the save button for a tbl_Moh_Porsant record, and only a new record (ID_tbl_Moh_Porsant1
 * of 0) is written. The handler validates the form, picks a free Nu and inserts the header. It
 * then inserts one detail row per grid row and creates a tbl_S1 row, numbered per fiscal year,
 * linked back to the header. For each grid row it adds pairs of s2_class rows, then writes a log
 * and commits DataAccessLayer.objTrans. The order matters: the header id is needed by the detail
 * and s2 rows, and Variable_ID_tbl_S1 must exist before the header update and every s2 insert.
 * Form fields (ID_tbl_Moh_Porsant1, i, dtSearch, Variable_ID_tbl_S1) and GlobalVars carry state
 * between steps, and any insert that returns false throws so the catch can roll back.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using ClassLayer;
using System.Security.Cryptography;
using DataLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Forosh_Bzy;
using System.Security;
using System.Windows;
using FarsiMessageBox;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        private void btnSave_Moh_Porsant_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset on the early-return path and in the catch and success
                // paths.
                this.Cursor = Cursors.WaitCursor;
                // Check_Moh_Porsant_Values runs only for a new record. A false result returns
                // before any query, though the finally block still closes DataAccessLayer.con1.
                if (ID_tbl_Moh_Porsant1 == 0)
                {
                    if (!Check_Moh_Porsant_Values("sabt"))
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                // dtTbl_Porsant is reused for the account lookup and the per-row marketer code;
                // dtSetting_Porsant_Bzy holds the settings row for the KHed entries.
                DataTable dtTbl_Porsant = new DataTable();
                DataTable dtSetting_Porsant_Bzy = new DataTable();
                // One detail object is reused for every grid row; each pass overwrites its id and
                // all four amounts before inserting.
                ClassLayer.Forosh_Bzy.tbl_Bzy_Moh_Porsant_Class objMohPorsant_Bzy = new ClassLayer.Forosh_Bzy.tbl_Bzy_Moh_Porsant_Class();

                // A nonzero ID_tbl_Moh_Porsant1 falls to the empty branch at the end, so nothing
                // is written for an existing record.
                if (ID_tbl_Moh_Porsant1 == 0)
                {
                    // Loops until txtNu_Moh_Porsant holds a Nu that no tbl_Moh_Porsant row uses.
                    int i1 = 1;
                    while (i1 == 1)
                    {
                        // long.Parse throws on a blank or non-numeric number box, which lands in
                        // the catch before anything is written.
                        dtSearch = Porsant_Class.select("select Nu from tbl_Moh_Porsant where Nu=" + long.Parse(txtNu_Moh_Porsant.Text).ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            i1 = 1;

                            // The MAX query only decides between stepping and restarting: if the
                            // table has any Nu, the box value goes up by one, so a taken 5 becomes
                            // 6 and is rechecked. A NULL max, meaning no rows, resets it to "1".
                            dtSearch = Porsant_Class.select("select max(Nu) as Nu from tbl_Moh_Porsant");
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Nu"].ToString() != "")
                                txtNu_Moh_Porsant.Text = (long.Parse(txtNu_Moh_Porsant.Text) + 1).ToString();
                            else
                                txtNu_Moh_Porsant.Text = "1";
                        }
                        else
                            i1 = 0;
                    }

                    // The header fields are filled from the form after the Nu search, so the saved
                    // Nu is the free one just found.
                    Moh_Porsant_Class._Nu = long.Parse(txtNu_Moh_Porsant.Text);
                    Moh_Porsant_Class._Dc = txtDc_Moh_Porsant.Text.Trim();
                    Moh_Porsant_Class._Dt1 = txtDt1_Moh_Porsant.Text.Trim();
                    Moh_Porsant_Class._Dt2 = txtDt2_Moh_Porsant.Text.Trim();
                    // The flag starts true and is cleared only when the checkbox is unchecked, so
                    // it mirrors chkMinus_Porsant_Bargashti.Checked.
                    Moh_Porsant_Class._chkMinus_Porsant_Bargashti = true;
                    if (!chkMinus_Porsant_Bargashti.Checked)
                        Moh_Porsant_Class._chkMinus_Porsant_Bargashti = false;

                    // SelectedValue must be set; a combo with no selection makes ToString throw.
                    Moh_Porsant_Class._NuSetMoh_Porsant_Bazaryab = long.Parse(cmd_SetMoh_Porsant_Bazaryab.SelectedValue.ToString());

                    // dtPorsant1 must already hold at least one row, otherwise Rows[0] throws and
                    // nothing is saved.
                    Moh_Porsant_Class._ID_tbl_Porsant = long.Parse(dtPorsant1.Rows[0]["ID_tbl_Porsant"].ToString());

                    // Both links start at 0; _ID_tbl_S1 is filled in by the update further down
                    // once the tbl_S1 row exists.
                    Moh_Porsant_Class._ID_tbl_PA1 = 0;
                    Moh_Porsant_Class._ID_tbl_S1 = 0;

                    // The current user's id comes from the first row of
                    // GlobalVars.dtPermissionUser; the same value tags the header, the tbl_S1 row
                    // and the lookup below.
                    Moh_Porsant_Class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // Any false return is turned into an exception so the catch rolls back
                    // DataAccessLayer.objTrans.
                    if (!Moh_Porsant_Class.Insert_Taransaction())
                        throw new Exception();

                    // The new header id is taken as this user's highest ID_tbl_Moh_Porsant, read
                    // through the transactional select so the uncommitted insert is visible.
                    dtSearch = Porsant_Class.select_Taransaction("select top(1) ID_tbl_Moh_Porsant from tbl_Moh_Porsant where ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Moh_Porsant desc");
                    ID_tbl_Moh_Porsant1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Moh_Porsant"].ToString());

                    // i is a form-level field, not a local, and is reused by the posting loop
                    // below.
                    for (i = 0; i < dgBazaryab_Aglm_Moh_Porsant.Rows.Count; i++)
                    {
                        objMohPorsant_Bzy._ID_tbl_Moh_Porsant = ID_tbl_Moh_Porsant1;
                        objMohPorsant_Bzy._ID_tbl_Bzy = long.Parse(dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", i].Value.ToString());

                        // Grid amounts are shown with thousands separators, so commas are stripped
                        // before double.Parse: "1,250,000" becomes 1250000.
                        objMohPorsant_Bzy._Mbg_Porsant_tbl_FF = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", i].Value.ToString().Replace(",", ""));
                        objMohPorsant_Bzy._Mbg_Porsant_tbl_FBB = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", i].Value.ToString().Replace(",", ""));
                        objMohPorsant_Bzy._Mbg_Porsant_tbl_FF_KHed = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", i].Value.ToString().Replace(",", ""));
                        objMohPorsant_Bzy._Mbg_Porsant_tbl_FFB_KHed = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", i].Value.ToString().Replace(",", ""));

                        if (!objMohPorsant_Bzy.Insert_Taransaction())
                            throw new Exception();
                    }

                    // Finds the next Number_S1 within the current fiscal year,
                    // GlobalVars.Global_ID_tbl_SalMaly.
                    long Last_Number_S1 = 0;
                    i1 = 1;
                    while (i1 == 1)
                    {
                        // MAX plus one, e.g. a highest number of 41 gives 42; a year with no
                        // tbl_S1 rows starts at 2.
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            Last_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else
                            Last_Number_S1 = 2;

                        // The loop repeats while the candidate already exists; each pass
                        // recomputes MAX plus one rather than stepping from the previous
                        // candidate.
                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Last_Number_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                            i1 = 1;
                        else
                            i1 = 0;
                    }

                    // Draws a tbl_S1 id from a per-year SQL Server sequence and skips any value
                    // already present for the year.
                    i1 = 1;
                    while (i1 == 1)
                    {
                        // The sequence name is built from the year id, e.g. year 3 gives
                        // Seq_ID_tbl_S1_3, so that sequence must exist for the current year.
                        string Seq_S1 = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        // NEXT VALUE FOR advances the sequence on every call, so a collision
                        // simply draws the next value on the following pass.
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_S1 + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                i1 = 1;
                                // Cleared so a taken value is never left in the shared field if
                                // the loop is left early.
                                Variable_ID_tbl_S1 = 0;
                            }
                            else
                                i1 = 0;
                        }
                        else
                        {
                            // An empty result is treated as failure: the message is shown, then
                            // the throw sends control to the catch, which shows a second box with
                            // the exception text and rolls back.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            throw new Exception();
                        }
                    }

                    // The tbl_S1 row uses the number and id found above; its date is the period's
                    // start date, while its time is the current clock time.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Number_S1 = Last_Number_S1;
                    s1_class._Date_S1 = txtDt1_Moh_Porsant.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = txtDc_Moh_Porsant.Text.Trim();
                    // A blank description is replaced by one built from the Nu and both dates.
                    if (txtDc_Moh_Porsant.Text.Trim() == "")
                        s1_class._Desc_S1 = " محاسبه پورسانت بازاریاب به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Vazyat_S1 = "موقت";
                    // The total is read from the summary labels, not the grid. Without the
                    // checkbox it is FF plus FF_KHed, e.g. 1,000,000 + 200,000 = 1,200,000. With
                    // the checkbox FBB and FFB_KHed are added, e.g. another 50,000 gives
                    // 1,250,000.
                    s1_class._J_S1 = double.Parse(Lbl_Mbg_Porsant_tbl_FF.Text.Replace(",", "")) + double.Parse(Lbl_Mbg_Porsant_tbl_FF_KHed.Text.Replace(",", ""));
                    if (chkMinus_Porsant_Bargashti.Checked)
                        s1_class._J_S1 = double.Parse(Lbl_Mbg_Porsant_tbl_FF.Text.Replace(",", "")) + double.Parse(Lbl_Mbg_Porsant_tbl_FBB.Text.Replace(",", "")) +
                                         double.Parse(Lbl_Mbg_Porsant_tbl_FF_KHed.Text.Replace(",", "")) + double.Parse(Lbl_Mbg_Porsant_tbl_FFB_KHed.Text.Replace(",", ""));
                    s1_class._Date_C_S1 = txtDt1_Moh_Porsant.Text;
                    s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // The tbl_S1 row must be inserted before the header is pointed at it and
                    // before any s2_class row refers to Variable_ID_tbl_S1.
                    if (!s1_class.Insert_Taransaction())
                        throw new Exception();

                    // Links the new header to its tbl_S1 row; ID_tbl_Moh_Porsant1 is the id read
                    // back after the header insert.
                    Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Moh_Porsant1;
                    Moh_Porsant_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!Moh_Porsant_Class.Update_ID_tbl_S1_Taransaction())
                        throw new Exception();

                    // dtSearch now holds the Sett_F settings row, and the posting loop reads its
                    // Pors_F_D columns at Rows[0]. Assigning any other query to dtSearch inside
                    // the loop would break those reads.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Comp", "Sett_F", 1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                    // The Sett_F_khed settings row supplies the accounts for the KHed amounts.
                    dtSetting_Porsant_Bzy = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Comp", "Sett_F_khed", 1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                    // The account with code 210209 must exist in tbl_Sarfasl; its name is used on
                    // the marketer side of every pair.
                    dtTbl_Porsant = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    string Name_Moen_Bzy = dtTbl_Porsant.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // For each grid row, every positive amount produces two s2_class rows with the
                    // same amount, one in _Bedehkar_S2 and one in _Bestankar_S2; zero or negative
                    // amounts produce none.
                    for (i = 0; i < dgBazaryab_Aglm_Moh_Porsant.Rows.Count; i++)
                    {
                        // Joins tbl_Bzy to tbl_TarafHesab to get the marketer's Code_TarafHesab;
                        // Rows[0] throws if the marketer has no linked row.
                        dtTbl_Porsant = s1_class.select_Taransaction(@"select Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", i].Value.ToString()));
                        string Code_Bzy = dtTbl_Porsant.Rows[0]["Code_TarafHesab"].ToString();

                        // The FBB and FFB_KHed amounts are posted only when the checkbox is
                        // ticked, which matches how the header flag and _J_S1 are set.
                        if (chkMinus_Porsant_Bargashti.Checked)
                        {
                            // For FBB the marketer's 210209 account takes the amount in
                            // _Bedehkar_S2 and the Sett_F account takes it in _Bestankar_S2, the
                            // reverse of the FF pair below.
                            if (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", i].Value.ToString().Replace(",", "")) > 0)
                            {
                                // s2_class is reused for every insert, so each block sets every
                                // field again instead of relying on values left by the previous
                                // row.
                                s2_class._Name_Hst_S2 = dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString();
                                s2_class._Code_Hst_S2 = Code_Bzy;
                                s2_class._Name_HsMt_S2 = Name_Moen_Bzy;
                                s2_class._Code_HsMt_S2 = "210209";
                                // The higher-level codes are fixed prefixes of 210209: its first
                                // four and first two digits.
                                s2_class._Code_HsKt_S2 = "2102";
                                s2_class._Code_HsGt_S2 = "21";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", i].Value.ToString());
                                s2_class._Desc_S2 = " محاسبه پورسانت برگشت فروش بازاریاب " + dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString() + " به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                                s2_class._Bedehkar_S2 = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", i].Value.ToString().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "محاسبه پورسانت";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Porsant";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_Moh_Porsant1;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();

                                // The opposite side comes from the Sett_F row loaded into dtSearch
                                // before the loop.
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Nam_Tafsl_Pors_F_D"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Cd_Tafsl_Pors_F_D"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Nam_Moen_Pors_F_D"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Cd_Moen_Pors_F_D"].ToString();
                                // The higher-level codes are prefixes of the settings code: a code
                                // of 210209 would give 2102 and 21, the same pattern as the
                                // marketer side. A code shorter than four characters makes
                                // Substring throw.
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[0]["Name_tbl_Hesab_Pors_F_D"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString());
                                s2_class._Desc_S2 = " محاسبه پورسانت برگشت فروش بازاریاب " + dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString() + " به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FBB", i].Value.ToString().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "محاسبه پورسانت";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Porsant";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_Moh_Porsant1;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            // For FFB_KHed the marketer account again takes the amount in
                            // _Bedehkar_S2, and the Sett_F_khed account takes it in _Bestankar_S2.
                            if (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", i].Value.ToString().Replace(",", "")) > 0)
                            {
                                s2_class._Name_Hst_S2 = dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString();
                                s2_class._Code_Hst_S2 = Code_Bzy;
                                s2_class._Name_HsMt_S2 = Name_Moen_Bzy;
                                s2_class._Code_HsMt_S2 = "210209";
                                s2_class._Code_HsKt_S2 = "2102";
                                s2_class._Code_HsGt_S2 = "21";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", i].Value.ToString());
                                s2_class._Desc_S2 = " محاسبه پورسانت برگشت فروش خدمات بازاریاب " + dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString() + " به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                                s2_class._Bedehkar_S2 = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", i].Value.ToString().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "محاسبه پورسانت";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Porsant";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_Moh_Porsant1;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();

                                // These columns come from dtSetting_Porsant_Bzy rather than
                                // dtSearch.
                                s2_class._Name_Hst_S2 = dtSetting_Porsant_Bzy.Rows[0]["Nam_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                                s2_class._Code_Hst_S2 = dtSetting_Porsant_Bzy.Rows[0]["Cd_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                                s2_class._Name_HsMt_S2 = dtSetting_Porsant_Bzy.Rows[0]["Nam_Moen_Hesab_PorsBzy_Khed"].ToString();
                                s2_class._Code_HsMt_S2 = dtSetting_Porsant_Bzy.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString();
                                s2_class._Code_HsKt_S2 = dtSetting_Porsant_Bzy.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSetting_Porsant_Bzy.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Porsant_Bzy.Rows[0]["Name_tbl_Hesab_PorsBzy_Khed"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Porsant_Bzy.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString());
                                s2_class._Desc_S2 = " محاسبه پورسانت برگشت فروش خدمات بازاریاب " + dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString() + " به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FFB_KHed", i].Value.ToString().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "محاسبه پورسانت";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Porsant";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_Moh_Porsant1;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                        }

                        // For FF the Sett_F account takes the amount in _Bedehkar_S2 and the
                        // marketer's 210209 account takes it in _Bestankar_S2.
                        if (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", i].Value.ToString().Replace(",", "")) > 0)
                        {
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Nam_Tafsl_Pors_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Cd_Tafsl_Pors_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Nam_Moen_Pors_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Cd_Moen_Pors_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[0]["Name_tbl_Hesab_Pors_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString());
                            s2_class._Desc_S2 = " محاسبه پورسانت فروش بازاریاب " + dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString() + " به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", i].Value.ToString().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "محاسبه پورسانت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Porsant";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Moh_Porsant1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();

                            s2_class._Name_Hst_S2 = dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString();
                            s2_class._Code_Hst_S2 = Code_Bzy;
                            s2_class._Name_HsMt_S2 = Name_Moen_Bzy;
                            s2_class._Code_HsMt_S2 = "210209";
                            s2_class._Code_HsKt_S2 = "2102";
                            s2_class._Code_HsGt_S2 = "21";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", i].Value.ToString());
                            s2_class._Desc_S2 = " محاسبه پورسانت فروش بازاریاب " + dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString() + " به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF", i].Value.ToString().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "محاسبه پورسانت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Porsant";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Moh_Porsant1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }

                        // For FF_KHed the Sett_F_khed account takes the amount in _Bedehkar_S2 and
                        // the marketer account takes it in _Bestankar_S2.
                        if (double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", i].Value.ToString().Replace(",", "")) > 0)
                        {
                            s2_class._Name_Hst_S2 = dtSetting_Porsant_Bzy.Rows[0]["Nam_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Porsant_Bzy.Rows[0]["Cd_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Porsant_Bzy.Rows[0]["Nam_Moen_Hesab_PorsBzy_Khed"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Porsant_Bzy.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Porsant_Bzy.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Porsant_Bzy.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Porsant_Bzy.Rows[0]["Name_tbl_Hesab_PorsBzy_Khed"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Porsant_Bzy.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString());
                            s2_class._Desc_S2 = " محاسبه پورسانت فروش خدمات بازاریاب " + dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString() + " به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", i].Value.ToString().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "محاسبه پورسانت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Porsant";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Moh_Porsant1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();

                            s2_class._Name_Hst_S2 = dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString();
                            s2_class._Code_Hst_S2 = Code_Bzy;
                            s2_class._Name_HsMt_S2 = Name_Moen_Bzy;
                            s2_class._Code_HsMt_S2 = "210209";
                            s2_class._Code_HsKt_S2 = "2102";
                            s2_class._Code_HsGt_S2 = "21";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgBazaryab_Aglm_Moh_Porsant["ID_tbl_Bzy3", i].Value.ToString());
                            s2_class._Desc_S2 = " محاسبه پورسانت فروش خدمات بازاریاب " + dgBazaryab_Aglm_Moh_Porsant["Name_Bzy3", i].Value.ToString() + " به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dgBazaryab_Aglm_Moh_Porsant["Mbg_Porsant_tbl_FF_KHed", i].Value.ToString().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "محاسبه پورسانت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Porsant";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Moh_Porsant1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                    }

                    // The log text records the number, description and both dates, each on its own
                    // line.
                    log_class._Log_Description = "*ثبت محاسبه پورسانت*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtNu_Moh_Porsant.Text + Environment.NewLine;
                    log_class._Log_Description += " شرح: " + txtDc_Moh_Porsant.Text + Environment.NewLine;
                    log_class._Log_Description += " از تاریخ: " + txtDt1_Moh_Porsant.Text + Environment.NewLine;
                    log_class._Log_Description += " تا تاریخ: " + txtDt2_Moh_Porsant.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم ثبت محاسبه پورسانت";
                    // The log insert runs before the commit, so a false return still rolls back
                    // everything written above.
                    if (!log_class.insert1())
                        throw new Exception();
                    // After the commit the transaction is disposed and set to null. An exception
                    // from the remaining lines therefore reaches the catch with objTrans null, and
                    // no rollback is attempted on committed data.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    // Runs through the non-transactional Exec_Proc_Func_Sql_class, because
                    // objTrans has just been cleared, and stores the result in
                    // dt_Old_Update_Moh_Porsant.
                    dt_Old_Update_Moh_Porsant = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Moh_Porsant1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Moh_Porsant", "frmPorsantBzy");
                    FarsiMessageBox.MsgBox.ShowMessage(0, "محاسبه پورسانت با موفقیت ثبت گردید", "ثبت مساعده", "تاييد", "بله", "انصراف",
                                              MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // btnNew_Moh_Porsant_Click is invoked directly with null sender and args.
                    btnNew_Moh_Porsant_Click(null, null);
                    this.Cursor = Cursors.Default;
                }

                else
                    if (ID_tbl_Moh_Porsant1 != 0)
                {
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here: parse errors, missing rows and the bare exceptions
                // thrown when an insert returns false.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rollback happens only while objTrans is still set, that is, when the failure
                // came before the commit.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    btnNew_Moh_Porsant_Click(null, null);
                }
            }
            finally
            {
                // con1 is closed on every path, including the early return after failed
                // validation.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
