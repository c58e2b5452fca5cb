/*
 * Handles the sale invoice's income grids, stock check, price update, messaging and edit lock.
 * Editing a cell in the side-income grid or one of the four waybill income grids recalculates that
 * row's tax. The waybill totals feed the side-income totals through Calculate_DGDarAmad. Before a
 * save, the stock check compares the invoice quantities with balances read by stored procedure;
 * after a save, each line's price is stored as the item's last price. SMS and e-mail are sent from
 * the invoice as reloaded from the database. After a load, Check_After_Load runs its checks in
 * order and may call Lock_Factor, which disables the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// The invoice's side-income grid: tax in step per row, then the income totals.
        /// </summary>
        private void DGDarAmad_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Factor_Grid.Tax_Grid(DGDarAmad, e, "Mbg_DarAmad1", "Darsad_Maliyat_DarAmad1", "Mbg_Maliyat_DarAmad1");
            // The three Old_ arrays are indexed by grid row, so they are grown to the row count
            // whenever the first one is null or shorter. Array.Resize keeps existing values and
            // only ever grows them. For example, three stored entries and five rows give all three
            // arrays five slots, the two new ones holding their default value.
            if (Old_Mbg_DarAmad == null || Old_Mbg_DarAmad.Length < DGDarAmad.Rows.Count)
            {
                Array.Resize(ref Old_Mbg_DarAmad, DGDarAmad.Rows.Count);
                Array.Resize(ref Old_Darsad_Maliyat_DarAmad, DGDarAmad.Rows.Count);
                Array.Resize(ref Old_Mbg_Maliyat_DarAmad, DGDarAmad.Rows.Count);
            }
            // This runs after the resize, so every row already has a slot in the Old_ arrays.
            Calculate_DGDarAmad();
        }

        // The four waybill income grids of the waybill tab: tax kept in step on the entry row.
        private void dgDarAmadKeraye_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Unlike DGDarAmad, these handlers recompute only the edited row's tax and no totals;
            // the waybill totals are produced by Calculate_dgHaml_Barname.
            Factor_Grid.Tax_Grid(dgDarAmadKeraye, e, "Mbg_dgDarAmadKeraye", "Darsad_Maliyat_dgDarAmadKeraye", "Mbg_Maliyat_dgDarAmadKeraye");
        }

        private void dgDarAmadBim_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Factor_Grid.Tax_Grid(dgDarAmadBim, e, "Mbg_dgDarAmadBim", "Darsad_Maliyat_dgDarAmadBim", "Mbg_Maliyat_dgDarAmadBim");
        }

        private void dgDarAmadBascol_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Factor_Grid.Tax_Grid(dgDarAmadBascol, e, "Mbg_dgDarAmadBascol", "Darsad_Maliyat_dgDarAmadBascol", "Mbg_Maliyat_dgDarAmadBascol");
        }

        private void dgDarAmadSayer_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Factor_Grid.Tax_Grid(dgDarAmadSayer, e, "Mbg_dgDarAmadSayer", "Darsad_Maliyat_dgDarAmadSayer", "Mbg_Maliyat_dgDarAmadSayer");
        }

        /// <summary>
        /// Totals the waybill list: the income of its four kinds (freight, insurance, weighbridge,
        /// other) and their tax, and the costs of the same kinds and their tax, into the four
        /// waybill total boxes; then the side-income totals, which add the waybill income.
        /// </summary>
        private void Calculate_dgHaml_Barname()
        {
            try
            {
                // All four sums start at zero, so an empty waybill list writes "0" to every box.
                double DarAmad = 0, Maliyat_DarAmad = 0, Bahaye_DarAmad = 0, Maliyat_Bahaye_DarAmad = 0;
                string[] Kinds = { "Keraye", "Bim", "Bascol", "Sayer" };
                // Column names are built from the kind, e.g. "Mbg_DarAmad" + "Bim" gives
                // "Mbg_DarAmadBim" and "Mbg_Bah" + "Sayer" gives "Mbg_BahSayer". Every row is read
                // for every kind.
                for (int r = 0; r < dgHaml_Barname.Rows.Count; r++)
                    foreach (string Kind in Kinds)
                    {
                        DarAmad += Factor_Grid.Cell_Double(dgHaml_Barname, "Mbg_DarAmad" + Kind, r);
                        Maliyat_DarAmad += Factor_Grid.Cell_Double(dgHaml_Barname, "Mbg_Maliyat_DarAmad" + Kind, r);
                        Bahaye_DarAmad += Factor_Grid.Cell_Double(dgHaml_Barname, "Mbg_Bah" + Kind, r);
                        Maliyat_Bahaye_DarAmad += Factor_Grid.Cell_Double(dgHaml_Barname, "Mbg_Maliyat_Bah" + Kind, r);
                    }
                // N0 rounds to a whole number and adds group separators for the current culture,
                // e.g. 1234567.6 becomes "1,234,568".
                txtMbg_DarAmad_Barname.Text = DarAmad.ToString("N0");
                txtMbg_Maliyat_DarAmad_Barname.Text = Maliyat_DarAmad.ToString("N0");
                txtMbg_Bahaye_DarAmad_Barname.Text = Bahaye_DarAmad.ToString("N0");
                txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text = Maliyat_Bahaye_DarAmad.ToString("N0");
                // This is called only after all four boxes are written, so the side-income totals
                // are computed after this waybill sum.
                Calculate_DGDarAmad();
            }
            catch (Exception ex)
            {
                // If an error occurs inside the loop, the four boxes keep their old text and the
                // side-income totals are not recomputed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Stock check by receipt and issue documents (the chkMnd_Kala_From_Rasid_Havale
        /// setting): for each item and store the quantity on the invoice is set against the
        /// Proc_Mnd_Kala1 balance up to the invoice date, then over the whole fiscal year. A
        /// shortfall stops the save unless the item may go negative and the user goes on.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1()
        {
            try
            {
                // For each line, Tedad_Kol sums Tedad_Radif_Str over every line with the same item
                // and store. An item split across lines is therefore checked as one total, e.g. 5
                // and 4 on two lines give 9 for both. Such a pair is checked once per line.
                // Tedad_Radif_Str must have an entry for every grid row.
                for (int q = 0; q < DgFactor.Rows.Count; q++)
                {
                    double Tedad_Kol = 0;
                    for (int z = 0; z < DgFactor.Rows.Count; z++)
                        if (DgFactor["ID_tbl_Kala", z].Value.ToString().Trim() == DgFactor["ID_tbl_Kala", q].Value.ToString().Trim()
                            && DgFactor["ID_tbl_Anbar", z].Value.ToString().Trim() == DgFactor["ID_tbl_Anbar", q].Value.ToString().Trim())
                            Tedad_Kol += Tedad_Radif_Str[z];
                    // The two ranges are SQL date literals: fiscal-year start to the invoice date,
                    // then the whole fiscal year. Single quotes in the invoice date are doubled.
                    string[] Ranges = { "'" + Global_BeginDate_SalMaly + "' AND '" + txtDate_Factor.Text.Replace("'", "''") + "'", "'" + Global_BeginDate_SalMaly + "' AND '" + Global_EndDate_SalMaly + "'" };
                    string[] Titles = { " تا تاریخ فاکتور جاری : " + txtDate_Factor.Text, " در حالت کلی " };
                    // The invoice-date range is checked first; the whole-year range is reached
                    // only if the first passes or the user accepts the shortfall there.
                    for (int k = 0; k < 2; k++)
                    {
                        // The range text is passed with "@frmFactor_Forosh" appended.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(DgFactor["ID_tbl_Kala", q].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", q].Value.ToString().Trim()), Global_ID_tbl_SalMaly, "One_To_Date", Ranges[k] + "@frmFactor_Forosh");
                        // A balance equal to the quantity passes. Only the first result row is
                        // read, so an empty result throws and the check fails in the catch.
                        if (Tedad_Kol <= double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString())) continue;
                        string S = " موجودی کالای " + DgFactor["Name_Kala", q].Value.ToString().Trim() + Environment.NewLine + Titles[k] + Environment.NewLine;
                        // When Alw_To_Mnus is false the shortfall cannot be overridden and the
                        // save is refused at once.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, S + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // A DialogResult.Yes from this question stops the save. Any other answer
                        // accepts the shortfall, and the break skips the remaining range for this
                        // line.
                        if (MsgBox.ShowMessage(0, S + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine + "آیا مایل به ادامه عملیات می باشید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                            return false;
                        break;
                    }
                }
                // Reached only when every line passed or every shortfall was accepted.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a parse error or an empty result, counts as a failed check.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Stores each line's price as the item's last sale price: the price goes to the main or
        /// the secondary unit's price, by the unit the line was sold in; the other one stays.
        /// </summary>
        private void Update_Last_Price_Forosh_Kala()
        {
            try
            {
                for (int r = 0; r < DgFactor.Rows.Count; r++)
                {
                    // kala_class keeps this id, and Update_Last_Price_Forosh_Kala uses it when
                    // writing the prices.
                    kala_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", r].Value.ToString().Trim());
                    // Both stored prices are read first, so the price that is not replaced is
                    // written back unchanged.
                    dtSearch = kala_class.select("select Price_Forosh_Kala,Price_Forosh_Kala_Farei from tbl_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    // A line whose item no longer exists is skipped without a message.
                    if (dtSearch.Rows.Count == 0) continue;
                    kala_class._Price_Forosh_Kala = double.Parse(dtSearch.Rows[0]["Price_Forosh_Kala"].ToString());
                    kala_class._Price_Forosh_Kala_Farei = double.Parse(dtSearch.Rows[0]["Price_Forosh_Kala_Farei"].ToString());
                    // Reads the name of the item's main unit through tbl_Zarayeb; top(1) keeps
                    // only one row.
                    dtSearch = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    // Thousands separators are removed before parsing, e.g. "12,500" becomes
                    // 12500.
                    double Fi = double.Parse(DgFactor["Fi_Bed_Haz", r].Value.ToString().Trim().Replace(",", ""));
                    // If no main unit is found, or the line's unit name matches it exactly, the
                    // price goes to Price_Forosh_Kala; any other unit updates
                    // Price_Forosh_Kala_Farei.
                    if (dtSearch.Rows.Count == 0 || DgFactor["Vahede_Name", r].Value.ToString() == dtSearch.Rows[0]["Vahede_Name"].ToString())
                        kala_class._Price_Forosh_Kala = Fi;
                    else
                        kala_class._Price_Forosh_Kala_Farei = Fi;
                    // There is one update per line, so when an item appears on several lines, the
                    // last of those lines sets the price for that unit.
                    kala_class.Update_Last_Price_Forosh_Kala();
                }
            }
            catch (Exception ex)
            {
                // An error ends the loop; lines before it are already updated.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sends the saved invoice's SMS to the customer or the owner (the settings say which
        /// after a save); the invoice header is read again so the text carries its number, total
        /// and date.
        /// </summary>
        private void Send_Sms_Factor(string SendTo_Customer_Boss)
        {
            try
            {
                // A non-positive ID_FF1 returns silently, with no message.
                if (ID_FF1 <= 0) return;
                Application.UseWaitCursor = true;
                // dtOld_Factor is replaced by the freshly loaded header. Check_After_Load reads
                // the same field.
                dtOld_Factor = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Load_F", ID_FF1, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                // An empty or non-numeric txtID_tbl_TarafHesab throws here; the catch clears the
                // wait cursor.
                SmsEmail_Class obj = new SmsEmail_Class(dtOld_Factor, SendTo_Customer_Boss, long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_FF1, "tbl_FF", "فاکتور فروش", "");
                MsgBox.ShowMessage(0, obj.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// E-mails the saved invoice, printed in the A4 layout, to the customer or the owner.
        /// </summary>
        private void Send_Email_Factor(string SendTo_Customer_Boss)
        {
            try
            {
                if (ID_FF1 <= 0) return;
                Application.UseWaitCursor = true;
                // The id argument is 0; the extra condition limits the report rows to this
                // invoice.
                DataTable dtPrint = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F", 0, Global_ID_tbl_SalMaly, "and tbl_FF.ID_tbl_FF=" + ID_FF1, "frmFactor_Forosh");
                // No rows means the invoice no longer exists, so nothing is sent.
                if (dtPrint.Rows.Count == 0)
                {
                    Application.UseWaitCursor = false;
                    MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The TBagimande amount, with commas removed, is passed through num2str and given
                // to the report with the currency word appended.
                string Harf = Number_To_Harf_class.num2str(double.Parse(TBagimande.Text.Trim().Replace(",", "")).ToString()) + " ریال";
                string FileName = new Reports.Report_To_SendEmail(dtPrint, "چاپ فاکتور فروش", "", Harf, "Factor_Forosh_A4").GetFileName_To_SendEmail().ToString();
                // An empty file name means the report file was not created, so no e-mail is sent.
                if (FileName == "")
                {
                    Application.UseWaitCursor = false;
                    MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Unlike the SMS path, the report rows are passed here, together with the created
                // file name.
                SmsEmail_Class obj = new SmsEmail_Class(dtPrint, SendTo_Customer_Boss, long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_FF1, "tbl_FF", "فاکتور فروش", FileName);
                MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The four menu handlers differ only in the target string, "Customer" or "Boss", and the
        /// channel.
        /// </summary>
        private void SmsCustomer_Click(object sender, EventArgs e) { Send_Sms_Factor("Customer"); }
        private void SmsBoss_Click(object sender, EventArgs e) { Send_Sms_Factor("Boss"); }
        private void EmailCustomer1_Click(object sender, EventArgs e) { Send_Email_Factor("Customer"); }
        private void EmailBoss1_Click(object sender, EventArgs e) { Send_Email_Factor("Boss"); }

        /// <summary>
        /// After a saved invoice is loaded, locks what may no longer change: a closed fiscal year,
        /// closed profit-and-loss accounts, a final voucher, a received payment or instalments, or
        /// an invoice filed with the tax system; and what the user has no permission for.
        /// </summary>
        private void Check_After_Load()
        {
            try
            {
                // The checks run in order. Those that return stop the later checks, while the
                // payment and instalment checks do not, so a later Lock_Factor call overwrites the
                // shown reason. For example, an invoice with both a payment and instalments shows
                // the instalment reason.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_Forosh");
                if (dtSearch.Rows.Count > 0) { Lock_Factor("سال مالی بسته شده است."); return; }
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_Forosh");
                if (dtSearch.Rows.Count > 0) { Lock_Factor("عملیات بستن حساب های سود و زیانی صورت گرفته است."); return; }
                // Only the first row's Vazyat_S1 is compared with the fixed text.
                if (dt_Old_S.Rows.Count > 0 && dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم") { Lock_Factor(".سند فاکتور قطعی شده است، امکان ویرایش وجود ندارد"); return; }
                // Columns.Contains guards against a missing column. A null value would parse as an
                // empty string and throw, and the catch then skips all later checks.
                if (dtOld_Factor.Rows.Count > 0 && dtOld_Factor.Columns.Contains("ID_tbl_DA") && long.Parse(dtOld_Factor.Rows[0]["ID_tbl_DA"].ToString()) > 0)
                    Lock_Factor(".دریافتی برای فاکتور صورت گرفته، امکان ویرایش وجود ندارد");
                if (dtOld_Factor.Rows.Count > 0 && dtOld_Factor.Columns.Contains("ID_tbl_G1") && long.Parse(dtOld_Factor.Rows[0]["ID_tbl_G1"].ToString()) > 0)
                    Lock_Factor(".برای فاکتور اقساط تعریف شده، امکان ویرایش وجود ندارد");
                // Any row in tbl_Samane_Moadayan for this invoice and fiscal year locks the form.
                dtSearch = s1_class.select("select ID_tbl_Samane_Moadayan from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1 + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0) { Lock_Factor(".فاکتور در سامانه مودیان به ثبت رسیده است، امکان ویرایش وجود ندارد"); return; }
                // A null permission means the user lacks it; the form is locked even if no earlier
                // check locked it.
                if (userr_class.GetUserPermission("itmFactor_Forosh_Save") == null)
                    Lock_Factor("کاربر مجوز ثبت و ویرایش فاکتور را ندارد.");
                // Without voucher permission only btnView_Sanad is disabled; the rest of the form
                // stays editable.
                if (userr_class.GetUserPermission("itmSanad_Save_Edit") == null)
                    btnView_Sanad.Enabled = false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Shows why the invoice is read-only and leaves only starting a new invoice and leaving.
        /// </summary>
        private void Lock_Factor(string Reason)
        {
            // Only the form's direct child controls are disabled; then the new, back and state
            // controls are enabled again. Nothing in this method re-enables the other controls.
            foreach (Control ctl in Controls) ctl.Enabled = false;
            btnNew.Enabled = true;
            btnBack.Enabled = true;
            LState.Enabled = true;
            LState.Text = Reason;
        }
    }
}
