/*
 * Saves a leave-buyout record and its accounting voucher in one database transaction, and resets
 * the form for a new entry. btnSave_Click branches on ID_tbl_Bazkh_Morkhs1. When it is zero, the
 * method inserts a tbl_Bazkh_Morkhs header, one line per selected grid row, a tbl_S1 voucher
 * header and its tbl_S2 debit and credit lines. When it is nonzero, it updates the stored lines,
 * rewrites the voucher header and replaces only the voucher lines this form created. Both branches
 * log, commit DataLayer.DataAccessLayer.objTrans and reload through Load_dt. btnNew_Click clears
 * the ids and grid so the next save takes the insert branch.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using RestSharp;

namespace EvlaLix.Hogog
{
    public partial class frmBazkh_Morakhasi : Form
    {
        /// <summary>
        /// Saves the form's current record: an ID_tbl_Bazkh_Morkhs1 of zero means insert, any other
        /// value means edit. The writes go through the data classes' *_Taransaction methods and are
        /// committed together near the end of each branch. A false result from a data-class call is
        /// turned into a bare exception, so the catch block rolls objTrans back. The field i is the
        /// loop index in every loop here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Captured before the try because the insert branch overwrites ID_tbl_Bazkh_Morkhs1
            // with the new header id. The catch block uses this flag to put the id back to zero,
            // so a retry after a rollback still inserts instead of editing a header that was never
            // committed.
            bool is_Insert_Path = ID_tbl_Bazkh_Morkhs1 == 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Calls the grid's cell-end-edit handler directly, with null arguments, before
                // validation and before any cell is read below.
                dg_CellEndEdit(null, null);
                //-------------------------
                if (Check_Valid_Values() == false)
                {
                    // A failed validation leaves before any database write; the finally block
                    // still closes con1.
                    this.Cursor = Cursors.Default;
                    return;
                }
                //-------------------------
                if (ID_tbl_Bazkh_Morkhs1 == 0)//رکورد جدید است
                {
                    // Makes the typed number unique within the current fiscal year
                    // (Global_ID_tbl_SalMaly). int.Parse throws on a non-numeric textbox, which
                    // sends control to the catch block.
                    int Repeated_Number = 1;
                    while (Repeated_Number == 1)
                    {
                        dtSearch = BazKh_Morkhs_Class.select("select N_Bazkh_Morkhs from tbl_Bazkh_Morkhs where N_Bazkh_Morkhs=" + int.Parse(txtN_Bazkh_Morkhs.Text).ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        //-------------------------
                        if (dtSearch.Rows.Count > 0)//رکورد تکراری است                                
                        {
                            Repeated_Number = 1;
                            dtSearch = S1_Class.select("select max(N_Bazkh_Morkhs) as Last_N_Bazkh_Morkhs from tbl_Bazkh_Morkhs where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // Increments the number already in the textbox, not the max just read.
                            // If 5 is taken and the max is 9, the next candidate is 6. The loop
                            // keeps stepping by one until the query finds no row.
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Bazkh_Morkhs"].ToString() != "")
                                txtN_Bazkh_Morkhs.Text = (int.Parse(txtN_Bazkh_Morkhs.Text) + 1).ToString();
                            else
                                txtN_Bazkh_Morkhs.Text = "1";
                        }
                        else
                            Repeated_Number = 0;
                    }
                    //-------------------------
                    BazKh_Morkhs_Class._N_Bazkh_Morkhs = int.Parse(txtN_Bazkh_Morkhs.Text);
                    // _ID_tbl_PA1 starts at zero. The creation date is stored as a Shamsi date
                    // string and the time in 24-hour HH:mm:ss form.
                    BazKh_Morkhs_Class._Mh = Current_Index_Mah;
                    BazKh_Morkhs_Class._ID_tbl_PA1 = 0;
                    BazKh_Morkhs_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    BazKh_Morkhs_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                    if (BazKh_Morkhs_Class.Insert_Taransaction() == false)
                        throw new System.Exception();
                    //-------------------------
                    dtSearch = S1_Class.select_Taransaction("select top(1) ID_tbl_Bazkh_Morkhs from tbl_Bazkh_Morkhs where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Bazkh_Morkhs desc");
                    // The new header id is read back as the highest id for this fiscal year and
                    // the current user (first row of dtPermissionUser). This relies on the row
                    // just inserted being the newest one for that user and year. An empty result
                    // throws on Rows[0] and rolls the save back.
                    ID_tbl_Bazkh_Morkhs1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Bazkh_Morkhs"].ToString());
                    //-------------------------
                    Tempp = 0;
                    // First pass over the grid. A row counts as selected only when its selectt
                    // cell is non-null, non-empty and converts to true; Convert.ToBoolean throws
                    // on any other text. The field Tempp accumulates the rounded amounts and later
                    // becomes the voucher total.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        if (dg["selectt", i].Value != null && dg["selectt", i].Value.ToString() != "" && System.Convert.ToBoolean(dg["selectt", i].Value.ToString()) == true)
                        {
                            // int.Parse and long.Parse throw on empty or non-numeric cells, and
                            // double.Parse follows the current culture's decimal separator. Any
                            // such throw rolls back the whole save.
                            Aglm_Zkh_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                            Aglm_Zkh_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                            Aglm_Zkh_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                            Aglm_Zkh_Class._Ted_Mande_Morks_Str = dg["Ted_Mande_Morks_Str", i].Value.ToString();
                            Aglm_Zkh_Class._Ted_Morks_Str = dg["Ted_Morks_Str", i].Value.ToString();
                            Aglm_Zkh_Class._Ted_Morks_Rz = double.Parse(dg["Ted_Morks_Rz", i].Value.ToString());
                            Aglm_Zkh_Class._Ted_Morks_Sat = double.Parse(dg["Ted_Morks_Sat", i].Value.ToString());
                            // Math.Round on a double rounds halves to even, so 1234.5 gives 1234
                            // and 1235.5 gives 1236. Tempp and both voucher line loops use this
                            // same rounding, so the header total equals the sum of the debits and
                            // the sum of the credits.
                            Aglm_Zkh_Class._Mbg = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                            Tempp = Tempp + Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                            Aglm_Zkh_Class._Type_tbl_F = "tbl_Bazkh_Morkhs";
                            Aglm_Zkh_Class._ID_tbl_F = ID_tbl_Bazkh_Morkhs1;
                            if (Aglm_Zkh_Class.Insert_Taransaction() == false)
                                throw new System.Exception();
                            //-------------------------
                            dtSearch = BazKh_Morkhs_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Zkh_BazKh_Morkhs) as ID_tbl_Aglm_Zkh_BazKh_Morkhs from tbl_Aglm_Zkh_BazKh_Morkhs 
                                    where Type_tbl_F=N'tbl_Bazkh_Morkhs' AND ID_tbl_F=" + ID_tbl_Bazkh_Morkhs1.ToString() + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                            // Writes the new line id back into the grid. A later save of this
                            // record then sees a positive id and updates this line instead of
                            // inserting a duplicate. The lookup takes the highest line id for this
                            // header and this party account.
                            dg["ID_tbl_Aglm_Zkh_BazKh_Morkhs", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Zkh_BazKh_Morkhs"].ToString();
                        }
                    }
                    //-------------------------
                    long Last_Number_S1 = 0;
                    // Voucher number: one more than the highest Number_S1 in this fiscal year. If
                    // the year has no vouchers, or the max comes back empty, the number is 2. The
                    // candidate is then looked up, and the loop repeats while it is found.
                    Repeated_Number = 1;
                    while (Repeated_Number == 1)
                    {
                        dtSearch = S1_Class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            Last_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else
                            Last_Number_S1 = 2;
                        //-------------------
                        dtSearch = S1_Class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Last_Number_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)//رکورد تکراری است
                            Repeated_Number = 1;
                        else
                            Repeated_Number = 0;
                    }
                    //-------------------------                  
                    Repeated_Number = 1;
                    // The voucher id comes from a per-fiscal-year SQL Server sequence, named
                    // Seq_ID_tbl_S1_ followed by the year id; for year 7 that is Seq_ID_tbl_S1_7.
                    // Each NEXT VALUE draw advances the sequence even if the value is then
                    // discarded.
                    while (Repeated_Number == 1)
                    {
                        string val = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = S1_Class.select_Taransaction("SELECT NEXT VALUE FOR " + val + " AS Last_ID_tbl_S1");
                        //-------------------------
                        if (dtSearch.Rows.Count <= 0)
                        {
                            // An empty sequence result shows an error and returns directly rather
                            // than throwing, so the catch block does not run. The finally block
                            // still closes con1.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        //-------------------------
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        // A drawn id that already exists in tbl_S1 for this year is cleared and
                        // another is drawn, so the loop ends on the first unused id.
                        dtSearch = S1_Class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        //-------------------------
                        if (dtSearch.Rows.Count > 0)//رکورد تکراری است
                        {
                            Repeated_Number = 1;
                            Variable_ID_tbl_S1 = 0;
                        }
                        else
                            Repeated_Number = 0;
                    }
                    //-------------------------                   
                    S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    S1_Class._Number_S1 = Last_Number_S1;
                    S1_Class._Date_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    S1_Class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._Desc_S1 = " از بابت بازخرید مرخصی به شماره " + txtN_Bazkh_Morkhs.Text.Trim();
                    S1_Class._Type_S1 = "سایر سیستم ها";
                    S1_Class._Type_ES1 = "Sayer";
                    S1_Class._Vazyat_S1 = "موقت";
                    // _J_S1 takes Tempp, the rounded total of the selected rows. The same figure
                    // is the sum of the debit lines and of the credit lines written below.
                    S1_Class._J_S1 = Tempp;
                    S1_Class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    S1_Class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    // The same user id from the first row of dtPermissionUser that was used to
                    // find the new header id above.
                    S1_Class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    if (S1_Class.Insert_Taransaction() == false)
                        throw new System.Exception();
                    //-------------------------
                    BazKh_Morkhs_Class._ID_tbl_Bazkh_Morkhs = ID_tbl_Bazkh_Morkhs1;
                    // Runs after the voucher header insert and stores that voucher's id on the
                    // buyout header, linking the two records.
                    BazKh_Morkhs_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (BazKh_Morkhs_Class.Update_ID_tbl_S1_Taransaction() == false) throw new System.Exception();
                    //-------------------------
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // Debit side: one tbl_S2 line per selected row. The party account comes
                        // from the grid row. The ledger account comes from the first row of
                        // dgBed_Zkh_Morkhs, so every line uses the same account.
                        if (dg["selectt", i].Value != null && dg["selectt", i].Value.ToString() != "" && System.Convert.ToBoolean(dg["selectt", i].Value.ToString()) == true)
                        {
                            s2_class._Name_Hst_S2 = dg["Name_TarafHesab", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dg["Code_TarafHesab", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", 0].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", 0].Value.ToString().Trim();
                            // The two higher-level codes are prefixes of the account code; for
                            // 110203 they are 1102 and 11. A code shorter than four characters
                            // makes Substring throw, which rolls the save back.
                            s2_class._Code_HsKt_S2 = dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", 0].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", 0].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString().Trim());
                            s2_class._Desc_S2 = " از بابت بازخرید مرخصی به شماره " + txtN_Bazkh_Morkhs.Text.Trim();
                            s2_class._Bedehkar_S2 = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم بازخرید مرخصی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Bazkh_Morkhs";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Bazkh_Morkhs1;
                            if (s2_class.Insert_Taransaction() == false)
                                throw new System.Exception();
                        }
                    }
                    //-------------------------
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Bazkh_Morkhs", "Load_Hsb_Sazm", ID_tbl_Bazkh_Morkhs1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                    //-------------------------
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // Credit side: the same selected rows, party accounts and rounded amounts,
                        // but the ledger account comes from the first row of the Load_Hsb_Sazm
                        // result just fetched. Each debit line thus has a credit line of equal
                        // amount for the same party.
                        if (dg["selectt", i].Value != null && dg["selectt", i].Value.ToString() != "" && System.Convert.ToBoolean(dg["selectt", i].Value.ToString()) == true)
                        {
                            s2_class._Name_Hst_S2 = dg["Name_TarafHesab", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dg["Code_TarafHesab", i].Value.ToString().Trim();
                            // Reads row 0 of the procedure result for every line. An empty result
                            // throws here and rolls the save back.
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Nam_Moen_Dastm_PA"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Cd_Moen_Dastm_PA"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Cd_Moen_Dastm_PA"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Cd_Moen_Dastm_PA"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString().Trim());
                            s2_class._Desc_S2 = " از بابت بازخرید مرخصی به شماره " + txtN_Bazkh_Morkhs.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم بازخرید مرخصی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Bazkh_Morkhs";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Bazkh_Morkhs1;
                            if (s2_class.Insert_Taransaction() == false)
                                throw new System.Exception();
                        }
                    }
                    //-------------------------
                    log_class._Log_Description = "*ثبت بازخرید مرخصی*" + Environment.NewLine + " شماره: " + txtN_Bazkh_Morkhs.Text;
                    log_class._Form_Name = "فرم ثبت ثبت بازخرید مرخصی";
                    if (log_class.insert1() == false)
                        throw new System.Exception();
                    //-------------------------
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    //-------------------------
                    FarsiMessageBox.MsgBox.ShowMessage(0, "بازخرید مرخصی پرسنل با موفقیت ثبت شد", "ثبت بازخرید مرخصی", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // After a successful insert the screen blocks re-saving: save, refresh and
                    // month selection are turned off, while delete, voucher view and payment are
                    // turned on. Load_dt then reloads the data.
                    is_Save_Final = true;
                    Group_Mah.Enabled = false;
                    btnRefresh.Enabled = false;
                    btnSave.Enabled = false;
                    btnDel.Enabled = true;
                    btnView_Sanad.Enabled = true;
                    btnPardakht1.Enabled = true;
                    Load_dt();
                }
                else if (ID_tbl_Bazkh_Morkhs1 != 0)//رکورد جدید نیست
                {
                    //-------------------------
                    BazKh_Morkhs_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    // Edit path: only the update date and time are set on the buyout header object
                    // before Update_LastUp_Taransaction is called.
                    BazKh_Morkhs_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    if (BazKh_Morkhs_Class.Update_LastUp_Taransaction() == false)
                        throw new System.Exception();
                    //-------------------------
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        //ID_tbl_Aglm_Zkh_BazKh_Morkhs درصورتی که رکورد جدید باشد مقدار ندارد و ویرایش نمی گردد
                        if (!(dg["selectt", i].Value != null && dg["selectt", i].Value.ToString() != "" && System.Convert.ToBoolean(dg["selectt", i].Value.ToString()))) continue;

                        // For each selected row, a positive id in ID_tbl_Aglm_Zkh_BazKh_Morkhs
                        // updates that stored line; anything else inserts a new line. long.Parse
                        // requires that cell to hold a number, so an empty value throws and rolls
                        // the save back.
                        Aglm_Zkh_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        Aglm_Zkh_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                        Aglm_Zkh_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                        Aglm_Zkh_Class._Ted_Morks_Str = dg["Ted_Morks_Str", i].Value.ToString();
                        Aglm_Zkh_Class._Ted_Morks_Rz = double.Parse(dg["Ted_Morks_Rz", i].Value.ToString());
                        Aglm_Zkh_Class._Ted_Morks_Sat = double.Parse(dg["Ted_Morks_Sat", i].Value.ToString());
                        Aglm_Zkh_Class._Mbg = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                        Aglm_Zkh_Class._Type_tbl_F = "tbl_Bazkh_Morkhs";
                        Aglm_Zkh_Class._ID_tbl_F = ID_tbl_Bazkh_Morkhs1;
                        if (long.Parse(dg["ID_tbl_Aglm_Zkh_BazKh_Morkhs", i].Value.ToString()) > 0)//در حالت ویرایش
                        {
                            Aglm_Zkh_Class._ID_tbl_Aglm_Zkh_BazKh_Morkhs = long.Parse(dg["ID_tbl_Aglm_Zkh_BazKh_Morkhs", i].Value.ToString());
                            if (Aglm_Zkh_Class.Update_Taransaction() == false)
                                throw new System.Exception();
                        }
                        else//در حالت ثبت جدید
                        {
                            if (Aglm_Zkh_Class.Insert_Taransaction() == false)
                                throw new System.Exception();
                            //-------------------------
                            dtSearch = BazKh_Morkhs_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Zkh_BazKh_Morkhs) as ID_tbl_Aglm_Zkh_BazKh_Morkhs from tbl_Aglm_Zkh_BazKh_Morkhs 
                                    where Type_tbl_F=N'tbl_Bazkh_Morkhs' AND ID_tbl_F=" + ID_tbl_Bazkh_Morkhs1.ToString() + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                            // The same write-back as in the insert path, so saving again updates
                            // this line instead of inserting it a second time.
                            dg["ID_tbl_Aglm_Zkh_BazKh_Morkhs", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Zkh_BazKh_Morkhs"].ToString();
                        }
                    }
                    //-------------------------
                    S1_Class._Date_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    S1_Class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._Desc_S1 = " از بابت بازخرید مرخصی به شماره " + txtN_Bazkh_Morkhs.Text.Trim();
                    // The edit path sets _J_S1 to 0 and refreshes the date, time, description and
                    // user on the voucher header.
                    S1_Class._J_S1 = 0;
                    S1_Class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    //-------------------------
                    S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // Update_Taransaction and then Update_LastUp_Taransaction both target the
                    // voucher whose id is in Variable_ID_tbl_S1. That field must already hold the
                    // loaded record's voucher id; btnNew_Click resets it to 0.
                    if (S1_Class.Update_Taransaction() == false)
                        throw new System.Exception();
                    //-------------------------
                    S1_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    S1_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (S1_Class.Update_LastUp_Taransaction() == false)
                        throw new System.Exception();
                    //-------------------------
                    for (i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        // Deletes only the voucher lines whose Created_By_Tb_N_S2 marks them as
                        // written from tbl_Bazkh_Morkhs. Any other lines listed in dt_Old_S are
                        // left in place.
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_Bazkh_Morkhs")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            if (s2_class.Delete_Taransaction() == false)
                                throw new System.Exception();
                        }
                    }
                    //-------------------------
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Bazkh_Morkhs", "Load_Hsb_Sazm", ID_tbl_Bazkh_Morkhs1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                    //-------------------------
                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        // Rebuilt debit lines: one per row returned by Load_Hsb_Sazm. The account
                        // names and codes, and the self-account table and id, all come from the
                        // result. The amount is parsed from its Mbg column as returned, without
                        // the Math.Round step the insert path applies.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Nam_Tafsl_Haz_PayanKar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Cd_Tafsl_Haz_PayanKar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Haz_PayanKar"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Hesab_Haz_PayanKar"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Haz_PayanKar"].ToString());
                        s2_class._Desc_S2 = " از بابت بازخرید مرخصی به شماره " + txtN_Bazkh_Morkhs.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم بازخرید مرخصی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Bazkh_Morkhs";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Bazkh_Morkhs1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new System.Exception();
                    }
                    //-------------------------
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Bazkh_Morkhs", "Load_Hsb_Sazm1", ID_tbl_Bazkh_Morkhs1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                    //-------------------------
                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        // Credit lines come from a second call, Load_Hsb_Sazm1, with one line per
                        // returned row against the party account. Whether the rebuilt voucher
                        // balances depends on the two result sets summing to the same total.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Zakhire_PayanKar"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " از بابت بازخرید مرخصی به شماره " + txtN_Bazkh_Morkhs.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم بازخرید مرخصی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Bazkh_Morkhs";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Bazkh_Morkhs1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new System.Exception();
                    }
                    //-------------------------
                    log_class._Log_Description = "*ویرایش بازخرید مرخصی*" + Environment.NewLine + " شماره: " + txtN_Bazkh_Morkhs.Text;
                    // The same log entry, commit and cleanup sequence as the insert path. On
                    // success only is_Save_Final is set and the data reloaded; the buttons keep
                    // their current states.
                    log_class._Form_Name = "فرم ثبت ثبت بازخرید مرخصی";
                    if (log_class.insert1() == false)
                        throw new System.Exception();
                    //-------------------------    
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    //------------------------- 
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازخرید مرخصی پرسنل با موفقیت ویرایش شد", "ثبت بازخرید مرخصی", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    is_Save_Final = true;
                    Load_dt();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The message shown is the exception's text; for the bare throws above this is the
                // generic default exception message. Delete is disabled, the id is reset only for
                // a failed insert, and the transaction is rolled back if objTrans is still open.
                this.Cursor = Cursors.Default;
                btnDel.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (is_Insert_Path) ID_tbl_Bazkh_Morkhs1 = 0;
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit from the method, including the validation and sequence-error
                // returns, so this method closes the shared connection con1 each time.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Prepares a blank entry. create_Number is called first, then the grid is emptied and
        /// unbound. Both ids go to zero so the next btnSave_Click takes the insert branch with a
        /// new voucher. is_Save_Final is cleared, and delete and payment stay off until a record is
        /// saved.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            create_Number();
            //------------------------
            dg.Rows.Clear();
            dg.DataSource = null;
            //------------------------
            Change_Enable_Tools(true);
            Variable_ID_tbl_S1 = 0;
            ID_tbl_Bazkh_Morkhs1 = 0;
            btnSave.Enabled = true;
            btnDel.Enabled = false;
            btnPardakht1.Enabled = false;
            is_Save_Final = false;
        }
    }
}
