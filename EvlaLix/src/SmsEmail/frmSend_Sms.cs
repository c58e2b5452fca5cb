/*
 * Builds an SMS batch from a recipient grid, sends it through one of two gateway branches chosen
 * by the service name, and records the message and its recipients in the database. The constructor
 * argument sets the mode. Zero or less starts a new message; a positive value loads a saved send
 * read-only. In new mode the grid is filled by either search button, by manual rows, or both.
 * btnSave_Click then validates the chosen tbl_WebService row, the text and the date, collects the
 * ticked rows holding 11-digit numbers, calls the gateway, and writes a header plus one row per
 * recipient. dtSearch and i are scratch fields reused by most handlers, so each method reads
 * dtSearch only right after the query that filled it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.SmsEmail
{
    public partial class frmSend_Sms : Form
    {
        /// <summary>
        /// Mode flag and record key: zero or less means a new message, positive means the form
        /// shows the saved send with that ID. btnSave_Click sets it to the new header ID after a
        /// successful save. From then on, later save attempts and cell edits return early.
        /// </summary>
        long ID_tbl_SendSms1 = 0;

        /// <summary>
        /// SendSms_class writes the message header and Aglm_SendSms_class one row per recipient;
        /// log_class is used in this form only to run select statements.
        /// </summary>
        ClassLayer.SmsEmail.tbl_SendSms_Class      SendSms_class      = new ClassLayer.SmsEmail.tbl_SendSms_Class();
        ClassLayer.SmsEmail.tbl_Aglm_SendSms_Class Aglm_SendSms_class = new ClassLayer.SmsEmail.tbl_Aglm_SendSms_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class     log_class          = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        /// <summary>
        /// Supplies miladi_to_shamsi for the default send date and Check_Date for validating txtDt
        /// before a send.
        /// </summary>
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Decrypts the stored web service password just before it is handed to a gateway.
        /// </summary>
        Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor Encript_Decript = new Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor();

        /// <summary>
        /// dtWebService and dtTmpSms stay bound to their combo boxes and dtTarafHesab keeps the
        /// last search result. dtSearch is overwritten by Load, both combo handlers and
        /// btnSave_Click.
        /// </summary>
        DataTable dtWebService  = new DataTable();
        DataTable dtTmpSms      = new DataTable();
        DataTable dtTarafHesab  = new DataTable();
        DataTable dtSearch      = new DataTable();
        DataTable dtSearch1     = new DataTable();

        /// <summary>
        /// Form-wide loop counter that every loop resets to zero before use.
        /// </summary>
        int i = 0;

        /// <summary>
        /// ID_tbl_SendSms2 selects the mode described at ID_tbl_SendSms1; it is stored after
        /// InitializeComponent and first read in Load.
        /// </summary>
        public frmSend_Sms(long ID_tbl_SendSms2)
        {
            InitializeComponent();
            ID_tbl_SendSms1 = ID_tbl_SendSms2;
        }

        /// <summary>
        /// Both combos are bound before the detail block, because that block selects the saved web
        /// service in cmbWebService and reads its sender number.
        /// </summary>
        private void frmSend_Sms_Load(object sender, EventArgs e)
        {
            try
            {
                // Defaults the send date to today in Shamsi form and the time in 24-hour form,
                // e.g. 14:05:09; in detail mode both are replaced by the stored values.
                txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                txtTm.Text = DateTime.Now.ToString("HH:mm:ss");

                // The grid is filled only through Rows.Add, with positional values for row number,
                // Selectt, NG, TG and State_Send.
                dg.AutoGenerateColumns = false;

                // Both search lists start on their first option, so a fresh form never searches
                // with index -1.
                cmbSearch.SelectedIndex = 0;
                cmbSearch1.SelectedIndex = 0;

                // Binds the service list, then calls the change handler directly so
                // txtNumber_WebService shows the first entry's sender number.
                dtWebService = log_class.select("select * from tbl_WebService");
                cmbWebService.DataSource = dtWebService;
                cmbWebService.DisplayMember = "Name_WebService";
                cmbWebService.ValueMember = "ID_tbl_WebService";
                cmbWebService_SelectedIndexChanged(null, null);

                // Template list; choosing a template copies its Body into txtMatn.
                dtTmpSms = log_class.select("select * from tbl_TmpSms");
                cmbTmpSms.DataSource = dtTmpSms;
                cmbTmpSms.DisplayMember = "Title";
                cmbTmpSms.ValueMember = "ID_tbl_TmpSms";

                // The date range used by every search defaults to the fiscal year's first and last
                // day taken from GlobalVars.
                txtDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                txtDate2.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly;

                // جزئیات ارسال پیام
                if (ID_tbl_SendSms1 > 0)
                {
                    // The code reads the header fields Matn, Dt, Tm and ID_tbl_WebService from row
                    // 0 and one recipient from each row. An empty result throws at Rows[0] and
                    // ends in the catch with the grid empty.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sms_Email", "Load_Sms", ID_tbl_SendSms1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Sms");

                    txtMatn.Text = dtSearch.Rows[0]["Matn"].ToString();
                    txtDt.Text = dtSearch.Rows[0]["Dt"].ToString();
                    txtTm.Text = dtSearch.Rows[0]["Tm"].ToString();

                    i = 0;
                    for (; i < dtSearch.Rows.Count; i++)
                    {
                        // Saved recipients are shown ticked, together with their stored
                        // State_Send.
                        dg.Rows.Add("", "True", dtSearch.Rows[i]["NG"].ToString(), dtSearch.Rows[i]["TG"].ToString(), dtSearch.Rows[i]["State_Send"].ToString());
                    }
                    // All reads of this dtSearch happen before this line, because the service
                    // lookup that follows replaces dtSearch with a tbl_WebService row; the
                    // explicit handler call refreshes the sender number.
                    cmbWebService.SelectedValue = long.Parse(dtSearch.Rows[0]["ID_tbl_WebService"].ToString());

                    cmbWebService_SelectedIndexChanged(null, null);

                    // Locks every editing path so the saved send is view-only; btnSave_Click and
                    // dg_CellEndEdit also return early on a positive ID.
                    dg.ReadOnly = true;

                    cmbWebService.Enabled = false;
                    cmbTmpSms.Enabled     = false;
                    txtMatn.ReadOnly      = true;

                    btnSave.Enabled       = false;

                    btnSearch.Enabled     = false;
                    btnSearch1.Enabled    = false;
                    btnAdd_Row.Enabled    = false;
                    btnDel_Row.Enabled    = false;
                    btnClear_dg.Enabled   = false;
                    btnExcell.Enabled     = false;
                    chkSelect.Enabled     = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure during load is shown in a message box and leaves the form open with
                // whatever was filled so far.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Shows the selected service's sender number; Load calls it directly as well.
        /// </summary>
        private void cmbWebService_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the lookup while the combo has no binding or no visible text, e.g. when
                // tbl_WebService is empty.
                if (cmbWebService.ValueMember != null && cmbWebService.ValueMember != "" && cmbWebService.Text.Trim() != "")
                {
                    // The ID is parsed as int and placed in the query; if that service row no
                    // longer exists, Rows[0] throws and the catch reports it.
                    dtSearch = log_class.select("select * from tbl_WebService where ID_tbl_WebService=" + int.Parse(cmbWebService.SelectedValue.ToString()));

                    txtNumber_WebService.Text = dtSearch.Rows[0]["Number_WebService"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Copies the chosen template's body into the message box.
        /// </summary>
        private void cmbTmpSms_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset first, so a blank selection leaves the counter at 0.
                lblCounter.Text = "0";

                if (cmbTmpSms.ValueMember != null && cmbTmpSms.ValueMember != "" && cmbTmpSms.Text.Trim() != "")
                {
                    dtSearch = log_class.select("select * from tbl_TmpSms where ID_tbl_TmpSms=" + int.Parse(cmbTmpSms.SelectedValue.ToString()));

                    // Replaces whatever text was typed with the template body.
                    txtMatn.Text = dtSearch.Rows[0]["Body"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtMatn_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Length counts UTF-16 characters, so a 70-letter message shows 70; it is a
                // character count, not a count of SMS parts.
                lblCounter.Text = txtMatn.Text.Length.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 9 is the only search that needs a count, so the count box is visible only
            // then.
            if (cmbSearch.SelectedIndex == 9)
                txtCount_Factor.Visible = true;
            else
                txtCount_Factor.Visible = false;
        }

        /// <summary>
        /// Every option fills dtTarafHesab with NG (name), TG (mobile), Selectt and State_Send,
        /// then the grid is rebuilt from it. Options 0-2 and 9 query tables directly; 3-5, 7 and 8
        /// pass a filter string to Factors. Amount boxes are read with commas stripped, so
        /// "1,500,000" becomes 1500000. A non-numeric amount throws FormatException, and the catch
        /// reports it before the grid is touched.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string strreplácete = "";
                switch (cmbSearch.SelectedIndex)
                {
                    case 0: // لیست همه طرفحساب های سیستم
                        dtTarafHesab = log_class.select("select Code_TarafHesab,Name_TarafHesab as NG,ChelPhone_TarafHesab as TG,N'False' as Selectt,N'' as State_Send from tbl_TarafHesab");
                        break;
                    case 1: // طرفحساب هایی که تاریخ تولدشان هست (بازه تاریخی تعیین شده)
                        dtTarafHesab = log_class.select("select Code_TarafHesab,Name_TarafHesab as NG,ChelPhone_TarafHesab as TG,N'False' as Selectt,N'' as State_Send from tbl_TarafHesab \r\n                                       where (BirthDay_TarafHesab Between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')");
                        break;
                    case 2: // طرفحساب هایی که تاریخ ازدواجشان هست (بازه تاریخی تعیین شده)
                        dtTarafHesab = log_class.select("select Code_TarafHesab,Name_TarafHesab as NG,ChelPhone_TarafHesab as TG,N'False' as Selectt,N'' as State_Send from tbl_TarafHesab \r\n                                       where (Marrid_Date_TarafHesab Between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')");
                        break;
                    case 3: // طرفحساب هایی که مانده بدهکار دارند (بازه تاریخی تعیین شده)
                        // The filter has two parts joined by '@': a date condition on Date_S1,
                        // then a where clause on Type_Mande_Hesab. Factors receives both as one
                        // string, and the three balance options differ only in the
                        // Type_Mande_Hesab value.
                        strreplácete = "AND(Date_S1 between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')@" +
                                     "where Type_Mande_Hesab=N'بد'";
                        dtTarafHesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, strreplácete, "frmManage_TarafHesab");
                        break;
                    case 4: // طرفحساب هایی که مانده بستانکار دارند (بازه تاریخی تعیین شده)
                        strreplácete = "AND(Date_S1 between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')@" +
                                     "where Type_Mande_Hesab=N'بس'";
                        dtTarafHesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, strreplácete, "frmManage_TarafHesab");
                        break;
                    case 5: // طرفحساب هایی که مانده صفر دارند(تسویه کرده اند)
                        strreplácete = "AND(Date_S1 between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')@" +
                                     "where Type_Mande_Hesab=N''";
                        dtTarafHesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, strreplácete, "frmManage_TarafHesab");
                        break;
                    // No query runs here: dtTarafHesab keeps the previous search's rows, and the
                    // grid below is rebuilt from them.
                    case 6:// همه طرفحساب هایی که معامله ای با شرکت انجام نداده اند (بازه تاریخی تعیین شده)
                        break;

                    case 7:// طرفحساب هایی که شرکت از آنها خرید کرده است (بازه تاریخی/مبلغی تعیین شده)
                        // Options 7 and 8 place all their conditions before the '@' and nothing
                        // after it. Option 7 filters on Bestankar_S2 and rows created by tbl_F_Kh;
                        // option 8 filters on Bedehkar_S2 and rows created by tbl_FF.
                        strreplácete = "AND(Date_S1 between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')";
                        strreplácete = strreplácete + "AND(Bestankar_S2 between " + long.Parse(txtMbg1.Text.Replace(",", "")).ToString() + " and " + long.Parse(txtMbg2.Text.Replace(",", "")).ToString() + ")";
                        strreplácete += "AND(Created_By_Tb_N_S2=N'tbl_F_Kh')@";
                        dtTarafHesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, strreplácete, "frmManage_TarafHesab");
                        break;
                    case 8: // طرفحساب هایی که شرکت به آنها فروش داشته است (بازه تاریخی/مبلغی تعیین شده)
                        strreplácete = "AND(Date_S1 between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')";
                        strreplácete = strreplácete + "AND(Bedehkar_S2 between " + long.Parse(txtMbg1.Text.Replace(",", "")).ToString() + " and " + long.Parse(txtMbg2.Text.Replace(",", "")).ToString() + ")";
                        strreplácete += "AND(Created_By_Tb_N_S2=N'tbl_FF')@";
                        dtTarafHesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, strreplácete, "frmManage_TarafHesab");
                        break;
                    case 9: // طرفحساب هایی که شرکت به آنها به تعداد مشخص شده فاکتور فروش داشته است (بازه تاریخی/مبلغی تعیین شده)
                        // txtCount_Factor caps the rows through top(N), and its text must parse as
                        // int. The query is limited to the current fiscal year, the date range and
                        // the J_F amount range.
                        dtTarafHesab = log_class.select("select top(" + int.Parse(txtCount_Factor.Text).ToString() + ") Name_TarafHesab as NG,ChelPhone_TarafHesab as TG,N'False' as Selectt,N'' as State_Send  from tbl_FF\r\n                                                        inner join tbl_TarafHesab on tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                        where (ID_tbl_SalMaly='" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "')AND(Dt_F between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')AND(J_F between " + long.Parse(txtMbg1.Text.Replace(",", "")).ToString() + " and " + long.Parse(txtMbg2.Text.Replace(",", "")).ToString() + ")");
                        break;
                }

                // Rows.Clear is allowed here because this form never data-binds the grid; rows are
                // copied in one by one.
                dg.Rows.Clear();
                i = 0;
                for (; i < dtTarafHesab.Rows.Count; i++)
                {
                    // Selectt arrives from the queries as the string "False", so search results
                    // start unticked.
                    dg.Rows.Add("", dtTarafHesab.Rows[i]["Selectt"].ToString(), dtTarafHesab.Rows[i]["NG"].ToString(), dtTarafHesab.Rows[i]["TG"].ToString(), dtTarafHesab.Rows[i]["State_Send"].ToString());
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Every option joins an invoice table to tbl_TarafHesab for the current fiscal year and
        /// filters by date and an amount column. A customer with several matching invoices appears
        /// once per invoice.
        /// </summary>
        private void btnSearch1_Click(object sender, EventArgs e)
        {
            try
            {
                switch (cmbSearch1.SelectedIndex)
                {
                    case 0: // لیست طرفحساب های فاکتورهای فروش (بازه تاریخی / مبلغی تعیین شده)
                        dtTarafHesab = log_class.select("select Name_TarafHesab as NG,ChelPhone_TarafHesab as TG,N'False' as Selectt,N'' as State_Send  from tbl_FF\r\n                                                        inner join tbl_TarafHesab on tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                        where (ID_tbl_SalMaly='" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "')AND(Dt_F between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')AND(J_F between " + long.Parse(txtMbg1.Text.Replace(",", "")).ToString() + " and " + long.Parse(txtMbg2.Text.Replace(",", "")).ToString() + ")");
                        break;
                    case 1: // لیست طرفحساب های فاکتورهای فروش دارای باقیمانده مبلغ (بازه تاریخی / مبلغی تعیین شده)
                        // Same as option 0, except the amount range applies to BG_F instead of
                        // J_F.
                        dtTarafHesab = log_class.select("select Name_TarafHesab as NG,ChelPhone_TarafHesab as TG,N'False' as Selectt,N'' as State_Send  from tbl_FF\r\n                                                        inner join tbl_TarafHesab on tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                        where (ID_tbl_SalMaly='" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "')AND(Dt_F between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')AND(BG_F between " + long.Parse(txtMbg1.Text.Replace(",", "")).ToString() + " and " + long.Parse(txtMbg2.Text.Replace(",", "")).ToString() + ")");
                        break;

                    case 2: // لیست طرفحساب های پیش فاکتورهای فروش (بازه تاریخی / مبلغی تعیین شده)
                        dtTarafHesab = log_class.select("select Name_TarafHesab as NG,ChelPhone_TarafHesab as TG,N'False' as Selectt,N'' as State_Send  from tbl_PF\r\n                                                        inner join tbl_TarafHesab on tbl_PF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                        where (ID_tbl_SalMaly='" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "')AND(Dt_PF between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')AND(J_PF between " + long.Parse(txtMbg1.Text.Replace(",", "")).ToString() + " and " + long.Parse(txtMbg2.Text.Replace(",", "")).ToString() + ")");
                        break;

                    case 3: // لیست طرفحساب های فاکتورهای خرید (بازه تاریخی / مبلغی تعیین شده)
                        dtTarafHesab = log_class.select("select Name_TarafHesab as NG,ChelPhone_TarafHesab as TG,N'False' as Selectt,N'' as State_Send  from tbl_F_Kh\r\n                                                        inner join tbl_TarafHesab on tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                        where (ID_tbl_SalMaly='" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "')AND(Date_F_Kh between N'" + txtDate1.Text + "' and N'" + txtDate2.Text + "')AND(J_F_Kh between " + long.Parse(txtMbg1.Text.Replace(",", "")).ToString() + " and " + long.Parse(txtMbg2.Text.Replace(",", "")).ToString() + ")");
                        break;
                }

                dg.Rows.Clear();
                i = 0;
                for (; i < dtTarafHesab.Rows.Count; i++)
                {
                    dg.Rows.Add("", dtTarafHesab.Rows[i]["Selectt"].ToString(), dtTarafHesab.Rows[i]["NG"].ToString(), dtTarafHesab.Rows[i]["TG"].ToString(), dtTarafHesab.Rows[i]["State_Send"].ToString());
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            // Manual rows start unticked with blank name and number; a number counts at save time
            // only if it is exactly 11 digits.
            dg.Rows.Add("", "False", "", "", "");
        }

        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing to remove from an empty grid.
                if (dg.Rows.Count <= 0) return;

                // اگر خواستیم حذف کنیم
                if (FarsiMessageBox.MsgBox.ShowMessage(0, "گیرنده مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                {
                    // Runs only when ShowMessage returns DialogResult.No. It removes the row
                    // holding the cell cursor; a null CurrentRow throws and the catch shows it.
                    DataGridViewRow dtdg = dg.Rows[dg.CurrentRow.Index];
                    dg.Rows.Remove(dtdg);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnClear_dg_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count <= 0) return;

                // اگر خواستیم حذف کنیم
                if (FarsiMessageBox.MsgBox.ShowMessage(0, "گیرنده گان حذف می شوند آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.No)
                {
                    // Rows.Clear throws on a data-bound grid, so any DataSource is dropped first;
                    // as with single removal, clearing runs only on DialogResult.No.
                    dg.DataSource = null;
                    dg.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes bool values into every row; at save time they are read back through
                // ToString as "True" or "False". An empty grid is left unchanged.
                if (chkSelect.Checked)
                {
                    i = 0;
                    for (; i < dg.Rows.Count; i++)
                        dg["Selectt", i].Value = true;
                }
                else
                {
                    i = 0;
                    for (; i < dg.Rows.Count; i++)
                        dg["Selectt", i].Value = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Guards run first: view mode, empty grid, no service, service row gone, blank username,
        /// password or sender number, blank text, invalid Shamsi date. Then comes the gateway call,
        /// then the database writes, so the header and recipient rows are written only after the
        /// send call returns without an exception.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // جزئیات ارسال پیام
                if (ID_tbl_SendSms1 > 0) return;

                // An empty grid ends the save without any message.
                if (dg.Rows.Count <= 0) return;

                if (cmbWebService.ValueMember == null || cmbWebService.ValueMember == "" || cmbWebService.Text.Trim() == "")
                {
                    txtNumber_WebService.Focus();
                    txtNumber_WebService.SelectAll();
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وب سرویس انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // From here until the header key is read back, dtSearch holds the chosen
                // tbl_WebService row; the name, credentials and sender number all come from it.
                dtSearch = log_class.select("select * from tbl_WebService where ID_tbl_WebService=" + int.Parse(cmbWebService.SelectedValue.ToString()));

                if (dtSearch.Rows.Count <= 0)
                {
                    txtNumber_WebService.Focus();
                    txtNumber_WebService.SelectAll();
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وب سرویس از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (dtSearch.Rows[0]["Username_WebService"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کاربری برای وب سرویس انتخابی، وارد نشده است", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_WebService.Focus();
                    txtNumber_WebService.SelectAll();
                    return;
                }
                if (dtSearch.Rows[0]["Password_WebService"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".رمز عبور برای وب سرویس انتخابی، وارد نشده است", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_WebService.Focus();
                    txtNumber_WebService.SelectAll();
                    return;
                }
                if (dtSearch.Rows[0]["Number_WebService"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره ارسال برای وب سرویس انتخابی، وارد نشده است", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_WebService.Focus();
                    txtNumber_WebService.SelectAll();
                    return;
                }

                if (txtMatn.Text.Trim() == "")
                {
                    txtMatn.Focus();
                    txtMatn.SelectAll();
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".متن پیام خالی می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // شرط تاریخ معتبر
                if (!Tarikh_Shamsi.Check_Date(txtDt.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ ارسال نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return;
                }
                // The wait cursor is reset on every later return and in the catch.
                this.Cursor = Cursors.WaitCursor;
                // check_tel becomes true for a row only when its TG is exactly 11 characters and
                // each one passes Char.IsDigit, which also accepts decimal digits of non-Latin
                // scripts.
                bool check_tel = false;
                string str1 = "";
                
                // "farazsms"
                if(dtSearch.Rows[0]["Name_WebService"].ToString() == "farazsms")
                {
                    // Builds a bracketed array of international numbers. A ticked row with
                    // 09121234567 loses its leading 0 and gains +98, giving ["+989121234567"]; a
                    // second number appends ,"+989351234567".
                    str1 = "[";
                    i = 0;
                    for (; i < dg.Rows.Count; i++)
                    {
                        // A null or empty Selectt skips the row; any other value must be "True" or
                        // "False" for Convert.ToBoolean, otherwise it throws and the whole save
                        // fails.
                        if (dg["Selectt", i].Value != null && dg["Selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["Selectt", i].Value.ToString()))
                        {
                            if (dg["TG", i].Value.ToString() != "" && dg["TG", i].Value.ToString().Length == 11)
                            {
                                check_tel = true;
                                for (int j = 0; j < dg["TG", i].Value.ToString().Length; j++)
                                {
                                    if (!Char.IsDigit(dg["TG", i].Value.ToString()[j]))
                                    {
                                        check_tel = false;
                                        break;
                                    }
                                }

                                if (check_tel)
                                {
                                    //دریافت پارامترهای ورودی فرستنده، گیرنده و متن
                                    if (str1 == "[")
                                        str1 = str1 + "\"+98" + dg["TG", i].Value.ToString().Substring(1, dg["TG", i].Value.ToString().Length - 1) + "\"";
                                    else
                                        str1 = str1 + ",\"+98" + dg["TG", i].Value.ToString().Substring(1, dg["TG", i].Value.ToString().Length - 1) + "\"";
                                }
                            }
                        }
                    }
                    str1 += "]";
                    // "[]" alone is 2 characters, so a length under 5 means no number was added.
                    if (str1.Length < 5)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره ای جهت ارسال پیامک وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The request is made only when the selected service's ID is 1. For any other
                    // ID under this name nothing is sent, yet the code below still records the
                    // message.
                    if (int.Parse(cmbWebService.SelectedValue.ToString()) == 1)
                    {
                        // The endpoint comes from appSettings, with a built-in address used when
                        // that key is absent.
                        System.Net.WebRequest req = System.Net.WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["Sms_Farazsms"] ?? "http://ippanel.com/services.jspd");

                        req.Method = "POST";
                        // Each field is URL-encoded, so the brackets and quotes of the number
                        // array and non-Latin message text survive the form body; the stored
                        // password is decrypted only at this point.
                        string formData =
                            "op=send&uname=" + System.Net.WebUtility.UrlEncode(dtSearch.Rows[0]["Username_WebService"].ToString()) + "&pass=" + System.Net.WebUtility.UrlEncode(Encript_Decript.Decryption_Text(dtSearch.Rows[0]["Password_WebService"].ToString(), "DECRYPTION_KEY_PLACEHOLDER")) + "&message=" + System.Net.WebUtility.UrlEncode(txtMatn.Text) + "&to=" + System.Net.WebUtility.UrlEncode(str1) + "&from=" + System.Net.WebUtility.UrlEncode(dtSearch.Rows[0]["Number_WebService"].ToString());
                        // After URL encoding the body is plain ASCII, so its UTF-8 byte count
                        // equals its length; ContentLength is set before the request stream is
                        // opened.
                        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(formData);
                        req.ContentType = "application/x-www-form-urlencoded";
                        req.ContentLength = byteArray.Length;

                        System.IO.Stream stream = req.GetRequestStream();
                        stream.Write(byteArray, 0, byteArray.Length);
                        stream.Close();

                        // GetResponse throws on an HTTP error status, which sends control to the
                        // catch before any database write has happened.
                        System.Net.WebResponse response = req.GetResponse();

                        stream = response.GetResponseStream();
                        System.IO.StreamReader sr = new System.IO.StreamReader(stream);
                        string strRet = sr.ReadToEnd();
                        sr.Close();
                        stream.Close();
                        response.Close();

                        // For the status test below: a reply beginning [0, yields "0" after the
                        // split and trim and passes, while one beginning [11, yields "11" and
                        // throws.
                        System.Diagnostics.Debug.WriteLine(strRet);
                        // The gateway answers [status, text]: any status but 0 is its refusal (wrong
                        // credentials, no credit), raised to the catch so the message is not logged.
                        if (strRet.Split(',')[0].Trim('[', '"', ' ') != "0")
                            throw new Exception(strRet);
                    }
                }

                // shasfa
                if (dtSearch.Rows[0]["Name_WebService"].ToString() == "shasfa")
                {
                    // Numbers stay in their 11-digit local form joined by commas, e.g.
                    // 09121234567,09351234567. str1 is still empty here because the earlier branch
                    // runs only for its own service name.
                    i = 0;
                    for (; i < dg.Rows.Count; i++)
                    {
                        if (dg["Selectt", i].Value != null && dg["Selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["Selectt", i].Value.ToString()))
                        {
                            if (dg["TG", i].Value.ToString() != "" && dg["TG", i].Value.ToString().Length == 11)
                            {
                                check_tel = true;
                                for (int j = 0; j < dg["TG", i].Value.ToString().Length; j++)
                                {
                                    if (!Char.IsDigit(dg["TG", i].Value.ToString()[j]))
                                    {
                                        check_tel = false;
                                        break;
                                    }
                                }
                                if (check_tel)
                                {
                                    if (str1 == "")
                                        str1 += dg["TG", i].Value.ToString();
                                    else
                                        str1 = str1 + "," + dg["TG", i].Value.ToString();
                                }
                            }
                        }
                    }

                    // With no valid number str1 is still empty, length 0.
                    if (str1.Length < 5)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره ای جهت ارسال پیامک وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The comma list is split back into an array for SendSMS with delay "0". If
                    // the returned array has a second element, it is shown to the user, and
                    // nothing in it stops the save.
                    ClassLayer.MimeRel.sms.Send oSend = new ClassLayer.MimeRel.sms.Send();
                    string[] to = str1.Split(new char[] { ',' });
                    string delayTime = "0";
                    string[] msg = oSend.SendSMS(dtSearch.Rows[0]["Number_WebService"].ToString(), to, txtMatn.Text.Trim(), delayTime, dtSearch.Rows[0]["Username_WebService"].ToString(), Encript_Decript.Decryption_Text(dtSearch.Rows[0]["Password_WebService"].ToString(), "DECRYPTION_KEY_PLACEHOLDER"));

                    if (msg.Length > 1)
                        MessageBox.Show(msg[1].ToString());
                }

                // A service whose name matches neither branch reaches here without any send. The
                // user ID comes from the first row of GlobalVars.dtPermissionUser.
                SendSms_class._ID_tbl_WebService = int.Parse(cmbWebService.SelectedValue.ToString());
                SendSms_class._Matn = txtMatn.Text;
                SendSms_class._Dt = txtDt.Text;
                SendSms_class._Tm = txtTm.Text;
                SendSms_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                SendSms_class.insert();

                // The new header key is taken as this user's highest ID_tbl_SendSms, so the insert
                // above must be that user's latest header.
                dtSearch = SendSms_class.select("select max(ID_tbl_SendSms) as ID_tbl_SendSms from tbl_SendSms where ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                ID_tbl_SendSms1 = long.Parse(dtSearch.Rows[0]["ID_tbl_SendSms"].ToString());

                // Recipient rows use the same tick and 11-digit test as the send loops; no
                // State_Send value is written from this form.
                check_tel = false;
                i = 0;
                for (; i < dg.Rows.Count; i++)
                {
                    if (dg["Selectt", i].Value != null && dg["Selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["Selectt", i].Value.ToString()))
                    {
                        if (dg["TG", i].Value.ToString() != "" && dg["TG", i].Value.ToString().Length == 11)
                        {
                            check_tel = true;
                            for (int j = 0; j < dg["TG", i].Value.ToString().Length; j++)
                            {
                                if (!Char.IsDigit(dg["TG", i].Value.ToString()[j]))
                                {
                                    check_tel = false;
                                    break;
                                }
                            }
                            if (check_tel)
                            {
                                Aglm_SendSms_class._ID_tbl_SendSms = ID_tbl_SendSms1;
                                Aglm_SendSms_class._NG = dg["NG", i].Value.ToString();
                                Aglm_SendSms_class._TG = dg["TG", i].Value.ToString();
                                Aglm_SendSms_class.insert();
                            }
                        }
                    }
                }

                // After a save the form behaves like view mode: editing controls are disabled, and
                // the new ID_tbl_SendSms1 blocks another save.
                btnSave.Enabled = false;

                btnSearch.Enabled = false;
                btnSearch1.Enabled = false;
                btnAdd_Row.Enabled = false;
                btnDel_Row.Enabled = false;
                btnClear_dg.Enabled = false;
                btnExcell.Enabled = false;
                chkSelect.Enabled = false;

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Deletes the header and its recipient rows by ID_tbl_SendSms1. If the failure
                // came before the new key was read, that is still the value the form opened with,
                // zero or less.
                this.Cursor = Cursors.Default;
                SendSms_class._ID_tbl_SendSms = ID_tbl_SendSms1;
                SendSms_class.delete();
                Aglm_SendSms_class._ID_tbl_SendSms = ID_tbl_SendSms1;
                Aglm_SendSms_class.delete1();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Close goes through frmSend_Sms_FormClosing, which asks for confirmation.
            Close();
        }

        /// <summary>
        /// Each hover handler shows its button's tooltip; the clear button uses MouseMove, so its
        /// tooltip is shown again on every mouse movement.
        /// </summary>
        private void btnSearch_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("جستجو", btnSearch);
        }
        private void btnSearch1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("جستجو", btnSearch1);
        }

        private void btnAdd_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("اضافه کردن گیرنده جدید", btnAdd_Row);
        }

        private void btnDel_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("حذف گیرنده از لیست", btnDel_Row);
        }

        private void btnClear_dg_MouseMove(object sender, MouseEventArgs e)
        {
            toolTip1.Show("حذف همه گیرند گان", btnClear_dg);
        }

        private void btnExcell_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ورود لیست گیرنده گان از فایل اکسل", btnExcell);
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes the 1-based row number into the first cell whenever a cell is formatted, so
            // numbering follows removals: the third row shows 3.
            dg.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
        }

        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // جزئیات ارسال پیام
                if (ID_tbl_SendSms1 > 0) return;

                // Cell edits in view mode or on an empty grid need no cleanup.
                if (dg.Rows.Count <= 0) return;

                // Cells emptied by editing become "", so the later ToString calls on NG and TG in
                // btnSave_Click do not meet null.
                if (dg["NG", dg.CurrentRow.Index].Value == null) dg["NG", dg.CurrentRow.Index].Value = "";
                if (dg["TG", dg.CurrentRow.Index].Value == null) dg["TG", dg.CurrentRow.Index].Value = "";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmSend_Sms_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+S does nothing; the Enabled
            // checks disable the shortcuts after a save or in view mode.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);

            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.F5 && btnSearch.Enabled) btnSearch_Click(null, null);

            // Escape closes through frmSend_Sms_FormClosing, so the confirmation still applies.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmSend_Sms_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the form's tables once it has closed.
            dtWebService.Dispose();
            dtTmpSms.Dispose();
            dtTarafHesab.Dispose();
            dtSearch.Dispose();
            dtSearch1.Dispose();
        }

        private void frmSend_Sms_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes and No both set e.Cancel and keep the form open; any other result, including
            // DialogResult.Cancel, lets it close.
            DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

            if (dr == DialogResult.Cancel)
                return;
            else if (dr == DialogResult.Yes)
                e.Cancel = true;
            else if (dr == DialogResult.No)
                e.Cancel = true;
        }
    }
}
