/*
 * Records the accounting voucher for a change in a received cheque's status. The method reserves a
 * voucher number and a row ID for the current fiscal year, then inserts the header through
 * s1_class. It links the status-history row Last_ID_tbl_V_Ch to that header through v_ch_class,
 * then inserts two lines through the one shared s2_class object: a debit chosen by the new status,
 * then a credit chosen mostly from the last row of dtOld_V_ch. Form fields and form-level values
 * such as rdoEnglish_Chek_Text, ID_tbl_DA1, Typ_DA1 and dtOld_V_ch must be filled before the call,
 * and every query result passes through the shared dtSearch table. It returns true after the last
 * insert and false after showing an error.
 */
using ClassLayer;
using static ClassLayer.GlobalVars;
using Microsoft.Win32.TaskScheduler;
using DorlaRex;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using static EvlaLix.frmMain;
using System.Resources;
using EvlaLix.Etelaate_Paye;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : Form
    {
        /// <summary>
        /// Returns true only after four writes, in a fixed order, have each reported success: the
        /// s1_class header insert, the v_ch_class history update, the debit insert and the credit
        /// insert. The order matters because the history update and both lines reuse
        /// Last_ID_tbl_S1, which exists only after the reservation loops. The catch only shows a
        /// message and returns false, and nothing in it reverses writes that finished before the
        /// failure.
        /// </summary>
        private bool Sabt_Sanad()
        {
            try
            {
                // Holds the ID drawn from the fiscal year's sequence. It stays 0 until a drawn
                // value is confirmed unused. The same value then becomes _ID_tbl_S1 on the header
                // and on both lines.
                Int64 Last_ID_tbl_S1 = 0;
                // Filled only by the tbl_DA lookups in the bounced branch without a Kh account and
                // in the voided branch; every other path leaves it empty. Its first four and two
                // characters become kol and group, so the stored code needs at least four
                // characters there.
                String Code_HsMt_S2_DA = "";
                // Also read from tbl_DA. Under Typ_DA_Sarfasl, a non-empty value is written as it
                // stands into _Name_tbl_Self_Hesab_S2 as the detail table name.
                String Type_Tafsir_In_Sayer = "";
                // Starts at 0, but the first pass of the number loop always replaces it, so the
                // header never receives 0.
                Int64 Last_Number_S1 = 0;
                // Loop flag shared by both reservation loops: 1 means run again, 0 means the value
                // just found is free.
                int _select = 1;
                // The voucher number is one more than the highest Number_S1 in the current fiscal
                // year, for example 57 becomes 58. A fiscal year with no vouchers starts at 2, not
                // 1. After picking a number the loop checks whether that number already exists in
                // the year, and runs again until the check finds no row.
                while (_select == 1)
                {
                    // MAX over no rows still returns one row, holding a null. DataRow exposes that
                    // null as DBNull, whose ToString is an empty string, so the second test
                    // catches an empty fiscal year. The first test only guards against no row at
                    // all.
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        Last_Number_S1 = Int64.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        Last_Number_S1 = 2;
                    // The candidate lies above the maximum just read, so this finds a row only if
                    // another save took that number after the MAX query ran. In that case the loop
                    // reads the new maximum and tries again. For example, a maximum of 57 gives
                    // 58; if 58 appears in the meantime, the next pass reads 58 and tries 59.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Last_Number_S1 + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);

                    // Any matching row keeps the loop going. An empty result ends it, with
                    // Last_Number_S1 holding the chosen number.
                    if (dtSearch.Rows.Count > 0)
                        _select = 1;
                    else
                        _select = 0;

                }

                // The first loop always exits with _select at 0. It must be set back to 1 here, or
                // the ID loop would never run and Last_ID_tbl_S1 would stay 0.
                _select = 1;
                // Row IDs come from a separate sequence per fiscal year, named Seq_ID_tbl_S1_
                // followed by the year ID; fiscal year 3 reads Seq_ID_tbl_S1_3. If a drawn value
                // already exists in tbl_S1 for the year, it is discarded and the next value is
                // drawn, so this loop ends only on an unused ID.
                while (_select == 1)
                {

                    // The sequence name is built by concatenation, so each fiscal year needs its
                    // own sequence object in the database for this query to return a value.
                    String Name_Seq_ID_tbl_S1 = "Seq_ID_tbl_S1_" + Global_ID_tbl_SalMaly;
                    // NEXT VALUE FOR is SQL Server sequence syntax. Every call consumes a value
                    // whether or not it is kept, so values dropped by the existence check leave
                    // gaps in ID_tbl_S1.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Name_Seq_ID_tbl_S1 + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // A value that is not a number makes Int64.Parse throw, and the catch
                        // turns that into a false return.
                        Last_ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        // The check covers the fiscal year as well as the ID, matching the
                        // per-year sequence. The same ID may exist in another year without forcing
                        // another draw.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Last_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            // On a collision the loop runs again, and the ID is cleared so that
                            // Last_ID_tbl_S1 only ever keeps a value that passed the check.
                            _select = 1;
                            Last_ID_tbl_S1 = 0;
                        }
                        else
                        {
                            // Only this branch ends the loop with a usable ID in Last_ID_tbl_S1.
                            _select = 0;
                        }
                    }
                    else
                    {
                        // If the sequence returns no row, the method stops here with false, before
                        // the voucher or any line has been inserted.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // This path returns from inside the try without throwing, so only the
                        // sequence message above is shown and the catch message is not.
                        return false;

                    }
                }

                //////Start Sabt Sanad
                s1_class._Number_S1 = Last_Number_S1;
                // The ID reserved from the sequence is passed in explicitly. The lines inserted
                // below use the same value as their parent ID.
                s1_class._ID_tbl_S1 = Last_ID_tbl_S1;
                // The voucher date is taken as typed in txtDate_Sabt_Sanad. The creation date
                // further down is computed from the clock instead.
                s1_class._Date_S1 = txtDate_Sabt_Sanad.Text;
                // The HH format gives a 24-hour clock, so a save at 2:05:09 in the afternoon
                // writes "14:05:09".
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // Every description this method writes ends with TShomare_Chek.Text, so the header
                // and both lines carry the same cheque number.
                s1_class._Desc_S1 = " ثبت سند برای وضعیت چک دریافتنی به شماره " + TShomare_Chek.Text;
                // _Type_ES1 holds the key "Sayer" and _Type_S1 the matching Persian label. Both
                // are fixed for every voucher made here.
                s1_class._Type_ES1 = "Sayer";
                s1_class._Type_S1 = "سایر سیستم ها";
                // The voucher is saved with the draft status value.
                s1_class._Vazyat_S1 = "موقت";
                // Thousands separators are removed before parsing, so "2,500" gives 2500. Text
                // that is still not a number throws and is caught below.
                s1_class._J_S1 = double.Parse(TMablagh_Chek.Text.Replace(",", ""));
                // The creation date is stored in the Shamsi calendar, next to the 24-hour time on
                // the following line.
                s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                // Uses the same format as _Time_S1 but reads the clock separately.
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The creating user is taken from the first row of the current user's permission
                // table.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // A failed insert is turned into an exception, so every failure, whether thrown
                // here or by a parse or lookup, goes through the same catch.
                if (s1_class.Insert_Taransaction() == false)
                    throw new Exception();
                ////End Sabt Sanad

                //////Update ID_tbl_S1 در جدول تاریخچه تغییر وضعیت 
                v_ch_class._ID_tbl_S1 = Last_ID_tbl_S1;
                // This links the status-history row to the new voucher. It must run after the
                // voucher insert, because it uses the ID reserved above.
                v_ch_class._ID_tbl_V_Ch = Last_ID_tbl_V_Ch;

                // v_ch_class sends only the two values set just above into this update. If it
                // reports false, the exception is raised after the header row already exists.
                if (v_ch_class.Update_ID_tbl_S1_Taransaction() == false)
                    throw new Exception();
                ///////End Update ID_tbl_S1 در جدول تاریخچه تغییر وضعیت

                //////Start insert S2
                switch (rdoEnglish_Chek_Text)
                {
                    // The first switch fills the debit line. Each case sets the description, the
                    // detail, moein, kol and group names and codes, and the detail table and row,
                    // all on s2_class. A value of rdoEnglish_Chek_Text that matches no case leaves
                    // those fields as s2_class already held them.
                    case "rdoPas_Shode":
                        s2_class._Desc_S2 = " بابت پاس شدن چک دریافتنی به شماره " + TShomare_Chek.Text;
                        // For a cleared cheque the debit goes to the bank account whose detail
                        // code is the receiver code on the form. tbl_Hesab gives the account
                        // number and row ID, and the joined tbl_Sarfasl parent gives the moein
                        // name. Single quotes are doubled before the code goes into the N'...'
                        // literal, so a typed 11'0 is sent as 11''0.
                        dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + TCode_Hesab_Daryaft_Konande.Text.Trim().Replace("'", "''") + "'");
                        // Rows[0] expects the lookup to find the account. An empty result throws,
                        // and the catch reports it as an error and returns false.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        // The detail name is the bank account number while the detail code is the
                        // typed code, so the two fields identify one account in different ways.
                        s2_class._Code_Hst_S2 = TCode_Hesab_Daryaft_Konande.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        // The account hierarchy is read from code prefixes: six characters for
                        // moein, four for kol, two for group. For example, "11030105" gives
                        // "110301", "1103" and "11". A code shorter than six characters makes
                        // Substring throw, and the catch below turns that into a failed save.
                        s2_class._Code_HsMt_S2 = TCode_Hesab_Daryaft_Konande.Text.Trim().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = TCode_Hesab_Daryaft_Konande.Text.Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = TCode_Hesab_Daryaft_Konande.Text.Trim().Substring(0, 2);
                        // _Name_tbl_Self_Hesab_S2 and _ID_tbl_Self_Hesab_S2 work as a pair naming
                        // the table and the row that the line's detail belongs to. Every branch in
                        // both switches sets the two together.
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());

                        break;

                    // Not cleared debits the cheque account typed in
                    // TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek. Factors is called with the
                    // procedure name, the action select_Code_Name_Sarfasl, 0, the fiscal year,
                    // that code and frmDaryaft. The row it returns supplies the names and the
                    // chart row ID.
                    case "rdoPas_Nashode":
                        s2_class._Desc_S2 = " بابت پاس نشدن چک دریافتنی به شماره " + TShomare_Chek.Text;
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                               TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim(), "frmDaryaft");
                        // The returned row carries both Name_Hesab_Sarfasl_Moein and
                        // Name_Hesab_Sarfasl, so one lookup fills both name levels, where the
                        // cleared case needed a join for the same result.
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                        s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        // The chart row ID is stored with tbl_Sarfasl as the detail table, unlike
                        // the cleared case, which points at a tbl_Hesab row.
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                        break;
                    // In collection builds the debit line exactly as not cleared does, from the
                    // form's cheque account. Only the description differs.
                    case "rdoDar_Jarayan":
                        s2_class._Desc_S2 = " بابت در جریان گذاشتن چک دریافتنی به شماره " + TShomare_Chek.Text;
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                        TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim(), "frmDaryaft");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                        s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                    // The bounced debit has three outcomes, decided by the last history row. A Kh
                    // account with a previous status of in collection uses the bank account. A Kh
                    // account with any other previous status uses the form's cheque account. No Kh
                    // account falls back to the tbl_DA rules.
                    case "rdoBargashti":
                        s2_class._Desc_S2 = " بابت برگشت چک دریافتنی به شماره " + TShomare_Chek.Text;
                        // The last row of dtOld_V_ch is read as the cheque's previous status. The
                        // bounced entry depends on it, and indexing it needs at least one history
                        // row.
                        if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() != "")
                        {
                            // A bounced cheque whose previous status was in collection and that
                            // has a Kh account debits that bank account from tbl_Hesab. With any
                            // other previous status it debits the cheque's own account instead.
                            if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan")
                            {
                                // The Kh code comes from the history row and has its quotes
                                // doubled before use. Its prefixes then give moein, kol and group,
                                // as the typed code does in the cleared case.
                                dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                                where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                s2_class._Code_Hst_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                s2_class._Code_HsKt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                            }
                            else
                            {

                                // The same cheque-account lookup as not cleared, reading the form
                                // field rather than the history row.
                                dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim(), "frmDaryaft");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                                s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                                s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());


                            }
                        }
                        else
                        {
                            // With no Kh account on the previous status, the debit side comes from
                            // the tbl_DA row for ID_tbl_DA1 in this fiscal year, together with the
                            // counterparty chosen on the form.
                            dtSearch = s1_class.select_Taransaction("select Code_HsMt_S2_DA,Type_Tafsir_In_Sayer from tbl_DA where ID_tbl_DA=" + ID_tbl_DA1 + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                            // tbl_DA is looked up by ID_tbl_DA1 and the fiscal year. Its moein
                            // code fixes the line's account, and Type_Tafsir_In_Sayer may later
                            // override the detail table.
                            Code_HsMt_S2_DA = dtSearch.Rows[0]["Code_HsMt_S2_DA"].ToString();
                            Type_Tafsir_In_Sayer = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();

                            // The moein name and the chart row ID come from the chart row whose
                            // code equals the tbl_DA code exactly.
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Code_HsMt_S2_DA.Replace("'", "''") + "'");
                            // The default detail is the counterparty chosen on the form: the name
                            // from cmbTaraf_Hesab, the code from TCode_TarafHesab and the row ID
                            // from T_ID_tbl_TarafHesab. Only the table name is still open, and the
                            // Typ_DA1 chain below sets it.
                            s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                            s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = Code_HsMt_S2_DA;
                            // Kol and group here come from the tbl_DA moein code, not from a
                            // detail code, so "110301" yields "1103" and "11".
                            s2_class._Code_HsKt_S2 = Code_HsMt_S2_DA.Substring(0, 4);
                            s2_class._Code_HsGt_S2 = Code_HsMt_S2_DA.Substring(0, 2);
                            // T_ID_tbl_TarafHesab must hold a number for every Typ_DA1, because it
                            // is parsed before the type is tested.
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(T_ID_tbl_TarafHesab.Text);
                            // For Typ_DA_Sarfasl, a non-empty DA code posts straight to that chart
                            // account with blank detail fields. If Type_Tafsir_In_Sayer is also
                            // set, the second block runs afterwards and restores the counterparty
                            // detail, using that value as the table name. When both are set, the
                            // second block wins.
                            if (Typ_DA1 == "Typ_DA_Sarfasl")
                            {
                                if (Code_HsMt_S2_DA != "")
                                {
                                    s2_class._Name_Hst_S2 = "";
                                    s2_class._Code_Hst_S2 = "";
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    // The ID is that of the chart row found by the DA code above,
                                    // so the line points at that chart account.
                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }

                                if (Type_Tafsir_In_Sayer != "")
                                {
                                    s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                    s2_class._Name_tbl_Self_Hesab_S2 = Type_Tafsir_In_Sayer;
                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(T_ID_tbl_TarafHesab.Text);
                                }

                            }
                            else if (Typ_DA1 == "Typ_DA_Sandog")
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                            else if (Typ_DA1 == "Typ_DA_Hesab")
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            else if (Typ_DA1 == "Typ_DA_TAN_Riy")
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                            else
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        }

                        break;
                    // Cash debits the cash box whose detail code equals the receiver code.
                    // tbl_Sandog supplies the box name and row ID, and the typed code's prefixes
                    // give the moein, kol and group codes.
                    case "rdoNagdi":
                        s2_class._Desc_S2 = " بابت چک دریافتنی نقدی به شماره " + TShomare_Chek.Text;
                        dtSearch = sarfasl_class.select_Taransaction(@"select Name_Sandog,ID_tbl_Sandog
                                                                          from tbl_Sandog 
                                                                          where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + TCode_Hesab_Daryaft_Konande.Text.Trim().Replace("'", "''") + "'");
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        s2_class._Code_Hst_S2 = TCode_Hesab_Daryaft_Konande.Text.Trim();
                        s2_class._Code_HsMt_S2 = TCode_Hesab_Daryaft_Konande.Text.Trim().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = TCode_Hesab_Daryaft_Konande.Text.Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = TCode_Hesab_Daryaft_Konande.Text.Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());

                        // The cash-box lookup gives the detail row only. The moein name is read
                        // separately from the chart row whose code is the first six characters of
                        // the detail code.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Daryaft_Konande.Text.Trim().Substring(0, 6).Replace("'", "''") + "'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        break;
                    // Transferred debits the counterparty whose code equals the receiver code. Its
                    // name and code come from tbl_TarafHesab, while the moein comes from the
                    // counterparty type chosen below rather than from the code.
                    case "rdoEntegali":
                        s2_class._Desc_S2 = " بابت انتقال چک دریافتنی به شماره " + TShomare_Chek.Text;
                        dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + TCode_Hesab_Daryaft_Konande.Text.Trim().Replace("'", "''") + "'");
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        // The detail row here is the counterparty itself, not a chart row.
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());
                        // The moein code here depends on the counterparty type index: 0, 1 or 2
                        // each map to a fixed chart code. Kol and group are set by hand and must
                        // stay equal to the four- and two-character prefixes of that code.
                        if (cmbType_TarafHesab.SelectedIndex == 0)//اشخاص بستانکار                                
                        {
                            // Worked values: index 0 writes 110301 with kol 1103 and group 11,
                            // index 1 writes 210101 with 2101 and 21, and index 2 writes 210209
                            // with 2102 and 21. Only the moein name is read from the database.
                            dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = "110301";
                            s2_class._Code_HsKt_S2 = "1103";
                            s2_class._Code_HsGt_S2 = "11";
                        }
                        else if (cmbType_TarafHesab.SelectedIndex == 1)// اشخاص بدهکار
                        {
                            dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = "210101";
                            s2_class._Code_HsKt_S2 = "2101";
                            s2_class._Code_HsGt_S2 = "21";
                        }
                        else if (cmbType_TarafHesab.SelectedIndex == 2)//اشخاص بدهکار/بستانکار
                        {
                            dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = "210209";
                            s2_class._Code_HsKt_S2 = "2102";
                            s2_class._Code_HsGt_S2 = "21";
                        }

                        break;
                    case "rdoBatel_Shode":
                        s2_class._Desc_S2 = " بابت باطل شدن چک دریافتنی به شماره " + TShomare_Chek.Text;
                        // Voided cheques use the same tbl_DA rules as the bounced case with no Kh
                        // account. The two blocks must stay in step.
                        dtSearch = s1_class.select_Taransaction("select Code_HsMt_S2_DA,Type_Tafsir_In_Sayer from tbl_DA where ID_tbl_DA=" + ID_tbl_DA1 + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                        // The same two-step lookup as the bounced branch: tbl_DA by ID_tbl_DA1 and
                        // year, then the chart row by its moein code.
                        Code_HsMt_S2_DA = dtSearch.Rows[0]["Code_HsMt_S2_DA"].ToString();
                        Type_Tafsir_In_Sayer = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();

                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Code_HsMt_S2_DA.Replace("'", "''") + "'");
                        s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                        s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = Code_HsMt_S2_DA;
                        s2_class._Code_HsKt_S2 = Code_HsMt_S2_DA.Substring(0, 4);
                        s2_class._Code_HsGt_S2 = Code_HsMt_S2_DA.Substring(0, 2);
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(T_ID_tbl_TarafHesab.Text);
                        if (Typ_DA1 == "Typ_DA_Sarfasl")
                        {
                            if (Code_HsMt_S2_DA != "")
                            {
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }

                            if (Type_Tafsir_In_Sayer != "")
                            {
                                s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                s2_class._Name_tbl_Self_Hesab_S2 = Type_Tafsir_In_Sayer;
                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(T_ID_tbl_TarafHesab.Text);
                            }

                        }
                        else if (Typ_DA1 == "Typ_DA_Sandog")
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                        else if (Typ_DA1 == "Typ_DA_Hesab")
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                        else if (Typ_DA1 == "Typ_DA_TAN_Riy")
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                        else
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        break;
                    // Guarantee debits the form's cheque account through the same Factors lookup
                    // used for not cleared and in collection.
                    case "rdoTazmini":
                        s2_class._Desc_S2 = " بابت چک دریافتنی تضمین به شماره " + TShomare_Chek.Text;
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim(), "frmDaryaft");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                        s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                        break;

                }

                // The debit line and the credit line below both carry the full cheque amount, one
                // as Bedehkar and one as Bestankar. This keeps the voucher balanced, and it
                // matches _J_S1 on the header. Separators are stripped the same way, so
                // "1,250,000" becomes 1250000.
                s2_class._Bedehkar_S2 = Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", ""));
                // Bestankar is set to 0 explicitly because s2_class is reused, and the credit line
                // later swaps the two amounts.
                s2_class._Bestankar_S2 = 0;
                // Both lines take the header's reserved ID as their parent and name tbl_V_Ch and
                // Last_ID_tbl_V_Ch as their source, the same ID that was written to the history
                // row above.
                s2_class._ID_tbl_S1 = Last_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم تغییر وضعیت چک";
                s2_class._Created_By_Tb_N_S2 = "tbl_V_Ch";
                // Each line points back to the status-history row by table name and ID, so lines
                // can be traced to the status change that made them.
                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_V_Ch;
                // When this returns true the debit line is stored. The credit switch then builds
                // its line on the same object.
                if (s2_class.Insert_Taransaction() == false)
                    throw new Exception();

                // The second switch chooses the credit side. In most cases it reads the account
                // stored on the previous status row, so the amount is moved out of the account the
                // cheque sat in before.
                switch (rdoEnglish_Chek_Text)
                {
                    // Cleared credits the cheque account stored on the last history row, read
                    // through the same Factors lookup as the debit side.
                    case "rdoPas_Shode":
                        s2_class._Desc_S2 = " بابت پاس شدن چک دریافتنی به شماره " + TShomare_Chek.Text;
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                               dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmDaryaft");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        // Here all four codes come from the lookup result rather than from
                        // prefixes of the input code.
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        // The chart row ID from the lookup becomes the detail row, paired with
                        // tbl_Sarfasl.
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                    case "rdoPas_Nashode":
                        s2_class._Desc_S2 = " بابت پاس نشدن چک دریافتنی به شماره " + TShomare_Chek.Text;
                        // A non-cleared cheque with no Kh account on its previous status is
                        // credited from the cheque account. If the previous status was cleared and
                        // had a Kh account, the bank account it went to is credited instead.
                        if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() == "")
                        {
                            dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                                dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmDaryaft");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            // The lookup uses the stored previous account, but the codes written
                            // here come from the form field. The two must hold the same code for
                            // the line to be consistent.
                            s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                            s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                        }
                        else if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() != ""
                        && dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode")
                        {
                            // This bank lookup mirrors the cleared debit, but takes its code from
                            // the history row's Kh field instead of the form.
                            dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                                where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            s2_class._Code_Hst_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            // The tbl_Hesab row ID becomes the detail row, paired with tbl_Hesab
                            // as in the cleared debit.
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                        }



                        break;
                    // In collection credits the cheque account stored on the last history row.
                    // Names come from the Factors result, and codes from prefixes of the stored
                    // code.
                    case "rdoDar_Jarayan":
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                    dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmDaryaft");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();

                        s2_class._Desc_S2 = " بابت در جریان گذاشتن چک دریافتنی به شماره " + TShomare_Chek.Text;
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                        s2_class._Code_HsMt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                    case "rdoBargashti":
                        s2_class._Desc_S2 = " بابت برگشت چک دریافتنی به شماره " + TShomare_Chek.Text;
                        // For a bounced cheque, the credit side follows the previous status. In
                        // collection credits the stored cheque account, cash credits the cash box,
                        // transferred credits the counterparty, and not cleared credits the form's
                        // cheque account.
                        if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan")
                        {
                            dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                    dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmDaryaft");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                            s2_class._Code_HsMt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi")
                        {
                            // For a previous cash status the Kh field holds the cash box code,
                            // matched against tbl_Sandog as in the cash debit.
                            dtSearch = sarfasl_class.select_Taransaction(@"select Name_Sandog,ID_tbl_Sandog
                                                                              from tbl_Sandog 
                                                                              where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            s2_class._Code_Hst_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                            s2_class._Code_HsMt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());

                            // As in the cash debit, the moein name is read from the chart row
                            // matching the six-character prefix of the box code.
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == "rdoEntegali")
                        {
                            // For a previous transfer the Kh field holds the counterparty code,
                            // matched against Code_TarafHesab.
                            dtSearch = sarfasl_class.select_Taransaction(@"select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            // The name and code both come from the counterparty row found, not
                            // from the stored code text.
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                            // A transferred cheque keeps its moein in
                            // Code_Hesab_Sarfasl_Moein_Daryaft_Chek. That code is used directly,
                            // and its prefixes give kol and group.
                            s2_class._Code_HsMt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                            s2_class._Code_HsKt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());

                            // The moein name is looked up with the full stored moein code, which
                            // is also the value written as _Code_HsMt_S2.
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Replace("'", "''") + "'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Nashode")
                        {
                            // For a previous not-cleared status the form's cheque account is
                            // credited, not the stored one.
                            dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                        TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim(), "frmDaryaft");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                            s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                        }
                        break;
                    // Cash credits the form's cheque account, while the first switch debited the
                    // cash box, so the amount passes from the cheque account to the box.
                    case "rdoNagdi":
                        s2_class._Desc_S2 = " بابت چک دریافتنی نقدی به شماره " + TShomare_Chek.Text;
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                           TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim(), "frmDaryaft");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                        s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                        break;
                    // Transferred credits the form's cheque account, while the first switch
                    // debited the counterparty.
                    case "rdoEntegali":
                        s2_class._Desc_S2 = " بابت انتقال چک دریافتنی به شماره " + TShomare_Chek.Text;
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                        TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim(), "frmDaryaft");

                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                        s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                        break;
                    // Voided credits the cheque account stored on the last history row, while its
                    // debit came from the tbl_DA rules.
                    case "rdoBatel_Shode":
                        s2_class._Desc_S2 = " بابت باطل شدن چک دریافتنی به شماره " + TShomare_Chek.Text;
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                                dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmDaryaft");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                        s2_class._Code_HsMt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                        break;
                    // Guarantee credits the stored previous cheque account and debits the form's.
                    // When the two codes are the same, both lines name one account.
                    case "rdoTazmini":
                        s2_class._Desc_S2 = " بابت چک دریافتنی تضمین به شماره " + TShomare_Chek.Text;
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly,
                                                dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmDaryaft");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                        s2_class._Code_HsMt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                }


                // s2_class is the same object that just inserted the debit line. Any field the
                // second switch does not assign keeps its debit-line value, so every field the
                // credit line needs must be set in each case above.
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", ""));
                // These four values repeat what the debit line set. Setting them again keeps the
                // credit line independent of that earlier state.
                s2_class._ID_tbl_S1 = Last_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم تغییر وضعیت چک";
                s2_class._Created_By_Tb_N_S2 = "tbl_V_Ch";
                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_V_Ch;
                // This is the last write; true is returned only after it succeeds.
                if (s2_class.Insert_Taransaction() == false)
                    throw new Exception();
                //////End insert S2    	               					   
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above shows the exception message and returns false.
                // The caller must treat false as "no voucher was produced".
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Failed writes throw a plain Exception with no message text of its own. For
                // those, the message shown is the default text .NET gives such an exception.
                return false;
            }
        }
    }
}
