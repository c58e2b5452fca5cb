/*
 * Windows Forms form that creates or edits one tbl_Eyd record for the current fiscal year
 * (Global_ID_tbl_SalMaly), held in a partial class. An ID of 0 from the constructor opens a blank
 * form, while a positive ID makes the Load handler read the record back. Loading fills the header
 * fields, a per-person grid, a month radio button and the attachment table in GlobalVars. It then
 * checks several conditions that put the form into read-only mode. The fiscal-year and
 * linked-document checks go through Exec_Proc_Func_Sql_class.Factors, and the next-number and
 * payment checks use raw SQL through S1_Class.select. Each query writes into the shared dtSearch
 * scratch table, so any result that is still needed is copied out before the next query. The order
 * of calls matters: the proposed number is written first and a loaded record then overwrites it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using static ClassLayer.GlobalVars;
using ClassLayer.Hogog;
using ClassLayer.Factor;
using DorlaRex;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Hogog
{
    public partial class frmEydi : Form
    {
        string[] arr;

        /// <summary>
        /// Grid holding one row per person of the record; Load_Information fills it by position,
        /// not by column name.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private Button btnPeyvast;
        private Button btnBack;
        private Button btnSave;
        private Button btnDel;
        private Button btnPardakht1;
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
        private Button btnMohasebe;
        private TextBox txtID_tbl_TarafHesab;
        private ComboBox cmbName_TarafHesab;
        private CheckBox chkTarafHesab;
        private Label lblCode_TarafHesab;
        private Label label28;
        private MaskedTextBox txtDt;
        private Label label15;
        private PictureBox pictureDel;
        private CheckBox chkKsr_Ghyb;
        private Cyvivan_TexBoxs txtN_Eyd;
        private Label label36;
        private Label label37;
        private Button btnView_Sanad;
        private Button btnDel_Row;
        private CheckBox chkKsr_Mkhs_Bed_Hog;
        private CheckBox chkKsr_Sat;
        private Panel panel3;
        private TextBox txtGhibt;
        private TextBox txtKasr_Kar;
        private Label label5;
        private Label label6;
        private TextBox txtAuto_Karkard;
        private TextBox txtNoAuto_Karkard;
        private Label label2;
        private Label label3;
        private TextBox txtSum_Mablagh;
        private Label label20;
        private Button button8;
        private TextBox txtMbg_Ml;
        private Label label1;
        /// <summary>
        /// Rows are added in Load_Information as a positional object array of 21 values, from the
        /// blank row number up to ID_tbl_Aglm_Eyd. The grid's column order must therefore match
        /// that array exactly, or values land in the wrong columns.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Code_TarafHesab;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewTextBoxColumn Auto_Karkard;
        private DataGridViewTextBoxColumn NoAuto_Karkard;
        private DataGridViewTextBoxColumn Mbg1;
        private DataGridViewCheckBoxColumn Is_Ml;
        private DataGridViewTextBoxColumn Moaf_DMal_Eyd;
        private DataGridViewTextBoxColumn Moaf_MMal_Eyd;
        private DataGridViewTextBoxColumn Mbg_Ml;
        private DataGridViewTextBoxColumn Mbg;
        private DataGridViewTextBoxColumn Ghibt;
        private DataGridViewCheckBoxColumn Ksr_Ghyb;
        private DataGridViewTextBoxColumn Morkhs_Bed_Hog;
        private DataGridViewCheckBoxColumn Ksr_Mkhs_Bed_Hog;
        private DataGridViewTextBoxColumn Kasr_Kar;
        private DataGridViewCheckBoxColumn Ksr_Sat;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private DataGridViewTextBoxColumn ID_tbl_Sdr_Hkm;
        private DataGridViewTextBoxColumn ID_tbl_VSzman;
        private DataGridViewTextBoxColumn ID_tbl_Aglm_Eyd;
        private CheckBox chkMbg_Ml;

        /// <summary>
        /// 0 means a new, unsaved record and a positive value means an existing one.
        /// Load_Information resets it to 0 when the record cannot be read.
        /// </summary>
        long ID_tbl_Eyd1 = 0;
        tbl_Eyd_Class Eydi_Class = new tbl_Eyd_Class();
        tbl_Aglm_Eyd_Class_Class Aglm_Eydi_Class = new tbl_Aglm_Eyd_Class_Class();
        tbl_S1_Class S1_Class = new tbl_S1_Class();
        tbl_S2_Class s2_class = new tbl_S2_Class();
        tbl_Files_S1_Class files_S1_Class = new tbl_Files_S1_Class();
        tbl_Files_F_Class files_F_class = new tbl_Files_F_Class();
        tbl_PA1_Class Pa_class = new tbl_PA1_Class();
        tbl_PA_H1_Class Pa_h_class = new tbl_PA_H1_Class();
        tbl_Riz_PA1_Class Riz_PA_Class = new tbl_Riz_PA1_Class();
        tbl_P_Ch1_Class pardakht_Chek_class = new tbl_P_Ch1_Class();
        tbl_V_P_Ch1_Class v_p_ch_class = new tbl_V_P_Ch1_Class();
        tbl_D_Ch_Class chek_class = new tbl_D_Ch_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// Converts DateTime.Now into the Shamsi string shown in txtDt for new records.
        /// </summary>
        ShamsiDate Tarikh_Shamsi = new ShamsiDate();




        /// <summary>
        /// Scratch table reused by every lookup in this form; each query replaces the previous
        /// result.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        /// <summary>
        /// Rows of the loaded record, one per person. Header values such as Mh, Dt, N_Eyd, the
        /// party fields and ID_tbl_S1 are read from row 0 only.
        /// </summary>
        DataTable dtOld = new DataTable();
        DataTable dt_Old_Update = new DataTable();
        /// <summary>
        /// Rows of the S1 document linked through ID_tbl_S1; the lock check reads Vazyat_S1 from
        /// its row 0.
        /// </summary>
        DataTable dt_Old_S = new DataTable();

        DataTable dtSabt_Karkard = new DataTable();
        DataTable dtsodor_Hokm = new DataTable();
        DataTable dtHokm = new DataTable();
        DataTable dtJadval_Sat_Kari_Hokm = new DataTable();
        DataTable dtKarmand = new DataTable();

        /// <summary>
        /// Month index from 1 to 12 matching rdo1..rdo12. It defaults to 1 on load and is replaced
        /// by the stored Mh of an existing record.
        /// </summary>
        int Current_Index_Mah = 0;
        string Current_Text_Mah = "";
        /// <summary>
        /// Loop counter kept as a field; Load_Information uses it for the grid loop.
        /// </summary>
        int i = 0;
        double Mablagh = 0;
        double d = 0;

        long Variable_ID_tbl_S1 = 0;
        /// <summary>
        /// Set back to true whenever Change_Enable_Tools(false) locks the form.
        /// </summary>
        bool is_Save_Final = true;
        /// <summary>
        /// String flag with two values seen here, "Close_With_Update" and "Close_Without_Update".
        /// Locking the form, a missing record and load failures switch it to the latter.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The ID is stored before InitializeComponent, so it is already set when the Load event
        /// later runs.
        /// </summary>
        public frmEydi(long ID_tbl_Eyd2)
        {
            this.ID_tbl_Eyd1 = ID_tbl_Eyd2;
            InitializeComponent();
        }

        private void frmEydi_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset at the end of the main block, so the early returns in
                // the checks below leave the default cursor.
                this.Cursor = Cursors.WaitCursor;
                txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // Proposes the next number first; for an existing record, Load_Information later
                // overwrites txtN_Eyd with the stored value.
                create_Number_Eydi();
                dg.AutoGenerateColumns = false;
                // Month 1 is the default selection until a loaded record supplies its own Mh.
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;
                // Delete, payment and document view only make sense for a saved record, so they
                // start disabled and are enabled only when an ID was passed in.
                btnDel.Enabled = false;
                btnPardakht1.Enabled = false;
                btnView_Sanad.Enabled = false;
                if (ID_tbl_Eyd1 > 0)
                {
                    btnDel.Enabled = true;
                    btnPardakht1.Enabled = true;
                    btnView_Sanad.Enabled = true;
                    Load_Information();
                }
                this.Cursor = Cursors.Default;

                //تایید سال مالی
                dtSearch = Exec_Proc_Func_Sql_class.
                Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmEydi");
                // Any row returned for Type_ES1 'Ekhtetamye' in this fiscal year locks the form
                // for new and existing records alike. The grid and editing buttons are disabled, a
                // warning is shown and the second check is skipped.
                if (dtSearch.Rows.Count > 0)
                {
                   btnDel_Row.Enabled = false;
                    dg.Enabled = false;
                    btnSave.Enabled = false;
                    btnDel.Enabled = false;
                    btnPardakht1.Enabled = false;
                    FarsiMessageBox.MsgBox.ShowMessage(00, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Same lock, triggered by any document of type 'Bastan_HesabHaye_Sod_Zyany' in the
                // fiscal year.
                dtSearch = Exec_Proc_Func_Sql_class.
               Factors("Proc_Asnad", "Call_Sanad_By_Type1",
               0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmEydi");
                if (dtSearch.Rows.Count > 0)
                {
                    btnDel_Row.Enabled = false;
                    dg.Enabled = false;
                    btnSave.Enabled = false;
                    btnDel.Enabled = false;
                    btnPardakht1.Enabled = false;
                    FarsiMessageBox.MsgBox.ShowMessage(00, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

            }
            catch (Exception ex)
            {
                // An exception can skip the reset at the end of the try block, so the cursor is
                // restored here before the message.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(00, ex.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Computes MAX(N_Eyd) for the current fiscal year and adds 1, so a maximum of 14 proposes
        /// 15. On a year with no records MAX returns one row holding NULL, which prints as an empty
        /// string, so the else branch proposes "1". A stored value that int.Parse cannot read lands
        /// in the catch and leaves txtN_Eyd unchanged.
        /// </summary>
        private void create_Number_Eydi()
        {
            try
            {
                dtSearch = S1_Class.select("select max(N_Eyd) as Last_N_Eyd from tbl_Eyd where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Eyd"].ToString() != "")
                    txtN_Eyd.Text = (int.Parse(dtSearch.Rows[0]["Last_N_Eyd"].ToString()) + 1).ToString();
                else
                    txtN_Eyd.Text = "1";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        
        /// <summary>
        /// Switches editing controls on or off together, yet makes the grid read-only for either
        /// argument and sets the close flag to "Close_Without_Update". It never touches
        /// btnPardakht1 or btnView_Sanad, which is why callers enable those again by hand after
        /// locking.
        /// </summary>
        void Change_Enable_Tools(Boolean var)
        {
            Group_Mah.Enabled = var;
            btnMohasebe.Enabled = var;
            chkTarafHesab.Enabled = var;
            cmbName_TarafHesab.Enabled = var;
            chkKsr_Ghyb.Enabled = var;
            chkKsr_Mkhs_Bed_Hog.Enabled = var;
            chkKsr_Sat.Enabled = var;
            btnSave.Enabled = var;
            btnDel.Enabled = var;
            btnDel_Row.Enabled = var;
            dg.ReadOnly = true;
            Close_This_Page_Without_Update = "Close_Without_Update";
            if (var == false)
                is_Save_Final = true;
        }
   
        /// <summary>
        /// Reads the record named by ID_tbl_Eyd1 and fills the form in order: month, header, party,
        /// linked document, grid rows and attachments. It then runs four lock checks: a permanent
        /// linked document, a closed fiscal year, closed profit-and-loss accounts and an existing
        /// payment. The first check that matches locks the form and returns. If no rows come back,
        /// or anything throws, the form resets its ID and closes.
        /// </summary>
        void Load_Information()
        {
            try
            {
                 // One row per person of the record; an empty result takes the else branch, which
                 // closes the form.
                 dtOld = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "Load",
                 ID_tbl_Eyd1, Global_ID_tbl_SalMaly, "", "frmEydi");

                if (dtOld.Rows.Count > 0)
                {
                    btnSave.Enabled = true;
                    btnDel.Enabled = true;
                    btnPardakht1.Enabled = true;
                    btnView_Sanad.Enabled = true;

                    // Mh must parse as an integer or the catch closes the form. Values 1 to 12
                    // select a radio button; any other value matches no case and leaves the radios
                    // as they were.
                    Current_Index_Mah = int.Parse(dtOld.Rows[0]["Mh"].ToString());
                    switch (Current_Index_Mah)
                    {
                        case 1:
                            rdo1.Checked = true;
                            // CheckedChanged fires only when Checked actually changes, so calling
                            // the handler directly runs it even if this radio was already checked.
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

                    txtDt.Text = dtOld.Rows[0]["Dt"].ToString();
                    txtN_Eyd.Text = dtOld.Rows[0]["N_Eyd"].ToString();
                    // Convert.ToBoolean accepts the strings "True" and "False" in any case; any
                    // other text throws into the catch.
                    chkTarafHesab.Checked = Convert.ToBoolean(dtOld.Rows[0]["chkTarafHesab"].ToString());
                    // With a party stored, its name, code and ID are restored and the checkbox
                    // stays enabled; otherwise the checkbox is disabled so no party can be added
                    // while editing.
                    if(chkTarafHesab.Checked)
                    {
                        cmbName_TarafHesab.Text = dtOld.Rows[0]["Name_TarafHesab"].ToString();
                        lblCode_TarafHesab.Text = dtOld.Rows[0]["Code_TarafHesab"].ToString();
                        txtID_tbl_TarafHesab.Text = dtOld.Rows[0]["ID_tbl_TarafHesab"].ToString();
                        chkTarafHesab.Enabled=true;
                    }
                    else
                        chkTarafHesab.Enabled = false;


                    // Last-update information for this tbl_Eyd row, kept in dt_Old_Update.
                    dt_Old_Update = Exec_Proc_Func_Sql_class.
                    Factors("Proc_Public", "Select_Last_Up",
                    ID_tbl_Eyd1, Global_ID_tbl_SalMaly, "tbl_Eyd", "frmEydi");

                    // سند مربوط به پرداختی های عیدی

                    Variable_ID_tbl_S1 = long.Parse(dtOld.Rows[0]["ID_tbl_S1"].ToString());

                    // Reads the S1 document whose ID came from row 0, for the Vazyat_S1 check
                    // below.
                    dt_Old_S = Exec_Proc_Func_Sql_class.
                    Factors("Proc_Asnad", "Select_S11",
                    Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmEydi");

                    // نمایش جدول اصلی
                    for (i = 0; i < dtOld.Rows.Count; i++)
                    {
                        // The first value is a blank row number. The checkbox columns (Is_Ml,
                        // Ksr_Ghyb, Ksr_Mkhs_Bed_Hog, Ksr_Sat) receive the stored values as
                        // strings, like every other column.
                        dg.Rows.Add(new object[] {  "", // radif
                                                    dtOld.Rows[i]["Code_TarafHesab"].ToString(),                                   
                                                    dtOld.Rows[i]["Name_TarafHesab"].ToString(),
                                                    dtOld.Rows[i]["Auto_Karkard"].ToString(),                                                   // Auto_Karkard 3
                                                    dtOld.Rows[i]["NoAuto_Karkard"].ToString(),                                                   // NoAuto_Karkard 4

                                                    dtOld.Rows[i]["Mbg1"].ToString(), // مبلغ



                                                    dtOld.Rows[i]["Is_Ml"].ToString(),
                                                   dtOld.Rows[i]["Moaf_DMal_Eyd"].ToString(),// معاف از دارای مالیات

                                                    dtOld.Rows[i]["Moaf_MMal_Eyd"].ToString(),// معاف از فاقد مالیات

                                                dtOld.Rows[i]["Mbg_Ml"].ToString(),   // مبلغ مشمول در جدول 

                                                dtOld.Rows[i]["Mbg"].ToString(),                                                 
                                                dtOld.Rows[i]["Ghibt"].ToString(),

                                                dtOld.Rows[i]["Ksr_Ghyb"].ToString(),


                                                dtOld.Rows[i]["Morkhs_Bed_Hog"].ToString(),

                                                dtOld.Rows[i]["Ksr_Mkhs_Bed_Hog"].ToString(),

                                                dtOld.Rows[i]["Kasr_Kar"].ToString(),
                                                dtOld.Rows[i]["Ksr_Sat"].ToString(),






                                                // hidden ID_tbl
                                                dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString(),                                                
                                                dtOld.Rows[i]["ID_tbl_Sdr_Hkm"].ToString(),
                                                dtOld.Rows[i]["ID_tbl_VSzman"].ToString(),
                                                dtOld.Rows[i]["ID_tbl_Aglm_Eyd"].ToString(),

                                                        });
                    }



                    // نمایش پیوست
                    GlobalVars.dtPeyvast_Factors = null;
                    // A fresh table replaces the global attachment table on each load, so
                    // attachments from a previously opened record do not remain in it.
                    GlobalVars.dtPeyvast_Factors = new DataTable();

       
   
                        // Six columns whose order matters: the copy loop below writes them by
                        // index 0 to 5.
                        GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                        GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                        GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                        GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                        GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                        GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                        // Stored attachments of this record; each becomes one row of the global
                        // table.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "Load_F",
                       ID_tbl_Eyd1, Global_ID_tbl_SalMaly, "", "frmEydi");

                        {
                            DataRow dr;
                            for (int j = 0; j < dtSearch.Rows.Count; j++)
                            {
                                // Each row is added first and then filled by index, so row j of
                                // the global table mirrors row j of dtSearch. Stored files are
                                // marked ExistFile "Yes" with an empty path, and a null
                                // Byte_Files_F makes the byte[] cast throw into the catch.
                                dr = GlobalVars.dtPeyvast_Factors.NewRow();
                                GlobalVars.dtPeyvast_Factors.Rows.Add(dr);

                                GlobalVars.dtPeyvast_Factors.Rows[j][0] = dtSearch.Rows[j]["Desc_Files_F"].ToString();
                                GlobalVars.dtPeyvast_Factors.Rows[j][1] = dtSearch.Rows[j]["Extention_Files_F"].ToString();
                                GlobalVars.dtPeyvast_Factors.Rows[j][2] = (byte[])dtSearch.Rows[j]["Byte_Files_F"];
                                GlobalVars.dtPeyvast_Factors.Rows[j][3] = dtSearch.Rows[j]["ID_tbl_Files_F"].ToString();
                                GlobalVars.dtPeyvast_Factors.Rows[j][4] = "Yes";
                                GlobalVars.dtPeyvast_Factors.Rows[j][5] = "";
                            }
                        }






                    // ----------- اگر در سند قطعی شده بود نمی تواند ویرایش کند
                    // ----------- اگر در سند قطعی شده بود نمی تواند ویرایش کند
                    // خاموش کردن ابزار
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        // Reached when row 0 of dt_Old_S has Vazyat_S1 equal to the stored
                        // permanent-status text. The record is still shown but cannot be edited.
                        FarsiMessageBox.MsgBox.ShowMessage(00, ".سند عیدی انتخاب شده قطعی شده است", "!خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Locks editing, keeps the document view available and calls the grid's
                        // end-edit handler directly with null arguments. The return then skips the
                        // remaining checks.
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        dg_CellEndEdit(null, null);
                        this.Cursor = Cursors.Default;
                        return;

                    }

                    //تایید سال مالی
                    dtSearch = Exec_Proc_Func_Sql_class.
                    Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                    0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
                    // The fiscal-year checks are repeated here so that an existing record is
                    // locked only after its data is on screen.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(00, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        dg_CellEndEdit(null, null);
                        return;
                    }

                    dtSearch = Exec_Proc_Func_Sql_class.
                    Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                    0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(00, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        dg_CellEndEdit(null, null);
                        return;
                    }





                    // Joins tbl_Eyd to tbl_PA1 on ID_tbl_PA1. Any row means a payment is already
                    // linked to this record, so amounts become read-only.
                    dtSearch = S1_Class.select("select tbl_Eyd.ID_tbl_PA1,N_PA1 from tbl_Eyd\r\n" +
                        "                                        inner join tbl_PA1 on tbl_Eyd.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1\r\n" +
                        "                                        where ID_tbl_Eyd=" + ID_tbl_Eyd1.ToString() + " and tbl_Eyd.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(00, ".پرداختی برای عیدی صورت گرفته است. امکان ویرایش مبلغ ندارد", "!هشدار", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Change_Enable_Tools(false) disables btnDel, so delete is enabled again
                        // afterwards, together with payment and document view.
                        Change_Enable_Tools(false);

                        dg.ReadOnly = true;
                        btnView_Sanad.Enabled = true;
                        btnDel.Enabled = true;
                        btnPardakht1.Enabled = true;
                        dg_CellEndEdit(null, null);
                        this.Cursor = Cursors.Default;
                        return;
                    }




                }
                else
                {
                    // No stored row was found for the ID, so the form forgets it and closes itself
                    // from inside the Load sequence.
                    ID_tbl_Eyd1 = 0;
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                }
            }
            catch (Exception ex)
            {
                // On any failure while loading, the form resets the ID, locks itself, shows the
                // error and closes.
                this.Cursor = Cursors.Default;
                ID_tbl_Eyd1 = 0;
                Close_This_Page_Without_Update = "Close_Without_Update";
                Change_Enable_Tools(false);
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
        }
       
    }
}
