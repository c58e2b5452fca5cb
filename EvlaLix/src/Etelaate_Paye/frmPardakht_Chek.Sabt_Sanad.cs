/*
 * Sabt_Sanad writes a balanced pair of ledger rows for the check whose new state is in
 * rdoEnglish_Chek_Text. It first allocates a per-fiscal-year Number_S1 and an ID_tbl_S1, then
 * inserts the tbl_S1 header and points the tbl_V_P_Ch row Last_ID_tbl_V_P_Ch at it. Next it
 * inserts two rows through the shared s2_class object, with the check amount as _Bedehkar_S2 in
 * the first and as _Bestankar_S2 in the second. Which accounts the two rows use depends on the new
 * state and, for some states, on the last row of dtOld_V_P_ch. Any failure ends in the single
 * catch, which shows the message and returns false.
 */
using ClassLayer;
using System;
using System.Windows.Forms;
using DorlaRex;
using DataLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmPardakht_Chek : Form
    {
        /// <summary>
        /// Returns true only after the header, the link update and both rows have succeeded. It
        /// relies on form state set elsewhere: s1_class, s2_class, V_P_Ch_class, dtOld_V_P_ch,
        /// Last_ID_tbl_V_P_Ch, ID_tbl_PA1, Type_PA1 and rdoEnglish_Chek_Text. It also reads the
        /// form fields. This method itself undoes nothing that was written before a failure.
        /// </summary>
        private bool Sabt_Sanad()
        {
            try
            {
                // Number_S1_New is the header number the user sees within the fiscal year, and
                // ID_tbl_S1_New is the key that the header, the link update and both rows share.
                long Number_S1_New = 0, ID_tbl_S1_New = 0;
                // Filled from tbl_PA only in the branches that post against the counterpart
                // account. They are declared here because both switches can need them.
                string Code_HsMt_S2_PA_New = "", Type_Tafsir_In_Sayer_New = "";
              
                // The loop computes a candidate number and repeats while tbl_S1 already holds that
                // number for Global_ID_tbl_SalMaly.
                int i1 = 1;
                while (i1 == 1)
                {
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // MAX returns one row even when the year has no headers, but its value is then
                    // DBNull, which prints as an empty string, so the number starts at 2.
                    // Otherwise the number is the last number plus one; for example, a MAX of 41
                    // gives 42.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "") Number_S1_New = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else Number_S1_New = 2;
                    // This is a second check that the candidate number is still free in this
                    // fiscal year before it is used.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1_New + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0) i1 = 1;
                    else i1 = 0;
                }

                // Each fiscal year has its own SQL Server sequence, named by appending
                // Global_ID_tbl_SalMaly to Seq_ID_tbl_S1_. For example, year id 7 uses
                // Seq_ID_tbl_S1_7.
                int i2 = 1;
                while (i2 == 1)
                {
                    string Name_Seq = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    // NEXT VALUE FOR advances the sequence on every call. A retry after a
                    // collision therefore draws a fresh value rather than the same one.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Name_Seq + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        ID_tbl_S1_New = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        // The value is rejected if a tbl_S1 row in this year already carries it as
                        // ID_tbl_S1, for example one inserted without the sequence.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_New + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            i2 = 1;
                            // The rejected id is cleared, and the loop draws the next sequence
                            // value.
                            ID_tbl_S1_New = 0;
                        }
                        else i2 = 0;
                    }
                    else
                    {
                        // If no row comes back from the sequence, the method reports the error and
                        // returns false before anything has been written.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // The header is filled only after both allocation loops have finished, so the
                // number and the id used here are values each loop found unused.
                s1_class._Number_S1 = Number_S1_New; 
                s1_class._ID_tbl_S1 = ID_tbl_S1_New;
                s1_class._Date_S1 = txtDate_Sabt_Sanad.Text;
                // The header time is the current clock time, while the header date comes from the
                // user's txtDate_Sabt_Sanad field. They can describe different days.
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss"); 
                s1_class._Desc_S1 = " ثبت سند برای وضعیت چک پرداختنی به شماره " + TN_Chek.Text;              
                s1_class._Type_ES1 = "Sayer";
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Vazyat_S1 = "موقت";
                // Thousands separators are removed before parsing; for example, "1,250,000"
                // becomes 1250000. Text that is not a number throws a FormatException, which the
                // catch reports.
                s1_class._J_S1 = double.Parse(TMablagh_Chek.Text.Replace(",", ""));
                // The creation date is the current time passed through
                // tarikh_shamsi.miladi_to_shamsi. It is kept apart from _Date_S1, which the user
                // entered.
                s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The user id is taken from the first row of dtPermissionUser. An empty table
                // throws here, before any insert.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // A false return is turned into an exception so that every failure path ends in
                // the one catch block.
                if (!s1_class.Insert_Taransaction()) throw new Exception();

                // This step points the check-state row Last_ID_tbl_V_P_Ch at the header just
                // inserted, so it has to come after the header insert.
                V_P_Ch_class._ID_tbl_S1 = ID_tbl_S1_New;
                V_P_Ch_class._ID_tbl_V_P_Ch = Last_ID_tbl_V_P_Ch;
                if (!V_P_Ch_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();



                // This switch sets only the account fields of the first row, whose amount is set
                // below as _Bedehkar_S2. A state value that matches no case leaves s2_class as it
                // was.
                switch (rdoEnglish_Chek_Text)
                {
                    case "rdoPas_Shode":
                        // The last row of dtOld_V_P_ch holds the check's previous state. When the
                        // previous state is neither rdoPas_Nashode nor rdoBargashti, this case
                        // assigns nothing, not even _Desc_S2.
                        if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Nashode")
                        {
                            s2_class._Desc_S2 = " بابت پاس شدن چک پرداختنی به شماره " + TN_Chek.Text;

                            // The stored procedure looks up the account for the code typed in
                            // TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek. Its first row supplies the
                            // account name, the parent (Moein) name, the code and ID_tbl_Sarfasl.
                            // An empty result makes Rows[0] throw.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                            0, GlobalVars.Global_ID_tbl_SalMaly, TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(), "frmPardakht_Chek");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            // The three code levels are prefixes of the full code. For example,
                            // the code 1101050012 gives 110105, 1101 and 11. A code shorter than
                            // six characters makes Substring throw.
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else // از حسابهای خودش
                        {
                            // When the previous state is rdoBargashti, the first row posts against
                            // the counterpart account that the tbl_PA row ID_tbl_PA1 defines for
                            // this fiscal year.
                            if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoBargashti")
                            { // بابت خودش علیه حسابهای مربوطه
                                
                                // Rows[0] throws if the tbl_PA row is missing. The two values read
                                // here decide which table the row is tied to further below.
                                dtSearch = s1_class.select_Taransaction("select Code_HsMt_S2_PA,Type_Tafsir_In_Sayer from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                                Code_HsMt_S2_PA_New = dtSearch.Rows[0]["Code_HsMt_S2_PA"].ToString();
                                Type_Tafsir_In_Sayer_New = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();
                                // Single quotes are doubled so that a code containing an
                                // apostrophe stays inside the N'...' literal. This lookup supplies
                                // the parent account name and ID_tbl_Sarfasl.
                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Code_HsMt_S2_PA_New.Replace("'", "''") + "'");
                                // These are defaults: the counterpart's name and code from the
                                // form, and its id from T_ID_tbl_TarafHesab. The Type_PA1 checks
                                // below may override them.
                                s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();


                                s2_class._Code_HsMt_S2 = Code_HsMt_S2_PA_New;
                                s2_class._Code_HsKt_S2 = Code_HsMt_S2_PA_New.Substring(0, 4);
                                s2_class._Code_HsGt_S2 = Code_HsMt_S2_PA_New.Substring(0, 2);
                                // A T_ID_tbl_TarafHesab value that is empty or not numeric makes
                                // long.Parse throw. This happens before the Type_PA1 check, so
                                // even a tbl_Sarfasl-bound row needs a valid value here.
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(T_ID_tbl_TarafHesab.Text);
                                // For Typ_PA_Sarfasl, the row first becomes tied to the
                                // tbl_Sarfasl account with no detail fields. If
                                // Type_Tafsir_In_Sayer is also set, the second block restores the
                                // form's detail fields and uses that value as the table name. The
                                // later block wins. Typ_PA_TAN_Riy ties the row to tbl_Tankhah;
                                // any other type ties it to tbl_TarafHesab. In those two cases the
                                // id stays T_ID_tbl_TarafHesab.
                                if (Type_PA1 == "Typ_PA_Sarfasl")
                                {
                                    // When this code is reached, the code cannot be empty: an
                                    // empty or shorter code has already made Substring(0, 4) throw
                                    // above.
                                    if (Code_HsMt_S2_PA_New != "")
                                    {
                                        s2_class._Name_Hst_S2 = "";
                                        s2_class._Code_Hst_S2 = "";
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                    }

                                    // Type_Tafsir_In_Sayer holds a table name. When it is set, the
                                    // row keeps the form's counterpart detail fields instead of
                                    // pointing only at the general account.
                                    if (Type_Tafsir_In_Sayer_New != "")
                                    {
                                        s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                        s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                        s2_class._Name_tbl_Self_Hesab_S2 = Type_Tafsir_In_Sayer_New;
                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(T_ID_tbl_TarafHesab.Text);

                                    }
                                }
                                else if (Type_PA1 == "Typ_PA_TAN_Riy")
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                else
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            }
                        }
                        // Only the first row's account fields have been set so far. The amounts
                        // and link fields are set once, after the switch, for every state.
                        break;
                    // For rdoPas_Nashode, the first row always posts against the counterpart
                    // account from tbl_PA, whatever the previous state was. The resolution repeats
                    // the rdoBargashti branch of rdoPas_Shode step for step.
                    case "rdoPas_Nashode":
                        {
                            s2_class._Desc_S2 = " بابت پاس نشدن چک پرداختنی به شماره " + TN_Chek.Text;

                            // This is the same tbl_PA lookup as above, for ID_tbl_PA1 in the
                            // current fiscal year. It fails the same way if the row is missing.
                            dtSearch = s1_class.select_Taransaction("select Code_HsMt_S2_PA,Type_Tafsir_In_Sayer from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            Code_HsMt_S2_PA_New = dtSearch.Rows[0]["Code_HsMt_S2_PA"].ToString();
                            Type_Tafsir_In_Sayer_New = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Code_HsMt_S2_PA_New.Replace("'", "''") + "'");
                            s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                            s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();


                            s2_class._Code_HsMt_S2 = Code_HsMt_S2_PA_New;
                            s2_class._Code_HsKt_S2 = Code_HsMt_S2_PA_New.Substring(0, 4);
                            s2_class._Code_HsGt_S2 = Code_HsMt_S2_PA_New.Substring(0, 2);
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(T_ID_tbl_TarafHesab.Text);

                            // Type_PA1 selects the table in the same way as in the rdoPas_Shode
                            // branch: tbl_Sarfasl or Type_Tafsir_In_Sayer, then tbl_Tankhah, then
                            // tbl_TarafHesab.
                            if (Type_PA1 == "Typ_PA_Sarfasl")
                            {
                                if (Code_HsMt_S2_PA_New != "")
                                {
                                    s2_class._Name_Hst_S2 = "";
                                    s2_class._Code_Hst_S2 = "";
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }

                                if (Type_Tafsir_In_Sayer_New != "")
                                {
                                    s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                    s2_class._Name_tbl_Self_Hesab_S2 = Type_Tafsir_In_Sayer_New;
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(T_ID_tbl_TarafHesab.Text);

                                }
                            }
                            else if (Type_PA1 == "Typ_PA_TAN_Riy")
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                            else
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";

                        }
                        break;
                    // For rdoBargashti, the first row posts against a general-ledger account.
                    // Which code it uses depends on whether the check was in the rdoTazmini state
                    // before.
                    case "rdoBargashti":
                        {
                            s2_class._Desc_S2 = " بابت برگشت چک پرداختنی به شماره " + TN_Chek.Text;
                            
                            if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoTazmini")
                            {
                                // After rdoTazmini, the code comes from
                                // Code_Hesab_Sarfasl_Tafsil_V_P_Ch on the previous state row, not
                                // from the form field.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                0, GlobalVars.Global_ID_tbl_SalMaly, dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(),
                                "frmPardakht_Chek");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                            }
                            else // حسابهای معمول
                            {
                                // In every other previous state, the code typed in
                                // TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek is resolved through the
                                // same procedure.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                0, GlobalVars.Global_ID_tbl_SalMaly, TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(), "frmPardakht_Chek");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();

                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);

                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);

                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";

                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                        }
                        break;
                    // For rdoNagdi, the first row always uses the account typed in
                    // TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek, with no regard to the previous
                    // state.
                    case "rdoNagdi":
                        {
                            s2_class._Desc_S2 = " بابت نقد چک پرداختنی به شماره " + TN_Chek.Text;
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                            0, GlobalVars.Global_ID_tbl_SalMaly, TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(), "frmPardakht_Chek");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        break;
                    // For rdoBatel_Shode, the first row reverses against the account stored on the
                    // previous state row.
                    case "rdoBatel_Shode":
                        {
                            s2_class._Desc_S2 = " بابت باطل شدن چک پرداختنی به شماره " + TN_Chek.Text;
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                            0, GlobalVars.Global_ID_tbl_SalMaly, dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(),
                            "frmPardakht_Chek");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        break;
                    // For rdoTazmini, the account also comes from the previous state row's
                    // Code_Hesab_Sarfasl_Tafsil_V_P_Ch, not from the form.
                    case "rdoTazmini":
                        {
                            s2_class._Desc_S2 = " بابت تضمین چک پرداختنی به شماره " + TN_Chek.Text;
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                            0, GlobalVars.Global_ID_tbl_SalMaly, dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(),
                            "frmPardakht_Chek");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        break;
                }
                //برای بدهکار شدن حساب
                s2_class._Bedehkar_S2 = Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", ""));
                // In the first row the whole check amount sits on the _Bedehkar_S2 side and the
                // other side is zero. The second row below mirrors this, so the pair always nets
                // to zero.
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = ID_tbl_S1_New;
                // These fields record where the row came from: a fixed form label, the table name
                // tbl_V_P_Ch and the id Last_ID_tbl_V_P_Ch. That row is the same one that was
                // linked to the header above.
                s2_class._Trans_Frm_Old_V_Ch = false;
                s2_class._Create_By_Frm_P_s2 = "فرم تغییر وضعیت چک";
                s2_class._Created_By_Tb_N_S2 = "tbl_V_P_Ch";
                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_V_P_Ch; 
                // The first row has to be inserted before s2_class is changed, because the second
                // switch reuses and overwrites the same object.
                if (!s2_class.Insert_Taransaction()) throw new Exception();
               




                //بابت قصد برای بستانکار شدن
                switch (rdoEnglish_Chek_Text)
                {
                    // For rdoPas_Shode, the second row posts against a tbl_Hesab record instead of
                    // a tbl_Sarfasl one. Fields that this switch does not set keep their values
                    // from the first row.
                    case "rdoPas_Shode":
                        s2_class._Desc_S2 = " بابت پاس شدن چک پرداختنی به شماره " + TN_Chek.Text;
                        // The record is found by the Code_Hesab_Sarfasl_Tafsil_Hesab cell in row 0
                        // of DGBlank_Chek, with commas removed and quotes doubled. The join adds
                        // the name and code of its parent tbl_Sarfasl record. A missing grid row
                        // or cell, or no match, throws.
                        dtSearch = sarfasl_class.select_Taransaction(@"select Code_Hesab_Sarfasl_Tafsil_Hesab,Number_Hesab,ID_tbl_Hesab,
                                                                                 tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl	
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGBlank_Chek["Code_Hesab_Sarfasl_Tafsil_Hesab", 0].Value.ToString().Replace(",", "").Trim().Replace("'", "''") + "'");
                        // For this record, Number_Hesab takes the place of the detail name.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();

                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        // Here the parent code is used in full, with no six-character cut. Only
                        // the two shorter levels are derived as prefixes.
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());

                      

                        break;
                    // For rdoPas_Nashode, the second row uses the account typed on the form. This
                    // is the reverse of the first row, which used the counterpart from tbl_PA.
                    case "rdoPas_Nashode":
                        s2_class._Desc_S2 = " بابت پاس نشدن چک پرداختنی به شماره " + TN_Chek.Text;
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                        0, GlobalVars.Global_ID_tbl_SalMaly, TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(), "frmPardakht_Chek");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());                        
                        break;
                    // For rdoBargashti, the second row posts against the counterpart from tbl_PA
                    // with the same Type_PA1 rules as the first switch. The ledger account is on
                    // the other side.
                    case "rdoBargashti":
                        s2_class._Desc_S2 = " بابت برگشت چک پرداختنی به شماره " + TN_Chek.Text;
                        dtSearch = s1_class.select_Taransaction("select Code_HsMt_S2_PA,Type_Tafsir_In_Sayer from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        Code_HsMt_S2_PA_New = dtSearch.Rows[0]["Code_HsMt_S2_PA"].ToString();
                        Type_Tafsir_In_Sayer_New = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Code_HsMt_S2_PA_New.Replace("'", "''") + "'");
                        s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                        s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = Code_HsMt_S2_PA_New;
                        s2_class._Code_HsKt_S2 = Code_HsMt_S2_PA_New.Substring(0, 4);
                        s2_class._Code_HsGt_S2 = Code_HsMt_S2_PA_New.Substring(0, 2);
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(T_ID_tbl_TarafHesab.Text);
                        // Every branch below assigns _Name_tbl_Self_Hesab_S2. No value from the
                        // first row survives in the table name.
                        if (Type_PA1 == "Typ_PA_Sarfasl")
                        {
                            if (Code_HsMt_S2_PA_New != "")
                            {
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                                                        
                            if (Type_Tafsir_In_Sayer_New != "")
                            {
                                s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                s2_class._Name_tbl_Self_Hesab_S2 = Type_Tafsir_In_Sayer_New;
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(T_ID_tbl_TarafHesab.Text);

                            }

                        }
                        else if (Type_PA1 == "Typ_PA_TAN_Riy")
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                        else
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        break;
                    // For rdoNagdi, the second row is resolved from the DGBlank_Chek grid in the
                    // same way as for rdoPas_Shode. It is tied to tbl_Hesab with Number_Hesab as
                    // the detail name.
                    case "rdoNagdi":
                        s2_class._Desc_S2 = " بابت نقد چک پرداختنی به شماره " + TN_Chek.Text;
                        dtSearch = sarfasl_class.select_Taransaction(@"select Code_Hesab_Sarfasl_Tafsil_Hesab,Number_Hesab,ID_tbl_Hesab,
                                                                                 tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl	
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGBlank_Chek["Code_Hesab_Sarfasl_Tafsil_Hesab", 0].Value.ToString().Replace(",", "").Trim().Replace("'", "''") + "'");
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();

                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                        
                        break;
                    // For rdoBatel_Shode, the second row goes to the counterpart from tbl_PA. The
                    // first row reversed against the account stored on the previous state row.
                    case "rdoBatel_Shode":
                        s2_class._Desc_S2 = " بابت باطل شدن چک پرداختنی به شماره " + TN_Chek.Text;
                        // ID_tbl_PA1 is read again rather than reusing the earlier values. In this
                        // state the first switch did not read it, so Code_HsMt_S2_PA_New would
                        // otherwise still be empty.
                        dtSearch = s1_class.select_Taransaction("select Code_HsMt_S2_PA,Type_Tafsir_In_Sayer from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        Code_HsMt_S2_PA_New = dtSearch.Rows[0]["Code_HsMt_S2_PA"].ToString();
                        Type_Tafsir_In_Sayer_New = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Code_HsMt_S2_PA_New.Replace("'", "''") + "'");
                        s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                        s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = Code_HsMt_S2_PA_New;
                        s2_class._Code_HsKt_S2 = Code_HsMt_S2_PA_New.Substring(0, 4);
                        s2_class._Code_HsGt_S2 = Code_HsMt_S2_PA_New.Substring(0, 2);
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(T_ID_tbl_TarafHesab.Text);
                        if (Type_PA1 == "Typ_PA_Sarfasl")
                        {

                            if (Code_HsMt_S2_PA_New != "")
                            {
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }

                            if (Type_Tafsir_In_Sayer_New != "")
                            {
                                s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                s2_class._Name_tbl_Self_Hesab_S2 = Type_Tafsir_In_Sayer_New;
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(T_ID_tbl_TarafHesab.Text);

                            }
                        }
                        else if (Type_PA1 == "Typ_PA_TAN_Riy")
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                        else
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        break;
                    // For rdoTazmini, the second row uses the code typed in
                    // TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek. The first row used the code stored
                    // on the previous state row.
                    case "rdoTazmini":
                        s2_class._Desc_S2 = " بابت تضمین چک پرداختنی به شماره " + TN_Chek.Text;
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                        0, GlobalVars.Global_ID_tbl_SalMaly, TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(), "frmPardakht_Chek");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                }

                // Here the sides are swapped: the second row carries the same amount as
                // _Bestankar_S2. The amount is parsed again from TMablagh_Chek, so both rows and
                // the header total _J_S1 hold the same value.
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = ID_tbl_S1_New;
                s2_class._Trans_Frm_Old_V_Ch = false;
                s2_class._Create_By_Frm_P_s2 = "فرم تغییر وضعیت چک";
                s2_class._Created_By_Tb_N_S2 = "tbl_V_P_Ch";
                // The link fields are set again with the same values as the first row. Both rows
                // therefore point at the same header and the same tbl_V_P_Ch row.
                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_V_P_Ch; 
                // A failure here throws after the header, the link update and the first row have
                // already been sent. This method itself does nothing to take them back.
                if (!s2_class.Insert_Taransaction()) throw new Exception();

                // The method reaches true only when all four writes have succeeded in order.
                return true;
            }
            catch (Exception ex)
            {
                // The catch handles every error path: parse errors, empty lookups, short codes and
                // the bare exceptions thrown for failed writes. For a failed write the message is
                // the default text of Exception.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A false result tells the caller that the entry was not fully recorded. Any
                // message has already been shown, so the caller does not need to show another.
                return false;
            }

        }

    }
}
