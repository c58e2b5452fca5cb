/*
 * Builds a short notification about an accounting document, such as an invoice, a return, an
 * installment, a voucher, a receipt or a payment. It sends the notification by SMS or by email,
 * either to the company's own contact ("Boss") or to the account party ("Customer"). The
 * constructor only stores the document rows and identifiers; SendSms and SendEmail then each read
 * their delivery settings from the database, check the recipient address, compose Persian text
 * chosen by Type_Call, send it, and write log rows. Validation problems are collected into a
 * returned message string rather than thrown. Exceptions are caught, the log rows keyed by the
 * local max are deleted, and a message box is shown. Both methods also read the first row of
 * GlobalVars.dtCompany, dtPermissionUser and dtSettings.
 */
using Encryptor_Decryptor_Text__CS_;
using FarsiMessageBox;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;


namespace ClassLayer
{
    /// <summary>
    /// Holds the context of one notification. Type_Call selects both the wording and which columns
    /// of dt are read, so dt must come from the query that matches that document type.
    /// </summary>
    public class SmsEmail_Class
    {

        #region Properties

        /// <summary>
        /// Rows of the document being reported. Header values such as number, total and date are
        /// always read from Rows[0]. In the email invoice cases every row is also treated as an
        /// item line. An empty table makes the Rows[0] reads throw, which ends in the catch block
        /// of the calling method.
        /// </summary>
        DataTable dt = new DataTable();

        /// <summary>
        /// Compared against exactly "Boss" and "Customer", with ordinal, case-sensitive string
        /// equality. Only those two values pick a recipient, a message template and a log row.
        /// </summary>
        string SendTo_Customer_Boss { get; set; } = "";

        /// <summary>
        /// Key into tbl_TarafHesab, used only on the "Customer" path to look up the party's mobile
        /// number, name and email.
        /// </summary>
        long ID_tbl_TarafHesab { get; set; } = 0;
        /// <summary>
        /// Inserted into most message texts. In the email account-statement cases it becomes the
        /// whole body, and on the SMS customer path it is also stored as the recipient name in the
        /// log.
        /// </summary>
        string Name_TarafHesab { get; set; } = "";

        /// <summary>
        /// Key of the tbl_G1 record, used only by the installment cases to query tbl_G1 and tbl_G2.
        /// </summary>
        long Id_Tbl { get; set; } = 0;
        string Type_Tbl { get; set; } = "";

        /// <summary>
        /// Document type in Persian. It is the switch key in both methods and the email subject.
        /// The receipt case "سایر" overwrites this field with "دریافت از سایر", so a second call on
        /// the same instance no longer matches that case label.
        /// </summary>
        string Type_Call { get; set; } = "";

        /// <summary>
        /// Plays two roles. In SendEmail it is a path to attach and store; in the SMS
        /// account-statement cases its text is used as the message body.
        /// </summary>
        string FileName_To_SendEmail { get; set; } = "";

        #endregion

        #region -----------------------Constructor sms
        /// <summary>
        /// Copies the arguments into the fields without checking them; every check happens later
        /// inside SendSms and SendEmail.
        /// </summary>
        public SmsEmail_Class(DataTable dt1, string SendTo_Customer_Boss1, long ID_tbl_TarafHesab1, string Name_TarafHesab1, long Id_Tbl1, string Type_Tbl1, string Type_Call1, string FileName_To_SendEmail1)
        {
            dt = dt1;
            SendTo_Customer_Boss = SendTo_Customer_Boss1;

            ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
            Name_TarafHesab = Name_TarafHesab1;

            Id_Tbl = Id_Tbl1;
            Type_Tbl = Type_Tbl1;

            Type_Call = Type_Call1;

            FileName_To_SendEmail = FileName_To_SendEmail1;
        }
        #endregion

        #region ارسال پیامک
        /// <summary>
        /// Returns a user-facing result: error lines when validation fails, a success line, or an
        /// empty string when the chkSmsBoss setting is on. It only sends when the default web
        /// service row is complete and the recipient number passes the 11-digit check. After a
        /// successful send it writes a tbl_SendSms row and a linked recipient row.
        /// </summary>
        public string SendSms()
        {
            // Applies to every open form while the send runs. The catch block turns it off again.
            Application.UseWaitCursor = true;

            SmsEmail.tbl_SendSms_Class tbl_SendSms_Class = new SmsEmail.tbl_SendSms_Class();
            SmsEmail.tbl_Aglm_SendSms_Class tbl_Aglm_SendSms_Class = new SmsEmail.tbl_Aglm_SendSms_Class();

            // Used here only for its select method, which runs the ad-hoc queries below for the
            // web service, the party and the installment.
            Amaliyat_Paye.tbl_Log_Class tbl_Log_Class = new Amaliyat_Paye.tbl_Log_Class();

            ShamsiDate shamsiDate = new ShamsiDate();

            // Decrypts the web service password stored in the database just before it is sent to
            // the provider.
            AZ_Encryptor_Decryptor AZ_Encryptor_Decryptor = new Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor();

            // Id of the tbl_SendSms row written by this call. It stays 0 until the log insert
            // succeeds, and the catch block deletes by this value.
            long max = 0;
            string strMsgResult = "";
            // Validation failures set this flag instead of returning, so the user sees every
            // problem at once. The flag is tested before any network call is made.
            bool CheckSendSms = true;
            try
            {
                DataTable dtWebService = new DataTable();

                DataTable dtTarafHesab = new DataTable();
                DataTable dt1 = new DataTable();

                string Phones = "";

                bool Pass = false;

                // Reads the web service marked as default. top(1) has no order by, so if several
                // rows are flagged, whichever row the server returns first is used.
                dtWebService = tbl_Log_Class.select("select top(1) * from tbl_WebService where Default_WebService=1");
                // Returns at once, because every later step indexes Rows[0] of this table.
                if (!(dtWebService.Rows.Count > 0))
                {
                    strMsgResult += ".وب سرویس پیامک پیش فرض در سیستم تعریف نشده است" + Environment.NewLine;
                    return strMsgResult;
                }
                // Username, password and sender number are each checked on their own, and each
                // missing one adds its own line to the result.
                if (dtWebService.Rows[0]["Username_WebService"].ToString() == "")
                {
                    strMsgResult += ".نام کاربری برای وب سرویس انتخابی، وارد نشده است" + Environment.NewLine;
                    CheckSendSms = false;
                }
                if (dtWebService.Rows[0]["Password_WebService"].ToString() == "")
                {
                    strMsgResult += ".رمز عبور برای وب سرویس انتخابی، وارد نشده است";
                    CheckSendSms = false;
                }
                if (dtWebService.Rows[0]["Number_WebService"].ToString() == "")
                {
                    strMsgResult += ".شماره ارسال برای وب سرویس انتخابی، وارد نشده است" + Environment.NewLine;
                    CheckSendSms = false;
                }

                string MatnSendSms = "";

                // For "Boss" the recipient is the company's Tell1_Comp number from
                // GlobalVars.dtCompany.
                if (SendTo_Customer_Boss == "Boss")
                {
                    // The farazsms branch sends recipients as a bracketed list of quoted numbers
                    // in +98 form.
                    if (dtWebService.Rows[0]["Name_WebService"].ToString() == "farazsms")
                    {
                        Phones = "[";
                        // The number must be exactly 11 characters. For example, "09123456789"
                        // passes the length test, Substring(1) gives "9123456789", and Phones
                        // becomes ["+989123456789"].
                        if (GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString() != "" && GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString().Length == 11)
                        {
                            Pass = true;
                            // Adds the invalid-number line once for each non-digit character.
                            // "0912345678a" adds it once, "0912-34567a" adds it twice, and either
                            // case blocks the send.
                            for (int i = 0; i < GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString().Length; i++)
                            {
                                if (!char.IsDigit(GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString()[i]))
                                {
                                    strMsgResult += ".شماره موبایل شرکت نامعتبر می باشد" + Environment.NewLine;
                                    CheckSendSms = false;
                                }
                            }

                            // Pass is already true once the length test passes, because the digit
                            // loop does not reset it. A number with a non-digit is therefore still
                            // appended here, and the CheckSendSms test then stops the send.
                            if (Pass)
                            {
                                Phones += "\"+98" + GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString().Substring(1, GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString().Length - 1) + "\"";
                            }
                        }
                        else
                        {
                            strMsgResult += ".شماره موبایل شرکت نامعتبر می باشد" + Environment.NewLine;
                            CheckSendSms = false;
                        }
                        // Closes the list even when no number was added, which leaves Phones as
                        // "[]".
                        Phones += "]";

                    }

                    // The shasfa branch takes the raw 11-digit number without a prefix or
                    // brackets. It is split on commas later to form the recipient array.
                    if (dtWebService.Rows[0]["Name_WebService"].ToString() == "shasfa")
                    {
                        if (GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString() != "" && GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString().Length == 11)
                        {
                            Pass = true;
                            for (int i = 0; i < GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString().Length; i++)
                            {
                                if (!char.IsDigit(GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString()[i]))
                                {
                                    strMsgResult += ".شماره موبایل شرکت نامعتبر می باشد" + Environment.NewLine;
                                    CheckSendSms = false;
                                }
                            }

                            if (Pass)
                            {
                                Phones += GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString();
                            }
                        }
                        else
                        {
                            strMsgResult += ".شماره موبایل شرکت نامعتبر می باشد" + Environment.NewLine;
                            CheckSendSms = false;
                        }
                    }

                    // Builds the company-facing text. Each invoice type reads its own number,
                    // total and date columns from dt.Rows[0]. When no case matches, MatnSendSms
                    // stays empty and is still sent.
                    switch (Type_Call)
                    {
                        case "فاکتور خرید":
                            // double.Parse and ToString normalise the stored total, so
                            // "1500000.0000" becomes "1500000". A value that is not a number
                            // throws and lands in the catch block.
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_F_Kh"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_F_Kh"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Date_F_Kh"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            break;
                        case "فاکتور برگشت از خرید":
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_BB"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_F_BB"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dte_BB"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            break;
                        case "پیش فاکتور فروش":
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_PF"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_PF"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dt_PF"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            break;
                        case "فاکتور فروش":
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_F"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_F"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dt_F"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            break;
                        case "فاکتور برگشت از فروش":
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_FBB"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_F_FBB"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dt_FBB"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            break;
                        case "فاکتور فروش خدمت":
                            MatnSendSms +=
                                    "" + Type_Call +
                                    " به شماره " + dt.Rows[0]["N_FF_KHed"].ToString() + Environment.NewLine +
                                    " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                    " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_FF_KHed"].ToString()).ToString() + Environment.NewLine +
                                    " تاریخ " + dt.Rows[0]["Dt_FF_KHed"].ToString() + Environment.NewLine +
                                    " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            break;
                        case "برگشت فروش خدمت":
                            MatnSendSms +=
                                    "" + Type_Call +
                                    " به شماره " + dt.Rows[0]["N_FFB_KHed"].ToString() + Environment.NewLine +
                                    " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                    " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_FFB_KHed"].ToString()).ToString() + Environment.NewLine +
                                    " تاریخ " + dt.Rows[0]["Dt_FFB_KHed"].ToString() + Environment.NewLine +
                                    " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            break;
                        // Installment payment: joins the installment header to its rows by Id_Tbl
                        // and reads only the first joined row. No order by is given, so which
                        // installment row that is depends on the server.
                        case "پرداخت قسظ":

                            dt1 = tbl_Log_Class.select(@"select N_G,Date_S_G2,M_GT_G2 from tbl_G1 
                                                              inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                              where tbl_G1.ID_tbl_G1=" + Id_Tbl.ToString());

                            // The payment date is today converted to the Shamsi calendar, not a
                            // stored value. The amount here is printed as stored, without the
                            // double round-trip used elsewhere.
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt1.Rows[0]["N_G"].ToString() +
                                " توسط " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ " + dt1.Rows[0]["M_GT_G2"].ToString() + Environment.NewLine +
                                " تاریخ سررسید " + dt1.Rows[0]["Date_S_G2"].ToString() + Environment.NewLine +
                                " تاریخ پرداخت " + shamsiDate.miladi_to_shamsi(DateTime.Now) + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            break;
                        // Accounting voucher: shows both its number and its row id from dt,
                        // labelled as the reference number.
                        case "سند حسابداری":
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["Number_S1"].ToString() + Environment.NewLine +
                                " شماره عطف " + dt.Rows[0]["ID_tbl_S1"].ToString() + Environment.NewLine +
                                " مبلغ " + double.Parse(dt.Rows[0]["J_S1"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Date_S1"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            break;

                        // All receipt kinds share one template that reads the ID_tbl_DA, J_DA and
                        // Dt_DA columns, so dt must come from that receipt table.
                        case "دریافت از مشتری":
                        case "دریافت از تامین کننده":
                        case "دریافت از کارمند":
                        case "دریافت از تنخواه گردان ریالی":
                        case "دریافت از صندوق":
                        case "دریافت از بانک":
                        case "سایر":
                            // Rewrites the field itself, not a local copy, so the later SMS text
                            // and the instance both keep the longer label.
                            if (Type_Call == "سایر")
                                Type_Call = "دریافت از سایر";
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["ID_tbl_DA"].ToString() + " از " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ " + double.Parse(dt.Rows[0]["J_DA"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dt_DA"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            break;
                        // All payment kinds share one template that reads the ID_tbl_PA, J_PA and
                        // Date_PA columns.
                        case "پرداخت به مشتری":
                        case "پرداخت به تامین کننده":
                        case "پرداخت به کارمند":
                        case "پرداخت به تنخواه گردان ریالی":
                        case "پرداخت به بانک":
                        case "پرداخت به صندوق":
                        case "پرداخت به سایر":
                            MatnSendSms +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["ID_tbl_PA"].ToString() + " به " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ " + double.Parse(dt.Rows[0]["J_PA"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Date_PA"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            break;
                        // Account statement: the text passed in through FileName_To_SendEmail is
                        // sent as the SMS body.
                        case "گردش حساب":
                            MatnSendSms += FileName_To_SendEmail;
                            break;
                    }
                }

                // For "Customer" each provider branch looks the party up by ID_tbl_TarafHesab. It
                // then applies the same 11-digit check as the company number and formats the
                // number for that provider.
                if (SendTo_Customer_Boss == "Customer")
                {
                    if (dtWebService.Rows[0]["Name_WebService"].ToString() == "farazsms")
                    {
                        Phones = "[";
                        dtTarafHesab = tbl_Log_Class.select("select Name_TarafHesab,ChelPhone_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab.ToString());
                        if (!(dtTarafHesab.Rows.Count > 0))
                            strMsgResult += ".طرفحساب در سیستم موجود نمی باشد";
                        if (dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString() != "" && dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString().Length == 11)
                        {
                            Pass = true;
                            for (int i = 0; i < dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString().Length; i++)
                            {
                                if (!char.IsDigit(dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString()[i]))
                                {
                                    strMsgResult += ".شماره موبایل طرفحساب نامعتبر می باشد" + Environment.NewLine;
                                    CheckSendSms = false;
                                }
                            }
                            if (Pass)
                            {
                                // Same conversion as for the company number: the leading 0 is
                                // dropped and "+98" is prefixed, so "09123456789" becomes
                                // "+989123456789".
                                Phones += "\"+98" + dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString().Substring(1, dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString().Length - 1) + "\"";
                            }
                        }
                        else
                        {
                            strMsgResult += ".شماره موبایل طرفحساب نامعتبر می باشد" + Environment.NewLine;
                            CheckSendSms = false;
                        }
                        Phones += "]";
                    }

                    if (dtWebService.Rows[0]["Name_WebService"].ToString() == "shasfa")
                    {
                        dtTarafHesab = tbl_Log_Class.select("select Name_TarafHesab,ChelPhone_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab.ToString());
                        if (!(dtTarafHesab.Rows.Count > 0))
                            strMsgResult += ".طرفحساب در سیستم موجود نمی باشد";
                        if (dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString() != "" && dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString().Length == 11)
                        {
                            Pass = true;
                            for (int i = 0; i < dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString().Length; i++)
                            {
                                if (!char.IsDigit(dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString()[i]))
                                {
                                    strMsgResult += ".شماره موبایل طرفحساب نامعتبر می باشد" + Environment.NewLine;
                                    CheckSendSms = false;
                                }
                            }
                            if (Pass)
                            {
                                Phones += dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString();
                            }
                        }
                        else
                        {
                            strMsgResult += ".شماره موبایل طرفحساب نامعتبر می باشد" + Environment.NewLine;
                            CheckSendSms = false;
                        }
                    }
                    // Customer templates cover fewer types than the company ones. Any other
                    // Type_Call leaves the text empty.
                    switch (Type_Call)
                    {
                        case "فاکتور فروش":
                        case "پیش فاکتور فروش":
                        case "فاکتور فروش خدمت":
                            // The sales cases take the name from the database row just read, while
                            // the other cases use the Name_TarafHesab field passed to the
                            // constructor.
                            MatnSendSms +=
                                " جناب آقای/خانم " + dtTarafHesab.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine +
                                " از خرید شما در " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "سپاسگزاریم";
                            break;
                        case "پرداخت قسظ":
                            MatnSendSms +=
                                " جناب آقای/خانم " + Name_TarafHesab + Environment.NewLine +
                                " از پرداخت اقساط شما در " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "سپاسگزاریم";
                            break;
                        // Installment reminder: reads the first tbl_G2 row for Id_Tbl, with no
                        // order by, and prints its due date and amount.
                        case "اطلاع رسانی موعد قسط":
                            dt1 = tbl_Log_Class.select("select M_GT_G2,Date_S_G2 from tbl_G2 where ID_tbl_G1=" + Id_Tbl.ToString());
                            MatnSendSms +=
                                " جناب آقای/خانم " + Name_TarafHesab + Environment.NewLine +
                                " موعد قسط شما در " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                " تاریخ " + dt1.Rows[0]["Date_S_G2"].ToString() + Environment.NewLine +
                                " مبلغ قسط " + double.Parse(dt1.Rows[0]["M_GT_G2"].ToString()).ToString() + Environment.NewLine;
                            break;
                        case "دریافت از مشتری":
                        case "دریافت از تامین کننده":
                        case "دریافت از کارمند":
                            MatnSendSms +=
                                " جناب آقای/خانم " + Name_TarafHesab + Environment.NewLine +
                                " از پرداخت بدهی شما در " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "سپاسگزاریم";
                            break;
                        case "پرداخت به مشتری":
                        case "پرداخت به تامین کننده":
                        case "پرداخت به کارمند":
                            MatnSendSms +=
                                " جناب آقای/خانم " + Name_TarafHesab + Environment.NewLine +
                                " بدهی شما توسط " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "پرداخت شد";
                            break;
                        case "گردش حساب طرفحساب":
                            MatnSendSms += FileName_To_SendEmail;
                            break;
                    }
                }
                // Single gate before sending. If any check above failed, nothing is sent or
                // logged, and the accumulated messages are returned.
                if (CheckSendSms == false)
                    return strMsgResult;
                // The farazsms branch posts an HTTP form, then reads and checks the provider's
                // reply.
                if (dtWebService.Rows[0]["Name_WebService"].ToString() == "farazsms")
                {
                    WebRequest request;
                    // The endpoint comes from the Sms_Farazsms app setting, with a built-in
                    // address used when that setting is missing.
                    request = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["Sms_Farazsms"] ?? "https://ippanel.com/services.jspd");

                    request.Method = "POST";
                    // The form body is assembled by hand, each value URL-encoded.
                    string postData = "op=send&uname=" + WebUtility.UrlEncode(dtWebService.Rows[0]["Username_WebService"].ToString()) + "&pass=" + WebUtility.UrlEncode(AZ_Encryptor_Decryptor.Decryption_Text(dtWebService.Rows[0]["Password_WebService"].ToString(), "DECRYPTION_KEY_PLACEHOLDER")) + "&message=" + WebUtility.UrlEncode(MatnSendSms) + "&to=" + WebUtility.UrlEncode(Phones) + "&from=" + WebUtility.UrlEncode(dtWebService.Rows[0]["Number_WebService"].ToString());

                    // Every value in the body was URL-encoded, so the Persian text is
                    // percent-escaped ASCII. The UTF-8 byte count therefore equals the character
                    // count and is the correct ContentLength.
                    byte[] byteArray = Encoding.UTF8.GetBytes(postData);
                    request.ContentType = "application/x-www-form-urlencoded";

                    request.ContentLength = byteArray.Length;
                    // The body must be written and the stream closed before GetResponse is called.
                    // Otherwise the request is not complete when it is sent.
                    Stream dataStream = request.GetRequestStream();

                    dataStream.Write(byteArray, 0, byteArray.Length);
                    dataStream.Close();

                    // GetResponse throws on HTTP error statuses, which lands in the catch block.
                    // The response body is written to the debug output and its status checked
                    // below for a provider-side failure.
                    WebResponse response = request.GetResponse();

                    string s = ((HttpWebResponse)response).StatusDescription;

                    // The reply body is read to the end, and the reader, stream and response are
                    // closed before the reply is inspected.
                    dataStream = response.GetResponseStream();

                    StreamReader reader = new StreamReader(dataStream);
                    string responseFromServer = reader.ReadToEnd();

                    reader.Close();
                    dataStream.Close();
                    response.Close();

                    Debug.WriteLine(responseFromServer);

                    string pp = responseFromServer;
                    // The provider answers [status, text]: any status but 0 is its refusal (wrong
                    // credentials, no credit), raised to the catch so nothing is logged as sent.
                    if (pp.Split(',')[0].Trim('[', '"', ' ') != "0")
                        throw new Exception(pp);

                }

                // The shasfa branch sends through the MimeRel.sms.Send client and passes the
                // decrypted password on every call.
                if (dtWebService.Rows[0]["Name_WebService"].ToString() == "shasfa")
                {
                    MimeRel.sms.Send pp = new MimeRel.sms.Send();

                    // Phones holds one bare number on this branch, so the split yields a
                    // one-element recipient array.
                    string[] hjk = Phones.Split(',');
                    string jkl = MatnSendSms;
                    string kjl = "0";

                    string[] result = pp.SendSMS(dtWebService.Rows[0]["Number_WebService"].ToString(),
                        hjk,
                        jkl, kjl,
                        dtWebService.Rows[0]["Username_WebService"].ToString(),
                                                      AZ_Encryptor_Decryptor.Decryption_Text(dtWebService.Rows[0]["Password_WebService"].ToString(), "DECRYPTION_KEY_PLACEHOLDER"));
                    // The client returns an array of strings. Its second element, when present, is
                    // shown to the user, but it does not stop the logging that follows.
                    if (result.Length > 1)
                        MessageBox.Show(result[1].ToString());
                }

                // Logs the send. The tbl_SendSms row must be inserted first, because its new id is
                // found afterwards as the highest ID_tbl_SendSms for the current user.
                if (SendTo_Customer_Boss == "Boss")
                {
                    tbl_SendSms_Class._ID_tbl_WebService = int.Parse(dtWebService.Rows[0]["ID_tbl_WebService"].ToString());
                    tbl_SendSms_Class._Matn = MatnSendSms;
                    tbl_SendSms_Class._Dt = shamsiDate.miladi_to_shamsi(DateTime.Now);
                    // The time is stored with seconds in 24-hour form, and the date uses the
                    // Shamsi calendar, like the message text.
                    tbl_SendSms_Class._Tm = DateTime.Now.ToString("HH:mm:ss");
                    tbl_SendSms_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    tbl_SendSms_Class.insert();

                    dt1 = tbl_SendSms_Class.select("select max(ID_tbl_SendSms) as ID_tbl_SendSms from tbl_SendSms where ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    max = long.Parse(dt1.Rows[0]["ID_tbl_SendSms"].ToString());

                    // Links the recipient row to the logged message. For "Boss" the recipient is
                    // the company name and Tell1_Comp.
                    tbl_Aglm_SendSms_Class._ID_tbl_SendSms = max;
                    tbl_Aglm_SendSms_Class._NG = GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString();
                    tbl_Aglm_SendSms_Class._TG = GlobalVars.dtCompany.Rows[0]["Tell1_Comp"].ToString();

                    tbl_Aglm_SendSms_Class.insert();
                }
                if (SendTo_Customer_Boss == "Customer")
                {
                    tbl_SendSms_Class._ID_tbl_WebService = int.Parse(dtWebService.Rows[0]["ID_tbl_WebService"].ToString());
                    tbl_SendSms_Class._Matn = MatnSendSms;
                    tbl_SendSms_Class._Dt = shamsiDate.miladi_to_shamsi(DateTime.Now);
                    tbl_SendSms_Class._Tm = DateTime.Now.ToString("HH:mm:ss");
                    tbl_SendSms_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    tbl_SendSms_Class.insert();

                    dt1 = tbl_SendSms_Class.select("select max(ID_tbl_SendSms) as ID_tbl_SendSms from tbl_SendSms where ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    max = long.Parse(dt1.Rows[0]["ID_tbl_SendSms"].ToString());

                    tbl_Aglm_SendSms_Class._ID_tbl_SendSms = max;
                    // For "Customer" the recipient name is the constructor's Name_TarafHesab, and
                    // the number comes from the row read during validation.
                    tbl_Aglm_SendSms_Class._NG = Name_TarafHesab;
                    tbl_Aglm_SendSms_Class._TG = dtTarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString();

                    tbl_Aglm_SendSms_Class.insert();
                }

                // When chkSmsBoss is true the method returns an empty string, so the caller shows
                // no success line. An empty value, such as DBNull, skips the cast and falls
                // through to the success text.
                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"] == true)
                    return "";

                strMsgResult += ".ارسال پیامک با موفقیت انجام شد" + Environment.NewLine;
                return strMsgResult;
            }
            catch (Exception ee)
            {
                // Deletes the log rows keyed by max. If the failure happened before the log
                // insert, max is still 0 and the deletes target id 0.
                tbl_Aglm_SendSms_Class._ID_tbl_SendSms = max;
                tbl_Aglm_SendSms_Class.delete1();

                tbl_SendSms_Class._ID_tbl_SendSms = max;
                tbl_SendSms_Class.delete();
               
                // Shows the exception text in a right-aligned warning box, then appends a failure
                // line to any messages gathered before the error.
                MsgBox.ShowMessage(0, ee.Message + "", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                strMsgResult += ".خطا در ارسال پیامک" + Environment.NewLine;
                Application.UseWaitCursor = false;
                return strMsgResult;
            }
        }
        #endregion




        #region ارسال ایمیل
        /// <summary>
        /// Same flow as SendSms but through SMTP. It reads the fixed settings row, checks the
        /// recipient address, composes subject and body from Type_Call, optionally attaches a file,
        /// sends, and logs the mail and the file bytes. Returns error lines, a success line, or an
        /// empty string when chkEmailBoss is set.
        /// </summary>
        public string SendEmail()
        {
            Application.UseWaitCursor = true;

            SmsEmail.tbl_Email_Class tbl_Email_Class = new SmsEmail.tbl_Email_Class();

            SmsEmail.tbl_Files_Email_Class tbl_Files_Email_Class = new SmsEmail.tbl_Files_Email_Class();

            Amaliyat_Paye.tbl_Log_Class tbl_Log_Class = new Amaliyat_Paye.tbl_Log_Class();

            ShamsiDate shamsiDate = new ShamsiDate();

            AZ_Encryptor_Decryptor AZ_Encryptor_Decryptor = new Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor();

            // Id of the tbl_Email row written by this call. It is 0 until that row is read back,
            // and the catch block deletes by it.
            long max = 0;
            string strMsgResult = "";
            bool CheckSendSms = true;
            try
            {
                DataTable dtEmailSetting = new DataTable();

                DataTable dtTarafHesab = null;
                DataTable dt1 = null;

                string Emails = "";

                // The mail settings always come from the row with ID_tbl_Email_Setting 1. No row
                // means nothing else can be read, so the method returns at once.
                dtEmailSetting = tbl_Log_Class.select("select * from tbl_Email_Setting where ID_tbl_Email_Setting=1");
                if (!(dtEmailSetting.Rows.Count > 0))
                {
                    strMsgResult += ".ایمیل پیش فرض در سیستم تعریف نشده است" + Environment.NewLine;
                    return strMsgResult;
                }

                // All six settings must be present. A single missing field adds one combined
                // message rather than one message per field.
                if (dtEmailSetting.Rows[0]["Email_Address"].ToString() == "" ||
                    dtEmailSetting.Rows[0]["Sender_Name"].ToString() == "" ||
                    dtEmailSetting.Rows[0]["Email_Password"].ToString() == "" ||
                    dtEmailSetting.Rows[0]["Host_Index"].ToString() == "" ||
                    dtEmailSetting.Rows[0]["Email_SMTP"].ToString() == "" ||
                    dtEmailSetting.Rows[0]["Email_Port"].ToString() == "")
                {
                    strMsgResult += ".اطلاعات ایمیل پیش فرض در سیستم تکمیل نشده است" + Environment.NewLine;
                    CheckSendSms = false;
                }

                string MatnEmail = "";
                string RowFakrorEmail = "";
                SmtpClient smtp;
                MailMessage message;
                // For "Boss" the address is Email_Comp from the company row, used as given without
                // a format check.
                if (SendTo_Customer_Boss == "Boss")
                {
                    Emails = "";
                    if (GlobalVars.dtCompany.Rows[0]["Email_Comp"].ToString() != "")
                        Emails = GlobalVars.dtCompany.Rows[0]["Email_Comp"].ToString();
                    else
                    {
                        strMsgResult += ".ایمیل شرکت وارد نشده است" + Environment.NewLine;
                        CheckSendSms = false;
                    }
                    // The invoice cases append the header text and then one line per row of dt, so
                    // dt must hold item columns as well as header columns.
                    switch (Type_Call)
                    {
                        case "فاکتور خرید":
                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_F_Kh"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_F_Kh"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Date_F_Kh"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Each item line is name, warehouse, quantity and unit price. For
                                // example, Name_Kala "Pen", Name_Anbar "Main", Tedad "2.000" and
                                // Fi_Ba_Haz "5000" give "Pen Mainانبار 2عدد 5000مبلغ _ ".
                                RowFakrorEmail = dt.Rows[i]["Name_Kala"].ToString() + " " + dt.Rows[i]["Name_Anbar"].ToString() +
                                    "انبار " + double.Parse(dt.Rows[i]["Tedad"].ToString()).ToString() +
                                    "عدد " + double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString()).ToString() +
                                "مبلغ _ ";
                                MatnEmail += RowFakrorEmail + Environment.NewLine;
                            }
                            break;
                        case "فاکتور برگشت از خرید":
                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_BB"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_F_BB"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dte_BB"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                RowFakrorEmail = dt.Rows[i]["Name_Kala"].ToString() + " " + dt.Rows[i]["Name_Anbar"].ToString() +
                                    "انبار " + double.Parse(dt.Rows[i]["Tedad"].ToString()).ToString() +
                                    "عدد " + double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString()).ToString() +
                                "مبلغ _ ";
                                MatnEmail += RowFakrorEmail + Environment.NewLine;
                            }
                            break;
                        case "پیش فاکتور فروش":
                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_PF"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_PF"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dt_PF"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                RowFakrorEmail = dt.Rows[i]["Name_Kala"].ToString() + " " + dt.Rows[i]["Name_Anbar"].ToString() +
                                    "انبار " + double.Parse(dt.Rows[i]["Tedad"].ToString()).ToString() +
                                    "عدد " + double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString()).ToString() +
                                "مبلغ _ ";
                                MatnEmail += RowFakrorEmail + Environment.NewLine;
                            }
                            break;
                        case "فاکتور فروش":
                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_F"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_F"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dt_F"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                RowFakrorEmail = dt.Rows[i]["Name_Kala"].ToString() + " " + dt.Rows[i]["Name_Anbar"].ToString() +
                                    "انبار " + double.Parse(dt.Rows[i]["Tedad"].ToString()).ToString() +
                                    "عدد " + double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString()).ToString() +
                                "مبلغ _ ";
                                MatnEmail += RowFakrorEmail + Environment.NewLine;
                            }
                            break;
                        case "فاکتور برگشت از فروش":
                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["N_FBB"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_F_FBB"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dt_FBB"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                RowFakrorEmail = dt.Rows[i]["Name_Kala"].ToString() + " " + dt.Rows[i]["Name_Anbar"].ToString() +
                                    "انبار " + double.Parse(dt.Rows[i]["Tedad"].ToString()).ToString() +
                                    "عدد " + double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString()).ToString() +
                                "مبلغ _ ";
                                MatnEmail += RowFakrorEmail + Environment.NewLine;
                            }
                            break;
                        case "فاکتور فروش خدمت":
                            MatnEmail +=
                                    "" + Type_Call +
                                    " به شماره " + dt.Rows[0]["N_FF_KHed"].ToString() + Environment.NewLine +
                                    " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                    " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_FF_KHed"].ToString()).ToString() + Environment.NewLine +
                                    " تاریخ " + dt.Rows[0]["Dt_FF_KHed"].ToString() + Environment.NewLine +
                                    " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Service invoices have no warehouse, so a line is the service
                                // name, the quantity and the price.
                                RowFakrorEmail = dt.Rows[i]["Name_Khedmat"].ToString() +
                                    " " + double.Parse(dt.Rows[i]["Tedad"].ToString()).ToString() +
                                    "عدد " + double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString()).ToString() +
                                "مبلغ _ ";
                                MatnEmail += RowFakrorEmail + Environment.NewLine;
                            }
                            break;
                        case "برگشت فروش خدمت":
                            MatnEmail +=
                                    "" + Type_Call +
                                    " به شماره " + dt.Rows[0]["N_FFB_KHed"].ToString() + Environment.NewLine +
                                    " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                    " مبلغ فاکتور " + double.Parse(dt.Rows[0]["J_FFB_KHed"].ToString()).ToString() + Environment.NewLine +
                                    " تاریخ " + dt.Rows[0]["Dt_FFB_KHed"].ToString() + Environment.NewLine +
                                    " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                RowFakrorEmail = dt.Rows[i]["Name_Khedmat"].ToString() +
                                    " " + double.Parse(dt.Rows[i]["Tedad"].ToString()).ToString() +
                                    "عدد " + double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString()).ToString() +
                                "مبلغ _ ";
                                MatnEmail += RowFakrorEmail + Environment.NewLine;
                            }
                            break;
                        case "پرداخت قسظ":

                            // Same installment query as in SendSms, reading only the first joined
                            // row. Unlike the SMS text, the amount here goes through the double
                            // round-trip.
                            dt1 = tbl_Log_Class.select(@"select N_G,Date_S_G2,M_GT_G2 from tbl_G1 
                                                              inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                              where tbl_G1.ID_tbl_G1=" + Id_Tbl.ToString());

                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt1.Rows[0]["N_G"].ToString() + Environment.NewLine +
                                " مبلغ " + double.Parse(dt1.Rows[0]["M_GT_G2"].ToString()).ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " تاریخ سررسید " + dt1.Rows[0]["Date_S_G2"].ToString() + Environment.NewLine +
                                " تاریخ پرداخت " + shamsiDate.miladi_to_shamsi(DateTime.Now) + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            break;
                        case "سند حسابداری":
                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["Number_S1"].ToString() + Environment.NewLine +
                                " شماره عطف " + dt.Rows[0]["ID_tbl_S1"].ToString() + Environment.NewLine +
                                " مبلغ " + double.Parse(dt.Rows[0]["J_S1"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Date_S1"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            break;

                        case "دریافت از مشتری":
                        case "دریافت از تامین کننده":
                        case "دریافت از کارمند":
                        case "دریافت از تنخواه گردان ریالی":
                        case "دریافت از صندوق":
                        case "دریافت از بانک":
                        case "سایر":
                            if (Type_Call == "سایر")
                                Type_Call = "دریافت از سایر";
                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ " + double.Parse(dt.Rows[0]["J_DA"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Dt_DA"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            break;
                        case "پرداخت به مشتری":
                        case "پرداخت به تامین کننده":
                        case "پرداخت به کارمند":
                        case "پرداخت به تنخواه گردان ریالی":
                        case "پرداخت به بانک":
                        case "پرداخت به صندوق":
                        case "پرداخت به سایر":
                            MatnEmail +=
                                "" + Type_Call +
                                " به شماره " + dt.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine +
                                " طرفحساب " + Name_TarafHesab + Environment.NewLine +
                                " مبلغ " + double.Parse(dt.Rows[0]["J_PA"].ToString()).ToString() + Environment.NewLine +
                                " تاریخ " + dt.Rows[0]["Date_PA"].ToString() + Environment.NewLine +
                                " کاربر سیستم " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            break;
                        case "گردش حساب":
                            // Account statement: the body is replaced by the party name, and the
                            // statement itself goes out as the attachment named in
                            // FileName_To_SendEmail.
                            MatnEmail = Name_TarafHesab;
                            break;
                    }
                }
                if (SendTo_Customer_Boss == "Customer")
                {
                    // For "Customer" the party row is read again, this time including
                    // Email_TarafHesab.
                    dtTarafHesab = tbl_Log_Class.select("select Name_TarafHesab,ChelPhone_TarafHesab,Email_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab.ToString());
                    if (!(dtTarafHesab.Rows.Count > 0))
                        strMsgResult += ".طرفحساب در سیستم موجود نمی باشد";

                    Emails = "";
                    if (dtTarafHesab.Rows[0]["Email_TarafHesab"].ToString() != "")
                        Emails = dtTarafHesab.Rows[0]["Email_TarafHesab"].ToString();
                    else
                    {
                        strMsgResult += ".ایمیل طرفحساب وارد نشده است" + Environment.NewLine;
                        CheckSendSms = false;
                    }

                    // Customer templates. The pre-invoice case has its own wording, and types with
                    // no case leave the body empty.
                    switch (Type_Call)
                    {
                        case "پیش فاکتور فروش":
                            MatnEmail +=
                                " جناب آقای/خانم " + dtTarafHesab.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine +
                                "برای شما" + Environment.NewLine +
                                " در " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "پیش فاکتور فروش صادر گردید";
                            break;

                        case "فاکتور فروش":
                        case "فاکتور فروش خدمت":
                            MatnEmail +=
                                " جناب آقای/خانم " + dtTarafHesab.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine +
                                " از خرید شما در " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "سپاسگزاریم";
                            break;
                        case "پرداخت قسظ":
                            MatnEmail +=
                                " جناب آقای/خانم " + dtTarafHesab.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine +
                                " از پرداخت اقساط شما در " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "سپاسگزاریم";
                            break;
                        case "دریافت از مشتری":
                        case "دریافت از تامین کننده":
                        case "دریافت از کارمند":
                            MatnEmail +=
                                " جناب آقای/خانم " + Name_TarafHesab + Environment.NewLine +
                                " از پرداخت بدهی شما در " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "سپاسگزاریم";
                            break;
                        case "پرداخت به مشتری":
                        case "پرداخت به تامین کننده":
                        case "پرداخت به کارمند":
                            MatnEmail +=
                                " جناب آقای/خانم " + Name_TarafHesab + Environment.NewLine +
                                " بدهی شما توسط " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString() + Environment.NewLine +
                                "پرداخت شد";
                            break;
                        case "گردش حساب طرفحساب":
                            // Same replacement as the company account-statement case; the file is
                            // attached later.
                            MatnEmail = Name_TarafHesab;
                            break;
                    }
                }

                // Stops before building any SMTP objects if a setting or address check failed.
                if (CheckSendSms == false)
                    return strMsgResult;

                // Connects with SSL always on. The port is parsed from the setting, so a
                // non-numeric value throws into the catch block, and the password is decrypted
                // only at this point.
                smtp = new SmtpClient
                {
                    Host = dtEmailSetting.Rows[0]["Email_SMTP"].ToString(),
                    Port = int.Parse(dtEmailSetting.Rows[0]["Email_Port"].ToString()),
                    UseDefaultCredentials = false,
                    Credentials = new NetworkCredential(dtEmailSetting.Rows[0]["Email_Address"].ToString(), AZ_Encryptor_Decryptor.Decryption_Text(dtEmailSetting.Rows[0]["Email_Password"].ToString(), "DECRYPTION_KEY_PLACEHOLDER")),
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    EnableSsl = true
                };
                message = new MailMessage();
                message.From = new MailAddress(dtEmailSetting.Rows[0]["Email_Address"].ToString(), dtEmailSetting.Rows[0]["Sender_Name"].ToString());
                // MailAddressCollection.Add parses its string, so a comma-separated list in the
                // stored address reaches several recipients.
                message.To.Add(Emails);
                // The subject is Type_Call as it stands at this point, including the "دریافت از
                // سایر" rewrite.
                message.Subject = Type_Call;
                message.Body = MatnEmail;
                // Attaches the file only when a path is set and the file exists on disk; otherwise
                // the mail is sent without an attachment.
                if (FileName_To_SendEmail != "")
                {
                    if (File.Exists(FileName_To_SendEmail))
                    {
                        Attachment data = new Attachment(FileName_To_SendEmail);
                        message.Attachments.Add(data);
                    }
                }
                message.BodyEncoding = System.Text.Encoding.UTF8;
                // The body is sent as UTF-8 and flagged as HTML.
                message.IsBodyHtml = true;
                // Sends synchronously. A failure throws before any log row is written, so the
                // catch block's deletes run with max still 0.
                smtp.Send(message);


                // The mail is logged only after a successful send, with subject, body, sender,
                // recipient list, Shamsi date and user.
                if (SendTo_Customer_Boss == "Boss" || SendTo_Customer_Boss == "Customer")
                {
                    tbl_Email_Class._Email_Subject = Type_Call;
                    tbl_Email_Class._Email_Matn = MatnEmail;
                    tbl_Email_Class._Email_From = dtEmailSetting.Rows[0]["Email_Address"].ToString();
                    tbl_Email_Class._Email_To = Emails;
                    tbl_Email_Class._Email_Date = shamsiDate.miladi_to_shamsi(DateTime.Now);
                    // Unlike the SMS log, the time here is stored to the minute only.
                    tbl_Email_Class._Email_Time = DateTime.Now.ToString("HH:mm");
                    tbl_Email_Class._Type_Email = Type_Call;
                    tbl_Email_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    tbl_Email_Class.insert();

                    if (FileName_To_SendEmail != "")
                    {
                        // The newest tbl_Email id for this user, taken from the first row of a
                        // descending sort, links the stored file to the mail row inserted just
                        // above.
                        dt1 = tbl_Files_Email_Class.select("select ID_tbl_Email from tbl_Email where ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Email desc");
                        max = long.Parse(dt1.Rows[0]["ID_tbl_Email"].ToString());

                        byte[] img = null;
                        tbl_Files_Email_Class._Desc_Files_Email = "فایل پیوستی";
                        tbl_Files_Email_Class._Extention_Files_Email = Path.GetExtension(FileName_To_SendEmail);
                        // The whole attachment is read into memory and stored as bytes together
                        // with its extension.
                        img = File.ReadAllBytes(FileName_To_SendEmail);
                        tbl_Files_Email_Class._Byte_Files_Email = img;
                        tbl_Files_Email_Class._ID_tbl_Email = max;
                        tbl_Files_Email_Class.insert();
                    }
                }

                // Same suppression rule as chkSmsBoss: a true setting returns an empty string
                // instead of the success line.
                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"] == true)
                    return "";

                strMsgResult += ".ارسال ایمیل با موفقیت انجام شد" + Environment.NewLine;
                return strMsgResult;
            }
            catch (Exception ee)
            {
                // Removes the file row and the mail row keyed by max. This only undoes work when
                // the failure happened after max was read.
                tbl_Files_Email_Class._ID_tbl_Email = max;
                tbl_Files_Email_Class.delete();

                tbl_Email_Class._ID_tbl_Email = max;
                tbl_Email_Class.delete();

                MsgBox.ShowMessage(0, ee.Message + "", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                strMsgResult += ".خطا در ارسال ایمیل" + Environment.NewLine;
                Application.UseWaitCursor = false;
                return strMsgResult;
            }

        }
        #endregion

    }
}
