/*
 * Lets the user correct the tax-portal record kept for one sales or purchase invoice: its status,
 * invoice template, tax ID and inno. On Load, the form reads the invoice and its latest matching
 * tbl_Samane_Moadayan row into dtInfo. It shows the stored values as read-only text and preselects
 * the editable controls from them. On save it reads the record again and checks that the chosen
 * status fits the stored status. It then writes the new values through Samane.Update1 and inserts
 * a log entry. The constructor's Type_tbl_F decides which of the two loaders runs, both here and
 * on save.
 */
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmEdit_Samane_Moadayan : Form
    {
        /// <summary>
        /// One instance serves two jobs: it runs the select queries, and it carries the values that
        /// Update1 writes. Properties set during one save stay set on the next save of the same
        /// form.
        /// </summary>
        tbl_Samane_Moadayan_Class Samane = new tbl_Samane_Moadayan_Class();
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Filled and inserted only after a successful update in btnSave_Click.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// Either "tbl_FF" or "tbl_FF_KHed". It picks the loader and is matched as a literal inside
        /// each query's Type_tbl_F filter.
        /// </summary>
        readonly string Type_tbl_F;
        readonly long ID_tbl_F;
        /// <summary>
        /// Key of the tbl_Samane_Moadayan row being edited. It filters both queries and is passed
        /// to Samane before Update1.
        /// </summary>
        long ID_tbl_Samane_Moadayan;
        /// <summary>
        /// Replaced by each loader call. Load_Info and btnSave_Click always read row 0 of it.
        /// </summary>
        DataTable dtInfo = new DataTable();

        /// <summary>
        /// The ids are stored after InitializeComponent. The Load event fires later, so the loaders
        /// always see them.
        /// </summary>
        public frmEdit_Samane_Moadayan(string Type_tbl_F1, long ID_tbl_F1, long ID_tbl_Samane_Moadayan1)
        {
            InitializeComponent();
            Type_tbl_F = Type_tbl_F1;
            ID_tbl_F = ID_tbl_F1;
            ID_tbl_Samane_Moadayan = ID_tbl_Samane_Moadayan1;
        }

        /// <summary>
        /// Runs once when the form is shown: it sets defaults, loads the stored record, then copies
        /// its values into the editable controls.
        /// </summary>
        private void frmEdit_Samane_Moadayan_Load(object sender, EventArgs e)
        {
            try
            {
                // Both lists get index 0 first, so each has a selection even if loading fails
                // further down.
                cmbState_Sorathesab.SelectedIndex = 0;
                cmbOlgo.SelectedIndex = 0;

                // Only these two exact strings load anything. For any other value dtInfo stays an
                // empty table.
                if (Type_tbl_F == "tbl_FF") Load_Info_FF();
                if (Type_tbl_F == "tbl_FF_KHed") Load_Info_FF_KHed();

                // Must come after the loader, because it reads row 0 of the table the loader just
                // filled.
                Load_Info(dtInfo);
            }
            catch (Exception X)
            {
                MsgBox.ShowMessage(0, X.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills dtInfo for a sales invoice and shows the stored values in the read-only upper
        /// panel.
        /// </summary>
        private void Load_Info_FF()
        {
            try
            {
                // The inner select limits the invoice to ID_tbl_F and the current fiscal year and
                // joins its counterparty. OUTER APPLY adds the newest tbl_Samane_Moadayan row with
                // this form's record id, the same year, type tbl_FF and this invoice. When no such
                // row exists, the invoice row still comes back with NULLs in those columns. The
                // CASE expressions turn each numeric code into a display label, for example
                // State_Sorathesab 4 becomes the edited-status text.
                dtInfo = Samane.select(@"
                   select * from
			       (
					    select tbl_FF.ID_tbl_FF,N_F,Dt_F,J_F,Name_TarafHesab
					    from (select * from tbl_FF where tbl_FF.ID_tbl_FF=" + ID_tbl_F.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @")tbl_FF INNER JOIN tbl_TarafHesab ON  tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
				    )as t
				    outer apply
			       (
					    select top(1)ID_tbl_Samane_Moadayan,
							    Date_Send,Time_Send,Sstid,Sstid1,tbl_Users.Username as Username1,
                                State_Sorathesab,Subject_Sorathesab,Type_Sorathesab,Olgo,Type_Tasviye,
							    case when State_Sorathesab=0 then N'ارسال شده'
								    when State_Sorathesab=1 then N'در حال استعلام ثبت'
								    when State_Sorathesab=2 then N'در حال استعلام اصلاح'
								    when State_Sorathesab=3 then N'در حال استعلام ابطال'
								    when State_Sorathesab=4 then N'اصلاح شده'
								    when State_Sorathesab=5 then N'ابطال شده'
								    when State_Sorathesab=6 then N'آماده برای ارسال مجدد'
							    end State_Sorathesab1,
							    case when Type_Sorathesab=0 then N''
								    when Type_Sorathesab=1 then N'نوع اول'
								    when Type_Sorathesab=2 then N'نوع دوم'
								    when Type_Sorathesab=3 then N'نوع سوم'
							    end Type_Sorathesab1,
							    case when Subject_Sorathesab=0 then N''
								    when Subject_Sorathesab=1 then N'اصلی'
								    when Subject_Sorathesab=2 then N'اصلاحی'
								    when Subject_Sorathesab=3 then N'ابطالی'
							    end Subject_Sorathesab1,
							    case when Type_Tasviye=1 then N'نقدی'
								    when Type_Tasviye=2 then N'نسیه'
								    when Type_Tasviye=3 then N'نقدی/نسیه'
							    end Type_Tasviye1,
							    case when Olgo=1 then N'الگوی اول : فروش'
								    when Olgo=2 then N'الگوی دوم : فروش ارز'
								    when Olgo=3 then N'الگوی سوم : صورتحساب طلا، جواهرو پلاتین'
								    when Olgo=4 then N'الگوی چهارم : قرارداد پیمانکاری'
								    when Olgo=5 then N'الگوی پنجم : قبوض خدماتی'
								    when Olgo=6 then N'الگوی ششم : بلیط هواپیما'
								    when Olgo=7 then N'الگوی هفتم : صادرات'
							    end Olgo1,
							    inno
					    from tbl_Samane_Moadayan
				        JOIN tbl_Users ON tbl_Samane_Moadayan.ID_tbl_Users = tbl_Users.ID_tbl_Users 
					    where tbl_Samane_Moadayan.ID_tbl_Samane_Moadayan=" + ID_tbl_Samane_Moadayan.ToString() + " AND tbl_Samane_Moadayan.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and Type_tbl_F=N'tbl_FF' and ID_tbl_F=t.ID_tbl_FF order by ID_tbl_Samane_Moadayan desc\r\n\t\t\t\t    )as tt ");

                // Because of OUTER APPLY, zero rows means the invoice itself, or its counterparty
                // join, is missing in this fiscal year, not that the tax record is missing.
                if (dtInfo.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, "!فاکتور از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }

                // The labelled *1 columns feed the display boxes. The raw numeric columns stay in
                // dtInfo for Load_Info and the save checks.
                txtOld_N_F.Text = dtInfo.Rows[0]["N_F"].ToString();
                txtOld_Dt_F.Text = dtInfo.Rows[0]["Dt_F"].ToString();
                txtOld_Name_TarafHesab.Text = dtInfo.Rows[0]["Name_TarafHesab"].ToString();
                txtOld_J_F.Text = dtInfo.Rows[0]["J_F"].ToString();
                txtOld_State_Sorathesab.Text = dtInfo.Rows[0]["State_Sorathesab1"].ToString();
                txtOld_Olgo.Text = dtInfo.Rows[0]["Olgo1"].ToString();
                txtOld_Sstid.Text = dtInfo.Rows[0]["Sstid"].ToString();
                txtOld_inno.Text = dtInfo.Rows[0]["inno"].ToString();

            }
            catch (Exception X)
            {
                MsgBox.ShowMessage(0, X.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
        }

        /// <summary>
        /// Same steps as Load_Info_FF for a purchase invoice. Only the table, its column names and
        /// the Type_tbl_F literal in the filter differ.
        /// </summary>
        private void Load_Info_FF_KHed()
        {
            try
            {
                // Selects the tbl_FF_KHed invoice and the newest tax row of type tbl_FF_KHed for
                // it, with the same OUTER APPLY shape and code-to-label mapping.
                dtInfo = Samane.select(@"
                   select * from
			       (
					    select tbl_FF_KHed.ID_tbl_FF_KHed,N_FF_KHed,Dt_FF_KHed,J_FF_KHed,Name_TarafHesab
					    from (select * from tbl_FF_KHed where tbl_FF_KHed.ID_tbl_FF_KHed=" + ID_tbl_F.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @")tbl_FF_KHed INNER JOIN tbl_TarafHesab ON  tbl_FF_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
				    )as t
				    outer apply
			       (
					    select top(1)ID_tbl_Samane_Moadayan,
							    Date_Send,Time_Send,Sstid,Sstid1,tbl_Users.Username as Username1,
                                State_Sorathesab,Subject_Sorathesab,Type_Sorathesab,Olgo,Type_Tasviye,
							    case when State_Sorathesab=0 then N'ارسال شده'
								    when State_Sorathesab=1 then N'در حال استعلام ثبت'
								    when State_Sorathesab=2 then N'در حال استعلام اصلاح'
								    when State_Sorathesab=3 then N'در حال استعلام ابطال'
								    when State_Sorathesab=4 then N'اصلاح شده'
								    when State_Sorathesab=5 then N'ابطال شده'
								    when State_Sorathesab=6 then N'آماده برای ارسال مجدد'
							    end State_Sorathesab1,
							    case when Type_Sorathesab=0 then N''
								    when Type_Sorathesab=1 then N'نوع اول'
								    when Type_Sorathesab=2 then N'نوع دوم'
								    when Type_Sorathesab=3 then N'نوع سوم'
							    end Type_Sorathesab1,
							    case when Subject_Sorathesab=0 then N''
								    when Subject_Sorathesab=1 then N'اصلی'
								    when Subject_Sorathesab=2 then N'اصلاحی'
								    when Subject_Sorathesab=3 then N'ابطالی'
							    end Subject_Sorathesab1,
							    case when Type_Tasviye=1 then N'نقدی'
								    when Type_Tasviye=2 then N'نسیه'
								    when Type_Tasviye=3 then N'نقدی/نسیه'
							    end Type_Tasviye1,
							    case when Olgo=1 then N'الگوی اول : فروش'
								    when Olgo=2 then N'الگوی دوم : فروش ارز'
								    when Olgo=3 then N'الگوی سوم : صورتحساب طلا، جواهرو پلاتین'
								    when Olgo=4 then N'الگوی چهارم : قرارداد پیمانکاری'
								    when Olgo=5 then N'الگوی پنجم : قبوض خدماتی'
								    when Olgo=6 then N'الگوی ششم : بلیط هواپیما'
								    when Olgo=7 then N'الگوی هفتم : صادرات'
							    end Olgo1,
							    inno
					    from tbl_Samane_Moadayan
				        JOIN tbl_Users ON tbl_Samane_Moadayan.ID_tbl_Users = tbl_Users.ID_tbl_Users 
					    where tbl_Samane_Moadayan.ID_tbl_Samane_Moadayan=" + ID_tbl_Samane_Moadayan.ToString() + " AND tbl_Samane_Moadayan.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=t.ID_tbl_FF_KHed order by ID_tbl_Samane_Moadayan desc\r\n\t\t\t\t    )as tt ");

                if (dtInfo.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, "!فاکتور از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }

                // The invoice columns here carry the _FF_KHed suffix but are shown in the same
                // boxes used for sales invoices.
                txtOld_N_F.Text = dtInfo.Rows[0]["N_FF_KHed"].ToString();
                txtOld_Dt_F.Text = dtInfo.Rows[0]["Dt_FF_KHed"].ToString();
                txtOld_Name_TarafHesab.Text = dtInfo.Rows[0]["Name_TarafHesab"].ToString();
                txtOld_J_F.Text = dtInfo.Rows[0]["J_FF_KHed"].ToString();
                txtOld_State_Sorathesab.Text = dtInfo.Rows[0]["State_Sorathesab1"].ToString();
                txtOld_Olgo.Text = dtInfo.Rows[0]["Olgo1"].ToString();
                txtOld_Sstid.Text = dtInfo.Rows[0]["Sstid"].ToString();
                txtOld_inno.Text = dtInfo.Rows[0]["inno"].ToString();
            }
            catch (Exception X)
            {
                MsgBox.ShowMessage(0, X.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
        }

        /// <summary>
        /// Copies the stored template code, tax ID and inno from row 0 of dt into the editable
        /// lower panel.
        /// </summary>
        private void Load_Info(DataTable dt)
        {
            try
            {
                cmbOlgo.SelectedIndex = 0;
                // Template codes 1 to 7 map to list index code minus one, so Olgo 5 selects index
                // 4. A code outside 1 to 7 matches none of these tests and leaves index 0 from the
                // line above.
                if (dt.Rows[0]["Olgo"] == null || dt.Rows[0]["Olgo"].ToString() == "" || int.Parse(dt.Rows[0]["Olgo"].ToString()) == 1) cmbOlgo.SelectedIndex = 0;
                if (int.Parse(dt.Rows[0]["Olgo"].ToString()) == 2) cmbOlgo.SelectedIndex = 1;
                if (int.Parse(dt.Rows[0]["Olgo"].ToString()) == 3) cmbOlgo.SelectedIndex = 2;
                if (int.Parse(dt.Rows[0]["Olgo"].ToString()) == 4) cmbOlgo.SelectedIndex = 3;
                if (int.Parse(dt.Rows[0]["Olgo"].ToString()) == 5) cmbOlgo.SelectedIndex = 4;
                if (int.Parse(dt.Rows[0]["Olgo"].ToString()) == 6) cmbOlgo.SelectedIndex = 5;
                if (int.Parse(dt.Rows[0]["Olgo"].ToString()) == 7) cmbOlgo.SelectedIndex = 6;
                // The old tax ID and inno are pre-filled so the user only edits them.
                txtSstid.Text =dt.Rows[0]["Sstid"].ToString();
                txtinno.Text = dt.Rows[0]["inno"].ToString();

            }
            catch (Exception X)
            {
                MsgBox.ShowMessage(0, X.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
        }

        /// <summary>
        /// Checks the chosen status against the stored one, then saves. Invalid combinations show a
        /// message and return before anything is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the record again, so the check below uses the status currently in the
                // database rather than the one shown when the form opened.
                if (Type_tbl_F == "tbl_FF") Load_Info_FF();
                if (Type_tbl_F == "tbl_FF_KHed") Load_Info_FF_KHed();

                // A database NULL arrives as DBNull, whose ToString is empty, so the empty-string
                // test catches it. For NULL or status 6 the form closes without saving.
                if (dtInfo.Rows[0]["State_Sorathesab"] == null || dtInfo.Rows[0]["State_Sorathesab"].ToString() == "" || int.Parse(dtInfo.Rows[0]["State_Sorathesab"].ToString()) == 6)//ثبت جدید صورتحساب(ارسال مجدد برای صورتحسابی که قبلا رد خورده است)
                {
                    Close();
                    return;
                }
                // Stored status 0 or 1 only accepts list index 0, which writes status 0.
                if (int.Parse(dtInfo.Rows[0]["State_Sorathesab"].ToString()) == 0 || int.Parse(dtInfo.Rows[0]["State_Sorathesab"].ToString()) == 1)//ثبت(ارسال شده-در حال استعلام - در حال ثبت)
                {
                    // The list's indexes 0, 1 and 2 stand for sent, edited and cancelled, matching
                    // status codes 0, 4 and 5 below.
                    if (cmbState_Sorathesab.SelectedIndex == 1 || cmbState_Sorathesab.SelectedIndex == 2)
                    {
                        MsgBox.ShowMessage(0, ".خطا در انتخاب نوع وضعیت صورتحساب", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    if (cmbState_Sorathesab.SelectedIndex == 0) Samane._State_Sorathesab = 0;//ارسال شده
                }
                // Stored status 2 or 4 only accepts index 1, which writes status 4.
                if (int.Parse(dtInfo.Rows[0]["State_Sorathesab"].ToString()) == 2 || int.Parse(dtInfo.Rows[0]["State_Sorathesab"].ToString()) == 4)//تصویب(در حال استعلام ویرایش - ویرایش شده)
                {
                    if (cmbState_Sorathesab.SelectedIndex == 0 || cmbState_Sorathesab.SelectedIndex == 2)
                    {
                        MsgBox.ShowMessage(0, ".خطا در انتخاب نوع وضعیت صورتحساب", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    if (cmbState_Sorathesab.SelectedIndex == 1) Samane._State_Sorathesab = 4;//ویرایش شده
                }
                // Stored status 3 or 5 only accepts index 2, which writes status 5. Each pair
                // keeps a record within its own branch: registration, edit or cancellation.
                if (int.Parse(dtInfo.Rows[0]["State_Sorathesab"].ToString()) == 3 || int.Parse(dtInfo.Rows[0]["State_Sorathesab"].ToString()) == 5)//ابطال (در حال استعلام ابطال - ابطال شده)
                {
                    if (cmbState_Sorathesab.SelectedIndex == 0 || cmbState_Sorathesab.SelectedIndex == 1)
                    {
                        MsgBox.ShowMessage(0, ".خطا در انتخاب نوع وضعیت صورتحساب", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    if (cmbState_Sorathesab.SelectedIndex == 2) Samane._State_Sorathesab = 5;//ابطال شده
                }

                // Inverse of the mapping in Load_Info: index 3 saves Olgo 4.
                Samane._Olgo = cmbOlgo.SelectedIndex + 1;

                // The subject code follows the chosen status list position: index 0 gives 1, index
                // 1 gives 2, index 2 gives 3.
                if (cmbState_Sorathesab.SelectedIndex == 0) Samane._Subject_Sorathesab = 1;//اصلی
                if (cmbState_Sorathesab.SelectedIndex == 1) Samane._Subject_Sorathesab = 2;//اصلاحی
                if (cmbState_Sorathesab.SelectedIndex == 2) Samane._Subject_Sorathesab = 3;//ابطالی

                // Both values are trimmed. An untouched txtinno saves the stored inno.
                Samane._inno = txtinno.Text.Trim();
                Samane._Sstid = txtSstid.Text.Trim();
                Samane._ID_tbl_Samane_Moadayan = ID_tbl_Samane_Moadayan;
                // Update1 uses the values set on Samane above, with ID_tbl_Samane_Moadayan
                // identifying the row.
                Samane.Update1();

                // The log text uses the invoice number and counterparty shown in the read-only
                // boxes, today's date converted by miladi_to_shamsi, and the current user.
                log_class._Log_Description = "*تغییر وضعیت فاکتور*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + txtOld_N_F.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب فاکتور : " + txtOld_Name_TarafHesab.Text + Environment.NewLine;
                log_class._Log_Description += "تاریخ : " + Shamsi_Date.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                // Reads the user name from row 0 of the global permission table.
                log_class._Log_Description += "کاربر سیستم : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                log_class._Form_Name = "فرم سامانه مودیان";
                log_class.insert();

                // Shown only after both the update and the log insert finish without throwing. Any
                // exception before this point lands in the catch and shows its message instead.
                MsgBox.ShowMessage(0, ".اطلاعات ثبت شد", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception X)
            {
                MsgBox.ShowMessage(0, X.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on for this form, so these shortcuts reach it even while a child control
        /// has focus.
        /// </summary>
        private void frmEdit_Samane_Moadayan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            // ModifierKeys must equal Control alone, so Ctrl+Shift+S does nothing. The handler
            // ignores its sender and args, so passing nulls is harmless.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);
        }
    }
}
