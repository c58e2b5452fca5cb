/*
 * Writes the ledger entry for a change in a paid cheque's status. Sabt_Sanad checks the posting
 * date, finds a free header number and a free sequence ID in the current fiscal year, and inserts
 * the header through s1_class. It then links the latest status row to that header and writes a
 * debit side and a credit side through s2_class. Accounts are chosen from the new status in
 * rdoEnglish_Chek_Text, which the radio handlers set, and from the previous status in the last row
 * of dtOld_V_P_ch. dtSearch and s2_class are reused for every query and line, so any s2_class
 * field a branch leaves unset keeps its earlier value.
 */
using ClassLayer;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Data.Odbc;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht_Chek1 : Form
    {
        #region متدهای خاص این فرم
        /// <summary>
        /// Returns true once the header, the status link and both sides are inserted, and false
        /// after a date or numbering problem or any exception. It reads TN_Chek, TMablagh_Chek, the
        /// account text box, the first row of DGBlank_Chek, ID_tbl_PA11 and Last_ID_tbl_V_P_Ch1, so
        /// these must hold their values before it is called.
        /// </summary>
        private bool Sabt_Sanad()
        {
            try
            {
                // Stays 0 until the sequence loop finds an unused ID. The header, the status link
                // and every line then carry this same ID.
                Int64 Add_ID_tbl_S1 = 0;

                #region کنترل تاریخ سند

                // The date is checked in two steps: first that it is a valid date at all, then
                // that it lies inside the current fiscal year. On either failure the box is
                // focused and its text selected so the user can retype, and nothing has been
                // written yet.
                if (tarikh_shamsi.Check_Date(txtDate_Sabt_Sanad.Text) == false)
                {
                    MsgBox.ShowMessage(0, ".تاریخ تغییر وضعت جهت ثبت سند، وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                       MessageBoxOptions.RightAlign);
                    txtDate_Sabt_Sanad.Focus();
                    txtDate_Sabt_Sanad.SelectAll();
                    return false;
                }

                if (tarikh_shamsi.Check_Date_With_SalMaly(txtDate_Sabt_Sanad.Text) == false)
                {
                    MsgBox.ShowMessage(0, "!تاریخ تغییر وضعت جهت ثبت سند، در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                       MessageBoxOptions.RightAlign);
                    txtDate_Sabt_Sanad.Focus();
                    txtDate_Sabt_Sanad.SelectAll();
                    return false;
                }

                #endregion

                #region ایجاد مشخصات سند موقت و بدست آورده شماره عطف
                #region شماره عطف
                // The header number is the largest Number_S1 in the current fiscal year plus one,
                // so a largest number of 57 gives 58. With no headers in that year, MAX returns
                // NULL, which reads as an empty string, and numbering starts at 2. The loop
                // repeats while the chosen number is already present in that year.
                Int64 Add_Number_tbl_S1 = 0;
                int okAddNumber_S1 = 1;
                while (okAddNumber_S1 == 1)
                {
                    #region آخرین شماره عطف
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 " +
                                                             "from tbl_S1 where ID_tbl_SalMaly=" +
                                                             GlobalVars.Global_ID_tbl_SalMaly);

                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows[0]["Last_Number_S1"].ToString() == "")
                            Add_Number_tbl_S1 = 2;
                        else
                            Add_Number_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    }
                    else
                        Add_Number_tbl_S1 = 2;
                    #endregion

                    #region کنترل موجود بودن شماره سند
                    // A match sets the flag back to 1 and the search runs again. No match ends the
                    // loop and keeps the number.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Add_Number_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0)
                        okAddNumber_S1 = 1;
                    else
                        okAddNumber_S1 = 0;
                    #endregion
                }
                #endregion

                #region شماره گزارش
                // The ID comes from a sequence whose name ends with the fiscal year's ID, so each
                // year draws from its own sequence. An ID that already exists in tbl_S1 for that
                // year is dropped, and the next sequence value is tried.
                okAddNumber_S1 = 1;
                string Seq_Name_tbl_S1;

                while (okAddNumber_S1 == 1)
                {

                    Seq_Name_tbl_S1 = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;

                    // NEXT VALUE FOR advances the sequence on every call, so a value discarded by
                    // the check below is not handed out again.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE " +
                                                             "FOR " + Seq_Name_tbl_S1 + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        Add_ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where " +
                                                                 "ID_tbl_S1=" + Add_ID_tbl_S1 + " AND ID_tbl_SalMaly=" +
                                                                 GlobalVars.Global_ID_tbl_SalMaly);
                        // A hit resets the ID to 0 before the next draw, so a taken ID is never
                        // kept when the loop goes round again.
                        if (dtSearch.Rows.Count > 0)
                        {
                            okAddNumber_S1 = 1;
                            Add_ID_tbl_S1 = 0;
                        }
                        else
                            okAddNumber_S1 = 0;
                    }
                    else
                    {
                        // An empty result means no ID could be drawn. The method stops here,
                        // before any insert.
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف",
                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                           MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                #endregion
                #endregion

                #region پارامترها
                // The header is filled from the number and ID found above and from the form. The
                // time fields use the clock at this moment, and the creation date is today
                // converted to the Shamsi calendar.
                s1_class._Number_S1 = Add_Number_tbl_S1;
                s1_class._ID_tbl_S1 = Add_ID_tbl_S1;
                s1_class._Date_S1 = txtDate_Sabt_Sanad.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The description ends with the cheque number from TN_Chek, which the grid
                // handlers fill from the clicked blank-cheque row.
                s1_class._Desc_S1 = " ثبت سند برای وضعیت چک پرداختنی گروهی به شماره " + TN_Chek.Text;
                s1_class._Type_ES1 = "Sayer";
                s1_class._Type_S1 = "سایر سیستم ها";


                s1_class._Vazyat_S1 = "موقت";
                // The header total is the cheque amount. The box shows it with thousand
                // separators, so the commas are removed before parsing; for example "1,234,567"
                // becomes 1234567.
                s1_class._J_S1 = double.Parse(TMablagh_Chek.Text.Replace(",", ""));
                s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The user ID is read from the first row of the permission table. An empty table
                // makes Rows[0] throw, and the catch turns that into a false result.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                #endregion

                // A failed insert or update is turned into a thrown exception, so the single catch
                // below shows it and returns false. That exception has no message of its own, so
                // the framework's default text is what the user sees.
                if (s1_class.Insert_Taransaction() == false) throw new Exception();

                // Links the status row saved as Last_ID_tbl_V_P_Ch1 to the new header ID, which is
                // why the header is inserted first.
                V_P_Ch_class._ID_tbl_S1 = Add_ID_tbl_S1;
                V_P_Ch_class._ID_tbl_V_P_Ch1 = Last_ID_tbl_V_P_Ch1;
                if (V_P_Ch_class.Update_ID_tbl_S1_Taransaction() == false) throw new Exception();

                // What is left of the cheque for the debit line below, and then for the credit line, once the payee rows
                // of the group payment before the last have taken their parts in the loops over Riz_PA1.
                double Mablagh_Baghi = Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", ""));
                // The first switch sets the description and account of the debit line from the new
                // status. Where the previous status matters, it is read as rdoEnglish_V_P_Ch of
                // the last row of dtOld_V_P_ch, so that table needs at least one row or the index
                // throws.
                switch (rdoEnglish_Chek_Text)
                {
                    #region پاس شده
                    case "rdoPas_Shode":
                        // Passed after not passed: the debit goes to the account whose code is in
                        // TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek. The stored procedure supplies
                        // that account's name, its parent name, its code and its ID.
                        if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() ==
                             "rdoPas_Nashode")
                        {
                            s2_class._Desc_S2 = " بابت پاس شدن چک پرداختنی به شماره " + TN_Chek.Text;
                            dtSearch =
                                GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                                                                                          "select_Code_Name_Sarfasl",
                                                                                          0,
                                                                                          GlobalVars.Global_ID_tbl_SalMaly,
                                                                                          TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(),
                                                                                          "frmPardakht_Chek");


                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            // The three parent codes are the 6-, 4- and 2-character prefixes of
                            // the account code; "710102001" gives "710102", "7101" and "71". A
                            // code shorter than six characters makes Substring throw, which the
                            // catch turns into false.
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 =
                                long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() ==
                                 "rdoBargashti")
                        {
                            s2_class._Desc_S2 = " بابت پاس شدن چک پرداختنی به شماره " + TN_Chek.Text;
                            // Passed after returned: the debit is spread over the payee rows that
                            // Riz_PA1 returns for the group payment ID_tbl_PA11. If no rows come
                            // back, the loop writes nothing and the whole amount goes into the
                            // debit line after the switch.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_PA1", "Riz_PA1",
                                                                       ID_tbl_PA11,
                                                                       GlobalVars.Global_ID_tbl_SalMaly, "",
                                                                       "frmPardakht1");

                            // When the loop breaks on the last row, s2_class still holds that
                            // row's account fields. This is how the remainder line after the
                            // switch lands on the last payee.
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Name_HsMt_Riz_PA1"].ToString();
                                s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_Hst_Riz_PA1"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_Hst_Riz_PA1"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 6);
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Self_Hesab_Riz_PA1"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Self_Hesab_Riz_PA1"].ToString());
                                // Each payee row but the last is debited here with its part of the cheque (the cheque times the
                                // row's share of the payment); the last row takes what is left in the debit line below.
                                if (i == dtSearch.Rows.Count - 1) break;
                                // For a cheque of 100 and three rows with Mbg 1, 1 and 1, the
                                // first two rows each get Math.Round(33.33) = 33 and the last gets
                                // 100 − 33 − 33 = 34. The lines therefore add up to the cheque.
                                // Math.Round rounds halves to even, so 12.5 gives 12.
                                s2_class._Bedehkar_S2 = Math.Round(Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", "")) * Convert.ToDouble(dtSearch.Rows[i]["Mbg"]) / Convert.ToDouble(dtSearch.Compute("Sum(Mbg)", "")));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Add_ID_tbl_S1;
                                s2_class._Trans_Frm_Old_V_Ch = false;
                                s2_class._Create_By_Frm_P_s2 = "فرم تغییر وضعیت چک";
                                s2_class._Created_By_Tb_N_S2 = "tbl_V_P_Ch1";
                                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_V_P_Ch1;
                                Mablagh_Baghi -= s2_class._Bedehkar_S2;
                                if (s2_class.Insert_Taransaction() == false) throw new Exception();
                            }
                        }
                        break;
                    #endregion

                    #region پاس نشده
                    case "rdoPas_Nashode":
                         // Not passed: only the description is set here. The debit line after the
                         // switch uses whatever account fields s2_class already holds.
                         s2_class._Desc_S2 = " بابت پاس نشدن چک پرداختنی به شماره " + TN_Chek.Text;
                        break;
                    #endregion

                    #region برگشتی
                    case "rdoBargashti":
                        s2_class._Desc_S2 = " بابت برگشت چک پرداختنی به شماره " + TN_Chek.Text;
                        // Returned after guaranteed: the debit goes back to the account stored on
                        // the previous status row. From any other previous status, it goes to the
                        // account in the text box.
                        if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() ==
                             "rdoTazmini")
                        {
                            dtSearch =
                                GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                                                                                          "select_Code_Name_Sarfasl",
                                                                                          0,
                                                                                          GlobalVars.Global_ID_tbl_SalMaly,
                                                                                          dtOld_V_P_ch.Rows[
                                                                                            dtOld_V_P_ch.Rows.Count - 1]
                                                                                            ["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(),
                                                                                          "frmPardakht_Chek");


                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";

                            s2_class._ID_tbl_Self_Hesab_S2 =
                                long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                                                                                          "select_Code_Name_Sarfasl",
                                                                                          0,
                                                                                          GlobalVars.Global_ID_tbl_SalMaly,
                                                                                          TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(),
                                                                                          "frmPardakht_Chek");


                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 =
                                long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        break;
                    #endregion

                    #region نقد
                    case "rdoNagdi":
                         s2_class._Desc_S2 = " بابت نقد چک پرداختنی به شماره " + TN_Chek.Text;
                        // Cashed: the debit goes to the account in the text box.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                                                                                          "select_Code_Name_Sarfasl",
                                                                                          0,
                                                                                          GlobalVars.Global_ID_tbl_SalMaly,
                                                                                          TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(),
                                                                                          "frmPardakht_Chek");


                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                    #endregion

                    #region باطل شده
                    case "rdoBatel_Shode":
                         s2_class._Desc_S2 = " بابت باطل شدن چک پرداختنی به شماره " + TN_Chek.Text;
                        // Voided, and guaranteed in the next case, both debit the account code
                        // stored on the previous status row rather than the one in the text box.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                                                                                          "select_Code_Name_Sarfasl",
                                                                                          0,
                                                                                          GlobalVars.Global_ID_tbl_SalMaly,
                                                                                          dtOld_V_P_ch.Rows[
                                                                                            dtOld_V_P_ch.Rows.Count - 1]
                                                                                            ["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(),
                                                                                          "frmPardakht_Chek");


                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";

                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                    #endregion

                    #region تضمین شده
                    case "rdoTazmini":
                        s2_class._Desc_S2 = " بابت تضمین چک پرداختنی به شماره " + TN_Chek.Text;
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                                                                                          "select_Code_Name_Sarfasl",
                                                                                          0,
                                                                                          GlobalVars.Global_ID_tbl_SalMaly,
                                                                                          dtOld_V_P_ch.Rows[
                                                                                            dtOld_V_P_ch.Rows.Count - 1]
                                                                                            ["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(),
                                                                                          "frmPardakht_Chek");


                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;

                        #endregion
                }


                // The amount and source fields are set after the switch, so every status shares
                // them. Mablagh_Baghi is the full cheque amount, or only the last payee's
                // remainder after the split loop, and a Bestankar of 0 makes this a debit-only
                // line.
                s2_class._Bedehkar_S2 = Mablagh_Baghi;
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Add_ID_tbl_S1;

                s2_class._Trans_Frm_Old_V_Ch = false;
                s2_class._Create_By_Frm_P_s2 = "فرم تغییر وضعیت چک";
                s2_class._Created_By_Tb_N_S2 = "tbl_V_P_Ch1";
                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_V_P_Ch1;

                if (s2_class.Insert_Taransaction() == false) throw new Exception();

                // The credit side starts again from the full cheque amount, so the debit split
                // does not reduce it. Total credits then equal the cheque, just as total debits
                // do.
                Mablagh_Baghi = Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", ""));
                // The second switch sets the description and account of the credit line, again
                // chosen by the new status.
                switch (rdoEnglish_Chek_Text)
                {
                    #region پاس شده
                    case "rdoPas_Shode":
                        s2_class._Desc_S2 = " بابت پاس شدن چک پرداختنی به شماره " + TN_Chek.Text;

                        // Passed: the credit goes to the bank account whose detail code is in the
                        // first row of DGBlank_Chek, not the selected row. Commas and spaces are
                        // stripped and single quotes doubled before the code goes into the SQL
                        // text, and the join adds the parent tbl_Sarfasl row.
                        dtSearch = sarfasl_class.select_Taransaction(@"select Code_Hesab_Sarfasl_Tafsil_Hesab,Number_Hesab,ID_tbl_Hesab,
                                                                                 tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl	
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGBlank_Chek["Code_Hesab_Sarfasl_Tafsil_Hesab", 0].Value.ToString().Replace(",", "").Trim().Replace("'", "''") + "'");


                        // Here the line's name is the account number and its code is the detail
                        // code. The full parent code fills _Code_HsMt_S2, and only the 4- and
                        // 2-character prefixes are cut from it; the line points at tbl_Hesab by
                        // ID_tbl_Hesab.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                        break;
                    #endregion
                    #region پاس نشده
                    case "rdoPas_Nashode":
                        s2_class._Desc_S2 = " بابت پاس نشدن چک پرداختنی به شماره " + TN_Chek.Text;
                        // Not passed: the credit goes to the account in the text box. The
                        // rdoPas_Nashode handler sets that account when its button is checked.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                                                                                          "select_Code_Name_Sarfasl",
                                                                                          0,
                                                                                          GlobalVars.Global_ID_tbl_SalMaly,
                                                                                          TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(),
                                                                                          "frmPardakht_Chek");


                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                    #endregion

                    #region برگشتی
                    case "rdoBargashti":
                        s2_class._Desc_S2 = " بابت برگشت چک پرداختنی به شماره " + TN_Chek.Text;
                        
                        // Returned: the credit is spread over the payee rows the same way as the
                        // passed-after-returned debit. The last row takes the remainder in the
                        // credit line after the switch.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_PA1", "Riz_PA1",
                                                                   ID_tbl_PA11,
                                                                   GlobalVars.Global_ID_tbl_SalMaly, "",
                                                                   "frmPardakht1");

                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Name_HsMt_Riz_PA1"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_Hst_Riz_PA1"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_Hst_Riz_PA1"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 4); ;
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 2); ;
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Self_Hesab_Riz_PA1"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Self_Hesab_Riz_PA1"].ToString());
                            // Each payee row but the last is credited here with its part of the cheque (the cheque times the
                            // row's share of the payment); the last row takes what is left in the credit line below.
                            if (i == dtSearch.Rows.Count - 1) break;
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Math.Round(Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", "")) * Convert.ToDouble(dtSearch.Rows[i]["Mbg"]) / Convert.ToDouble(dtSearch.Compute("Sum(Mbg)", "")));
                            Mablagh_Baghi -= s2_class._Bestankar_S2;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                        break;
                    #endregion

                    #region نقد
                    case "rdoNagdi":
                         s2_class._Desc_S2 = " بابت نقد چک پرداختنی به شماره " + TN_Chek.Text;
                                                
                        // Cashed: the credit goes to the same bank account, found from the first
                        // grid row, as for passed.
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
                    #endregion

                    #region باطل شده
                    case "rdoBatel_Shode":
                        s2_class._Desc_S2 = " بابت باطل شدن چک پرداختنی به شماره " + TN_Chek.Text;

                        // Voided: the payee rows are credited exactly as for returned, with the
                        // last row taking the remainder.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_PA1", "Riz_PA1",
                                                                     ID_tbl_PA11,
                                                                     GlobalVars.Global_ID_tbl_SalMaly, "",
                                                                     "frmPardakht1");

                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Name_HsMt_Riz_PA1"].ToString();
                            s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_Hst_Riz_PA1"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_Hst_Riz_PA1"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 4); ;
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Code_HsMt_Riz_PA1"].ToString().Substring(0, 2); ;
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Self_Hesab_Riz_PA1"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Self_Hesab_Riz_PA1"].ToString());
                            // Each payee row but the last is credited here with its part of the cheque (the cheque times the
                            // row's share of the payment); the last row takes what is left in the credit line below.
                            if (i == dtSearch.Rows.Count - 1) break;
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Math.Round(Convert.ToDouble(TMablagh_Chek.Text.Trim().Replace(",", "")) * Convert.ToDouble(dtSearch.Rows[i]["Mbg"]) / Convert.ToDouble(dtSearch.Compute("Sum(Mbg)", "")));
                            Mablagh_Baghi -= s2_class._Bestankar_S2;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                        break;
                    #endregion

                    #region تضمین شده
                    case "rdoTazmini":
                        s2_class._Desc_S2 = " بابت تضمین چک پرداختنی به شماره " + TN_Chek.Text;
                        // Guaranteed: the credit goes to the account in the text box. The
                        // rdoTazmini handler sets that account when its button is checked.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                                                                                          "select_Code_Name_Sarfasl",
                                                                                          0,
                                                                                          GlobalVars.Global_ID_tbl_SalMaly,
                                                                                          TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim(),
                                                                                          "frmPardakht_Chek");


                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;

                        #endregion
                }

                #region آماده سازی و ثبت بستانکار
                // The credit line carries Mablagh_Baghi, which is the full amount or the last
                // payee's remainder. It uses the same header and source fields as the debit line,
                // and a Bedehkar of 0 makes it credit-only.
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = Mablagh_Baghi;
                s2_class._ID_tbl_S1 = Add_ID_tbl_S1;

                s2_class._Trans_Frm_Old_V_Ch = false;
                s2_class._Create_By_Frm_P_s2 = "فرم تغییر وضعیت چک";
                s2_class._Created_By_Tb_N_S2 = "tbl_V_P_Ch1";
                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_V_P_Ch1;

                if (s2_class.Insert_Taransaction() == false) throw new Exception();
                #endregion

                // Reached only after the header, the status link and every line have been inserted
                // without a reported failure.
                return true;
            }
            #region سند نشدن
            catch (Exception ex)
            {
                // Any exception ends here, including those thrown for a failed insert, an empty
                // lookup or a short account code. No rollback is issued in this method, so false
                // is the only signal that earlier inserts may already have run.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                return false;
            }
            #endregion
        }
        #endregion

        #region رویداد های فرم
        #region کلیک هایی که در هر قسمت از فرم باشند
        /// <summary>
        /// Closing goes through the FormClosing handler, which can cancel the close for an existing
        /// record that has no status row loaded.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region کلیک رادیو پاس شده
        /// <summary>
        /// Sets the new status key that both switches in Sabt_Sanad compare against. The handler
        /// writes it whether the button was checked or cleared.
        /// </summary>
        private void rdoPas_Shode_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoPas_Shode";
            rdoPersian_Chek_Text = "پاس شده";
        }
        #endregion
        #region کلیک رادیو پاس نشده
        /// <summary>
        /// Both status fields are written on check and on clear, but the account is changed only
        /// when this button becomes checked.
        /// </summary>
        private void rdoPas_Nashode_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoPas_Nashode";
            rdoPersian_Chek_Text = "پاس نشده";
            if (rdoPas_Nashode.Checked)
            {
                // Sets the account code that the not-passed lines read from the text box, then
                // fetches the account's name from tbl_Sarfasl.
                TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = "210102001";
                dtSearch =
                    sarfasl_class.select(
                        "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                        TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim() + "'");
                // If the code has no row in tbl_Sarfasl, Rows[0] throws out of this handler, since
                // nothing here catches it.
                cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text =
                    dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
            }
        }
        #endregion
        #region کلیک رادیو برگشتی
        /// <summary>
        /// Only the status fields change here. The account text box keeps its last value, which the
        /// returned debit uses unless the previous status was guaranteed.
        /// </summary>
        private void rdoBargashti_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoBargashti";
            rdoPersian_Chek_Text = "برگشتی";
        }
        #endregion
        #endregion
    }
}
