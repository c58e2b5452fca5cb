/*
 * Runs a form for one numbered tbl_Moh_Hog record in the year given by Global_ID_tbl_SalMaly. The
 * constructor receives an existing record id, or zero or less for a new record. The Load handler
 * proposes the next N_Moh and applies a default month. For an existing id it locks editing and
 * refills the grid and dtPeyvast_Factors from the stored rows. Check1 returns false when the year
 * has an Ekhtetamye or Bastan_HesabHaye_Sod_Zyany document, and Check validates the date, the
 * month's tbl_Sabt_Karkard data and each ticked grid row. dtSearch and the counter i are shared
 * scratch state, so each call overwrites what the previous one left there.
 */
using System;
using System.Windows.Forms;
using System.Data;
using static ClassLayer.GlobalVars;
namespace EvlaLix.Hogog
{
    public partial class frmMohasebe : Form
    {
        private DevComponents.DotNetBar.Controls.GroupPanel Group_Mah;
        private RadioButton rdo12;
        private RadioButton rdo11;
        private RadioButton rdo10;
        private RadioButton rdo1;
        private RadioButton rdo8;
        private RadioButton rdo4;
        private RadioButton rdo9;
        private RadioButton rdo2;
        private RadioButton rdo5;
        private RadioButton rdo6;
        private RadioButton rdo7;
        private RadioButton rdo3;
        private Button btnExport_Excel;
        private DevComponents.DotNetBar.Controls.GroupPanel Group_Search;
        private RadioButton rdoAll_TarafHesab;
        private RadioButton rdoMohasebe_TarafHesab;
        private RadioButton rdoNo_Mohasebe_TarafHesab;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private DorlaRex.Cyvivan_TexBoxs txtN_Moh;
        private Label label36;
        private Label label37;
        private Label label28;
        private MaskedTextBox txtDt;
        private Label label15;
        private Button btnView_Sanad;
        private Button btnPeyvast;
        private Button btnBack;
        private Button btnMohasebe;
        private Button btnDel_Sanad;
        private Button btnDel_Mohasebe;
        private Button btnSabt_Sanad;
        private CheckBox chkKsr_Mos;
        private CheckBox chkSelect_TarafHesab;
        /// <summary>
        /// Grid columns. Other methods read and write cells by the strings Ksr_Mos,
        /// Select_TarafHesab and ID_tbl_TarafHesab, so those strings must match the columns' Name
        /// values. Load_Information adds rows by position, so the column order matters as well.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Code_TarafHesab;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewCheckBoxColumn Ksr_Mos;
        private DataGridViewCheckBoxColumn Select_TarafHesab;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private DataGridViewTextBoxColumn ID_tbl_Aglm_Moh_Hog;
        /// <summary>
        /// Id of the record being shown. A value greater than zero opens a stored record with
        /// editing locked; zero or less starts a new one. Load_Information sets it back to 0 when
        /// the Load procedure returns no rows.
        /// </summary>
        private long ID_tbl_Moh_Hog1 = 0;
        private ClassLayer.Hogog.tbl_Moh_Hog_Class Mohsbe_Hog_Class = new ClassLayer.Hogog.tbl_Moh_Hog_Class();
        private ClassLayer.Hogog.tbl_Aglm_Moh_Hog_Class Aglm_Moh_Hog_Class = new ClassLayer.Hogog.tbl_Aglm_Moh_Hog_Class();
        private ClassLayer.Hogog.tbl_Aglm_Moh_Hog_Mal_Class Aglm_Moh_Hog_Mal_Class = new ClassLayer.Hogog.tbl_Aglm_Moh_Hog_Mal_Class();
        private ClassLayer.Hogog.tbl_Mbg_Mzy_Kos_In_MohHog_Class Mbg_Mzy_Kos_In_MohHog_Class = new ClassLayer.Hogog.tbl_Mbg_Mzy_Kos_In_MohHog_Class();
        private ClassLayer.Hogog.tbl_Aglm_Tasviye_Ms_In_Moh_Hog_Class Aglm_Tasviye_Ms_In_Moh_Hog_Class = new ClassLayer.Hogog.tbl_Aglm_Tasviye_Ms_In_Moh_Hog_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class S1_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        private ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        private ClassLayer.Hogog.tbl_Aglm_NobatKar_Sabt_Karkard_Class NobatKar_Sabt_Karkard_Class = new ClassLayer.Hogog.tbl_Aglm_NobatKar_Sabt_Karkard_Class();
        private ClassLayer.Hogog.tbl_Aglm_Ms_Class Aglm_Mosaede_Class = new ClassLayer.Hogog.tbl_Aglm_Ms_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        private ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Rows returned for the stored record, one per party. Header values are read from row 0
        /// only: Mh, Dt and N_Moh.
        /// </summary>
        private DataTable dtOld = new DataTable();
        /// <summary>
        /// Scratch table that nearly every query assigns to. Its contents are only valid until the
        /// next query runs, so copy anything that must survive a later call.
        /// </summary>
        private DataTable dtSearch = new DataTable();
        private DataTable dtSearch1 = new DataTable();
        private DataTable dtMohasebe_Hog = new DataTable();
        private DataTable dtSabt_Karkard = new DataTable();
        private DataTable dtHokm = new DataTable();
        private DataTable dtsodor_Hokm = new DataTable();
        private DataTable dtBime = new DataTable();
        private DataTable dtVahedhaye_Sazemany = new DataTable();
        private DataTable dtMzy_Mostar = new DataTable();
        private DataTable dtKos_Mostar = new DataTable();
        private DataTable dtGMzy_GKos = new DataTable();
        /// <summary>
        /// Month number used in the Check queries. Load_Information sets it from the stored Mh, and
        /// a valid month lies between 1 and 12.
        /// </summary>
        private int Current_Index_Mah = 0;
        /// <summary>
        /// Month text that Check inserts into its error messages.
        /// </summary>
        private string Current_Text_Mah = "";
        /// <summary>
        /// Form-level loop counter shared by Load_Information, both checkbox handlers and Check. It
        /// stays correct only because no loop body calls another method that also loops on i; such
        /// a call would corrupt the outer loop.
        /// </summary>
        private int i = 0;
        private double int_Str = 0;
        /// <summary>
        /// Message text that Check builds line by line before showing it.
        /// </summary>
        private string Eror_Str = "";
        /// <summary>
        /// True while the Load handler runs. Both the early return for a closed year and the normal
        /// end set it to false. If the handler throws, it stays true.
        /// </summary>
        private bool Fisrt_Page_Load = true;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stores the id before InitializeComponent runs, so the value is already set when the Load
        /// event later reads it.
        /// </summary>
        public frmMohasebe(long ID_tbl_Moh_Hog2)
        {
            ID_tbl_Moh_Hog1 = ID_tbl_Moh_Hog2;
            InitializeComponent();
        }
        private void frmMohasebe_Load(object sender, EventArgs e)
        {
            try
            {
                dg.AutoGenerateColumns = false;
                // Defaults the date box to today, converted to the Shamsi calendar.
                txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                // Proposes a number for a new record. For a stored record, Load_Information later
                // overwrites it with the saved N_Moh.
                create_Number_Mohasebe();
                // Runs the month-1 handler directly with a null sender, so the default month is
                // applied before any stored month replaces it.
                rdo1_CheckedChanged(null, null);
                if (ID_tbl_Moh_Hog1 > 0)
                {
                    // Disables the whole editing surface, then re-enables only the four
                    // record-level buttons. The order matters: reversing it would let
                    // Change_Enable_Tools(false) switch those buttons off again.
                    Change_Enable_Tools(false);
                    btnDel_Mohasebe.Enabled = true;
                    btnSabt_Sanad.Enabled = true;
                    btnDel_Sanad.Enabled = true;
                    btnView_Sanad.Enabled = true;
                    Load_Information();
                }
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSabt_Karkard");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Fisrt_Page_Load = false;
                    return;
                }
                // Looks for a Bastan_HesabHaye_Sod_Zyany document. Unlike the check above, this
                // one does not return, so the flag is still cleared and the new-record step below
                // still runs.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSabt_Karkard");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                Fisrt_Page_Load = false;
                // Only new records invoke this handler. It runs after Fisrt_Page_Load has been
                // cleared, so the handler sees the flag as false. Stored records keep the grid
                // that Load_Information filled.
                if (ID_tbl_Moh_Hog1 <= 0)
                    rdoNo_Mohasebe_TarafHesab_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Proposes max(N_Moh)+1 over the current year's tbl_Moh_Hog rows. Example: a maximum of 41
        /// gives 42. The number is read when the form opens and is not reserved in the database.
        /// </summary>
        private void create_Number_Mohasebe()
        {
            try
            {
                dtSearch = S1_Class.select("select max(N_Moh) as Last_N_Moh from tbl_Moh_Hog where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                // With no rows for the year, MAX returns NULL, which reads as an empty string, so
                // numbering starts at 1.
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_N_Moh"].ToString() == "")
                    txtN_Moh.Text = "1";
                else
                    txtN_Moh.Text = (Convert.ToInt32(dtSearch.Rows[0]["Last_N_Moh"].ToString()) + 1).ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Switches the whole editing surface on or off together. btnPeyvast, btnBack and
        /// btnExport_Excel are not in the list, so this method never changes their state.
        /// </summary>
        private void Change_Enable_Tools(bool @var)
        {
            txtDt.Enabled = @var;
            Group_Mah.Enabled = @var;
            Group_Search.Enabled = @var;
            dg.Enabled = @var;
            btnMohasebe.Enabled = @var;
            btnDel_Mohasebe.Enabled = @var;
            btnSabt_Sanad.Enabled = @var;
            btnDel_Sanad.Enabled = @var;
            btnView_Sanad.Enabled = @var;
            chkKsr_Mos.Enabled = @var;
            chkSelect_TarafHesab.Enabled = @var;
        }
        /// <summary>
        /// Reloads a stored record: its month, date and number, one grid row per party, and its
        /// attachments. Any failure locks the form instead of leaving it half filled.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                // Calls the Load action of Proc_tbl_Moh_Hog for this id. The result is kept in
                // dtOld rather than the scratch table.
                dtOld = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "Load", ID_tbl_Moh_Hog1, Global_ID_tbl_SalMaly, "", "frmMohasebe");
                // The record was not found. The method clears the id and closes the form without
                // filling anything.
                if (!(dtOld.Rows.Count > 0))
                {
                    ID_tbl_Moh_Hog1 = 0;
                    Close();
                    return;
                }
                // Throws on a non-numeric Mh, and the catch then locks the form. A number outside
                // 1 to 12 matches no case below, so no month button changes.
                Current_Index_Mah = int.Parse(dtOld.Rows[0]["Mh"].ToString());
                switch (Current_Index_Mah)
                {
                    case 1:
                        // Each case ticks the month's button and then calls that button's handler
                        // directly. The call does not depend on the CheckedChanged event firing.
                        rdo1.Checked = true;
                        rdo1_CheckedChanged(null, null);
                        break;
                    case 2:
                        rdo2.Checked = true;
                        rdo2_CheckedChanged(null, null);
                        break;
                    case 3:
                        rdo3.Checked = true;
                        rdo3_CheckedChanged(null, null);
                        break;
                    case 4:
                        rdo4.Checked = true;
                        rdo4_CheckedChanged(null, null);
                        break;
                    case 5:
                        rdo5.Checked = true;
                        rdo5_CheckedChanged(null, null);
                        break;
                    case 6:
                        rdo6.Checked = true;
                        rdo6_CheckedChanged(null, null);
                        break;
                    case 7:
                        rdo7.Checked = true;
                        rdo7_CheckedChanged(null, null);
                        break;
                    case 8:
                        rdo8.Checked = true;
                        rdo8_CheckedChanged(null, null);
                        break;
                    case 9:
                        rdo9.Checked = true;
                        rdo9_CheckedChanged(null, null);
                        break;
                    case 10:
                        rdo10.Checked = true;
                        rdo10_CheckedChanged(null, null);
                        break;
                    case 11:
                        rdo11.Checked = true;
                        rdo11_CheckedChanged(null, null);
                        break;
                    case 12:
                        rdo12.Checked = true;
                        rdo12_CheckedChanged(null, null);
                        break;
                }
                // Replaces the proposed date and number with the saved ones.
                txtDt.Text = dtOld.Rows[0]["Dt"].ToString();
                txtN_Moh.Text = dtOld.Rows[0]["N_Moh"].ToString();
                for (i = 0; i < dtOld.Rows.Count; i++)
                {
                    // Cells are filled by position: an empty first cell, then code, name, the raw
                    // Ksr_Mos value, Select forced to true, and the party id. Every stored party
                    // therefore starts out ticked.
                    dg.Rows.Add(new object[] { "", dtOld.Rows[i]["Code_TarafHesab"].ToString(), dtOld.Rows[i]["Name_TarafHesab"].ToString(), dtOld.Rows[i]["Ksr_Mos"].ToString(), true, dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString() });
                }
                // Rebuilds the attachment table from scratch. The loop below writes cells by index
                // 0 to 5, so the column order declared here must stay the same.
                dtPeyvast_Factors = null;
                dtPeyvast_Factors = new DataTable();
                dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
                // Calls the Load_F action for the same id to fetch the stored attachment rows.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "Load_F", ID_tbl_Moh_Hog1, Global_ID_tbl_SalMaly, "", "frmMohasebe");
                for (int j = 0; j < dtSearch.Rows.Count; j++)
                {
                    DataRow _Row = dtPeyvast_Factors.NewRow();
                    // Adds the new row before filling it, so Rows[j] points at that row. This
                    // works only because the table starts empty.
                    dtPeyvast_Factors.Rows.Add(_Row);
                    dtPeyvast_Factors.Rows[j][0] = dtSearch.Rows[j]["Desc_Files_F"].ToString();
                    dtPeyvast_Factors.Rows[j][1] = dtSearch.Rows[j]["Extention_Files_F"].ToString();
                    // A DBNull here makes the cast throw, and the catch then locks the form.
                    dtPeyvast_Factors.Rows[j][2] = (byte[])dtSearch.Rows[j]["Byte_Files_F"];
                    dtPeyvast_Factors.Rows[j][3] = dtSearch.Rows[j]["ID_tbl_Files_F"].ToString();
                    // Every row loaded from the database gets ExistFile set to Yes and an empty
                    // Path_Files_F.
                    dtPeyvast_Factors.Rows[j][4] = "Yes";
                    dtPeyvast_Factors.Rows[j][5] = "";
                }
            }
            catch (Exception ex)
            {
                // On any load failure, disables all tools and restores the cursor, which no other
                // step in this method changed.
                btnMohasebe.Enabled = false;
                Change_Enable_Tools(false);
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Copies the header checkbox state into every row's Ksr_Mos cell, overwriting any per-row
        /// choice.
        /// </summary>
        private void chkKsr_Mos_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    if (chkKsr_Mos.Checked)
                        dg["Ksr_Mos", i].Value = true;
                    else
                        dg["Ksr_Mos", i].Value = false;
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
        /// Copies the header checkbox state into every row's Select_TarafHesab cell. The cell value
        /// is only read later, in Check.
        /// </summary>
        private void chkSelect_TarafHesab_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    if (chkSelect_TarafHesab.Checked)
                        dg["Select_TarafHesab", i].Value = true;
                    else
                        dg["Select_TarafHesab", i].Value = false;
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
        /// Validates in a fixed order and stops at the first failure: the month's work data, the
        /// date, the date's range, then each ticked row. Each failure shows a message and returns
        /// false, and an exception also returns false.
        /// </summary>
        private bool Check()
        {
            try
            {
                // Fails when the month has no tbl_Sabt_Karkard row in this year, and also when the
                // grid is empty. Both cases show the same message.
                dtSearch = S1_Class.select("select Mh from tbl_Sabt_Karkard where Mh=" + Current_Index_Mah.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (!(dtSearch.Rows.Count > 0) || !(dg.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " برای ماه " + Current_Text_Mah + " کارکردی ثبت نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Checks the date format first. Only a well-formed date is then checked against
                // the year's range. Either failure puts focus on the date box with its text
                // selected.
                if (!Tarikh_Shamsi.Check_Date(txtDt.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }
                else if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }
                // Records whether at least one row was ticked. The check after the loop uses it.
                bool ExistFlag = false;
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // A null or empty cell counts as not ticked and is skipped without error.
                    if (dg["Select_TarafHesab", i].Value != null && dg["Select_TarafHesab", i].Value.ToString() != "")
                    {
                        // Accepts "1" directly and parses anything else as a Boolean. Example:
                        // "True" passes and "False" skips the row, but "0" makes Convert.ToBoolean
                        // throw, and Check then returns false through its catch.
                        if (dg["Select_TarafHesab", i].Value.ToString() == "1" || Convert.ToBoolean(dg["Select_TarafHesab", i].Value.ToString()) == true)
                        {
                            ExistFlag = true;
                            // The ticked party must have a tbl_Aglm_Sabt_Karkard row under this
                            // month's tbl_Sabt_Karkard in this year.
                            dtSearch = S1_Class.select("select Mh from tbl_Sabt_Karkard \r\n                                                 inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard\r\n                                                 where tbl_Sabt_Karkard.Mh=" + Current_Index_Mah.ToString() + " and tbl_Sabt_Karkard.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " and tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // Reports the row as i+1, so the first grid row appears as 1.
                                Eror_Str = " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                Eror_Str = Eror_Str + " برای ماه " + Current_Text_Mah + Environment.NewLine;
                                Eror_Str = Eror_Str + ".کارکردی ثبت نشده است" + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Eror_Str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                // The ticked party must not already appear in any tbl_Moh_Hog
                                // record for the same month and year. The query does not exclude a
                                // record by id.
                                dtSearch = S1_Class.select("select N_Moh from tbl_Moh_Hog\r\n                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog \r\n                                                 where tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                                if (dtSearch.Rows.Count > 0)
                                {
                                    Eror_Str = " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                    Eror_Str = Eror_Str + " برای ماه " + Current_Text_Mah + Environment.NewLine;
                                    // Names the N_Moh of the first existing record the query
                                    // returned.
                                    Eror_Str = Eror_Str + " محاسبه حقوق به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + " قبلا صورت گرفته است " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Eror_Str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                // Passing every row without ticking any of them is also a failure.
                if (!ExistFlag)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرسنلی جهت محاسبه حقوق انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Repeats the two document checks from the Load handler without returning early on the
        /// first failure's flag. On a hit it locks the tools and returns false, so a year closed
        /// after the form opened is still caught.
        /// </summary>
        private bool Check1()
        {
            try
            {
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSabt_Karkard");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSabt_Karkard");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
