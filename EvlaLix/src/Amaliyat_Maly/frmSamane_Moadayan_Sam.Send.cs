/*
 * Sends each ticked invoice of the sales grid dgForosh to the Sam web service as a tax-system
 * request, one HTTP call per invoice. btnSend_Click reads the invoice's header and lines from
 * Proc_tbl_Samane_Moadayan, converts the stored Persian date and time to Unix milliseconds, draws
 * an unused serial number from Seq_inno and builds an InvoiceRequest. Sendd posts the request
 * through Post_To_Sam, which takes the base address and bearer token from the first row of
 * dtompany. When the reply reports success, Sendd fills the shared Samane object and inserts one
 * tbl_Samane_Moadayan record. Gett uses the same transport for status queries, and the two export
 * handlers write a grid to Excel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.SamTaxClass;
using Newtonsoft.Json;
using RestSharp;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam
    {
        /// <summary>
        /// Sends the ticked sales invoices through the trusted company Sam, as btnSend_Khed_Click
        /// does for service invoices.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Every failure inside the loop, including parse errors and errors raised by
            // Post_To_Sam, ends up in the single catch below. The rows after the failing one are
            // then not sent, while invoices already sent keep their records.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Chek_Values_To_Save gates the whole batch, so when it fails nothing is sent and
                // this method shows no message of its own.
                if (!Chek_Values_To_Save())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                // PersianCalendar turns the Solar Hijri year, month and day stored in Indatim into
                // a Gregorian DateTime further down.
                PersianCalendar pc = new PersianCalendar();
                string[] ss, ss1;

                // These are declared once for the batch and overwritten for each ticked row before
                // they are used.
                string inno_Out = "";
                string irinno_Out = "";
                string Sbc_Out = "";

                string Nobat_Send_Type = "";

                // IsSend_Irsal becomes setm in the header and is set only inside the payment
                // switch below. A payment label that matches none of its cases leaves the value
                // from the previous ticked row, or 0 on the first one.
                int IsSend_Irsal = 0;
                int Type_Tasviye_Out = 8;

                // Rows are processed in grid order. The index i is passed to Sendd, which uses it
                // to report errors as row i+1 and to read the invoice ID back from the grid.
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    // A null or blank Select_Forosh cell counts as not ticked.
                    if (dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty)
                    {
                        // Any other text must be "True" or "False"; otherwise Convert.ToBoolean
                        // throws and the rest of the batch stops.
                        if (Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString()))
                        {
                            // Send_FF returns one row per line of the chosen tbl_FF invoice.
                            // Header values such as Tbill, Indatim and Tins are always read from
                            // the first row, and every row becomes one InvoiceBody.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                                "Proc_tbl_Samane_Moadayan",
                                "Send_FF",
                                long.Parse(dgForosh["ID_tbl_FF", i].Value.ToString()),
                                GlobalVars.Global_ID_tbl_SalMaly,
                                Where_Querey_In_Forosh,
                                "frmSamane_Moadayan_Sam");
                            // When the procedure returns no rows for a ticked invoice, the else
                            // branch breaks out of the loop, so later ticked rows are not sent
                            // either.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The payment label from Type_Tasviye1 chooses setm: cash gives 1,
                                // credit gives 2 and mixed cash/credit gives 3.
                                switch (dgForosh["Type_Tasviye1", i].Value.ToString())
                                {
                                    case "نقدی":
                                        IsSend_Irsal = 1;
                                        // Math.Round on a double rounds halves to the even
                                        // neighbour, so a Tbill of 2.5 gives "2" and 3.5 gives
                                        // "4".
                                        Nobat_Send_Type = Math.Round(double.Parse(dtSearch.Rows[0]["Tbill"].ToString())).ToString();
                                        Type_Tasviye_Out = 3;
                                        break;
                                    case "نسیه":
                                        IsSend_Irsal = 2;
                                        Nobat_Send_Type = "0";
                                        break;
                                    case "نقدی/نسیه":
                                        IsSend_Irsal = 3;
                                        Nobat_Send_Type = Math.Round(double.Parse(dtSearch.Rows[0]["Tbill"].ToString())).ToString();
                                        break;
                                }

                                // Indatim is split on '/' into year, month and day, and Tm_C_F is
                                // split on ':' into hour, minute and second. Fewer than three
                                // parts makes the indexing throw and ends the batch.
                                ss = dtSearch.Rows[0]["Indatim"].ToString().Split('/');
                                ss1 = dtSearch.Rows[0]["Tm_C_F"].ToString().Split(':');
                                // The DateTime has Kind Unspecified, so DateTimeOffset treats it
                                // as local wall time and the Unix milliseconds include the
                                // machine's time-zone offset.
                                DateTime dt = pc.ToDateTime(Convert.ToInt32(ss[0]), Convert.ToInt32(ss[1]), Convert.ToInt32(ss[2]), Convert.ToInt32(ss1[0]), Convert.ToInt32(ss1[1]), Convert.ToInt32(ss1[2]), 0);
                                long Indatim = new DateTimeOffset(dt).ToUnixTimeMilliseconds();
                                // For subject index 1 or 2, the stored invoice date is replaced by
                                // the current time, and irinno below carries the invoice's stored
                                // inno.
                                if (cmbSubject_Sorathesab.SelectedIndex == 1 || cmbSubject_Sorathesab.SelectedIndex == 2)
                                    Indatim = new DateTimeOffset(DateTime.Now).ToUnixTimeMilliseconds();
                                irinno_Out = null;
                                if (cmbSubject_Sorathesab.SelectedIndex == 1 || cmbSubject_Sorathesab.SelectedIndex == 2)
                                    irinno_Out = dtSearch.Rows[0]["inno"].ToString();
                                // Sbc_Out is filled from the Tinb column and sent as tinb, while
                                // the header's sbc comes straight from the Sbc column. Empty text
                                // in either column becomes null.
                                Sbc_Out = dtSearch.Rows[0]["Tinb"].ToString();
                                if (dtSearch.Rows[0]["Tinb"].ToString() == "")
                                    Sbc_Out = null;

                                // Bid, Bpc and Crn follow the same rule: an empty column gives
                                // null rather than an empty string in the request.
                                string Bid_Out = "";
                                Bid_Out = null;
                                if (dtSearch.Rows[0]["Bid"].ToString() != "")
                                    Bid_Out = dtSearch.Rows[0]["Bid"].ToString();

                                string Bpc_Out = "";
                                Bpc_Out = null;
                                if (dtSearch.Rows[0]["Bpc"].ToString() != "")
                                    Bpc_Out = dtSearch.Rows[0]["Bpc"].ToString();

                                string Crn_Out = dtSearch.Rows[0]["Crn"].ToString();
                                if (dtSearch.Rows[0]["Crn"].ToString() == "")
                                    Crn_Out = null;

                                string Pid_Out = "";
                                Pid_Out = null;
                                if (dtSearch.Rows[0]["Pid"].ToString() != "")
                                    Pid_Out = dtSearch.Rows[0]["Pid"].ToString();

                                List<InvoiceBody> lstBody = new List<InvoiceBody>();

                                foreach (DataRow row in dtSearch.Rows)
                                {
                                    // Line amounts are parsed with the current culture's decimal
                                    // rules. prdis, adis and tsstam are floored, so 1234.9 becomes
                                    // 1234, while fee, dis, vra and vam keep their fraction.
                                    lstBody.Add(new InvoiceBody
                                    {
                                        sstid = row["Sstid"].ToString(),
                                        sstt = row["Sstt"].ToString(),
                                        mu = row["Mu"].ToString(),
                                        am = decimal.Parse(row["Am"].ToString()),
                                        fee = decimal.Parse(row["Fee"].ToString()),
                                        prdis = Math.Floor(decimal.Parse(row["Prdis"].ToString())),
                                        dis = decimal.Parse(row["Dis"].ToString()),
                                        adis = Math.Floor(decimal.Parse(row["Adis"].ToString())),
                                        vra = decimal.Parse(row["Vra"].ToString()),
                                        vam = decimal.Parse(row["Vam"].ToString()),
                                        tsstam = Math.Floor(decimal.Parse(row["Tsstam"].ToString()))
                                    });
                                }

                                // Seq_inno values are drawn until one is not yet used in
                                // tbl_Samane_Moadayan. For example, if the sequence yields 105 and
                                // a record already has inno 105, then 106 is drawn next.
                                int isResult = 1;
                                while (isResult == 1)
                                {
                                    dtSearch1 = s1_class.select_Taransaction("SELECT NEXT VALUE FOR Seq_inno AS Last_inno");

                                    if (dtSearch1.Rows.Count > 0)
                                    {
                                        inno_Out = dtSearch1.Rows[0]["Last_inno"].ToString();
                                        // Any row returned here means the number is taken, so it
                                        // is discarded and the loop draws again.
                                        dtSearch1 = s1_class.select_Taransaction(@"select ID_tbl_Samane_Moadayan from tbl_Samane_Moadayan where inno=" + inno_Out);
                                        if (dtSearch1.Rows.Count > 0)
                                        {
                                            isResult = 1;
                                            inno_Out = "";
                                        }
                                        else isResult = 0;
                                    }
                                    else
                                    {
                                        // A sequence query that returns no row stops the whole
                                        // batch after this message, and invoices sent earlier in
                                        // the loop stay sent.
                                        this.Cursor = Cursors.Default;
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره سریال صورتحساب", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                        return;
                                    }
                                }
                                // taxid is sent empty. inty, inp and ins are the combo indices
                                // plus one, so the first item of each gives 1. tprdis and tadis
                                // are floored like the line amounts, and payments is always an
                                // empty list.
                                var request = new InvoiceRequest
                                {
                                    invoice = new Invoice
                                    {
                                        header = new InvoiceHeader
                                        {
                                            taxid = "",
                                            indatim = Indatim,
                                            inty = cmbType_Sorathesab.SelectedIndex + 1,
                                            inno = inno_Out,
                                            irinno = irinno_Out,
                                            inp = cmbOlgo.SelectedIndex + 1,
                                            ins = cmbSubject_Sorathesab.SelectedIndex + 1,
                                            tins = dtSearch.Rows[0]["Tins"].ToString(),
                                            tob = int.Parse(dtSearch.Rows[0]["Tob"].ToString()),
                                            bid = Bid_Out,
                                            tinb = Sbc_Out,
                                            sbc = dtSearch.Rows[0]["Sbc"].ToString() == "" ? null : dtSearch.Rows[0]["Sbc"].ToString(),
                                            bpc = Bpc_Out,
                                            crn = Crn_Out,
                                            tprdis = Math.Floor(decimal.Parse(dtSearch.Rows[0]["Tprdis"].ToString())),
                                            tdis = decimal.Parse(dtSearch.Rows[0]["Tdis"].ToString()),
                                            tadis = Math.Floor(decimal.Parse(dtSearch.Rows[0]["Tadis"].ToString())),
                                            tvam = decimal.Parse(dtSearch.Rows[0]["Tvam"].ToString()),
                                            todam = decimal.Parse(dtSearch.Rows[0]["Todam"].ToString()),
                                            tbill = decimal.Parse(dtSearch.Rows[0]["Tbill"].ToString()),
                                            setm = IsSend_Irsal
                                        },
                                        body = lstBody,
                                        payments = new System.Collections.Generic.List<InvoicePayment>()
                                    }
                                };
                                // The sales path always posts to /enqueue with the table name
                                // tbl_FF, which makes Sendd read ID_tbl_FF from dgForosh.
                                Sendd("/enqueue", request, i, inno_Out, irinno_Out, "tbl_FF");
                            }
                            else
                                break;
                        }
                    }
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Posts a body to the Sam web service of the company settings (Sam_Api + path) with the
        /// stored token, and returns the reply text; a failed call raises its error.
        /// </summary>
        private string Post_To_Sam(string path, object body)
        {
            // Address and token come from the first row of dtompany, so an empty company table
            // throws here. A trailing slash on Sam_Api is dropped before the path is added.
            var client = new RestClient(dtompany.Rows[0]["Sam_Api"].ToString().TrimEnd('/'));
            var request = new RestRequest(path, Method.Post);
            request.AddHeader("Authorization", "Bearer " + dtompany.Rows[0]["Sam_Tocken"].ToString());
            request.AddJsonBody(body);
            // Execute does not throw on an HTTP error status. A reply with a body is therefore
            // returned and parsed by the caller, and only an empty body becomes an exception.
            var response = client.Execute(request);
            if (string.IsNullOrEmpty(response.Content))
                throw new Exception(response.ErrorMessage ?? ".حطا در برقراری ارتباط با سرور");
            return response.Content;
        }

        /// <summary>
        /// Sends one invoice (row of dgForosh for tbl_FF, of dgKhed for tbl_FF_KHed). When Sam
        /// accepts it, the invoice gets its record in tbl_Samane_Moadayan with the reference that
        /// Sam returned (inno, uid, tax id), marked as sent through Sam; otherwise Sam's message is
        /// shown.
        /// </summary>
        private void Sendd(string path, InvoiceRequest request, int Row, string inno, string irinno, string Type_tbl_F)
        {
            // Only the exact text tbl_FF_KHed selects the service grid and its subject combo; any
            // other table name uses the sales grid.
            bool Khed = Type_tbl_F == "tbl_FF_KHed";
            DataGridView dg = Khed ? (DataGridView)dgKhed : dgForosh;
            ComboBox cmbSubject = Khed ? cmbSubject_Sorathesab_Khed : cmbSubject_Sorathesab;
            // A reply that deserializes to null, or whose success is false, writes no record.
            SendSamResponse reply = JsonConvert.DeserializeObject<SendSamResponse>(Post_To_Sam(path, request));
            if (reply == null || !reply.success)
            {
                // Row is zero-based, so the message shows Row plus one. A null reply shows the
                // connection-error text instead of Sam's message.
                FarsiMessageBox.MsgBox.ShowMessage(0, ": فاکتور ردیف " + (Row + 1).ToString() + Environment.NewLine + (reply == null ? ".حطا در برقراری ارتباط با سرور" : reply.message), "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }

            // The subject index maps to the stored state as follows: 0 gives 1, 1 gives 2, and any
            // other index, including -1 when nothing is selected, gives 3.
            Samane._State_Sorathesab = cmbSubject.SelectedIndex == 0 ? 1 : cmbSubject.SelectedIndex == 1 ? 2 : 3;
            Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
            Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");
            Samane._Type_Sorathesab = request.invoice.header.inty ?? 0;
            // Sam's returned inno is stored when present; otherwise the serial the caller drew
            // from Seq_inno is stored.
            Samane._inno = reply.data != null && reply.data.sam_ref != null && reply.data.sam_ref.inno != null ? reply.data.sam_ref.inno : inno;
            Samane._Subject_Sorathesab = cmbSubject.SelectedIndex + 1;
            // Missing reply data gives empty strings for the tax id, uid and ReferenceNumber,
            // never null.
            Samane._Sstid = reply.data != null && reply.data.sam_ref != null ? reply.data.sam_ref.taxid ?? "" : "";
            Samane._Sstid1 = irinno ?? "";
            Samane._Uid = reply.data != null && reply.data.sam_ref != null ? reply.data.sam_ref.uid ?? "" : "";
            Samane._ReferenceNumber = reply.data != null && reply.data.sam_ref != null ? reply.data.sam_ref.id.ToString() : "";
            Samane._TypeSend_MySelf_Sam = "Sam";
            // setm and inp fall back to 1 when the header holds null, whereas inty falls back to
            // 0.
            Samane._Type_Tasviye = request.invoice.header.setm ?? 1;
            Samane._Olgo = request.invoice.header.inp ?? 1;
            // The invoice ID is read from the grid again by row index, so the grid must keep the
            // same row order between building the request and this call.
            Samane._ID_tbl_F = long.Parse(dg[Khed ? "ID_tbl_FF_KHed" : "ID_tbl_FF", Row].Value.ToString());
            Samane._Type_tbl_F = Type_tbl_F;
            // Samane is one object shared by every call. Every field set above is overwritten
            // before each Insert, so those values never carry over from the previous invoice.
            Samane.Insert();
        }

        /// <summary>
        /// Asks Sam for the state of a sent invoice and shows, for each invoice in the reply, its
        /// code and message.
        /// </summary>
        private void Gett(string path, object body)
        {
            // Unlike Sendd, a reply with success false still has its entries listed; only a null
            // reply counts as a connection failure.
            GetSamResponse reply = JsonConvert.DeserializeObject<GetSamResponse>(Post_To_Sam(path, body));
            if (reply == null)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".حطا در برقراری ارتباط با سرور", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // Each entry adds a line such as "105 : 0 - message (taxid)". The bracketed tax id is
            // left out when it is empty.
            string Msg = reply.message + Environment.NewLine;
            if (reply.data != null)
                foreach (GetSamResponseData d in reply.data)
                    Msg += d.inno + " : " + d.code.ToString() + " - " + d.message + (string.IsNullOrEmpty(d.taxid) ? "" : " (" + d.taxid + ")") + Environment.NewLine;
            // The icon follows reply.success: Information on success, Exclamation otherwise.
            FarsiMessageBox.MsgBox.ShowMessage(0, Msg, "استعلام وضعیت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, reply.success ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// Exports dgForosh through Export_Excel_Grid.Save with a fixed title and the name
        /// "Forosh". The handler below does the same for dgKhed with "Khedmat".
        /// </summary>
        private void btnExport_Excel_Forosh_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Save(this, dgForosh, "سامانه مودیان سام - فاکتورهای فروش", "Forosh");
        }

        private void btnExport_Excel_Forosh_Khed_Click(object sender, EventArgs e)
        {
            Export_Excel_Grid.Save(this, dgKhed, "سامانه مودیان سام - فاکتورهای خدمات", "Khedmat");
        }
    }
}
