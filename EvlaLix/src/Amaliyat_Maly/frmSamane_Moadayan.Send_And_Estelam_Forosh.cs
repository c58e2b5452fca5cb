/*
 * Sends the selected sales invoices in the dgForosh grid to a tax gateway, and later asks the
 * gateway for the status of each one. btnSend_Click loads each selected invoice's lines through a
 * stored procedure and builds a TaxRequest from them: a header, one payment and one line per row.
 * It posts the request, stores the returned Taxid, Uid and ReferenceNumber through the shared
 * Samane object, and writes a log entry. btnEstelam_Click reads the newest stored record for each
 * selected invoice, posts its Uid and ReferenceNumber as an inquiry, shows the errors and warnings
 * in the reply, and updates the record's state on success. Both handlers share the form fields i,
 * dtSearch and dtompany; btnSend_Click reads the company row from dtompany without loading it, so
 * it relies on that field already holding it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using System.Net.Sockets;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Data.OleDb;

using FarsiMessageBox;
using DevComponents.DotNetBar;
using CrystalDecisions.CrystalReports.Engine;

using Newtonsoft.Json;
using RestSharp;
using Newtonsoft.Json.Linq;
using EvlaLix.Amaliyat_Maly.Tax;



namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : Form
    {

        /// <summary>
        /// Walks every grid row but sends only those whose Select_Forosh cell parses as true. Two
        /// cases end the loop with break and leave later selected rows unsent: a Send_FF lookup
        /// that returns no rows, and a null gateway reply. Rows sent before an exception keep their
        /// inserted records and log entries, because the catch only resets the cursor and shows the
        /// message.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try

            {

                // The wait cursor is reset on every exit of this method: the failed-validation
                // return, the normal end after the loop, and the catch.
                this.Cursor = Cursors.WaitCursor;

                // Validation runs once for the whole batch, before any row is read, so a failure
                // sends nothing at all.
                if (Chek_Values_To_Save() == false)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }


                // One PersianCalendar serves every row; the stored dates are Persian
                // year/month/day parts and are turned into a DateTime through it.
                PersianCalendar pr = new PersianCalendar();

                string[] Date1;
                string[] Time1;
                string pidd = "";






                Random rd = new Random();
                Int64 Pids = 0;
                int Setm = 0;
                int Pmt = 8;
                // The loop counter is the form field i, not a local, so its value after the loop
                // or a break stays visible to other members of the form.
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    // A null or blank cell counts as unselected; any other text goes to
                    // Convert.ToBoolean, which throws FormatException for anything but true/false
                    // and sends control to the catch.
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {

                        // Factors runs the procedure in Send_FF mode for this invoice id and the
                        // current fiscal year, and its result goes into the shared dtSearch field.
                        // The header values below are read from its first row, and each of its
                        // rows becomes one invoice line.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan", "Send_FF", Int64.Parse(dgForosh["ID_tbl_FF", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh, "frmSamane_Moadayan");

                        if (dtSearch.Rows.Count > 0)
                        {


                           

                            // Settlement type comes from the grid text. Cash gives Setm 1, payment
                            // method 3 and the full bill as the paid amount. Credit gives Setm 2
                            // and a paid amount of 0. Mixed gives Setm 3 with the full bill. Credit
                            // and mixed keep Pmt at 8, set again for each row.
                            Pmt = 8;
                            switch (dgForosh["Type_Tasviye1", i].Value.ToString())
                            {
                                case "نقدی":
                                    Setm = 1;
                                    // Math.Round on a double uses banker's rounding, so a Tbill of
                                    // 1234.5 gives "1234" and 1235.5 gives "1236".
                                    pidd = Math.Round(double.Parse(dtSearch.Rows[0]["Tbill"].ToString())).ToString();
                                    Pmt = 3;
                                    break;
                                case "نسیه":
                                    Setm = 2;
                                    pidd = "0";
                                    break;
                                case "نقدی/نسیه":
                                    Setm = 3;
                                    pidd = Math.Round(double.Parse(dtSearch.Rows[0]["Tbill"].ToString())).ToString();
                                    
                                    break;
                            }


                            // Indatim is split on '/' and Tm_C_F on ':'. Each needs at least three
                            // numeric parts, or the indexing or int.Parse throws. For example,
                            // time parts 14, 30, 05 give hour 14, minute 30, second 5.
                            Date1 = dtSearch.Rows[0]["Indatim"].ToString().Split('/');
                            Time1 = dtSearch.Rows[0]["Tm_C_F"].ToString().Split(':');

                            DateTime dtPersian = pr.ToDateTime(int.Parse(Date1[0]), int.Parse(Date1[1]), int.Parse(Date1[2]),
                                int.Parse(Time1[0]), int.Parse(Time1[1]), int.Parse(Time1[2]), 0);

                            Pids = rd.Next(999999999);

                            // Both stamps are Unix milliseconds. A DateTimeOffset built from a
                            // DateTime whose Kind is not Utc takes the machine's local offset, so
                            // the Persian date and time are read as local time.
                            var indatm2 = new DateTimeOffset(DateTime.Now).ToUnixTimeMilliseconds();
                            var dtm = new DateTimeOffset(dtPersian).ToUnixTimeMilliseconds();
                            // For subject indexes 1 and 2, the invoice date is replaced by the
                            // current time.
                            if (cmbSubject_Sorathesab.SelectedIndex == 1 || cmbSubject_Sorathesab.SelectedIndex == 2)// اصلاحی باشد
                            {
                                dtm = new DateTimeOffset(DateTime.Now).ToUnixTimeMilliseconds();
                            }

                            // For index 3, the date comes instead from the Date_Send and Time_Send
                            // stored on this row's earlier record, found through the grid's
                            // ID_tbl_Samane_Moadayan cell and parsed the same Persian way. The id
                            // is parsed as Int64 before it is joined into the SQL text, so a
                            // non-numeric cell throws before any query runs.
                            if (cmbSubject_Sorathesab.SelectedIndex == 3)
                            {
                                dtSearch1 = s1_class.select("select Date_Send,Time_Send from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + Int64.Parse(dgForosh["ID_tbl_Samane_Moadayan", i].Value.ToString()).ToString());
                                Date1 = dtSearch1.Rows[0]["Date_Send"].ToString().Split('/');
                                Time1 = dtSearch1.Rows[0]["Time_Send"].ToString().Split(':');

                                DateTime dtSend = pr.ToDateTime(int.Parse(Date1[0]), int.Parse(Date1[1]), int.Parse(Date1[2]),
                                    int.Parse(Time1[0]), int.Parse(Time1[1]), int.Parse(Time1[2]), 0);

                                dtm = new DateTimeOffset(dtSend).ToUnixTimeMilliseconds();
                            }


                            // Maps subject indexes 0, 1, 2, 3 to 1, 2, 3, 3. Index 3 gives 4,
                            // which is folded back to 3, so indexes 2 and 3 are sent with the same
                            // Ins and stored as the same subject.
                            int ins = cmbSubject_Sorathesab.SelectedIndex + 1;
                            if (ins == 4) ins = 3;

                            string irtaxid = null; // تگ

                            // Only index 0 sends no reference; every other index passes the Taxid
                            // of the earlier submission as Irtaxid.
                            if (cmbSubject_Sorathesab.SelectedIndex == 1 || cmbSubject_Sorathesab.SelectedIndex == 2 || cmbSubject_Sorathesab.SelectedIndex == 3)// اصلاحی یا ابطالی باشد
                                irtaxid = dtSearch.Rows[0]["Taxid"].ToString();


                            // Empty Tinb, Bid, Bpc and Pid columns are sent as null rather than as
                            // an empty string; the blank starting values are overwritten with null
                            // before each check.
                            string tilb = dtSearch.Rows[0]["Tinb"].ToString();// تگ
                            if (dtSearch.Rows[0]["Tinb"].ToString() == "")
                                tilb = null;

                            string bids = "";// تگ
                            bids = null;
                            if (dtSearch.Rows[0]["Bid"].ToString() != "")
                                bids = dtSearch.Rows[0]["Bid"].ToString();
                            string bpcs = "";// تگ
                            bpcs = null;
                            if (dtSearch.Rows[0]["Bpc"].ToString() != "")
                                bpcs = dtSearch.Rows[0]["Bpc"].ToString();

                            string pids = "";// تگ
                            pids = null;
                            if (dtSearch.Rows[0]["Pid"].ToString() != "")
                                pids = dtSearch.Rows[0]["Pid"].ToString();


                            // ClientId and PrivateKey come from row 0 of dtompany, which this
                            // method does not load. Tprdis and Tadis are floored to whole units,
                            // while Tdis, Tvam, Todam and Tbill keep their decimals. Inty and Inp
                            // are the combo indexes plus one, so the first item sends 1. Taxid is
                            // sent empty.
                            TaxRequest detail = new TaxRequest
                            {
                                ClientId = dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString(),
                                PrivateKey = dtompany.Rows[0]["Private_Key_Moadayan"].ToString(),
                                Taxid = "",
                                Header = new TaxRequestHeader
                                {
                                    Indatim = dtm,
                                    Indati2M = indatm2,
                                    Ins = ins,
                                    Inty = cmbType_Sorathesab.SelectedIndex + 1,
                                    Irtaxid = irtaxid,
                                    Tinb = tilb,
                                    Tins = dtSearch.Rows[0]["Tins"].ToString(),
                                    Tob = int.Parse(dtSearch.Rows[0]["Tob"].ToString()),
                                    Bid = bids,
                                    Bpc = bpcs,
                                    Inp = cmbOlgo.SelectedIndex + 1,
                                    Tprdis = Math.Floor(decimal.Parse(dtSearch.Rows[0]["Tprdis"].ToString())),
                                    Tdis = decimal.Parse(dtSearch.Rows[0]["Tdis"].ToString()),
                                    Tadis = Math.Floor(decimal.Parse(dtSearch.Rows[0]["Tadis"].ToString())),
                                    Tvam = decimal.Parse(dtSearch.Rows[0]["Tvam"].ToString()),
                                    Todam = decimal.Parse(dtSearch.Rows[0]["Todam"].ToString()),
                                    Setm = Setm,
                                    Tbill = decimal.Parse(dtSearch.Rows[0]["Tbill"].ToString()),
                                },
                                Payments = new TaxRequestPayment[]
                                {
                                    new TaxRequestPayment
                                    {
                                        // Exactly one payment entry is sent, dated with the same
                                        // dtm as the header. Pv parses pidd as Int64. If the
                                        // settlement text matched no switch case, pidd keeps the
                                        // previous row's value, or the empty string on the first
                                        // row; the empty string throws and ends in the catch.
                                        Pid = pids,
                                        Pdt = dtm,
                                        Pmt = Pmt,
                                        Pv = Int64.Parse(pidd)
                                    }
                                }
                            };


                            // Adds one TaxRequestInvoice for each dtSearch row. Prdis, Adis and
                            // Tsstam are floored, so 1500.75 becomes 1500, while Am, Fee, Dis, Vra
                            // and Vam are parsed unchanged. Any non-numeric value throws and stops
                            // the batch at this row.
                            List<TaxRequestInvoice> Invoices_data = new List<TaxRequestInvoice>();
                            foreach (DataRow dataRow in dtSearch.Rows)
                            {
                                Invoices_data.Add(new  TaxRequestInvoice()
                                {
                                 Sstid =dataRow["Sstid"].ToString(),
                                 Sstt =dataRow["Sstt"].ToString(),
                                 Mu =dataRow["Mu"].ToString(),
                                 Am =decimal.Parse(dataRow["Am"].ToString()),
                                 Fee =decimal.Parse(dataRow["Fee"].ToString()),
                                 Prdis =Math.Floor(decimal.Parse(dataRow["Prdis"].ToString())),
                                 Dis =decimal.Parse(dataRow["Dis"].ToString()),
                                 Adis =Math.Floor(decimal.Parse(dataRow["Adis"].ToString())),
                                 Vra =decimal.Parse(dataRow["Vra"].ToString()),
                                 Vam =decimal.Parse(dataRow["Vam"].ToString()),
                                 Tsstam =Math.Floor(decimal.Parse(dataRow["Tsstam"].ToString())),
                                }) ;
                            }

                            detail.Invoices = Invoices_data;


                            // The gateway base comes from the Tax_Gateway app setting, with a
                            // localhost fallback when the key is absent. ExecutePost sends the
                            // call as a POST, whatever method the RestRequest was created with,
                            // and the serialized detail is the body.
                            var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["Tax_Gateway"] ?? "http://localhost:60606/tax");
                            var request = new RestRequest("upload-tax", Method.Get);
                            request.AddBody(detail);
                            var response = client.ExecutePost(request);
                            // The reply is read into TaxReply. Its Taxid, Uid and ReferenceNumber
                            // are stored below, and btnEstelam_Click sends the Uid and
                            // ReferenceNumber back later.
                            TaxReply data = JsonConvert.DeserializeObject<TaxReply>(response.Content);

                            // A null reply shows a connection error, and break stops the loop, so
                            // no record or log is written for this row or for any later selected
                            // row.
                            if (data == null)
                            {
                                this.Cursor = Cursors.Default;
                                MsgBox.ShowMessage(0, ".حطا در برقراری ارتباط با سرور", "خطا", "تایید", "بله", "انصراف");
                                break;
                            }
                            // Samane is one shared object reused for every row, so its state and
                            // Sstid1 are reset first to keep the previous row's values from
                            // carrying over. Index 0 gives state 1, index 1 gives state 2, and
                            // indexes 2 and 3 give state 3. Only the non-zero indexes keep irtaxid
                            // in Sstid1, and the grid's subject and state cells are updated to
                            // match.
                            Samane._State_Sorathesab = 0; // حالت استعلام قبض
                            Samane._Sstid1 = "";
                            if (cmbSubject_Sorathesab.SelectedIndex == 0)
                            {
                                dgForosh["Subject_Sorathesab1", i].Value = "اصلی";
                                dgForosh["State_Sorathesab1", i].Value = "در حال استعلام ثبت";
                                Samane._State_Sorathesab = 1;
                            }
                            else if (cmbSubject_Sorathesab.SelectedIndex == 1)
                            {
                                dgForosh["Subject_Sorathesab1", i].Value = "اصلاحی";
                                dgForosh["State_Sorathesab1", i].Value = "در حال استعلام اصلاح";
                                Samane._State_Sorathesab = 2;
                                Samane._Sstid1 = irtaxid;
                            }
                            else if (cmbSubject_Sorathesab.SelectedIndex == 2 || cmbSubject_Sorathesab.SelectedIndex == 3)
                            {
                                dgForosh["Subject_Sorathesab1", i].Value = "ابطالی";
                                dgForosh["State_Sorathesab1", i].Value = "در حال استعلام ابطال";
                                Samane._State_Sorathesab = 3;
                                Samane._Sstid1 = irtaxid;
                            }

                            // A later index-3 send splits the stored Date_Send on '/' and
                            // Time_Send on ':', so they are kept as a Persian date string and an
                            // HH:mm:ss time.
                            Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now); // تاریخ ارسال استعلام
                            Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");
                            Samane._Type_Sorathesab = cmbType_Sorathesab.SelectedIndex + 1;
                            Samane._inno = ""; // جزئیات متن استعلام


                            Samane._Subject_Sorathesab = ins; // موضوع استعلام
                            
                            // Gateway values that throw if null reach the catch. TypeSend "MySelf"
                            // marks the record as one this form may inquire about, since the
                            // inquiry refuses records marked "Sam".
                            Samane._Sstid = data.Taxid.ToString(); // شماره یکتای حافظه مالیاتی
                            Samane._Uid = data.Uid.ToString();
                            Samane._ReferenceNumber = data.ReferenceNumber.ToString();
                            Samane._TypeSend_MySelf_Sam = "MySelf"; // نوع استعلام ارسال شده مودی خود شرکت یا معتمد سام ارسال کرده است


                            // Type_Tasviye uses the same 1/2/3 mapping as Setm, but unlike Setm it
                            // falls back to 1 when the grid text matches no case.
                            Samane._Type_Tasviye = 1;

                            switch (dgForosh["Type_Tasviye1", i].Value.ToString())
                            {
                                case "نقدی":
                                    Samane._Type_Tasviye = 1;
                                    break;
                                case "نسیه":
                                    Samane._Type_Tasviye = 2;
                                    break;
                                case "نقدی/نسیه":
                                    Samane._Type_Tasviye = 3;
                                    break;
                            }



                            Samane._Olgo = cmbOlgo.SelectedIndex + 1; // نوع الگوی صندوق

                            // btnEstelam_Click filters on the invoice id and the table name
                            // tbl_FF, together with the fiscal year, to pick the newest record for
                            // an invoice.
                            Samane._ID_tbl_F = Int64.Parse(dgForosh["ID_tbl_FF", i].Value.ToString());
                            Samane._Type_tbl_F = "tbl_FF";

                            Samane.Insert();


                            // After the insert, the grid row shows the chosen type and pattern,
                            // its inno and Sstid cells are cleared, and the subject cell is set
                            // again with the same mapping as above.
                            dgForosh["Type_Sorathesab1", i].Value = cmbType_Sorathesab.Text;
                            dgForosh["inno", i].Value = "";
                            dgForosh["Olgo1", i].Value = cmbOlgo.SelectedText;

                            dgForosh["Sstid", i].Value = "";




                            if (cmbSubject_Sorathesab.SelectedIndex == 0) dgForosh["Subject_Sorathesab1", i].Value = "اصلی";

                            if (cmbSubject_Sorathesab.SelectedIndex == 1) dgForosh["Subject_Sorathesab1", i].Value = "اصلاحی";

                            if (cmbSubject_Sorathesab.SelectedIndex == 2 || cmbSubject_Sorathesab.SelectedIndex == 3)
                                dgForosh["Subject_Sorathesab1", i].Value = "ابطالی";




                            // One log entry is written per sent row. It holds the invoice number,
                            // the counterparty, the send date and the current user, taken from the
                            // first row of dtPermissionUser.
                            log_class._Log_Description = "*ارسال فاکتور به سامانه مودیان*" + System.Environment.NewLine;
                            log_class._Log_Description += "شماره فاکتور : " + dgForosh["N_F", i].Value.ToString() + System.Environment.NewLine;
                            log_class._Log_Description += "طرفحساب فاکتور : " + dgForosh["Name_TarafHesab", i].Value.ToString() + System.Environment.NewLine;
                            log_class._Log_Description += "تاریخ ارسال : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + System.Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + System.Environment.NewLine;


                            log_class._Form_Name = "فرم سامانه مودیان";
                            log_class.insert();

                        }
                        else
                            break;
                    }

                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }
        /// <summary>
        /// Shape of the detail object in an inquiry reply: a success flag plus arrays of warnings
        /// and errors. btnEstelam_Click reads Length on both arrays, so a reply without either key
        /// leaves it null, and the access throws into the catch.
        /// </summary>
        public class TaxDetail
        {
            public bool success { get; set; }
            public StatusWarnings[] warning { get; set; }
            public StatusErrors[] error { get; set; }
        }

        /// <summary>
        /// Warning and error entries share the same layout; only message is shown to the user.
        /// </summary>
        public class StatusWarnings
        {
            public int code { get; set; }
            public string message { get; set; }
        }
        public class StatusErrors
        {
            public int code { get; set; }
            public string message { get; set; }
        }


        /// <summary>
        /// Shape of the whole inquiry reply once btnEstelam_Click has unwrapped its string-encoded
        /// detail: a status array and the detail object.
        /// </summary>
        public class Response
        {
            public Status[] status { get; set; }
            public TaxDetail detail { get; set; }
        }
        /// <summary>
        /// Json.NET fills these lower-case properties from the reply keys, matching names without
        /// regard to case.
        /// </summary>
        public class Status
        {
            public string requestId { get; set; }
            public string packetType { get; set; }
            public string fiscalId { get; set; }
            public bool success { get; set; }
        }

        /// <summary>
        /// For each selected row, finds the newest stored record for the invoice in the current
        /// fiscal year and posts its Uid and ReferenceNumber to the gateway's inquiry path. It then
        /// shows one message per row listing the errors and warnings. A selected row with no stored
        /// record is skipped without any message.
        /// </summary>
        private void btnEstelam_Click(object sender, EventArgs e)
        {
            try

            {


                this.Cursor = Cursors.WaitCursor;

                // Uses the same gateway base as sending; the request made here is replaced for
                // every row before it is used.
                var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["Tax_Gateway"] ?? "http://localhost:60606/tax");
                var request = new RestRequest("inquiry", Method.Get);

                // Loads company row 1 into dtompany, the shared field that btnSend_Click also
                // reads its client id and key from. Each check below stops the whole inquiry when
                // its value is empty. WebService_Moadayan is only checked; the address actually
                // called comes from Tax_Gateway.
                dtompany = s1_class.select("select Name_Comp,NSabt_Comp,Code_E_Comp,Shenase_Comp," +
                                                "WebService_Moadayan,Shenase_Yekta_Hafeze_Malyati_Moadayan,Private_Key_Moadayan from tbl_Comp where ID_tbl_Comp=1");

                if (dtompany.Rows[0]["WebService_Moadayan"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".آدرس وب سرویس سامانه مودیان برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف");
                    return;
                }

                if (dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".شناسه یکتای حافظه مالیاتی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف");
                    return;
                }

                if (dtompany.Rows[0]["Private_Key_Moadayan"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".کلید خصوصی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف");
                    return;
                }



                // Records whether any row was selected, so one message after the loop can report
                // an empty selection.
                Boolean OK_Invoice_Select = false;
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()) == true)
                    {
                        OK_Invoice_Select = true;
                        // top(1) with descending id takes the latest record for this invoice. Both
                        // ids are parsed as Int64 before being joined into the SQL, so the
                        // inserted text holds only digits.
                        dtSearch = s1_class.select("select top(1) ID_tbl_Samane_Moadayan,Uid,ReferenceNumber,Sstid ," +
                                                    "Subject_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan " +
                                                    "where Type_tbl_F=N'tbl_FF' and " +
                                                    "ID_tbl_F=" + Int64.Parse(dgForosh["ID_tbl_FF", i].Value.ToString()).ToString() + " " +
                                                    "and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Samane_Moadayan desc");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // A record sent with type Sam cannot be inquired about here. The
                            // message and return end the whole loop, so later selected rows are
                            // not inquired either.
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                            {
                                MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای استعلام به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف");
                                return;
                            }


                            request = new RestRequest("inquiry", Method.Get);
                            // The inquiry body carries the company's client id and key together
                            // with the Uid and ReferenceNumber saved from the send reply.
                            request.AddBody(new TaxInquiry
                            {
                                ClientId = dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString(),
                                PrivateKey = dtompany.Rows[0]["Private_Key_Moadayan"].ToString(),
                                Uid = dtSearch.Rows[0]["Uid"].ToString(),
                                ReferenceNumber = dtSearch.Rows[0]["ReferenceNumber"].ToString()
                            });

                            var response = client.ExecutePost(request);
                            // The reply is first parsed as a generic JObject, and only its detail
                            // token is mapped to TaxDetail. A reply without a detail key makes the
                            // indexer return null, and ToString then throws into the catch. If
                            // detail maps to null, the invoice is reported as suspended and the
                            // handler stops.
                            var _result = JsonConvert.DeserializeObject<JObject>(response.Content);
                            TaxDetail data = JsonConvert.DeserializeObject<TaxDetail>(_result["detail"].ToString());
                            if (data == null)
                            {
                                MsgBox.ShowMessage(0, ".فاکتور در حالت تعلیق قرار دارد", "استغلام وضعیت", "تایید", "بله", "انصراف");
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            // Unwraps a detail that arrives as a JSON-encoded string. For example,
                            // "detail":"{\"a\":1}"} first loses its backslashes, then "{ becomes
                            // {, then }"} becomes }}, which leaves "detail":{"a":1}}.
                            string responseData = response.Content.ToString().Replace("\\", "").Replace("\"{", "{").Replace("}\"}", "}}");
                            Response data1 = JsonConvert.DeserializeObject<Response>(responseData);
                            string error = "";
                            // Each error message is followed by " __ " and a blank line, and each
                            // warning by " __ " and one line break. An empty array is replaced by
                            // a fixed no-errors or no-warnings line.
                            if (data.error.Length == 0) error = " خطایی وجود ندارد " + System.Environment.NewLine;
                            for (int j = 0; j < data.error.Length; j++)
                            {
                                error += data.error[j].message.ToString() +
                               " __ " + System.Environment.NewLine + System.Environment.NewLine;
                            }



                            string warning = "";
                            if (data.warning.Length == 0) warning = " هشداری وجود ندارد " + System.Environment.NewLine;
                            for (int j = 0; j < data.warning.Length; j++)
                            {
                                warning += data.warning[j].message.ToString() +
                               " __ " + System.Environment.NewLine;
                            }

                            // The message is built from the inside out: the headed error list,
                            // then the headed warning list, and finally a prefix with the row
                            // number i + 1, so the first grid row shows as 1.
                            error = " : لیست خطاها " + System.Environment.NewLine + error + System.Environment.NewLine;
                            warning = " : لیست هشدارها " + System.Environment.NewLine + warning + System.Environment.NewLine;

                            error += System.Environment.NewLine + warning + System.Environment.NewLine;


                            error = ": فاکتور ردیف " + (i + 1).ToString() + System.Environment.NewLine + error + System.Environment.NewLine;



                            // A message appears when the reply has an error or a warning, or
                            // succeeded; only a successful reply changes the state.
                            if (data.error.Length != 0 || data.warning.Length != 0 || data.success)
                            {

                                // On success, the stored subject picks the new state: 1 gives 0, 2
                                // gives 4, 3 gives 5. Any other subject leaves
                                // Samane._State_Sorathesab at whatever the shared object last
                                // held. The record id is set before Update_State_Sorathesab so the
                                // update targets this record.
                                if (data.success)
                                {
                                    if (dtSearch.Rows[0]["Subject_Sorathesab"].ToString() == "1") Samane._State_Sorathesab = 0; // حالت استعلام قبض-اصلی
                                    if (dtSearch.Rows[0]["Subject_Sorathesab"].ToString() == "2") Samane._State_Sorathesab = 4; // حالت استعلام قبض-اصلاحی
                                    if (dtSearch.Rows[0]["Subject_Sorathesab"].ToString() == "3") Samane._State_Sorathesab = 5; // حالت استعلام قبض-ابطالی
                                    Samane._ID_tbl_Samane_Moadayan = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Samane_Moadayan"].ToString());
                                    Samane.Update_State_Sorathesab();

                                    error += System.Environment.NewLine + ".فاکتور با موفقیت در سامانه مودیان ثبت شده است" + System.Environment.NewLine;

                                }
                                else
                                {

                                    // On failure the stored state is left as it was, and only a
                                    // failure line is added to the message.
                                    error += System.Environment.NewLine + "ثبت فاکتور در سامانه مودیان با خطا مواجه شده است" + System.Environment.NewLine;
                                }



                                MsgBox.ShowMessage(0, error, "استغلام وضعیت", "تایید", "بله", "انصراف");
                            }
                        }
                    }

                }

                if (OK_Invoice_Select == false) MsgBox.ShowMessage(0, ".فاکتور فروشی جهت استعلام انتخاب نشده است", "خطا", "تایید", "بله", "انصراف");

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed parse or a missing JSON field, stops the
                // remaining rows; states already updated for earlier rows stay updated.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }
    }
}
