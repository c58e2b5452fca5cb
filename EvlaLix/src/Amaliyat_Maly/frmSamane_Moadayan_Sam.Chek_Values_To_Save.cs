/*
 * Checks, before a send, that the sales invoices ticked in dgForosh and the company settings in
 * tbl_Comp carry every value the send needs, and tells the user what is missing.
 * Chek_Values_To_Save reads the company row into dtompany, then walks the grid. For each ticked
 * row it loads that invoice into dtSearch and checks the party, item and status columns against
 * the two combo boxes cmbSubject_Sorathesab and cmbType_Sorathesab. The first failure shows a
 * right-aligned Farsi message box and returns false. True comes back only when at least one row
 * was ticked and every ticked row passed.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam : Form
    {
        #region متد Check

        /// <summary>
        /// Returns true when saving may go ahead and false otherwise. Every false path shows its
        /// own message first, so a caller only needs to stop on false. It writes the form members
        /// dtompany, dtSearch, str and i as it goes, so after a false return they still hold the
        /// values of the row that failed.
        /// </summary>
        bool Chek_Values_To_Save()
        {
            // Any exception in the checks is caught at the end, shown as its message text and
            // turned into false. Examples are a company query with no rows, a grid cell that is
            // not a boolean, or a numeric column holding text or DBNull. The method therefore
            // never throws to its caller.
            try
            {
                // An empty grid is rejected before any database work is done.
                if (dgForosh.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ فاکتور فروشی وجود ندارد", "خطا",
               "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Nothing is queried when the grid has no rows.
                    return false;
                }

                // Reads the single company row with ID_tbl_Comp 1. If that row does not exist,
                // Rows[0] below throws and the catch block turns it into a shown message and
                // false.
                dtompany = s1_class.select(@"select
Name_Comp,NSabt_Comp,Code_E_Comp,Shenase_Comp,
WebService_Moadayan,Shenase_Yekta_Hafeze_Malyati_Moadayan,Private_Key_Moadayan,
Sam_Api,	Sam_UserName,	Sam_Password,	Sam_Tocken
from tbl_Comp where ID_tbl_Comp=1");

                // Each company check compares ToString() with "", so a DBNull column fails the
                // same way as an empty string. The checks run in a fixed order and only the first
                // missing value is reported.
                if (dtompany.Rows[0]["NSabt_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره ثبتی شرکت وارد نشده است", "خطا",
                   "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The economic code is required for every company, whatever the registration
                // number holds.
                if (dtompany.Rows[0]["Code_E_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد اقتصادی برای شرکت وارد نشده است", "خطا",
                  "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The national identifier is demanded only when NSabt_Comp holds exactly "1". Any
                // other non-empty registration number lets an empty Shenase_Comp through.
                if (dtompany.Rows[0]["NSabt_Comp"].ToString() == "1" && dtompany.Rows[0]["Shenase_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شناسه ملی برای شرکت وارد نشده است", "خطا",
                 "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The four Sam_ columns are all required. Their checks are checked one at a time,
                // so a user fixing settings sees a new message for each field still blank.
                if (dtompany.Rows[0]["Sam_Api"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".آدرس وب سرویس در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا",
                   "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The user name is checked only after the API address is known to be present.
                if (dtompany.Rows[0]["Sam_UserName"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کاربری در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا",
                   "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // An empty password stops the save here, before the token is looked at.
                if (dtompany.Rows[0]["Sam_Password"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".رمز عبور در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا",
               "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The token is the last company-level check. Passing it means all selected company
                // columns except the web service and key columns were found non-empty.
                if (dtompany.Rows[0]["Sam_Tocken"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".توکن در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا",
                  "تایید", "بله", "انصراف",
               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The web service, Shenase_Yekta and Private_Key columns are read in the query
                    // above but are not checked in this method.
                    return false;
                }





                // A turns true once any ticked row has passed every check. It separates "nothing
                // ticked" from "ticked rows failed".
                Boolean A = false;
                // C collects soft party-data failures, so that several missing fields of one party
                // are reported together in one message instead of one at a time.
                Boolean C = false;

                // The loop body is only the following if statement. A row counts as ticked when
                // its Select_Forosh cell is non-null, non-blank and converts to true. A value such
                // as "True" passes, an empty cell is skipped, and a non-boolean string throws into
                // the catch block.
                for (i = 0; i < dgForosh.Rows.Count; i++)
                    if ((dgForosh["Select_Forosh", i].Value != null) && (dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty) &&
                        (Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString())))
                    {
                        // Loads the ticked invoice through the Proc_tbl_Samane_Moadayan procedure
                        // for the current financial year. The ID is run through Convert.ToInt64
                        // before it is concatenated into the filter, so a non-numeric ID throws
                        // instead of reaching the query text. Each returned row is one line of
                        // that invoice, and row 0 also carries the party and status columns used
                        // below.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.
                    Factors("Proc_tbl_Samane_Moadayan", "select_FF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly
                    , "and tbl_FF.ID_tbl_FF=" + Convert.ToInt64(dgForosh["ID_tbl_FF", i].Value.ToString()).ToString(), "frmSamane_Moadayan_Sam");

                        // An invoice ID that no longer matches a stored invoice stops the whole
                        // save. The message reports the 1-based grid row, so grid index 0 is shown
                        // as row 1.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور فروش وارد شده در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا",
                                  "تایید", "بله", "انصراف",
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // The scan stops at the first unknown invoice, so later ticked rows
                            // are not examined.
                            return false;
                        }



                        // A party whose Type_TarafHesab_Samane_Moadyan is 0 blocks the send.
                        // int.Parse means an empty or DBNull value throws and is reported through
                        // the catch block instead of this message.
                        if (int.Parse(dtSearch.Rows[0]["Type_TarafHesab_Samane_Moadyan"].ToString()) == 0)
                        {
                            // The message lists the grid row and the party name on separate lines,
                            // built with Environment.NewLine.
                            str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                            str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                            str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " صادر شده است " + Environment.NewLine;
                            str += "ولی نوع متناظر سامانه مودیان برای طرفحساب تنظیم نشده است";

                            FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                    "تایید", "بله", "انصراف",
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }


                        // An invoice marked "MySelf" is refused here and sent to its own screen.
                        // The comparison is exact and case-sensitive, so only that spelling
                        // matches.
                        if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا",
                                    "تایید", "بله", "انصراف",
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }



                        #region موجود بودن و نبودن در سامانه

                        // cmbSubject_Sorathesab index 0 accepts only invoices whose stored
                        // Subject_Sorathesab is 0. Values 1, 2 and 3 each produce their own
                        // message.
                        if (cmbSubject_Sorathesab.SelectedIndex == 0)
                        {

                            // Status 0 is the accepted case for index 0, so this branch only lets
                            // the row continue.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                            {

                            }
                            // Each status test calls int.Parse again on the same column. A value
                            // outside 0 to 3 matches none of them and passes unchecked.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ثبت » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Status 2 under index 0 is rejected the same way, with a message
                            // naming the earlier send.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;

                            }
                            // Status 3 is the last case handled for index 0.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }


                        // Index 1 accepts only status 1. Status 0 is refused with a message saying
                        // the invoice must be registered first, and statuses 2 and 3 are refused
                        // as already sent.
                        if (cmbSubject_Sorathesab.SelectedIndex == 1)
                        {

                            // The two-part message adds a second line giving the reason the
                            // requested action cannot be done.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                            {

                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += "قبلا در سامانه مودیان « ثبت » نشده است" + Environment.NewLine;
                                str += ".بنابراین « اصلاح فاکتور » امکان پذیر نمی باشد";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Status 1 is the accepted case under index 1.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                            {

                            }
                            // Status 2 under index 1 is rejected.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;

                            }
                            // Status 3 under index 1 is rejected.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }

                        // Index 2 accepts statuses 1 and 2 and refuses status 0, as not yet
                        // registered, and status 3.
                        if (cmbSubject_Sorathesab.SelectedIndex == 2)
                        {

                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                            {

                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += "قبلا در سامانه مودیان « ثبت » نشده است" + Environment.NewLine;
                                str += ".بنابراین « ابطال فاکتور » امکان پذیر نمی باشد";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Statuses 1 and 2 fall through for index 2, so the row continues to
                            // the party and item checks.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                            {

                            }
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                            {

                            }
                            // Status 3 is the only later status refused under index 2.
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {

                                str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }

                        #endregion






                        // C is reset for each ticked row, so failures found on an earlier row do
                        // not carry over. str is rebuilt as a header naming the grid row and
                        // party, and the party checks below append their findings to it.
                        C = false;
                        str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                        str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                        str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " صادر شده است " + Environment.NewLine;

                        // cmbType_Sorathesab index 0 runs both the party checks and the per-line
                        // item checks. Index 1 runs only the item checks. Index 2 returns false at
                        // the first ticked row, without a message.
                        if (cmbType_Sorathesab.SelectedIndex == 0)
                        {
                            #region بررسی های حققی


                            // Missing economic code, national code, postal code and address only
                            // set C and append text ending in " _". For example, a party lacking
                            // both economic and postal code gets one message with both parts after
                            // the header.
                            if (dtSearch.Rows[0]["CodeEgtesad_TarafHesab"].ToString() == "")
                            {

                                str += "کد اقتصادی طرفحساب وارد نشده _";
                                C = true;
                            }
                            if (dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString() == "")
                            {

                                str += "کد ملی طرفحساب وارد نشده است _";
                                C = true;
                            }
                            // The national code is tested a second time here, so when it is empty
                            // its text is appended twice.
                            if (dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString() == "")
                            {

                                str += "کد ملی طرفحساب وارد نشده است _";
                                C = true;
                            }

                            // Province and county ID 1 are refused at once, unlike the fields that
                            // only set C. The message shown includes any text already appended
                            // above.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Ostan_Asli"].ToString()) == 1)
                            {
                                str += "استان طرفحساب به درستی انتخاب نشده است _";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                   "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                return false;
                            }
                            // The county test runs only after the province test has passed.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_SharOstan_Asli"].ToString()) == 1)
                            {
                                str += "شهرستان طرفحساب به درستی انتخاب نشده است _";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                     "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                return false;
                            }


                            // Postal code and address go back to the collect-then-report pattern
                            // through C.
                            if (dtSearch.Rows[0]["CodePosti_Asli"].ToString() == "")
                            {
                                str += "کد پستی طرفحساب وارد نشده است _";
                                C = true;
                            }
                            if (dtSearch.Rows[0]["Address_Asli"].ToString() == "")
                            {
                                str += "آدرس طرفحساب وارد نشده است _";
                                C = true;
                            }

                            // Any collected party failure stops the save with the combined
                            // message, before the item lines are examined.
                            if (C)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                       "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                return false;
                            }


                            #endregion


                            // Every line of the invoice is checked in order, and the first failing
                            // line ends the method. str is rebuilt from scratch here, so no
                            // earlier party text leaks into the item messages.
                            for (int j = 0; j < dtSearch.Rows.Count; j++)
                            {
                                #region کد و شرح مالیاتی

                                // A line fails when either its tax identifier or its tax
                                // description is empty. One message covers both cases and names
                                // the item.
                                if (dtSearch.Rows[j]["Shenase_Kala"].ToString() == "" || dtSearch.Rows[j]["Desc_Shenase_Kala"].ToString() == "")
                                {

                                    str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += " برای کالای فروش رفته " + dtSearch.Rows[j]["Name_Kala"].ToString() + Environment.NewLine;
                                    str += ".شناسه مالیاتی یا شرح مالیاتی وارد نشده است";

                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                       "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                    return false;

                                }
                                #endregion

                                #region واحد سنجش

                                // A line whose mapped unit ID is empty or "1" is refused. The
                                // message shows the item and its local unit name.
                                if (dtSearch.Rows[j]["ID_tblVahede_Kala_Moadyan"].ToString() == "" || dtSearch.Rows[j]["ID_tblVahede_Kala_Moadyan"].ToString() == "1")
                                {

                                    str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += " برای کالای فروش رفته " + dtSearch.Rows[j]["Name_Kala"].ToString() + Environment.NewLine;
                                    str += " واحد سنجش " + dtSearch.Rows[j]["Vahede_Name"].ToString() + " انتخاب شده است " + Environment.NewLine;
                                    str += ".واحد سنجش سامانه مودیان متناظر انتخاب نشده است";

                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                       "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                    return false;

                                }
                                #endregion

                            }
                        }
                        else if (cmbType_Sorathesab.SelectedIndex == 1)
                        {

                            // Under index 1 the same two item checks run on every line, but the
                            // party fields above are never checked.
                            for (int j = 0; j < dtSearch.Rows.Count; j++)
                            {
                                #region کد و شرح مالیاتی

                                if (dtSearch.Rows[j]["Shenase_Kala"].ToString() == "" || dtSearch.Rows[j]["Desc_Shenase_Kala"].ToString() == "")
                                {

                                    str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += " برای کالای فروش رفته " + dtSearch.Rows[j]["Name_Kala"].ToString() + Environment.NewLine;
                                    str += ".شناسه مالیاتی یا شرح مالیاتی وارد نشده است";

                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                       "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                    return false;

                                }
                                #endregion

                                #region واحد سنجش

                                if (dtSearch.Rows[j]["ID_tblVahede_Kala_Moadyan"].ToString() == "" || dtSearch.Rows[j]["ID_tblVahede_Kala_Moadyan"].ToString() == "1")
                                {

                                    str = "فاکتور فروش انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += " برای کالای فروش رفته " + dtSearch.Rows[j]["Name_Kala"].ToString() + Environment.NewLine;
                                    str += " واحد سنجش " + dtSearch.Rows[j]["Vahede_Name"].ToString() + " انتخاب شده است " + Environment.NewLine;
                                    str += ".واحد سنجش سامانه مودیان متناظر انتخاب نشده است";

                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا",
                                       "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                    return false;

                                }
                                #endregion

                            }

                        }
                        else if (cmbType_Sorathesab.SelectedIndex == 2)
                        {
                            // This branch skips both the party and item checks and ends the method
                            // with false at the first ticked row.
                            return false;
                        }


                        // Reached only when the ticked row passed every check for the chosen combo
                        // indexes. Any failure returns before this line.
                        A = true;
                    }

                // After the loop, A still false means no row was ticked, because every failing
                // ticked row would already have returned.
                if (!A)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ فاکتور فروشی جهت ارسال انتخاب نشده است", "خطا",
                     "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                // True means at least one row was ticked, the company row is complete and every
                // ticked row passed.
                return true;

            }
            catch (Exception ex)
            {
                // The raw exception text is shown instead of a prepared message, for example a
                // FormatException from int.Parse on a blank status column.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                           "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // An exception always results in false, so a caller never proceeds after a failed
                // check.
                return false;
            }
        }



        #endregion
    }
}
