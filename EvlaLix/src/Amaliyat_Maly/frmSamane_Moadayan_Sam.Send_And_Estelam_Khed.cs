/*
 * Event handlers for the service-invoice grid dgKhed. Sending turns each checked row into an
 * InvoiceRequest, built from the rows that a stored procedure returns plus an unused serial taken
 * from a database sequence, and passes it to Sendd. Inquiry checks the company connection settings
 * and then calls Gett for each checked row's latest tbl_Samane_Moadayan record. The delete combo
 * removes records from the send or cancel lists, and the back-to-send button inserts a fresh
 * state-6 record with a log entry. All handlers use the form field i as the row index and share
 * dtSearch and Samane; if a checked row's record is marked "MySelf", processing stops.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using ClassLayer.SamTaxClass;
using System.Linq;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam
    {
        /// <summary>
        /// Sends every checked row of dgKhed, one request per invoice. Rows are handled in grid
        /// order, so rows before a failure have already gone out when the handler stops.
        /// </summary>
        private void btnSend_Khed_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Chek_Values_To_Save_Khed runs first and can end the whole send before any row is
                // read.
                if (!Chek_Values_To_Save_Khed())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                // The stored invoice date is a Persian-calendar string, so PersianCalendar
                // converts it to a DateTime before it becomes a Unix timestamp.
                PersianCalendar pc = new PersianCalendar();
                string[] ss, ss1;

                string inno_Out = "";
                string irinno_Out = "";
                string Sbc_Out = "";

                // These locals are declared outside the row loop, so their values carry over from
                // one checked row to the next. If a row's payment label matches no case, it is
                // sent with the previous row's setm, or 0 for the first row.
                string Nobat_Send_Type = "";

                int IsSend_Irsal = 0;

                int Type_Tasviye_Out = 8;

                // i is a form field rather than a local, and it is also passed to Sendd as the row
                // index. Any other handler that loops over the grid overwrites it.
                for (i = 0; i < dgKhed.Rows.Count; i++)
                {
                    // Only cells whose check value is non-empty and parses as true are sent. A
                    // null or blank value is skipped, but any other text that is not a boolean
                    // throws and ends in the catch below.
                    if (dgKhed["Select_Forosh_Khed", i].Value != null && dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                    {
                        if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                        {
                            // The procedure is called with the "Send_FF" action, the invoice ID
                            // from the hidden ID_tbl_FF_KHed column, the current fiscal year and
                            // the shared filter text. Its result has one row per line item, and
                            // header values are read from row 0.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors(
                                "Proc_tbl_Samane_Moadayan_Khed",
                                "Send_FF",
                                long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString()),
                                GlobalVars.Global_ID_tbl_SalMaly,
                                Where_Querey_In_Forosh_Khed,
                                "frmSamane_Moadayan_Sam");

                            // If the procedure returns no rows for a checked invoice, the loop
                            // breaks, so the remaining checked rows are not sent either.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The three payment labels map setm to 1, 2 or 3. Only the first
                                // and third labels take the rounded Tbill value.
                                switch (dgKhed["Type_Tasviye1_Khed", i].Value.ToString())
                                {
                                    case "نقدی":
                                        IsSend_Irsal = 1;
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

                                // Indatim is expected as year/month/day separated by '/' and
                                // Tm_C_FF_KHed as hour:minute:second. Missing or non-numeric parts
                                // throw and abort the send.
                                ss = dtSearch.Rows[0]["Indatim"].ToString().Split('/');
                                ss1 = dtSearch.Rows[0]["Tm_C_FF_KHed"].ToString().Split(':');

                                // For example, parts 1402, 5, 10 and 14, 30, 0 become
                                // PersianCalendar.ToDateTime(1402,5,10,14,30,0,0), the Gregorian
                                // DateTime for that Persian date and time.
                                DateTime dt = pc.ToDateTime(Convert.ToInt32(ss[0]), Convert.ToInt32(ss[1]), Convert.ToInt32(ss[2]), Convert.ToInt32(ss1[0]), Convert.ToInt32(ss1[1]), Convert.ToInt32(ss1[2]), 0);
                                // DateTimeOffset takes the local machine's UTC offset for this
                                // unspecified-kind DateTime, so the millisecond value depends on
                                // the PC's time zone.
                                long Indatim = new DateTimeOffset(dt).ToUnixTimeMilliseconds();

                                // For subject indexes 1 and 2 the stored date is replaced by the
                                // current time. These are the same indexes that fill irinno below.
                                if (cmbSubject_Sorathesab_Khed.SelectedIndex == 1 || cmbSubject_Sorathesab_Khed.SelectedIndex == 2)
                                    Indatim = new DateTimeOffset(DateTime.Now).ToUnixTimeMilliseconds();

                                // irinno stays null unless subject index 1 or 2 is selected. In
                                // that case it carries the row's existing inno, and a new serial
                                // is still drawn below.
                                irinno_Out = null;
                                if (cmbSubject_Sorathesab_Khed.SelectedIndex == 1 || cmbSubject_Sorathesab_Khed.SelectedIndex == 2)
                                    irinno_Out = dtSearch.Rows[0]["inno"].ToString();

                                // Empty columns become null rather than "" so that those header
                                // fields go out as null. The same pattern repeats for Bid, Bpc,
                                // Crn, Pid and Sbc.
                                Sbc_Out = dtSearch.Rows[0]["Tinb"].ToString();
                                if (dtSearch.Rows[0]["Tinb"].ToString() == "")
                                    Sbc_Out = null;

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

                                // Every returned row becomes one body line. Prdis, Adis and Tsstam
                                // are floored, so 1250.75 becomes 1250. The other amounts are
                                // parsed exactly, using the current culture's decimal format.
                                List<InvoiceBody> lstBody = new List<InvoiceBody>();

                                foreach (DataRow row in dtSearch.Rows)
                                {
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

                                // Draws values from Seq_inno until one is not already stored as an
                                // inno in tbl_Samane_Moadayan. A value already in use is discarded
                                // and the next one is drawn.
                                int isResult = 1;

                                while (isResult == 1)
                                {
                                    dtSearch1 = s1_class.select_Taransaction("SELECT NEXT VALUE FOR Seq_inno AS Last_inno");

                                    if (dtSearch1.Rows.Count > 0)
                                    {
                                        inno_Out = dtSearch1.Rows[0]["Last_inno"].ToString();
                                        // The sequence value is appended to the SQL text unquoted,
                                        // so the comparison is numeric on the database side.
                                        dtSearch1 = s1_class.select_Taransaction(@"select ID_tbl_Samane_Moadayan from tbl_Samane_Moadayan where inno=" + inno_Out);

                                        // A match means the serial is taken. inno_Out is cleared
                                        // and isResult stays 1, so the sequence is queried again.
                                        if (dtSearch1.Rows.Count > 0)
                                        {
                                            isResult = 1;
                                            inno_Out = "";
                                        }
                                        else isResult = 0;
                                    }
                                    else
                                    {
                                        // If the sequence query returns no row, the handler
                                        // returns with an error message. Invoices already sent in
                                        // this click stay sent, and later checked rows are not
                                        // processed.
                                        this.Cursor = Cursors.Default;
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره سریال صورتحساب", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                        return;
                                    }
                                }

                                // The header's combo-based codes are SelectedIndex + 1, so the
                                // first list item becomes 1. setm comes from the payment-label
                                // switch, and payments is always sent empty.
                                var request = new InvoiceRequest
                                {
                                    invoice = new Invoice
                                    {
                                        header = new InvoiceHeader
                                        {
                                            taxid = "",
                                            indatim = Indatim,
                                            inty = cmbType_Sorathesab_Khed.SelectedIndex + 1,
                                            inno = inno_Out,
                                            irinno = irinno_Out,
                                            inp = cmbOlgo_Khed.SelectedIndex + 1,
                                            ins = cmbSubject_Sorathesab_Khed.SelectedIndex + 1,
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

                                // Sendd receives the endpoint, the request, the current grid row
                                // index, the new serial, the reference serial and the source table
                                // name, so it can relate the result to this row.
                                Sendd("/enqueue", request, i, inno_Out, irinno_Out, "tbl_FF_KHed");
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
                // Any parse, conversion or database exception ends the whole loop here, after
                // resetting the cursor and showing the exception text.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs an inquiry for each checked service invoice once the company connection settings
        /// are confirmed present.
        /// </summary>
        private void btnEstelam_Khed_Click(object sender, EventArgs e)
        {
            try
            {
                // Company settings come from the tbl_Comp row with ID 1 and are kept in the form
                // field dtompany. If that row is missing, Rows[0] throws and the catch shows the
                // error.
                dtompany = s1_class.select(@"select Name_Comp,NSabt_Comp,Code_E_Comp,Shenase_Comp,WebService_Moadayan,
                                                Shenase_Yekta_Hafeze_Malyati_Moadayan,Private_Key_Moadayan,Sam_Api,Sam_UserName,
                                                Sam_Password,Sam_Tocken from tbl_Comp where ID_tbl_Comp=1");

                // Api address, username, password and token are checked in that order. Only the
                // first empty one is reported before returning, and the cursor has not yet been
                // changed at that point.
                if (dtompany.Rows[0]["Sam_Api"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".آدرس وب سرویس در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                else if (dtompany.Rows[0]["Sam_UserName"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کاربری در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                else if (dtompany.Rows[0]["Sam_Password"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".رمز عبور در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                else if (dtompany.Rows[0]["Sam_Tocken"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".توکن در تنظیمات برای شرکت معتمد اول سام وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                bool Is_Any_Faktors_Checked = false;

                // Uses the shared field i as its index, like the send handler.
                for (i = 0; i < dgKhed.Rows.Count; i++)
                {
                    if (dgKhed["Select_Forosh_Khed", i].Value != null && dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                    {
                        if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                        {
                            Is_Any_Faktors_Checked = true;

                            // Picks the newest tbl_Samane_Moadayan row (highest ID) for this
                            // invoice in the current fiscal year. Checked invoices with no such
                            // row are skipped without a message.
                            dtSearch = s1_class.select(@"select top(1) ID_tbl_Samane_Moadayan,Uid,ReferenceNumber,Sstid,inno,
                                        Subject_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where
                                        Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + dgKhed["ID_tbl_FF_KHed", i].Value.ToString() +
                            " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_Samane_Moadayan desc");

                            if (dtSearch.Rows.Count > 0)
                            {
                                // A "MySelf" record stops the whole inquiry loop, including the
                                // remaining checked rows.
                                if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }

                                // Gett gets the "/inquiry" path and an anonymous object holding
                                // the stored inno and Sstid of that newest record.
                                Gett("/inquiry", new { inno = dtSearch.Rows[0]["inno"].ToString(), sstid = dtSearch.Rows[0]["Sstid"].ToString() });
                            }
                        }
                    }
                }

                // The flag is set for any checked row, even one skipped for lacking a record, so
                // this message appears only when nothing was checked.
                if (!Is_Any_Faktors_Checked)
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خدمتی جهت استعلام انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Acts on the combo's choice. Index 0 removes checked invoices from the send list, and
        /// index 1 removes them from the cancel list. The grid is then reloaded.
        /// </summary>
        private void cmbDel_From_Samane_Forosh_Khed_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty grid returns at once, without a prompt.
                if (!(dgKhed.Rows.Count > 0))
                    return;

                if (cmbDel_From_Samane_Forosh_Khed.SelectedIndex == 0)
                {
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتورهای انتخاب شده از لیست ارسال حذف میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                    // A Yes result returns before anything is deleted. The deletions below run for
                    // any other result.
                    if (result == System.Windows.Forms.DialogResult.Yes)
                        return;

                    this.Cursor = Cursors.WaitCursor;

                    for (i = 0; i < dgKhed.Rows.Count; i++)
                    {
                        if (dgKhed["Select_Forosh_Khed", i].Value != null && dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                        {
                            if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                            {
                                // The record is looked up by the hidden
                                // ID_tbl_Samane_Moadayan_KHed column, not by the invoice ID.
                                dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString());

                                if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }

                                // With rdoNot_Send checked, only records in state "6" are deleted.
                                // Otherwise every checked record is deleted whatever its state.
                                if (rdoNot_Send.Checked)
                                {
                                    if (dtSearch.Rows[0]["State_Sorathesab"].ToString() == "6")// not send faktor
                                    {
                                        // Delete_By_ID_Type_tbl_F is keyed on the invoice ID plus
                                        // the table name "tbl_FF_KHed", set just before the call
                                        // because Samane is shared.
                                        Samane._ID_tbl_F = long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                                        Samane._Type_tbl_F = "tbl_FF_KHed";
                                        Samane.Delete_By_ID_Type_tbl_F();
                                    }
                                }
                                else
                                {
                                    Samane._ID_tbl_F = long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                                    Samane._Type_tbl_F = "tbl_FF_KHed";
                                    Samane.Delete_By_ID_Type_tbl_F();
                                }
                            }
                        }
                    }
                }

                // This branch accepts only records in state 3 or 5. Each checked row in any other
                // state, or with no record, gets its own message.
                if (cmbDel_From_Samane_Forosh_Khed.SelectedIndex == 1)
                {
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتورهای انتخاب شده از لیست ابطال حذف میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                    if (result == System.Windows.Forms.DialogResult.Yes)
                        return;

                    this.Cursor = Cursors.WaitCursor;

                    for (i = 0; i < dgKhed.Rows.Count; i++)
                    {
                        if (dgKhed["Select_Forosh_Khed", i].Value != null && dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                        {
                            if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                            {
                                dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString());

                                if (dtSearch.Rows.Count > 0 && (dtSearch.Rows[0]["State_Sorathesab"].ToString() == "3" || dtSearch.Rows[0]["State_Sorathesab"].ToString() == "5"))
                                {
                                    if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    // This path deletes the single record by its own ID, unlike
                                    // the send-list branch, which deletes by invoice ID and type.
                                    Samane._ID_tbl_Samane_Moadayan = long.Parse(dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString());
                                    Samane.Delete();
                                }
                                else
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخابی، قبلا ابطال نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }

                // Search_Khed reloads the grid only when the loops finish. An early return leaves
                // the grid as it was.
                Search_Khed();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// For each checked row that has a record, inserts a new tbl_Samane_Moadayan row in state 6
        /// and writes a log entry.
        /// </summary>
        private void btnBack_To_Ersl_Forosh_Khed_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid returns without a prompt.
                if (!(dgKhed.Rows.Count > 0))
                    return;

                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده به حالت ارسال نشده منتقل میشود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                // As in the delete handler, a Yes result returns without changes.
                if (result == System.Windows.Forms.DialogResult.Yes)
                    return;

                this.Cursor = Cursors.WaitCursor;

                for (i = 0; i < dgKhed.Rows.Count; i++)
                {
                    if (dgKhed["Select_Forosh_Khed", i].Value != null && dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty)
                    {
                        if (Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                        {
                            // Checked rows with no matching record are skipped silently.
                            dtSearch = s1_class.select("select State_Sorathesab,TypeSend_MySelf_Sam from tbl_Samane_Moadayan where ID_tbl_Samane_Moadayan=" + dgKhed["ID_tbl_Samane_Moadayan_KHed", i].Value.ToString());

                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }

                                // The inquiry handler reads the highest-ID record for an invoice,
                                // so this insert becomes the record it finds next. The send date
                                // is stored as a Shamsi string and the time as HH:mm:ss.
                                Samane._State_Sorathesab = 6;
                                Samane._Date_Send = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                                Samane._Time_Send = DateTime.Now.ToString("HH:mm:ss");

                                // Serial, reference, Uid and Sstid fields are blanked and the type
                                // codes reset, so the new row carries no identifiers from earlier
                                // sends.
                                Samane._Type_Sorathesab = 0;
                                Samane._inno = "";
                                Samane._Subject_Sorathesab = 0;
                                Samane._Sstid = "";
                                Samane._Sstid1 = "";
                                Samane._Uid = "";
                                Samane._ReferenceNumber = "";
                                Samane._Type_Tasviye = 1;

                                // Olgo is taken from the current combo selection at insert time,
                                // as SelectedIndex + 1.
                                Samane._Olgo = cmbOlgo_Khed.SelectedIndex + 1;

                                Samane._ID_tbl_F = long.Parse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString());
                                Samane._Type_tbl_F = "tbl_FF_KHed";
                                // Samane is a shared form field. Only the fields set above are
                                // assigned for each row before Insert.
                                Samane.Insert();

                                // The log text lists the invoice number, the account party name,
                                // today's Shamsi date and the username from row 0 of
                                // dtPermissionUser, one per line.
                                log_class._Log_Description = "*فاکتور خدمت انتخاب شده به حالت ارسال نشده منتقل میشود*" + Environment.NewLine;
                                log_class._Log_Description += "شماره فاکتور : " + dgKhed["N_FF_KHed", i].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "طرفحساب فاکتور : " + dgKhed["Name_TarafHesab_KHed", i].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                                log_class._Log_Description += "کاربر سیستم : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;

                                log_class._Form_Name = "فرم سامانه مودیان";
                                log_class.insert();
                            }
                        }
                    }
                }

                // The grid is refreshed after all checked rows are processed, so the inserted
                // state-6 records show up.
                Search_Khed();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
