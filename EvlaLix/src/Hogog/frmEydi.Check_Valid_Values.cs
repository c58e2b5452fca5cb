/*
 * Decides whether the grid on this form may be saved, and returns true only when every check
 * passes. Form-wide checks run first: a month must be chosen, the record must pass an update
 * check, the fiscal year must not be closed, the date must be valid and within the fiscal year,
 * and the selected person must exist. Each grid row is then checked for the person, the order
 * reference, the work value, the amounts, the tax table, duplicate records, later salary
 * calculations and the organization's base accounts. A final check looks for a linked group
 * payment. The first failure shows a message and stops, and several failures also lock the form's
 * tools. The checks share the form fields dtSearch and i.
 */
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;

using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using ClassLayer;
using EvlaLix;

namespace EvlaLix.Hogog
{
    public partial class frmEydi : Form
    {
        #region Functions

        /// <summary>
        /// Returns false on the first failing check, so the order of checks decides which message
        /// the user sees. Some branches only report the problem, while others also disable tools,
        /// make dg read-only or turn off btnSave, leaving the form locked until something
        /// re-enables it.
        /// </summary>
        private bool Check_Valid_Values()
        {
            try
            {
                // An empty grid falls to the else branch and returns false without showing any
                // message.
                if (dg.Rows.Count > 0)
                {

                    // A negative Current_Index_Mah means no month is selected. The same value is
                    // later the lower bound of the "Mh>=" filters, so it must be valid before
                    // those queries run.
                    if (Current_Index_Mah < 0)
                    {
                        MsgBox.ShowMessage(0, ".ماه انتخاب نشده است", "خطا");
                        return false;
                    }

                    // A positive ID_tbl_Eyd1 marks an edit of an existing record. When
                    // Chek_AllReady_Updated returns false for the dt_Old_Update snapshot, the flag
                    // field is set before Close so close handling can read it, and the caller
                    // still receives false.
                    if (ID_tbl_Eyd1 > 0)//////update
                    {
                        if (Eydi_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Eyd1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return false;
                        }
                    }


                    //چک بسته بودن سال مالی
                    #region بستن سال مالی
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
                    // Any document of the closing type for the current fiscal year counts as a
                    // closed year. Tools are disabled, but btnView_Sanad is switched back on so
                    // the user can still open the document.
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا");
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return false;
                    }
                    #endregion

                    #region چک کردن بستن حسابهای سود و زیانی
                    // Uses the same query as the year-close check with a different type filter. It
                    // runs second, so a closed year reports its own message first.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا");
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return false;
                    }
                    #endregion


                    // Format is checked before the fiscal-year range. An unreadable date therefore
                    // gets the format message and focus returns to txtDt with its text selected.
                    if (!Tarikh_Shamsi.Check_Date(txtDt.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا");
                        txtDt.Focus(); txtDt.SelectAll();
                        return false;
                    }

                    if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا");
                        txtDt.Focus(); txtDt.SelectAll();
                        return false;
                    }

                    // Only when the checkbox is ticked must a single person be chosen; both empty
                    // text and "0" count as no selection.
                    if (chkTarafHesab.Checked)
                    {
                        if (txtID_tbl_TarafHesab.Text == "" || txtID_tbl_TarafHesab.Text == "0")
                        {
                            MsgBox.ShowMessage(0, "جهت محاسبه عیدی پرسنل انتخاب نشده است", "خطا");
                            cmbName_TarafHesab.Focus(); cmbName_TarafHesab.SelectAll();
                            return false;
                        }

                        //حذف شدگان
                        #region  حذف شدگان
                        dtSearch = Eydi_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text).ToString());
                        // No matching row in tbl_TarafHesab means the person was removed.
                        // long.Parse throws on non-numeric text, and the outer catch reports that.
                        if (dtSearch.Rows.Count < 1)
                        {
                            MsgBox.ShowMessage(0, "پرسنل انتخاب شده جهت محاسبه عیدی از سیستم حذف شده است", "خطا");
                            cmbName_TarafHesab.Focus(); cmbName_TarafHesab.SelectAll();
                            return false;
                        }
                        #endregion
                    }

                    // i is a form field rather than a local, so it keeps the failing row's index
                    // after a return. Messages show i+1 as a 1-based row number, so the third row
                    // (i=2) is reported as row 3.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {

                        //حذف شدگان
                        #region  حذف شدگان
                        dtSearch = Eydi_Class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()).ToString());
                        if (dtSearch.Rows.Count < 1)
                        {
                            MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است ", "خطا");
                            return false;
                        }
                        // The flag is read as text and converted with Convert.ToBoolean, so only a
                        // value that parses as false fails this check. Text that does not parse
                        // throws and is handled by the outer catch.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()) == false)
                        {
                            MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از لیست کارمندان سیستم خارج شده است ", "خطا");
                            return false;
                        }
                        // The State flag is checked the same way and blocks the row when it is
                        // false. It is checked after the employee flag, so that message wins when
                        // both are false.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()) == false)
                        {
                            MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " به لیست سیاه رفته است ", "خطا");
                            return false;
                        }

                        #endregion

                        // The order reference must be positive before it is looked up; zero or a
                        // negative value reports a missing order.
                        if (long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()) <= 0)
                        {
                            MsgBox.ShowMessage(0, " حکم پرسنلی برای پرسنل در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا");
                            return false;

                        }
                        // A positive reference with no matching row in tbl_Sdr_Hkm reports the
                        // order as removed.
                        dtSearch = S1_Class.select("select N_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()).ToString());
                        if (dtSearch.Rows.Count < 1)
                        {
                            MsgBox.ShowMessage(0, " حکم پرسنلی برای پرسنل در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است ", "خطا");
                            return false;
                        }
                        // The final work value must be strictly greater than zero; 0 is rejected
                        // the same as a negative value.
                        if (Convert.ToDouble(dg["NoAuto_Karkard", i].Value.ToString()) <= 0)
                        {
                            MsgBox.ShowMessage(0, " کارکرد نهایی پرسنل در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا");
                            return false;

                        }


                        // Commas are stripped before conversion because the cells hold grouped
                        // digits, so "1,250,000" becomes 1250000. Both Mbg and Mbg1 must be above
                        // zero, and either one failing rejects the row.
                        if (Convert.ToDouble(dg["Mbg", i].Value.ToString().Replace(",", "")) <= 0 || Convert.ToDouble(dg["Mbg1", i].Value.ToString().Replace(",", "")) <= 0)
                        {
                            MsgBox.ShowMessage(0, " مبلغ محاسبه شده برای پرسنل در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا");
                            return false;
                        }
                        // The tax table is queried only for rows with Is_Ml true, and any row in
                        // tbl_Calc_Malyat satisfies it. The query repeats for each flagged row.
                        if (Convert.ToBoolean(dg["Is_Ml", i].Value.ToString()) == true)
                        {

                            //بودن جدول محاسبه ماده 84 قانون م.م
                            #region بودن جدول محاسبه ماده 84 قانون م.م
                            dtSearch = S1_Class.select("select * from tbl_Calc_Malyat");
                            if (dtSearch.Rows.Count < 1)
                            {
                                MsgBox.ShowMessage(0, ".جدول محاسبه مالیاتی طبق ماده 84 قانون م.م تکمیل نشده است", "خطا");
                                return false;
                            }
                            #endregion
                        }

                        //تکراری نبودن عیدی
                        if (long.Parse(dg["ID_tbl_Aglm_Eyd", i].Value.ToString()) <= 0)//فقط در حالت ایجاد
                        {
                            // This check applies only to rows whose ID_tbl_Aglm_Eyd is not
                            // positive, which marks them as not yet saved. Any existing record for
                            // the same person in this fiscal year at the selected month or later
                            // blocks the save. For example, selecting month 5 is blocked by a
                            // record at month 7. The grid becomes read-only and Save is disabled.
                            dtSearch = S1_Class.select("select mh,N_Eyd from tbl_Eyd " +
                                                        "inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd" +
                                                        " where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " and Mh>=" + Current_Index_Mah.ToString() + " and tbl_Aglm_Eyd.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()).ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                string s1 = " محاسبه عیدی به شماره " + dtSearch.Rows[0]["N_Eyd"].ToString() + Environment.NewLine;
                                s1 += " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + " در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                                s1 += ".امکان ثبت/ویرایش عیدی برای ماه جاری وجود ندارد" + Environment.NewLine;
                                MsgBox.ShowMessage(0, s1, "!خطا");
                                dg.ReadOnly = true;
                                btnSave.Enabled = false;
                                return false;
                            }
                        }



                        #region چک حقوق پرداختی

                        //چک حقوق پرداختی

                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "select_TarafHesab", 0, Global_ID_tbl_SalMaly, "and Mh>=" + Current_Index_Mah.ToString() + " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()).ToString(), "frmPayanKar");
                        // Runs for every row, saved or not. Any salary calculation for this person
                        // at the selected month or later blocks the save, and the message uses the
                        // first returned row's month, number and name.
                        if (dtSearch.Rows.Count > 0)
                        {
                            string s1 = " محاسبه حقوق برای ماه " + dtSearch.Rows[0]["Mh"].ToString() + Environment.NewLine;
                            s1 += " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                            s1 += " برای پرسنل " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine;
                            s1 += ".امکان ثبت/ویرایش عیدی برای ماه جاری وجود ندارد" + Environment.NewLine;
                            MsgBox.ShowMessage(0, s1, "!خطا");

                            Change_Enable_Tools(false);
                            dg.ReadOnly = true;
                            return false;

                        }
                        #endregion

                        #region بودن حساب های پایه
                        // The query is keyed by the row's organization (ID_tbl_VSzman). Three
                        // accounts are checked in turn: reserve, expense and payable. Each needs a
                        // non-empty name and an id other than "0".
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "Check_Hsb_Sazm", long.Parse(dg["ID_tbl_VSzman", i].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmEydi");

                        if (dtSearch.Rows[0]["Name_tbl_Hesab_Zakhire_Eydi"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_Zakhire_Eydi"].ToString() == "0")
                        {
                            string s1 = " در آخرین حکم برای پرسنل ردیف " + (i + 1).ToString() + Environment.NewLine;
                            s1 += " از سازمان، " + dtSearch.Rows[0]["Nam_VSzman"].ToString() + " استفاده شده است " + Environment.NewLine;
                            s1 += ".و حساب ذخیره عیدی تکمیل نشده است" + Environment.NewLine;
                            MsgBox.ShowMessage(0, s1, "!خطا");
                            dg.ReadOnly = true;
                            return false;

                        }
                        // Same name-and-id test for the expense account, reached only when the
                        // reserve account is set.
                        if (dtSearch.Rows[0]["Name_tbl_Hesab_Haz_Eydi"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_Haz_Eydi"].ToString() == "0")
                        {
                            string s1 = " در آخرین حکم برای پرسنل ردیف " + (i + 1).ToString() + Environment.NewLine;
                            s1 += " از سازمان، " + dtSearch.Rows[0]["Nam_VSzman"].ToString() + " استفاده شده است " + Environment.NewLine;
                            s1 += ".و حساب هزینه عیدی تکمیل نشده است" + Environment.NewLine;
                            MsgBox.ShowMessage(0, s1, "!خطا");
                            dg.ReadOnly = true;
                            return false;

                        }
                        // Same test for the payable account, the last per-row check before the
                        // loop moves on.
                        if (dtSearch.Rows[0]["Name_tbl_Hesab_Eydi_Pardakhtani"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_Eydi_Pardakhtani"].ToString() == "0")
                        {
                            string s1 = " در آخرین حکم برای پرسنل ردیف " + (i + 1).ToString() + Environment.NewLine;
                            s1 += " از سازمان، " + dtSearch.Rows[0]["Nam_VSzman"].ToString() + " استفاده شده است " + Environment.NewLine;
                            s1 += ".و حساب عیدی پرداختنی تکمیل نشده است" + Environment.NewLine;
                            MsgBox.ShowMessage(0, s1, "!خطا");
                            dg.ReadOnly = true;
                            return false;

                        }
                        #endregion

                    }


                    //چک وجود پرداخت گروهی
                    #region چک وجود پرداخت گروهی
                    dtSearch = Pa_class.select("select tbl_Eyd.ID_tbl_PA1,N_PA1 from tbl_Eyd " +
                                 " inner join tbl_PA1 on tbl_Eyd.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1" +
                                 " where ID_tbl_Eyd=" + ID_tbl_Eyd1.ToString() + " and tbl_Eyd.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    // Runs once after every row has passed and is keyed by ID_tbl_Eyd1. A linked
                    // group payment locks the tools, but view, delete and payment stay enabled so
                    // the user can still act on the existing record.
                    if (dtSearch.Rows.Count > 0)
                    {
                        string s1 = " پرداختی گروهی به شماره " + dtSearch.Rows[0]["N_PA1"].ToString() + Environment.NewLine;
                        s1 += " برای عیدی جاری انجام شده است " + Environment.NewLine;
                        s1 += ".امکان ثبت/ویرایش عیدی وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, s1, "!خطا");
                        Change_Enable_Tools(false);
                        dg.ReadOnly = true;
                        btnView_Sanad.Enabled = true;
                        btnDel.Enabled = true;
                        btnPardakht1.Enabled = true;
                        return false;
                    }
                    #endregion

                    // Reaching this line means the grid had rows and every form-level and
                    // row-level check passed.
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception, such as a parse failure on a grid cell or a missing column, is
                // shown as its message and treated as a failed validation.
                MsgBox.ShowMessage(0, ex.Message, "خطا");
                return false;
            }
        }
        #endregion


    }

}
