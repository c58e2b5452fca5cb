/*
 * Sends the checked service invoices in the dgKhed grid to a tax gateway, and later asks the
 * gateway for their status. The send handler walks the checked grid rows and loads each invoice's
 * header and lines through a stored procedure. It builds a Tax.TaxRequest, posts it, and stores
 * the reply's Taxid, Uid and ReferenceNumber through Samane.Insert, along with a log entry. The
 * inquiry handler reads the newest stored record for each checked row, posts its Uid, and on
 * success moves that record's state forward through Samane.Update_State_Sorathesab. Both handlers
 * share form fields such as the row counter i, dtSearch, dtompany and Samane, and the inquiry
 * relies on the Uid and Subject_Sorathesab that the send stored.
 */
using ClassLayer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : Form
    {

        #region برای مچ شدن باکس هوی من ست شود Select_Forosh سلول یک باکس هوی من、

        /// <summary>
        /// One try covers the whole handler, so an exception at any row ends the loop, resets the
        /// cursor and shows the message. Rows already processed keep their stored records and grid
        /// text. The handler reads dtompany.Rows[0] for the client id and private key but does not
        /// load that table here, so it must already hold the company row; btnEstelam_Khed_Click is
        /// one place that fills it.
        /// </summary>
        private void btnSend_Khed_Click(object sender, EventArgs e)
        {

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // When the check fails, the handler returns before it touches any row.
                if (Chek_Values_To_Save_Khed() == false)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }



                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();//برای تبدیل رشته به تاریخ با فرمت شمسی

                // ssd holds the date parts split on '/' and SSt holds the time parts split on ':'.
                // Both are reused when the stored send date is read back for subject index 3.
                string[] ssd, SSt;


                // These hold per-row values for optional header fields, and each row assigns them
                // again before they are used.
                string Taxid = "";

                string Tinb = "";

                string iinty = "";

                string iims = "";

                string iinp = "";

                string iny = "";

                // Pmt is assigned only inside the settlement switch below, and its text is later
                // parsed with long.Parse into the payment's Pv.
                string Pmt = "";

                Random rand = new Random();


                long Global_Req_ID = 0;

                int Setm = 0;

                int Pmt1 = 8;

                // i is a form field, not a local, and the inquiry handler's loop uses it too. Here
                // it runs over grid rows 0 to Rows.Count-1.
                i = 0;
                while (i < dgKhed.Rows.Count)
                {
                    // A row counts as selected only when its check cell is non-null, non-blank and
                    // parses to true. Convert.ToBoolean throws on any text other than True or
                    // False, and that throw lands in the catch block.
                    if (dgKhed["Select_Forosh_Khed", i].Value != null && dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                    {
                        // Factors runs the procedure in Send_FF mode for this invoice id and
                        // fiscal year, filtered by Where_Querey_In_Forosh_Khed. Each returned row
                        // becomes one invoice line below, and the header fields come from row 0.
                        // An empty result breaks out of the loop, so no later row is sent.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed", "Send_FF", long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Forosh_Khed, "frmSamane_Moadayan");
                        if (dtSearch.Rows.Count > 0)
                        {

                            // The settlement label in the grid sets Setm (1, 2 or 3) and the paid
                            // amount Pmt. Only the cash case sets Pmt1 to 3; otherwise it keeps
                            // 8, set again for each row. For credit Pmt is "0", so the
                            // payment's Pv becomes 0.
                            Pmt1 = 8;
                            switch (dgKhed["Type_Tasviye1_Khed", i].Value.ToString())
                            {
                                case "نقدی":
                                    // Math.Round rounds to even, so a Tbill of 1250.5 becomes
                                    // "1250" and 1251.5 becomes "1252".
                                    Setm = 1; Pmt = Math.Round(double.Parse(dtSearch.Rows[0]["Tbill"].ToString())).ToString(); Pmt1 = 3;
                                    break;
                                case "نسیه":
                                    Setm = 2; Pmt = "0";
                                    break;
                                case "نقدی/نسیه":
                                    Setm = 3; Pmt = Math.Round(double.Parse(dtSearch.Rows[0]["Tbill"].ToString())).ToString();
                                    break;
                            }


                            // The split expects three parts each: for "1402/05/10" and "14:30:05"
                            // the parts become 1402, 5, 10 and 14, 30, 5.
                            ssd = dtSearch.Rows[0]["Indatim"].ToString().Split('/');
                            SSt = dtSearch.Rows[0]["Tm_C_FF_KHed"].ToString().Split(':');

                            // pc.ToDateTime reads the parts as a Persian calendar date, so d is
                            // the Gregorian DateTime of that same moment.
                            DateTime d = pc.ToDateTime(Convert.ToInt32(ssd[0]), Convert.ToInt32(ssd[1]), Convert.ToInt32(ssd[2]), Convert.ToInt32(SSt[0]), Convert.ToInt32(SSt[1]), Convert.ToInt32(SSt[2]), 0);

                            Global_Req_ID = rand.Next(999999999);

                            // The cast to DateTimeOffset treats a local or unspecified DateTime as
                            // local time, so both millisecond stamps follow the machine's time
                            // zone.
                            long Indati2M = ((DateTimeOffset)DateTime.Now).ToUnixTimeMilliseconds();

                            long Indatim = ((DateTimeOffset)d).ToUnixTimeMilliseconds();
                            // For subject indexes 1 and 2, the invoice time is replaced by the
                            // current time, so Indatim and Indati2M end up almost equal.
                            if (cmbSubject_Sorathesab_Khed.SelectedIndex == 1 || cmbSubject_Sorathesab_Khed.SelectedIndex == 2)
                                Indatim = ((DateTimeOffset)DateTime.Now).ToUnixTimeMilliseconds();


                            // For index 3, the time comes from the Date_Send and Time_Send saved
                            // by an earlier send of the record named in the row's
                            // ID_tbl_Samane_Moadayan_Khed cell. If that query returns no row,
                            // Rows[0] throws and the handler ends in the catch block.
                            if (cmbSubject_Sorathesab_Khed.SelectedIndex == 3)
                            {
                                dtSearch1 = s1_class.select("select Date_Send,Time_Send from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + long.Parse(dgKhed["ID_tbl_Samane_Moadayan_Khed", i].Value.ToString()).ToString());
                                ssd = dtSearch1.Rows[0]["Date_Send"].ToString().Split('/');
                                SSt = dtSearch1.Rows[0]["Time_Send"].ToString().Split(':');

                                DateTime d1 = pc.ToDateTime(Convert.ToInt32(ssd[0]), Convert.ToInt32(ssd[1]), Convert.ToInt32(ssd[2]), Convert.ToInt32(SSt[0]), Convert.ToInt32(SSt[1]), Convert.ToInt32(SSt[2]), 0);

                                Indatim = ((DateTimeOffset)d1).ToUnixTimeMilliseconds();
                            }

                            // Ins turns the subject index into the code that is sent and stored:
                            // 0→1, 1→2, 2→3, and 3 also →3. Indexes 2 and 3 therefore send the
                            // same code and differ only in where Indatim comes from.
                            int Ins = cmbSubject_Sorathesab_Khed.SelectedIndex + 1;
                            if (Ins == 4)
                                Ins = 3;

                            // Index 0 sends no referenced tax id, so Irtaxid is null; every other
                            // index sends the stored Taxid of the earlier invoice. The request's
                            // own top-level Taxid stays empty.
                            Taxid = null;
                            if (cmbSubject_Sorathesab_Khed.SelectedIndex != 0)
                                Taxid = dtSearch.Rows[0]["Taxid"].ToString();

                            // This and the optional fields below go out as null rather than an
                            // empty string when their column is blank.
                            Tinb = dtSearch.Rows[0]["Tinb"].ToString();
                            if (dtSearch.Rows[0]["Tinb"].ToString() == "")
                                Tinb = null;

                            iinty = "";

                            iinty = null;
                            if (dtSearch.Rows[0]["Bid"].ToString() != "")
                                iinty = dtSearch.Rows[0]["Bid"].ToString();

                            iims = "";

                            iims = null;
                            if (dtSearch.Rows[0]["Bpc"].ToString() != "")
                                iims = dtSearch.Rows[0]["Bpc"].ToString();

                            iinp = dtSearch.Rows[0]["Crn"].ToString();
                            if (dtSearch.Rows[0]["Crn"].ToString() == "")
                                iinp = null;

                            iny = "";

                            iny = null;
                            if (dtSearch.Rows[0]["Pid"].ToString() != "")
                                iny = dtSearch.Rows[0]["Pid"].ToString();

                            // Most header fields come straight from row 0. Inty and Inp are combo
                            // indexes plus one, so index 0 sends 1. Numeric columns are parsed
                            // with int.Parse and decimal.Parse under the current culture, and a
                            // blank or non-numeric value throws into the catch block.
                            Tax.TaxRequest _taxRequest = new Tax.TaxRequest
                            {
                                ClientId = dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString(),
                                PrivateKey = dtompany.Rows[0]["Private_Key_Moadayan"].ToString(),
                                Taxid = "",

                                Header = new Tax.TaxRequestHeader()
                                {
                                    Indatim = Indatim,
                                    Indati2M = Indati2M,
                                    Ins = Ins,
                                    Inty = cmbType_Sorathesab_Khed.SelectedIndex + 1,
                                    Irtaxid = Taxid,
                                    Tinb = Tinb,
                                    Tins = dtSearch.Rows[0]["Tins"].ToString(),
                                    Tob = int.Parse(dtSearch.Rows[0]["Tob"].ToString()),
                                    Crn = iinp,
                                    Sbc = (dtSearch.Rows[0]["Sbc"].ToString() == "" ? null : dtSearch.Rows[0]["Sbc"].ToString()),
                                    Bid = iinty,
                                    Bpc = iims,
                                    Inp = cmbOlgo_Khed.SelectedIndex + 1,
                                    Tprdis = decimal.Parse(dtSearch.Rows[0]["Tprdis"].ToString()),
                                    Tdis = decimal.Parse(dtSearch.Rows[0]["Tdis"].ToString()),
                                    Tadis = decimal.Parse(dtSearch.Rows[0]["Tadis"].ToString()),
                                    Tvam = decimal.Parse(dtSearch.Rows[0]["Tvam"].ToString()),
                                    Todam = decimal.Parse(dtSearch.Rows[0]["Todam"].ToString()),
                                    Setm = Setm,
                                    Tbill = decimal.Parse(dtSearch.Rows[0]["Tbill"].ToString())
                                },
                                Payments = new Tax.TaxRequestPayment[]
                                            {
                                                new Tax.TaxRequestPayment()
                                             {
                                                 // Exactly one payment entry is sent. It is dated
                                                 // with Indatim, and its Pid is null when the Pid
                                                 // column is blank.
                                                 Pid = iny,
                                                Pdt = Indatim,
                                                Pmt = Pmt1,
                                                Pv = long.Parse( Pmt.ToString()),
                                             },
                                            },
                            };

                            // Every returned row becomes one invoice line, so header row 0 also
                            // supplies the first line.
                            System.Collections.Generic.List<Tax.TaxRequestInvoice> l = new System.Collections.Generic.List<Tax.TaxRequestInvoice>();

                            foreach (System.Data.DataRow dr in dtSearch.Rows)
                            {
                                l.Add(new Tax.TaxRequestInvoice()
                                {
                                    Sstid = dr["Sstid"].ToString(),
                                    Sstt = dr["Sstt"].ToString(),
                                    Mu = dr["Mu"].ToString(),
                                    Am = decimal.Parse(dr["Am"].ToString()),
                                    Fee = decimal.Parse(dr["Fee"].ToString()),
                                    Prdis = decimal.Parse(dr["Prdis"].ToString()),
                                    Dis = decimal.Parse(dr["Dis"].ToString()),
                                    Adis = decimal.Parse(dr["Adis"].ToString()),
                                    Vra = decimal.Parse(dr["Vra"].ToString()),
                                    Vam = decimal.Parse(dr["Vam"].ToString()),
                                    Tsstam = decimal.Parse(dr["Tsstam"].ToString())
                                });
                            }

                            _taxRequest.Invoices = l;


                            // The gateway address comes from the Tax_Gateway app setting, with a
                            // local address used when that key is absent.
                            var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["Tax_Gateway"] ?? "http://localhost:60606/tax");
                            // ExecutePost below sends this request as a POST, with _taxRequest
                            // serialized as the body.
                            var request = new RestRequest("upload-tax", Method.Get);


                            request.AddBody(_taxRequest);

                            var response = client.ExecutePost(request);


                            // An empty body deserializes to null and takes the branch below. A
                            // null Content makes DeserializeObject throw, which ends in the catch
                            // block.
                            var _reply = JsonConvert.DeserializeObject<Tax.TaxReply>(response.Content);

                            if (_reply == null)
                            {
                                this.Cursor = Cursors.Default;
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حطا در برقراری ارتباط با سرور", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // break stops the whole row loop, so no record is stored for this
                                // row and later rows are not sent.
                                break;
                            }





                            // States 1, 2 and 3 mark a main, corrective or cancellation send as
                            // waiting for inquiry, and the inquiry handler later replaces them
                            // with 0, 4 or 5 on success. _Sstid1 keeps the referenced tax id, but
                            // only for corrective and cancellation sends.
                            Samane._State_Sorathesab = 0;
                            Samane._Sstid1 = "";
                            if (cmbSubject_Sorathesab_Khed.SelectedIndex == 0)
                            {
                                dgKhed["Subject_Sorathesab1_Khed", i].Value = "اصلی";
                                dgKhed["State_Sorathesab1_Khed", i].Value = "در حال استعلام ثبت";
                                Samane._State_Sorathesab = 1;
                            }
                            else
                                if (cmbSubject_Sorathesab_Khed.SelectedIndex == 1)
                            {
                                dgKhed["Subject_Sorathesab1_Khed", i].Value = "اصلاحی";
                                dgKhed["State_Sorathesab1_Khed", i].Value = "در حال استعلام اصلاح";
                                Samane._State_Sorathesab = 2;

                                Samane._Sstid1 = Taxid;

                            }
                            else
                                    if (cmbSubject_Sorathesab_Khed.SelectedIndex == 2 || cmbSubject_Sorathesab_Khed.SelectedIndex == 3)
                            {
                                dgKhed["Subject_Sorathesab1_Khed", i].Value = "ابطالی";
                                dgKhed["State_Sorathesab1_Khed", i].Value = "در حال استعلام ابطال";
                                Samane._State_Sorathesab = 3;

                                Samane._Sstid1 = Taxid;

                            }


                            // Date_Send is later split on '/' and Time_Send on ':' by the index-3
                            // branch above, when a cancellation reads this record back.
                            Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                            Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");
                            Samane._Type_Sorathesab = cmbType_Sorathesab_Khed.SelectedIndex + 1;

                            Samane._inno = "";

                            // _Subject_Sorathesab stores Ins (1, 2 or 3), which the inquiry
                            // handler reads back to choose the success state.
                            Samane._Subject_Sorathesab = Ins;


                            // The gateway's Taxid, Uid and ReferenceNumber are stored, and this
                            // Uid is what the inquiry handler sends later. If any of these members
                            // is null, the call throws and the row gets no stored record.
                            Samane._Sstid = _reply.Taxid.ToString();
                            Samane._Uid = _reply.Uid.ToString();
                            Samane._ReferenceNumber = _reply.ReferenceNumber.ToString();

                            // MySelf marks a send made through this gateway, and the inquiry
                            // handler turns away records marked Sam.
                            Samane._TypeSend_MySelf_Sam = "MySelf";

                            // The default of 1 stays when the label matches none of the three
                            // cases.
                            Samane._Type_Tasviye = 1;
                            switch (dgKhed["Type_Tasviye1_Khed", i].Value.ToString())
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


                            Samane._Olgo = cmbOlgo_Khed.SelectedIndex + 1;

                            // _ID_tbl_F and _Type_tbl_F tie the record to this invoice. The
                            // inquiry handler finds the newest record by these two values plus the
                            // fiscal year.
                            Samane._ID_tbl_F = long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                            Samane._Type_tbl_F = "tbl_FF_KHed";
                            // Samane is a shared form-level object, and each row overwrites the
                            // fields above before Insert.
                            Samane.Insert();


                            // The grid cells are refreshed locally from the combo texts, and the
                            // inno and Sstid cells are cleared.
                            dgKhed["Type_Sorathesab1_Khed", i].Value = cmbType_Sorathesab_Khed.Text;
                            dgKhed["inno_Khed", i].Value = "";
                            dgKhed["Olgo1_Khed", i].Value = cmbOlgo_Khed.Text;
                            dgKhed["Sstid_Khed", i].Value = "";

                            if (cmbSubject_Sorathesab_Khed.SelectedIndex == 0)
                                dgKhed["Subject_Sorathesab1_Khed", i].Value = "اصلی";
                            else
                                if (cmbSubject_Sorathesab_Khed.SelectedIndex == 1)
                                dgKhed["Subject_Sorathesab1_Khed", i].Value = "اصلاحی";
                            else
                                      if (cmbSubject_Sorathesab_Khed.SelectedIndex == 2 || cmbSubject_Sorathesab_Khed.SelectedIndex == 3)
                                dgKhed["Subject_Sorathesab1_Khed", i].Value = "ابطالی";

                            // The log entry records the invoice number, the party, the send date
                            // and the current user from dtPermissionUser row 0, and
                            // log_class.insert then saves it.
                            log_class._Log_Description = "*ارسال فاکتور به سامانه مودیان*" + Environment.NewLine;
                            log_class._Log_Description += "شماره فاکتور : " + dgKhed["N_FF_KHed", i].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "طرفحساب فاکتور : " + dgKhed["Name_TarafHesab_Khed", i].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ ارسال : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                            log_class._Form_Name = "فرم سامانه مودیان";

                            log_class.insert();
                        }
                        else
                            break;
                    }

                    // The counter moves on for every row, checked or not.
                    i++;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }






       
        #endregion





        #region برای مچ شدن باکس هوی من ست شود Select_Forosh سلول یک باکس هوی من、

        /// <summary>
        /// Asks the gateway for the status of each checked service invoice, using the Uid from that
        /// invoice's newest stored record. The handler returns early, leaving the remaining rows
        /// unchecked, in three cases: a company setting is blank, a record was sent through Sam, or
        /// the reply's detail deserializes to null.
        /// </summary>
        private void btnEstelam_Khed_Click(object sender, EventArgs e)
        {

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The client is created once. request is replaced for each row, so each body holds
                // just one inquiry.
                var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["Tax_Gateway"] ?? "http://localhost:60606/tax");
                var request = new RestRequest("inquiry", Method.Get);

                // Company row 1 supplies the client id and private key, and the send handler reads
                // this same table.
                dtompany = s1_class.select("select Name_Comp,NSabt_Comp,Code_E_Comp,Shenase_Comp,WebService_Moadayan,Shenase_Yekta_Hafeze_Malyati_Moadayan,Private_Key_Moadayan from tbl_Comp where ID_tbl_Comp=1");

                // WebService_Moadayan is only checked for being filled in; the address actually
                // used is the Tax_Gateway setting.
                if (dtompany.Rows[0]["WebService_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".آدرس وب سرویس سامانه مودیان برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شناسه یکتای حافظه مالیاتی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (dtompany.Rows[0]["Private_Key_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کلید خصوصی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // select records whether any row was checked, so the closing message appears only
                // when none was.
                bool select = false;

                i = 0;
                while (i < dgKhed.Rows.Count)
                {
                    if (dgKhed["Select_Forosh_Khed", i].Value != null && dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                    {
                        select = true;
                        // top(1) with a descending id picks the newest record for this invoice in
                        // the current fiscal year. A checked row with no record is skipped without
                        // a message.
                        dtSearch = s1_class.select("select top(1) ID_tbl_Samane_Moadayan,Uid,ReferenceNumber,Sstid,Subject_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Samane_Moadayan desc");
                        if (dtSearch.Rows.Count > 0)
                        {

                            // A record sent through Sam ends the whole handler, so later checked
                            // rows are not queried.
                            if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای استعلام به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // The inquiry carries only the client credentials and the stored Uid.
                            var request11 = new Tax.TaxInquiry
                            {
                                ClientId = dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString(),
                                PrivateKey = dtompany.Rows[0]["Private_Key_Moadayan"].ToString(),
                                Uid = dtSearch.Rows[0]["Uid"].ToString(),
                            };

                            request = new RestRequest("inquiry", Method.Get);
                            request.AddBody(request11);

                            var response = client.ExecutePost(request);

                            // The reply's detail member holds the status, and its text is
                            // deserialized again into TaxDetail. If the reply has no detail
                            // member, detailToken is null and the ToString call throws into the
                            // catch block.
                            JObject stuff = JsonConvert.DeserializeObject<JObject>(response.Content);

                            JToken detailToken = stuff["detail"];
                            string detailString = detailToken.ToString();

                            var detailObj = JsonConvert.DeserializeObject<TaxDetail>(detailString);

                            // A null detail is reported as a suspended invoice and ends the
                            // handler, so the remaining rows are not queried.
                            if (detailObj == null)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور در حالت تعلیق قرار دارد", "استغلام وضعیت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }



                            // ! convert Json to object
                            var yourString = response.Content.ToString().Replace(@"\", "").Replace("\"{", "{").Replace("}\"}", "}}");

                            var value = JsonConvert.DeserializeObject<Response>(yourString); // ! using Newtonsoft



                            string strMessage = "";
                            // Each error's message is followed by " __ " and a blank line. An
                            // empty error array gives a single no-errors line instead.
                            if (detailObj.error.Length == 0)
                                strMessage = " خطایی وجود ندارد " + Environment.NewLine;
                            for (int i1 = 0; i1 < detailObj.error.Length; i1++)
                            {
                                strMessage += detailObj.error[i1].message.ToString() + " __ " + Environment.NewLine + Environment.NewLine;
                            }

                            string strMessage1 = "";
                            if (detailObj.warning.Length == 0)
                                strMessage1 = " هشداری وجود ندارد " + Environment.NewLine;
                            // Warnings use the same layout but end each entry with a single line
                            // break.
                            for (int i1 = 0; i1 < detailObj.warning.Length; i1++)
                            {
                                strMessage1 += detailObj.warning[i1].message.ToString() + " __ " + Environment.NewLine;
                            }

                            strMessage = " : لیست خطاها " + Environment.NewLine + strMessage + Environment.NewLine;
                            strMessage1 = " : لیست هشدارها " + Environment.NewLine + strMessage1 + Environment.NewLine;

                            strMessage = strMessage + Environment.NewLine + strMessage1 + Environment.NewLine;
                            // The heading numbers the grid row from 1, so row index 0 shows as 1.
                            strMessage = ": فاکتور ردیف " + (i + 1).ToString() + Environment.NewLine + strMessage + Environment.NewLine;

                            // The message box appears when an error or a warning is present, or
                            // the reply succeeded; only a successful reply updates the state.
                            if (detailObj.error.Length != 0 || detailObj.warning.Length != 0 || detailObj.success)
                            {
                                // Subjects 1, 2 and 3 (main, corrective and cancellation) map to
                                // final states 0, 4 and 5, replacing the waiting states 1, 2 and 3
                                // set at send time.
                                if (detailObj.success == true)
                                {

                                    if (dtSearch.Rows[0]["Subject_Sorathesab"].ToString() == "1")
                                        Samane._State_Sorathesab = 0;
                                    if (dtSearch.Rows[0]["Subject_Sorathesab"].ToString() == "2")
                                        Samane._State_Sorathesab = 4;
                                    if (dtSearch.Rows[0]["Subject_Sorathesab"].ToString() == "3")
                                        Samane._State_Sorathesab = 5;

                                    // Update_State_Sorathesab gets the newest record's id, so only
                                    // that record changes.
                                    Samane._ID_tbl_Samane_Moadayan = long.Parse(dtSearch.Rows[0]["ID_tbl_Samane_Moadayan"].ToString());
                                    Samane.Update_State_Sorathesab();

                                    strMessage = strMessage + Environment.NewLine + ".فاکتور با موفقیت در سامانه مودیان ثبت شده است"+Environment.NewLine;
                                }
                                else
                                {
                                    // Without success, the message ends with a failure line and
                                    // the stored state stays as it was.
                                    strMessage = strMessage + Environment.NewLine +"ثبت فاکتور در سامانه مودیان با خطا مواجه شده است"+ Environment.NewLine;
                                }
                                FarsiMessageBox.MsgBox.ShowMessage(0, strMessage, "استغلام وضعیت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }

                        }
                    }
                    
                    i++;
                }

                if (select == false)
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خدمتی جهت استعلام انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception, including parse or network failures, resets the cursor and shows
                // its message. Rows already updated keep their new state.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        #endregion
    }
}
