using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List:Form{ 
        #region Controls
        private DataTable[] dt_Old_V_ch;
        private TextBox lblMablagh_BForosh;
        private Button btnView_Sanad_BForosh;
        private Label lblTotal_Search_BForosh;
        private Label label10;
        private Label label21;
        private Label lblTotal_BForosh;
        private Label label23;
        private PictureBox pictureBox4;
        private Button btnRefresh_BForosh;
        private Button btnPrint_List_BForosh;
        private Button btnEdit_BForosh;
        private Button btnExport_Excel_BForosh;
        private Button btnNew_BForosh;
        private DataGridViewX dgBForosh;
        private Button btnPrint_List_TForosh;
        private DataGridViewX dgTForosh;
        private Button btnExport_Excel_TForosh;
        private ToolTip toolTip1;
        private PictureBox pictureBox3;
        private TabPage tabPage1;
        private Button btnEdit_TForosh;
        private Label lblTotal_Search_TForosh;
        private Label label12;
        private TextBox lblMablagh_TForosh;
        private Label label14;
        private Label lblTotal_TForosh;
        private Label label16;
        private TabPage tabPage3;
        private Button btnRefresh_TForosh;
        private TabControl tabControl2;
        private TabPage tabPage7;
        private Label lblTotal_Search_PForosh;
        private Label label11;
        private TextBox lblMablagh_PForosh;
        private Label label15;
        private Label lblTotal_PForosh;
        private Label label18;
        private PictureBox pictureBox1;
        private Button btnRefresh_PForosh;
        private Button btnPrint_List_PForosh;
        private Button btnEdit_PForosh;
        private Button btnExport_Excel_PForosh;
        private Button btnNew_PForosh;
        private DataGridViewX dgPForosh;
        private TabPage tabPage4;
        private Button btnView_Sanad_Forosh;
        private Label lblTotal_Search_Forosh;
        private Label label13;
        private TextBox lblMablagh_Forosh;
        private Label label2;
        private Label lblTotal_Forosh;
        private Label label4;
        private PictureBox pictureBox2;
        private Button btnRefresh_Forosh;
        private Button btnPrint_List_Forosh;
        private Button btnEdit_Forosh;
        private Button btnExport_Excel_Forosh;
        private Button btnNew_Forosh;
        private DataGridViewX dgForosh;
        private Label lblTotal_Mablagh_Search_PForosh;
        private Label label7;
        private Label lblTotal_Mablagh_Search_Forosh;
        private Label label22;
        private Label lblTotal_Mablagh_Search_BForosh;
        private Label label25;
        private GroupBox groupBox3;
        private Button btnSearch;
        private TextBox txtKochektar;
        private RadioButton rdoNaMosavi;
        private TextBox txtNaMosavi;
        private RadioButton rdoBozorgtar_Kochektar;
        private TextBox txtBozorgtar;
        private RadioButton rdoMosavi;
        private RadioButton rdoShamel;
        private TextBox textBox1;
        private Label label1;
        private ComboBox cmbUser;
        private CheckBox chkUser;
        private TextBox txtMosavi;
        private ComboBox cmbSearch;
        private CheckBox chkDate;
        private Label label9;
        private MaskedTextBox txtDate2;
        private MaskedTextBox txtDate1;
        private TextBox txtShamel;
        private Button btnReconting_BForosh;
        private Button btnReconting_PForosh;
        private Button btnReconting_Forosh;
        private Button btnDel_PForosh;
        private Button btnDel_Forosh;
        private Button btnDel_BForosh;
        private Button btnDel_TForosh;
        private DataGridViewTextBoxColumn clmRadif_dgBForosh;
        private DataGridViewTextBoxColumn N_FBB;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgBForosh;
        private DataGridViewTextBoxColumn Dt_FBB;
        private DataGridViewTextBoxColumn J_F_FBB;
        private DataGridViewTextBoxColumn BG_FBB;
        private DataGridViewTextBoxColumn ID_tbl_S1_dgBForosh;
        private DataGridViewTextBoxColumn ID_tbl_PA_dgBForosh;
        private DataGridViewTextBoxColumn ID_tbl_G1_dgBForosh;
        private DataGridViewTextBoxColumn Dc_FBB;
        private DataGridViewTextBoxColumn Username_dgBForosh;
        private DataGridViewTextBoxColumn IS_PR_dgBForosh;
        private DataGridViewTextBoxColumn ID_tbl_FBB;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgBForosh;
        private DataGridViewTextBoxColumn clmRadif_dgTForosh;
        private DataGridViewTextBoxColumn N_F_dgTForosh;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgTForosh;
        private DataGridViewTextBoxColumn Dt_F_dgTForosh;
        private DataGridViewTextBoxColumn Tkh_A_F_dgTForosh;
        private DataGridViewTextBoxColumn J_F_dgTForosh;
        private DataGridViewTextBoxColumn BG_F_dgTForosh;
        private DataGridViewTextBoxColumn Dc_F_dgTForosh;
        private DataGridViewTextBoxColumn Username_dgTForosh;
        private DataGridViewTextBoxColumn IS_PR_dgTForosh;
        private DataGridViewTextBoxColumn ID_tbl_FF_dgTForosh;
        private ToolStripMenuItem mnuPrint_PF;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripMenuItem p3;
        private ToolStripMenuItem p4;
        private ToolStripMenuItem p6;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem p8;
        private ToolStripMenuItem p9;
        private ToolStripMenuItem p10;
        private ToolStripMenuItem mnuPrint_F;
        private ToolStripMenuItem p_Print_F1;
        private ToolStripMenuItem p_Print_F2;
        private ToolStripMenuItem p_Print_F3;
        private ToolStripMenuItem p_Print_F4;
        private ToolStripMenuItem p_Print_F6;
        private ToolStripMenuItem p_Print_F8;
        private ToolStripMenuItem p_Print_F9;
        private ToolStripMenuItem p_Print_F10;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem mnuPrint_BF;
        private ToolStripMenuItem P_Print_Bf1;
        private ToolStripMenuItem P_Print_Bf2;
        private ToolStripMenuItem P_Print_Bf3;
        private ToolStripMenuItem P_Print_Bf4;
        private ToolStripComboBox toolStripComboBox3;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem Print_Tf;
        private ToolStripMenuItem p_Print_Tf1;
        private ToolStripMenuItem p_Print_Tf2;
        private ToolStripMenuItem p_Print_Tf3;
        private ToolStripMenuItem p_Print_Tf4;
        private ToolStripComboBox toolStripComboBox4;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem p_Print_F7;
        private Button btnConvert_To_Forosh;
        private CheckBox chkSelect_PForosh;
        private ToolStripMenuItem p_Print_F11;
        private Button btnNew_Forosh_Pro;
        private Button btnEdit_Forosh_Pro;
        private ToolStripMenuItem p_Print_F12;
        private GroupPanel groupHavale;
        private GroupPanel groupControled;
        private Button btnExport_Excel_Riz_Forosh;
        private Button btnExport_Excel_Riz_BForosh;
        private Button btnExport_Excel_Riz_PForosh;
        private ToolStripMenuItem p7;
        private ToolStripMenuItem p_Print_F13;
        private ToolStripMenuItem p_Print_F14;
        private CheckBox chkNot_Conred;
        private CheckBox chkIs_Conred;
        private CheckBox chkNot_Havale;
        private CheckBox chkIs_Havale;
        private GroupPanel groupPanel1;
        private CheckBox chkNot_Barname;
        private CheckBox chkIs_Barname;
        private ToolStripMenuItem p_Print_F5;
        private ToolStripMenuItem p5;
        private DataGridViewTextBoxColumn clmRadif_dgPForosh;
        private DataGridViewCheckBoxColumn Selectt;
        private DataGridViewTextBoxColumn N_PF;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgPForosh;
        private DataGridViewTextBoxColumn Dt_PF;
        private DataGridViewTextBoxColumn Tkh_A_PF;
        private DataGridViewTextBoxColumn J_PF;
        private DataGridViewTextBoxColumn N_F_dgPForosh;
        private DataGridViewTextBoxColumn C_To_F_P;
        private DataGridViewTextBoxColumn Name_Arz_dgPForosh;
        private DataGridViewTextBoxColumn Mbg_Arz_dgPForosh;
        private DataGridViewTextBoxColumn Dc_PF;
        private DataGridViewTextBoxColumn Username_dgPForosh;
        private DataGridViewTextBoxColumn IS_PR_dgPForosh;
        private DataGridViewTextBoxColumn ID_tbl_PF;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgPForosh;
        private Button BtnRas;
        private DataGridViewTextBoxColumn clmRadif_dgForosh;
        private DataGridViewCheckBoxColumn Selectt_dgForosh;
        private DataGridViewTextBoxColumn N_F;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgForosh;
        private DataGridViewTextBoxColumn Dt_F;
        private DataGridViewTextBoxColumn J_F;
        private DataGridViewTextBoxColumn BG_F;
        private DataGridViewTextBoxColumn ID_tbl_S1_dgForosh;
        private DataGridViewTextBoxColumn ID_tbl_DA_dgForosh;
        private DataGridViewTextBoxColumn ID_tbl_G1_dgForosh;
        private DataGridViewTextBoxColumn ID_tbl_Ers;
        private DataGridViewTextBoxColumn Name_Arz_dgForosh;
        private DataGridViewTextBoxColumn Mbg_Arz_dgForosh;
        private DataGridViewTextBoxColumn Dc_F;
        private DataGridViewTextBoxColumn Username_dgForosh;
        private DataGridViewTextBoxColumn IS_PR_dgForosh;
        private DataGridViewTextBoxColumn ID_tbl_FF;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgForosh;
        private Label lblSearch;
        private MenuStrip menuStrip_PF;
        private MenuStrip menuStrip_F;
        private MenuStrip menuStrip_BF;
        private MenuStrip menuStrip_TF;
        private System.ComponentModel.IContainer components = null;
        #endregion Controls

        #region Variable
        ShamsiDate Shamsi_Date = new ShamsiDate();

        tbl_FF_Class Forosh_class = new ClassLayer.Factor.tbl_FF_Class();
        tbl_PF_Class Pish_Factor_Forosh = new ClassLayer.Factor.tbl_PF_Class();
        tbl_FBB_Class factor_Bargasht_AZ_Forosh_class = new ClassLayer.Factor.tbl_FBB_Class();
        tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        tbl_Files_F_Class files_Factor_class = new ClassLayer.Factor.tbl_Files_F_Class();
        tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        tbl_TF_Kala_Class Tedad_Fi_Kala_class = new ClassLayer.Factor.tbl_TF_Kala_Class();
        tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Factor.tbl_Haz_F_Class hazine_class = new ClassLayer.Factor.tbl_Haz_F_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class Pa_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_H_Class Pa_h_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_H_Class();
        ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class pardakht_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class daryaft_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_DA_Class da_class = new ClassLayer.Amaliyat_Maly_Class.tbl_DA_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_DA_K_Class da_k_class = new ClassLayer.Amaliyat_Maly_Class.tbl_DA_K_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_DA_H_Class da_h_class = new ClassLayer.Amaliyat_Maly_Class.tbl_DA_H_Class();
        ClassLayer.Amaliyat_Paye.tbl_V_P_Ch_Class v_p_ch_class = new ClassLayer.Amaliyat_Paye.tbl_V_P_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_V_Ch_Class v_ch_class = new ClassLayer.Amaliyat_Paye.tbl_V_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class chek_class = new ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class gest1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class gest2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();

        DataTable dtFactor_PForosh = new DataTable();
        DataTable dtFactor_Forosh = new DataTable();
        DataTable dtFactor_BForosh = new DataTable();
        DataTable dtFactor_TForosh = new DataTable();

        DataTable dtUsers = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dt_Old_Chek = new DataTable();
        DataTable dt_Old_P_CH = new DataTable();


        string Report_Query_Persian_Conditions = "";
        string Where_Querey_In_PForosh = "";
        string Where_Querey_In_Forosh = "";
        string Where_Querey_In_BForosh = "";
        string Where_Querey_In_TForosh = "";
        string str = "";
        double Temp = 0;
        string ThisPage_CallFrom = "";

        bool This_Page_Load_First = true;
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new tbl_Log_Class();
        #endregion Variable

        public Factor_Forosh_List(string ThisPage_CallFrom1)
        {
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }        

        private void Factor_Forosh_List_Load(object sender, EventArgs e)
        {
            try
            {
                #region This_Page_Load
                txtDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                txtDate2.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + Shamsi_Date.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);
                dgForosh.AutoGenerateColumns = false;
                dgTForosh.AutoGenerateColumns = false;
                dgPForosh.AutoGenerateColumns = false;
                dgBForosh.AutoGenerateColumns = false;
                Load_Cmb_User();
                if (ThisPage_CallFrom == "Pish_Factor_Forosh")
                {
                    tabControl2.SelectedIndex = 0;
                    tabControl2_SelectedIndexChanged(null, null);
                }
                else if (ThisPage_CallFrom == "Factor_Forosh")
                {
                    tabControl2.SelectedIndex = 1;
                }
                else if (ThisPage_CallFrom == "Factor_BargashtAz_Forosh")
                {
                    tabControl2.SelectedIndex = 2;
                }
                else if (ThisPage_CallFrom == "Factor_Talig_Forosh")
                {
                    tabControl2.SelectedIndex = 3;
                }
                if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSrt_Fact"] == false)
                {
                    btnReconting_PForosh.Visible = false;
                    btnReconting_Forosh.Visible = false;
                    btnReconting_BForosh.Visible = false;
                }

                DataRow dr = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkForoshPro");
                if (dr != null)
                {
                    btnNew_Forosh.Enabled = false;
                    btnEdit_Forosh.Enabled = false;
                    btnNew_Forosh_Pro.Enabled = true;
                    btnEdit_Forosh_Pro.Enabled = true;
                }
                else
                {
                    dr = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkForoshSade");
                    if (dr != null)
                    {
                        btnNew_Forosh.Enabled = true;
                        btnEdit_Forosh.Enabled = true;
                        btnNew_Forosh_Pro.Enabled = false;
                        btnEdit_Forosh_Pro.Enabled = false;
                    }
                }

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Factor_Forosh_List");
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew_PForosh.Enabled = false;
                    btnNew_Forosh.Enabled = false;
                    btnNew_BForosh.Enabled = false;

                    return;
                }
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "Factor_Forosh_List");
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew_PForosh.Enabled = false;
                    btnNew_Forosh.Enabled = false;
                    btnNew_BForosh.Enabled = false;
                    return;
                }
                initialize_cmbSearch();
                #endregion This_Page_Load
            }
            catch (System.Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

            }
        }

    }
}
