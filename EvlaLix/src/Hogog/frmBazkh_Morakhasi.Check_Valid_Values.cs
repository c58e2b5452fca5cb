/*
 * Checks the state of the frmBazkh_Morakhasi form and returns true only when every check passes.
 * On the first failing check it shows a right-aligned Persian message through FarsiMessageBox and
 * returns false. The checks run in a fixed order: form-level preconditions (rows present, month
 * chosen, record still current), then fiscal-year closing documents, then per-row lookups on dg,
 * then row 0 of dgBed_Zkh_Morkhs and its detail account. Some failures also change form state by
 * closing the form, calling Change_Enable_Tools(false) or making dg read-only. Every query writes
 * its result into the shared dtSearch field, so after the call it holds the result of the last
 * query that ran.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;
using Microsoft.Win32;
using ClassLayer;
using System.Linq.Expressions;
using System.Media;
using System.IO.Ports;
using RestSharp;
using EvlaLix.Properties;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Hogog
{
    public partial class frmBazkh_Morakhasi : Form
    {

        #region Class

        /// <summary>
        /// Each failing check returns false at once, so at most one message appears per call. The
        /// empty-grid case and the dt_Old_Update comparison fail silently. The checks read the
        /// database through GlobalVars.Exec_Proc_Func_Sql_class.Factors, BazKh_Morkhs_Class.select
        /// and S1_Class.select. They may also overwrite name cells in dgBed_Zkh_Morkhs with the
        /// names found there.
        /// </summary>
        bool Check_Valid_Values()
        {
            // The catch at the end turns every failure inside into a message and a false result.
            // That includes a FormatException from Parse or Convert.ToBoolean on unexpected cell
            // text, a NullReferenceException from a null cell Value, and any database error.
            try
            {
                // When dg has no rows the method returns false with no message, so the refusal is
                // silent here.
                if (!(dg.Rows.Count > 0))
                {
                    return false;
                }

                // A negative Current_Index_Mah means no month is chosen. The later-month queries
                // below put this index into their SQL, so it must be set before they run.
                if (Current_Index_Mah < 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ماه انتخاب نشده است", "خطا"
                                                    , "تایید", "بله", "انصراف"
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Exclamation
                                                    , MessageBoxDefaultButton.Button1
                                                    , MessageBoxOptions.RightAlign);
                    return false;
                }

                // Only an existing record (ID above zero) is compared with dt_Old_Update, and a
                // new record skips this test. When BazKh_Morkhs_Class.Chek_AllReady_Updated
                // returns false, the form sets is_Save_Final, closes itself and returns false
                // without a message, so nothing below runs.
                if (ID_tbl_Bazkh_Morkhs1 > 0)
                {
                    if (!BazKh_Morkhs_Class.Chek_AllReady_Updated(dt_Old_Update, this.ID_tbl_Bazkh_Morkhs1))
                    {
                        // This is set before Close, so any code that runs while the form closes
                        // already sees true.
                        this.is_Save_Final = true;
                        this.Close();
                        return false;
                    }
                }

                #region Chek_Sal_Baz


                // This asks Proc_Asnad for documents of type Ekhtetamye in the current fiscal year
                // (GlobalVars.Global_ID_tbl_SalMaly). Only the row count matters: any returned row
                // blocks all further work, and the message reports the fiscal year as closed.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly
                                                        , "AND(Type_ES1=N'Ekhtetamye')", "frmBazkh_Morakhasi");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا"
                         , "تایید", "بله", "انصراف"
                         , MessageBoxButtons.OK
                         , MessageBoxIcon.Warning
                         , MessageBoxDefaultButton.Button1
                         , MessageBoxOptions.RightAlign);
                    // Change_Enable_Tools(false) runs first and btnView_Sanad is enabled
                    // afterwards, so this button's enabled state is the last one written.
                    Change_Enable_Tools(false);
                    this.btnView_Sanad.Enabled = true;
                    return false;
                }


                // This uses the same query shape with the Bastan_HesabHaye_Sod_Zyany type. A
                // returned row blocks in the same way, and btnView_Sanad is again re-enabled after
                // Change_Enable_Tools(false).
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly
                                                                       , "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBazkh_Morakhasi");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا"
                         , "تایید", "بله", "انصراف"
                         , MessageBoxButtons.OK
                         , MessageBoxIcon.Warning
                         , MessageBoxDefaultButton.Button1
                         , MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    this.btnView_Sanad.Enabled = true;
                    return false;
                }

                #endregion

                if (!(dg.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "جهت محاسبه بازخرید مرخصی، پرسنلی وارد نشده است"
                        , "خطا"
                        , "تایید", "بله", "انصراف"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation
                        , MessageBoxDefaultButton.Button1
                        , MessageBoxOptions.RightAlign);
                    return false;
                }

                // is1 records whether at least one row was ticked in the selectt column. It is
                // tested only after the whole loop, so a grid with no ticked row still goes
                // through the per-row later-month checks before failing.
                bool is1 = false;
                // The loop walks the dg rows in order and stops at the first row that fails.
                // Messages number rows from one, so the row at index 2 is reported as row 3.
                for (i = 0; i < this.dg.Rows.Count; i++)
                {
                    // A row counts as selected only when the selectt cell holds non-empty text
                    // that Convert.ToBoolean reads as true, such as "True". A null or empty cell
                    // is unselected, while other text such as "1" throws and ends in the catch.
                    if (dg["selectt", i].Value != null
                     && dg["selectt", i].Value.ToString() != ""
                    && Convert.ToBoolean(dg["selectt", i].Value.ToString()))
                    {
                        is1 = true;

                        // The ID_tbl_TarafHesab cell goes through long.Parse and back to text
                        // before it is joined into the SQL. Only a formatted integer reaches the
                        // query, and non-numeric text throws first. An empty result means the
                        // tbl_TarafHesab record is gone.
                        dtSearch = BazKh_Morkhs_Class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab="
                                                             + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()).ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است "
                                , "خطا"
                                , "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign);
                            return false;

                        }
                        // Karmand_TarafHesab and State are read as text and converted with
                        // Convert.ToBoolean, so they must come back as "True" or "False". A false
                        // value in either column rejects the row with its own message.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از لیست کارمندان سیستم خارج شده است "
                                , "خطا"
                                , "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " به لیست سیاه رفته است "
                                , "خطا"
                                , "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // ID_tbl_Sdr_Hkm must be greater than zero, so a cell holding 0 is
                        // rejected before the tbl_Sdr_Hkm lookup. The lookup after it only
                        // confirms that the record still exists.
                        if (!(long.Parse(this.dg["ID_tbl_Sdr_Hkm", i].Value.ToString()) > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حکم پرسنلی برای پرسنل در ردیف " + (i + 1).ToString() + " وارد نشده است "
                                , "خطا"
                                , "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign);
                            return false;
                        }
                        dtSearch = S1_Class.select("select N_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm="
                                                    + long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()).ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حکم پرسنلی برای پرسنل در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است "
                                , "خطا"
                                , "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign);
                            return false;

                        }
                        // Mbg is parsed after its commas are removed, so "1,250,000" becomes
                        // 1250000 and passes, while 0 or a negative amount is rejected.
                        // double.Parse follows the current culture for any other separators in the
                        // text.
                        if (double.Parse(this.dg["Mbg", i].Value.ToString().Replace(",", "")) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ محاسبه شده برای پرسنل در ردیف " + (i + 1).ToString() + " نامعتبر می باشد "
                                , "خطا"
                                , "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign);
                            return false;
                        }

                    }

                    // From here to the end of the loop body, the checks sit outside the selectt
                    // test, so they run for every dg row, ticked or not. This query looks for
                    // tbl_Zkh_Morkhs records linked through tbl_Aglm_Zkh_BazKh_Morkhs for this
                    // row's ID_tbl_TarafHesab, in the same fiscal year, with Mh equal to or after
                    // Current_Index_Mah. With month 5 chosen, a record at month 5 or 8 blocks and
                    // one at month 4 does not.
                    dtSearch = S1_Class.select(@"select N_Zkh_Morkhs from tbl_Zkh_Morkhs 
                                        inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Zkh_Morkhs.ID_tbl_Zkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Zkh_Morkhs'
                                        where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                          + " and Mh>=" + this.Current_Index_Mah.ToString()
                                          + " and ID_tbl_TarafHesab=" + long.Parse(this.dg["ID_tbl_TarafHesab", i].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Only the first returned record's number goes into the message, even when
                        // several records match.
                        string message = " محاسبه دخیره مرخصی به شماره "
                                    + dtSearch.Rows[0]["N_Zkh_Morkhs"].ToString() + " در ماههای بعدی " + Environment.NewLine;
                        message += " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + " در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                        message += ".امکان ثبت/ویرایش باز خرید مرخصی برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, message
                            , "!خطا"
                            , "تایید", "بله", "انصراف"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign);

                        // Change_Enable_Tools(false) is called here without re-enabling
                        // btnView_Sanad afterwards, unlike the fiscal-year checks.
                        Change_Enable_Tools(false);
                        return false;
                    }

                    // This is the same later-month test against tbl_Bazkh_Morkhs records. The
                    // ID_tbl_TarafHesab column is qualified with tbl_Aglm_Zkh_BazKh_Morkhs here,
                    // and Mh>= again includes the chosen month itself.
                    dtSearch = S1_Class.select(@"select N_Bazkh_Morkhs from tbl_Bazkh_Morkhs 
                                        inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Bazkh_Morkhs.ID_tbl_Bazkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Bazkh_Morkhs'
                                        where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                          + " and Mh>=" + this.Current_Index_Mah.ToString()
                                          + " and tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab=" + long.Parse(this.dg["ID_tbl_TarafHesab", i].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        string message = " محاسبه باز خرید مرخصی به شماره "
                                    + dtSearch.Rows[0]["N_Bazkh_Morkhs"].ToString() + " در ماههای بعدی " + Environment.NewLine;
                        message += " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + " در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                        message += ".امکان ثبت/ویرایش باز خرید مرخصی برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, message
                            , "!خطا"
                            , "تایید", "بله", "انصراف"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign);

                        Change_Enable_Tools(false);
                        return false;
                    }

                    // Salary records from Proc_tbl_Moh_Hog are tested with Mh strictly greater
                    // than Current_Index_Mah. With month 5 chosen, a record at month 5 passes and
                    // one at month 6 blocks, whereas the two checks above also block on the same
                    // month.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "select_TarafHesab"
                                                                           , 0, GlobalVars.Global_ID_tbl_SalMaly
                                                                           , "and Mh>" + this.Current_Index_Mah.ToString()
                                                                           + " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab="
                                                                           + long.Parse(this.dg["ID_tbl_TarafHesab", i].Value.ToString()).ToString(), "frmBazkh_Morakhasi");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The month, number and name in this message come from the first row the
                        // procedure returned, not from the dg cells.
                        string message = " محاسبه حقوق برای ماه " + dtSearch.Rows[0]["Mh"].ToString() + Environment.NewLine;
                        message += " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                        message += " برای پرسنل " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine;
                        message += ".امکان ثبت/ویرایش بازخرید مرخصی برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, message
                            , "!خطا"
                            , "تایید", "بله", "انصراف"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign);

                        Change_Enable_Tools(false);
                        return false;
                    }

                    // جهت رفع خطا در سازمان و فاکتورهای ظهور کرده و یا استفاده شده

                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Bazkh_Morkhs", "Check_Hsb_Sazm"
                                                                           , long.Parse(this.dg["ID_tbl_VSzman", i].Value.ToString()),
                                                                           GlobalVars.Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                    // The Check_Hsb_Sazm call above passes this row's ID_tbl_VSzman. Rows[0] is
                    // read without a count test, so an empty result throws and ends in the catch.
                    // A blank Name_tbl_Hesab_Dastm_PA or an ID_tbl_Hesab_Dastm_PA of "0" rejects
                    // the row.
                    if (dtSearch.Rows[0]["Name_tbl_Hesab_Dastm_PA"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_Dastm_PA"].ToString() == "0")
                    {
                        string message = " در آخرین حکم برای پرسنل ردیف " + (i + 1).ToString() + Environment.NewLine;
                        message += " از سازمان، " + dtSearch.Rows[0]["Nam_VSzman"].ToString() + " استفاده شده است " + Environment.NewLine;
                        message += ".و حساب حقوق و دستمزد پرداختنی تکمیل نشده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, message
                            , "!خطا"
                            , "تایید", "بله", "انصراف"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign);
                        // This failure makes dg read-only instead of calling Change_Enable_Tools.
                        this.dg.ReadOnly = true;
                        return false;
                    }
                }
                // This is reached only when no row failed. If no row had a true selectt value, the
                // call still fails here.
                if (!is1)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرسنلی جهت بازخرید مرخصی انتخاب نشده است"
                                                        , "!خطا"
                                                        , "تایید", "بله", "انصراف"
                                                        , MessageBoxButtons.OK
                                                        , MessageBoxIcon.Warning
                                                        , MessageBoxDefaultButton.Button1
                                                        , MessageBoxOptions.RightAlign);
                    return false;
                }

                // The bounds 0 and 1 make this body run once, for row 0 of dgBed_Zkh_Morkhs only.
                // That grid must have at least one row, or the indexer throws into the catch.
                for (i = 0; i < 1; i++)
                {
                    // A blank code or a blank name cell (after Trim) rejects. A null Value throws
                    // instead of counting as blank.
                    if (this.dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", i].Value.ToString().Trim() == ""
                    || this.dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", i].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای ذخیره مرخصی  انتخاب نشده است "
                            , "خطا"
                            , "تایید", "بله", "انصراف"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The code is trimmed and each single quote is doubled before it goes inside
                    // N'...', so a code typed as 12'3 is sent as N'12''3'.
                    dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                              + this.dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");

                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای ذخیره مرخصی در سیستم موجود نمی باشد "
                            , "خطا"
                            , "تایید", "بله", "انصراف"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The name cell is overwritten with the stored Name_Hesab_Sarfasl, so a name
                    // the user typed is replaced by the database value even when the check passes.
                    this.dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // Tafsir_Pazir decides whether a detail account is needed. When it converts to
                    // false, the Tafsil cells are not checked at all and the method goes on to
                    // return true.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {

                        // Both Tafsil cells blank means no detail account was entered, which is
                        // rejected because this account needs one.
                        if (this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() == ""
                            && this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "تفصیل برای حساب ذخیره مرخصی وارد نشده است",
                                  "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                                 , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;

                        }

                        // Exactly one of the two Tafsil cells being filled is rejected as invalid.
                        // Together with the test above, only the case where both are filled
                        // reaches the lookups below. For example, code "101" with a blank name is
                        // rejected here.
                        if ((this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() != ""
                            && this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() == "")
                            || (this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() == ""
                            && this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() != ""))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای ذخیره مرخصی نامعتبر می باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                                , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }


                        // Tafsil

                        if (this.dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The text in Name_tbl_Self_Zkh_Morkhs picks which table to search.
                            // tbl_Sarfasl, tbl_Anbar, tbl_Sandog, tbl_Hesab, tbl_SA and
                            // tbl_Tankhah are matched by the typed Tafsil code with quotes
                            // doubled. tbl_TarafHesab and tbl_SayerTafsil are matched by the ID in
                            // ID_tbl_Self_Zkh_Morkhs.
                            dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                                      + this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای ذخیره مرخصی  در سیستم موجود نمی باشد"
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }

                            // Each branch that finds a match writes the stored name back into
                            // Name_Tafsil_Zkh_Morkhs, replacing what was typed.
                            this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        }
                        else if (this.dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            dtSearch = S1_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'"
                                                         + this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای ذخیره مرخصی  در سیستم موجود نمی باشد "
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }

                            this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();

                        }
                        else if (this.dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Sandog")
                        {

                            // For tbl_Sandog the code is matched against
                            // Code_Hesab_Sarfasl_Tafsil_Sandog. tbl_Hesab, tbl_SA and tbl_Tankhah
                            // below follow the same pattern, each with a code column of its own.
                            dtSearch = S1_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'"
                                                         + this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای ذخیره مرخصی  در سیستم موجود نمی باشد "
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }

                            this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();

                        }
                        else if (this.dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            dtSearch = S1_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'"
                                                         + this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای ذخیره مرخصی  در سیستم موجود نمی باشد "
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }

                            // For tbl_Hesab the value written back is Number_Hesab rather than a
                            // name column.
                            this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();

                        }
                        else if (this.dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = S1_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'"
                                                         + this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای ذخیره مرخصی  در سیستم موجود نمی باشد "
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }

                            this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (this.dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // This query reads no name column from tbl_Tankhah itself. The name
                            // written back comes from the joined tbl_TarafHesab row, matched
                            // through ID_tbl_TarafHesab.
                            dtSearch = S1_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'"
                                                            + this.dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای ذخیره مرخصی  در سیستم موجود نمی باشد "
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }

                            this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (this.dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // This branch ignores the typed Tafsil code and uses the
                            // ID_tbl_Self_Zkh_Morkhs cell, parsed with long.Parse. A blank or
                            // non-numeric ID therefore throws into the catch instead of showing
                            // the not-found message.
                            dtSearch = S1_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                                       long.Parse(this.dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim()).ToString());

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای حساب ذخیره مرخصی  در سیستم موجود نمی باشد "
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }

                            this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (this.dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // This is the same ID-based lookup, applied to tbl_SayerTafsil with
                            // the ID_tbl_Self_Zkh_Morkhs cell.
                            dtSearch = S1_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" +
                                                      long.Parse(this.dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim()).ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای حساب ذخیره مرخصی  در سیستم موجود نمی باشد "
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }

                            this.dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();

                        }
                        else
                        {
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای حساب ذخیره مرخصی  نامعتبر می باشد "
                                    , "خطا"
                                    , "تایید", "بله", "انصراف"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning
                                    , MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }

                    }

                }

                // This is reached only after every check has passed. Row 0 of dgBed_Zkh_Morkhs may
                // now hold names refreshed from the database.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from parsing, cell access or a query is shown with its raw message
                // text. The method then returns false, the same result as a validation failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                           , "خطا"
                           , "تایید", "بله", "انصراف"
                           , MessageBoxButtons.OK
                           , MessageBoxIcon.Warning
                           , MessageBoxDefaultButton.Button1
                           , MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion
    }
}
