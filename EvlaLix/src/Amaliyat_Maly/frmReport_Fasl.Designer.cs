using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmReport_Fasl : Form
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_Fasl));
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtTajmi_Factorha_VForosh = new DorlaRex.Cyvivan_TexBoxs();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtJ_VF = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTkh_A_VF = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_Hz_VF = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJAv_VF = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJM_VF = new DorlaRex.Cyvivan_TexBoxs();
            this.label30 = new System.Windows.Forms.Label();
            this.chkPanj_Darsad_VForosh = new System.Windows.Forms.CheckBox();
            this.chkSend_VForosh = new System.Windows.Forms.CheckBox();
            this.dgVForosh = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ClmRadif_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select_dgVForosh = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_FF_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Forosh_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Persian_Factor_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JM_F_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JAv_F_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Hz_F_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tkh_A_F_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanjDarsad_dgVForosh = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_TarafHesab_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_TarafHesab_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Ostan_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Ostan_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_SharOstan_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Shahrostan_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodePosti_Home_TarafHesab_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Home_TarafHesab_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeEgtesad_TarafHesab_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeMelli_TarafHesab_dgVForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtTajmi_Factorha_DForosh = new DorlaRex.Cyvivan_TexBoxs();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtJ_DF = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTkh_A_DF = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_Hz_DF = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJAv_DF = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJM_DF = new DorlaRex.Cyvivan_TexBoxs();
            this.label18 = new System.Windows.Forms.Label();
            this.chkPanj_Darsad_DForosh = new System.Windows.Forms.CheckBox();
            this.chkSend_DForosh = new System.Windows.Forms.CheckBox();
            this.dgDForosh = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ClmRadif_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select_dgDForosh = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_FF_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Forosh_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Persian_Factor_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JM_F_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JAv_F_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Hz_F_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tkh_A_F_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanjDarsad_dgDForosh = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_TarafHesab_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_TarafHesab_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Ostan_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Ostan_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_SharOstan_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Shahrostan_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodePosti_Home_TarafHesab_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Home_TarafHesab_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeEgtesad_TarafHesab_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeMelli_TarafHesab_dgDForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.dgVKharid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ClmRadif_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select_dgVKharid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_F_Kh_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_Kh_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Kharid_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Persian_Factor_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JM_F_Kh_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JAv_F_Kh_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Hz_F_Kh_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tkh_A_F_Kh_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F_Kh_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanjDarsad_dgVKharid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_TarafHesab_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_TarafHesab_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Ostan_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Ostan_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_SharOstan_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Shahrostan_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodePosti_Home_TarafHesab_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Home_TarafHesab_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeEgtesad_TarafHesab_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeMelli_TarafHesab_dgVKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTajmi_Factorha_VKharid = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_F_VKh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTkh_A_F_VKh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_Hz_F_VKh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJAv_F_VKh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJM_F_VKh = new DorlaRex.Cyvivan_TexBoxs();
            this.label24 = new System.Windows.Forms.Label();
            this.chkPanj_Darsad_VKharid = new System.Windows.Forms.CheckBox();
            this.chkSend_VKharid = new System.Windows.Forms.CheckBox();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTajmi_Factorha_DKharid = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_F_DKh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTkh_A_F_DKh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_Hz_F_DKh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJAv_F_DKh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJM_F_DKh = new DorlaRex.Cyvivan_TexBoxs();
            this.label4 = new System.Windows.Forms.Label();
            this.chkPanj_Darsad_DKharid = new System.Windows.Forms.CheckBox();
            this.chkSend_DKharid = new System.Windows.Forms.CheckBox();
            this.dgDKharid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ClmRadif_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select_dgDKharid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_F_Kh_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F_Kh_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Kharid_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Persian_Factor_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JM_F_Kh_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JAv_F_Kh_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Hz_F_Kh_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tkh_A_F_Kh_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F_Kh_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanjDarsad_dgDKharid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_TarafHesab_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_TarafHesab_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Ostan_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Ostan_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_SharOstan_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Shahrostan_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodePosti_Home_TarafHesab_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Home_TarafHesab_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeEgtesad_TarafHesab_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeMelli_TarafHesab_dgDKharid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFasl = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbControled_Factor = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TDate_Create = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TUserName = new System.Windows.Forms.TextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnNew = new System.Windows.Forms.Button();
            this.txtYear = new DorlaRex.Cyvivan_TexBoxs();
            this.lblAccess_File = new System.Windows.Forms.Label();
            this.btnSelect_Access = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVForosh)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDForosh)).BeginInit();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVKharid)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDKharid)).BeginInit();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Location = new System.Drawing.Point(3, 56);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1194, 532);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem4);
            this.tabControl1.Text = "tabControl1";
            // tabControlPanel4
            this.tabControlPanel4.Controls.Add(this.txtTajmi_Factorha_VForosh);
            this.tabControlPanel4.Controls.Add(this.label25);
            this.tabControlPanel4.Controls.Add(this.label26);
            this.tabControlPanel4.Controls.Add(this.label27);
            this.tabControlPanel4.Controls.Add(this.label28);
            this.tabControlPanel4.Controls.Add(this.label29);
            this.tabControlPanel4.Controls.Add(this.txtJ_VF);
            this.tabControlPanel4.Controls.Add(this.txtTkh_A_VF);
            this.tabControlPanel4.Controls.Add(this.txtJ_Hz_VF);
            this.tabControlPanel4.Controls.Add(this.txtJAv_VF);
            this.tabControlPanel4.Controls.Add(this.txtJM_VF);
            this.tabControlPanel4.Controls.Add(this.label30);
            this.tabControlPanel4.Controls.Add(this.chkPanj_Darsad_VForosh);
            this.tabControlPanel4.Controls.Add(this.chkSend_VForosh);
            this.tabControlPanel4.Controls.Add(this.dgVForosh);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(1194, 506);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // txtTajmi_Factorha_VForosh
            this.txtTajmi_Factorha_VForosh.Location = new System.Drawing.Point(451, 0);
            this.txtTajmi_Factorha_VForosh.MaxLength = 20;
            this.txtTajmi_Factorha_VForosh.Name = "txtTajmi_Factorha_VForosh";
            this.txtTajmi_Factorha_VForosh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.White;
            this.txtTajmi_Factorha_VForosh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTajmi_Factorha_VForosh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTajmi_Factorha_VForosh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTajmi_Factorha_VForosh.Size = new System.Drawing.Size(117, 22);
            this.txtTajmi_Factorha_VForosh.TabIndex = 702;
            this.txtTajmi_Factorha_VForosh.Text = "0";
            this.txtTajmi_Factorha_VForosh.TextChanged += new System.EventHandler(this.txtTajmi_Factorha_VForosh_TextChanged);
            // label25
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(259, 483);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(62, 14);
            this.label25.TabIndex = 701;
            this.label25.Text = "جمع مبلغ :";
            // label26
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(492, 483);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 14);
            this.label26.TabIndex = 700;
            this.label26.Text = "تخفیف :";
            // label27
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(710, 483);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(42, 14);
            this.label27.TabIndex = 699;
            this.label27.Text = "هزینه :";
            // label28
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(903, 483);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 14);
            this.label28.TabIndex = 698;
            this.label28.Text = "عوارض :";
            // label29
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(1089, 483);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(46, 14);
            this.label29.TabIndex = 697;
            this.label29.Text = "مالیات :";
            // txtJ_VF
            this.txtJ_VF.Location = new System.Drawing.Point(120, 480);
            this.txtJ_VF.MaxLength = 20;
            this.txtJ_VF.Name = "txtJ_VF";
            this.txtJ_VF.ReadOnly = true;
            this.txtJ_VF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_VF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_VF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJ_VF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_VF.Size = new System.Drawing.Size(137, 22);
            this.txtJ_VF.TabIndex = 696;
            this.txtJ_VF.Text = "0";
            // txtTkh_A_VF
            this.txtTkh_A_VF.Location = new System.Drawing.Point(354, 480);
            this.txtTkh_A_VF.MaxLength = 20;
            this.txtTkh_A_VF.Name = "txtTkh_A_VF";
            this.txtTkh_A_VF.ReadOnly = true;
            this.txtTkh_A_VF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTkh_A_VF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTkh_A_VF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTkh_A_VF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTkh_A_VF.Size = new System.Drawing.Size(137, 22);
            this.txtTkh_A_VF.TabIndex = 695;
            this.txtTkh_A_VF.Text = "0";
            // txtJ_Hz_VF
            this.txtJ_Hz_VF.Location = new System.Drawing.Point(572, 480);
            this.txtJ_Hz_VF.MaxLength = 20;
            this.txtJ_Hz_VF.Name = "txtJ_Hz_VF";
            this.txtJ_Hz_VF.ReadOnly = true;
            this.txtJ_Hz_VF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_Hz_VF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_Hz_VF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJ_Hz_VF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_Hz_VF.Size = new System.Drawing.Size(137, 22);
            this.txtJ_Hz_VF.TabIndex = 694;
            this.txtJ_Hz_VF.Text = "0";
            // txtJAv_VF
            this.txtJAv_VF.Location = new System.Drawing.Point(785, 480);
            this.txtJAv_VF.MaxLength = 20;
            this.txtJAv_VF.Name = "txtJAv_VF";
            this.txtJAv_VF.ReadOnly = true;
            this.txtJAv_VF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJAv_VF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJAv_VF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJAv_VF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJAv_VF.Size = new System.Drawing.Size(117, 22);
            this.txtJAv_VF.TabIndex = 693;
            this.txtJAv_VF.Text = "0";
            // txtJM_VF
            this.txtJM_VF.Location = new System.Drawing.Point(971, 480);
            this.txtJM_VF.MaxLength = 20;
            this.txtJM_VF.Name = "txtJM_VF";
            this.txtJM_VF.ReadOnly = true;
            this.txtJM_VF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJM_VF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJM_VF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJM_VF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJM_VF.Size = new System.Drawing.Size(117, 22);
            this.txtJM_VF.TabIndex = 692;
            this.txtJM_VF.Text = "0";
            // label30
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label30.Location = new System.Drawing.Point(1162, 483);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(32, 14);
            this.label30.TabIndex = 691;
            this.label30.Text = "جمع";
            // chkPanj_Darsad_VForosh
            this.chkPanj_Darsad_VForosh.AutoSize = true;
            this.chkPanj_Darsad_VForosh.ForeColor = System.Drawing.Color.Maroon;
            this.chkPanj_Darsad_VForosh.Location = new System.Drawing.Point(573, 5);
            this.chkPanj_Darsad_VForosh.Name = "chkPanj_Darsad_VForosh";
            this.chkPanj_Darsad_VForosh.Size = new System.Drawing.Size(15, 14);
            this.chkPanj_Darsad_VForosh.TabIndex = 689;
            this.chkPanj_Darsad_VForosh.UseVisualStyleBackColor = false;
            this.chkPanj_Darsad_VForosh.CheckedChanged += new System.EventHandler(this.chkPanj_Darsad_VForosh_CheckedChanged);
            this.chkPanj_Darsad_VForosh.MouseHover += new System.EventHandler(this.chkPanj_Darsad_VForosh_MouseHover);
            // chkSend_VForosh
            this.chkSend_VForosh.AutoSize = true;
            this.chkSend_VForosh.ForeColor = System.Drawing.Color.Maroon;
            this.chkSend_VForosh.Location = new System.Drawing.Point(1111, 4);
            this.chkSend_VForosh.Name = "chkSend_VForosh";
            this.chkSend_VForosh.Size = new System.Drawing.Size(15, 14);
            this.chkSend_VForosh.TabIndex = 688;
            this.chkSend_VForosh.UseVisualStyleBackColor = false;
            this.chkSend_VForosh.CheckedChanged += new System.EventHandler(this.chkSend_VForosh_CheckedChanged);
            this.chkSend_VForosh.MouseHover += new System.EventHandler(this.chkSend_VForosh_MouseHover);
            // dgVForosh
            this.dgVForosh.AllowUserToAddRows = false;
            this.dgVForosh.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgVForosh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgVForosh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVForosh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmRadif_dgVForosh,
            this.Select_dgVForosh,
            this.ID_tbl_FF_dgVForosh,
            this.N_F_dgVForosh,
            this.Type_Forosh_dgVForosh,
            this.Type_Persian_Factor_dgVForosh,
            this.JM_F_dgVForosh,
            this.JAv_F_dgVForosh,
            this.J_Hz_F_dgVForosh,
            this.Tkh_A_F_dgVForosh,
            this.J_F_dgVForosh,
            this.PanjDarsad_dgVForosh,
            this.ID_tbl_TarafHesab_dgVForosh,
            this.Code_TarafHesab_dgVForosh,
            this.Name_TarafHesab_dgVForosh,
            this.Type_TarafHesab_dgVForosh,
            this.Name_Ostan_dgVForosh,
            this.Code_Ostan_dgVForosh,
            this.Name_SharOstan_dgVForosh,
            this.Code_Shahrostan_dgVForosh,
            this.CodePosti_Home_TarafHesab_dgVForosh,
            this.Address_Home_TarafHesab_dgVForosh,
            this.CodeEgtesad_TarafHesab_dgVForosh,
            this.CodeMelli_TarafHesab_dgVForosh});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgVForosh.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgVForosh.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgVForosh.Location = new System.Drawing.Point(0, 24);
            this.dgVForosh.MultiSelect = false;
            this.dgVForosh.Name = "dgVForosh";
            this.dgVForosh.RowHeadersVisible = false;
            this.dgVForosh.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgVForosh.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgVForosh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgVForosh.Size = new System.Drawing.Size(1191, 452);
            this.dgVForosh.TabIndex = 687;
            this.dgVForosh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgVForosh_CellFormatting);
            // ClmRadif_dgVForosh
            this.ClmRadif_dgVForosh.DataPropertyName = "ClmRadif_dgVForosh";
            this.ClmRadif_dgVForosh.HeaderText = "ردیف";
            this.ClmRadif_dgVForosh.Name = "ClmRadif_dgVForosh";
            this.ClmRadif_dgVForosh.Width = 50;
            // Select_dgVForosh
            this.Select_dgVForosh.DataPropertyName = "Select_dgVForosh";
            this.Select_dgVForosh.HeaderText = "ارسال";
            this.Select_dgVForosh.Name = "Select_dgVForosh";
            this.Select_dgVForosh.Width = 40;
            // ID_tbl_FF_dgVForosh
            this.ID_tbl_FF_dgVForosh.DataPropertyName = "ID_tbl_FF";
            this.ID_tbl_FF_dgVForosh.HeaderText = "آیدی فاکتور";
            this.ID_tbl_FF_dgVForosh.Name = "ID_tbl_FF_dgVForosh";
            this.ID_tbl_FF_dgVForosh.ReadOnly = true;
            this.ID_tbl_FF_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_FF_dgVForosh.Visible = false;
            // N_F_dgVForosh
            this.N_F_dgVForosh.DataPropertyName = "N_F";
            this.N_F_dgVForosh.HeaderText = "شماره فاکتور";
            this.N_F_dgVForosh.Name = "N_F_dgVForosh";
            this.N_F_dgVForosh.ReadOnly = true;
            this.N_F_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_F_dgVForosh.Visible = false;
            // Type_Forosh_dgVForosh
            this.Type_Forosh_dgVForosh.DataPropertyName = "Type_Forosh";
            this.Type_Forosh_dgVForosh.HeaderText = "نوع فروش داخلی/خارجی به انگلیسی";
            this.Type_Forosh_dgVForosh.Name = "Type_Forosh_dgVForosh";
            this.Type_Forosh_dgVForosh.ReadOnly = true;
            this.Type_Forosh_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Forosh_dgVForosh.Visible = false;
            // Type_Persian_Factor_dgVForosh
            this.Type_Persian_Factor_dgVForosh.DataPropertyName = "Type_Persian_Factor";
            this.Type_Persian_Factor_dgVForosh.HeaderText = "نوع فاکتور";
            this.Type_Persian_Factor_dgVForosh.Name = "Type_Persian_Factor_dgVForosh";
            this.Type_Persian_Factor_dgVForosh.ReadOnly = true;
            this.Type_Persian_Factor_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Persian_Factor_dgVForosh.Width = 120;
            // JM_F_dgVForosh
            this.JM_F_dgVForosh.DataPropertyName = "JM_F";
            this.JM_F_dgVForosh.HeaderText = "مالیات";
            this.JM_F_dgVForosh.MaxInputLength = 300;
            this.JM_F_dgVForosh.Name = "JM_F_dgVForosh";
            this.JM_F_dgVForosh.ReadOnly = true;
            this.JM_F_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JM_F_dgVForosh.Width = 80;
            // JAv_F_dgVForosh
            this.JAv_F_dgVForosh.DataPropertyName = "JAv_F";
            this.JAv_F_dgVForosh.HeaderText = "عوارض";
            this.JAv_F_dgVForosh.Name = "JAv_F_dgVForosh";
            this.JAv_F_dgVForosh.ReadOnly = true;
            this.JAv_F_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JAv_F_dgVForosh.Width = 80;
            // J_Hz_F_dgVForosh
            this.J_Hz_F_dgVForosh.DataPropertyName = "J_Hz_F";
            this.J_Hz_F_dgVForosh.HeaderText = "هزینه";
            this.J_Hz_F_dgVForosh.Name = "J_Hz_F_dgVForosh";
            this.J_Hz_F_dgVForosh.ReadOnly = true;
            this.J_Hz_F_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_Hz_F_dgVForosh.Width = 80;
            // Tkh_A_F_dgVForosh
            this.Tkh_A_F_dgVForosh.DataPropertyName = "Tkh_A_F";
            this.Tkh_A_F_dgVForosh.HeaderText = "تخفیف";
            this.Tkh_A_F_dgVForosh.Name = "Tkh_A_F_dgVForosh";
            this.Tkh_A_F_dgVForosh.ReadOnly = true;
            this.Tkh_A_F_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tkh_A_F_dgVForosh.Width = 80;
            // J_F_dgVForosh
            this.J_F_dgVForosh.DataPropertyName = "J_F";
            this.J_F_dgVForosh.HeaderText = "مبلغ فاکتور";
            this.J_F_dgVForosh.Name = "J_F_dgVForosh";
            this.J_F_dgVForosh.ReadOnly = true;
            this.J_F_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_F_dgVForosh.Width = 120;
            // PanjDarsad_dgVForosh
            this.PanjDarsad_dgVForosh.DataPropertyName = "PanjDarsad";
            this.PanjDarsad_dgVForosh.HeaderText = "معاملات کمتر از 5% حد نصاب";
            this.PanjDarsad_dgVForosh.Name = "PanjDarsad_dgVForosh";
            this.PanjDarsad_dgVForosh.Width = 80;
            // ID_tbl_TarafHesab_dgVForosh
            this.ID_tbl_TarafHesab_dgVForosh.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab_dgVForosh.HeaderText = "ایدی طرفحساب تامین کننده";
            this.ID_tbl_TarafHesab_dgVForosh.Name = "ID_tbl_TarafHesab_dgVForosh";
            this.ID_tbl_TarafHesab_dgVForosh.ReadOnly = true;
            this.ID_tbl_TarafHesab_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab_dgVForosh.Visible = false;
            // Code_TarafHesab_dgVForosh
            this.Code_TarafHesab_dgVForosh.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab_dgVForosh.HeaderText = "کد طرفحساب";
            this.Code_TarafHesab_dgVForosh.Name = "Code_TarafHesab_dgVForosh";
            this.Code_TarafHesab_dgVForosh.ReadOnly = true;
            this.Code_TarafHesab_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab_dgVForosh.Width = 90;
            // Name_TarafHesab_dgVForosh
            this.Name_TarafHesab_dgVForosh.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgVForosh.HeaderText = "نام طرفحساب";
            this.Name_TarafHesab_dgVForosh.Name = "Name_TarafHesab_dgVForosh";
            this.Name_TarafHesab_dgVForosh.ReadOnly = true;
            this.Name_TarafHesab_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_dgVForosh.Width = 150;
            // Type_TarafHesab_dgVForosh
            this.Type_TarafHesab_dgVForosh.DataPropertyName = "Type_TarafHesab";
            this.Type_TarafHesab_dgVForosh.HeaderText = "نوع طرفحساب";
            this.Type_TarafHesab_dgVForosh.Name = "Type_TarafHesab_dgVForosh";
            this.Type_TarafHesab_dgVForosh.Width = 85;
            // Name_Ostan_dgVForosh
            this.Name_Ostan_dgVForosh.DataPropertyName = "Name_Ostan";
            this.Name_Ostan_dgVForosh.HeaderText = "استان";
            this.Name_Ostan_dgVForosh.Name = "Name_Ostan_dgVForosh";
            this.Name_Ostan_dgVForosh.ReadOnly = true;
            this.Name_Ostan_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Code_Ostan_dgVForosh
            this.Code_Ostan_dgVForosh.DataPropertyName = "Code_Ostan";
            this.Code_Ostan_dgVForosh.HeaderText = "کد استان";
            this.Code_Ostan_dgVForosh.Name = "Code_Ostan_dgVForosh";
            this.Code_Ostan_dgVForosh.Visible = false;
            // Name_SharOstan_dgVForosh
            this.Name_SharOstan_dgVForosh.DataPropertyName = "Name_SharOstan";
            this.Name_SharOstan_dgVForosh.HeaderText = "شهرستان";
            this.Name_SharOstan_dgVForosh.Name = "Name_SharOstan_dgVForosh";
            this.Name_SharOstan_dgVForosh.ReadOnly = true;
            this.Name_SharOstan_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Code_Shahrostan_dgVForosh
            this.Code_Shahrostan_dgVForosh.DataPropertyName = "Code_Shahrostan";
            this.Code_Shahrostan_dgVForosh.HeaderText = "کد شهرستان";
            this.Code_Shahrostan_dgVForosh.Name = "Code_Shahrostan_dgVForosh";
            this.Code_Shahrostan_dgVForosh.Visible = false;
            // CodePosti_Home_TarafHesab_dgVForosh
            this.CodePosti_Home_TarafHesab_dgVForosh.DataPropertyName = "CodePosti_Home_TarafHesab";
            this.CodePosti_Home_TarafHesab_dgVForosh.HeaderText = "کدپستی";
            this.CodePosti_Home_TarafHesab_dgVForosh.Name = "CodePosti_Home_TarafHesab_dgVForosh";
            this.CodePosti_Home_TarafHesab_dgVForosh.ReadOnly = true;
            this.CodePosti_Home_TarafHesab_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodePosti_Home_TarafHesab_dgVForosh.Width = 80;
            // Address_Home_TarafHesab_dgVForosh
            this.Address_Home_TarafHesab_dgVForosh.DataPropertyName = "Address_Home_TarafHesab";
            this.Address_Home_TarafHesab_dgVForosh.HeaderText = "آدرس";
            this.Address_Home_TarafHesab_dgVForosh.Name = "Address_Home_TarafHesab_dgVForosh";
            this.Address_Home_TarafHesab_dgVForosh.ReadOnly = true;
            this.Address_Home_TarafHesab_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // CodeEgtesad_TarafHesab_dgVForosh
            this.CodeEgtesad_TarafHesab_dgVForosh.DataPropertyName = "CodeEgtesad_TarafHesab";
            this.CodeEgtesad_TarafHesab_dgVForosh.HeaderText = "کد اقتصادی";
            this.CodeEgtesad_TarafHesab_dgVForosh.Name = "CodeEgtesad_TarafHesab_dgVForosh";
            this.CodeEgtesad_TarafHesab_dgVForosh.ReadOnly = true;
            this.CodeEgtesad_TarafHesab_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeEgtesad_TarafHesab_dgVForosh.Width = 90;
            // CodeMelli_TarafHesab_dgVForosh
            this.CodeMelli_TarafHesab_dgVForosh.DataPropertyName = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab_dgVForosh.HeaderText = "کد ملی";
            this.CodeMelli_TarafHesab_dgVForosh.Name = "CodeMelli_TarafHesab_dgVForosh";
            this.CodeMelli_TarafHesab_dgVForosh.ReadOnly = true;
            this.CodeMelli_TarafHesab_dgVForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeMelli_TarafHesab_dgVForosh.Width = 90;
            // tabItem4
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "فاکتورهای فروش/برگشت از فروش-صادراتی";
            // tabControlPanel2
            this.tabControlPanel2.Controls.Add(this.txtTajmi_Factorha_DForosh);
            this.tabControlPanel2.Controls.Add(this.label3);
            this.tabControlPanel2.Controls.Add(this.label14);
            this.tabControlPanel2.Controls.Add(this.label15);
            this.tabControlPanel2.Controls.Add(this.label16);
            this.tabControlPanel2.Controls.Add(this.label17);
            this.tabControlPanel2.Controls.Add(this.txtJ_DF);
            this.tabControlPanel2.Controls.Add(this.txtTkh_A_DF);
            this.tabControlPanel2.Controls.Add(this.txtJ_Hz_DF);
            this.tabControlPanel2.Controls.Add(this.txtJAv_DF);
            this.tabControlPanel2.Controls.Add(this.txtJM_DF);
            this.tabControlPanel2.Controls.Add(this.label18);
            this.tabControlPanel2.Controls.Add(this.chkPanj_Darsad_DForosh);
            this.tabControlPanel2.Controls.Add(this.chkSend_DForosh);
            this.tabControlPanel2.Controls.Add(this.dgDForosh);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(1194, 506);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // txtTajmi_Factorha_DForosh
            this.txtTajmi_Factorha_DForosh.Location = new System.Drawing.Point(451, 0);
            this.txtTajmi_Factorha_DForosh.MaxLength = 20;
            this.txtTajmi_Factorha_DForosh.Name = "txtTajmi_Factorha_DForosh";
            this.txtTajmi_Factorha_DForosh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.White;
            this.txtTajmi_Factorha_DForosh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTajmi_Factorha_DForosh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTajmi_Factorha_DForosh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTajmi_Factorha_DForosh.Size = new System.Drawing.Size(117, 22);
            this.txtTajmi_Factorha_DForosh.TabIndex = 694;
            this.txtTajmi_Factorha_DForosh.Text = "0";
            this.txtTajmi_Factorha_DForosh.TextChanged += new System.EventHandler(this.txtTajmi_Factorha_DForosh_TextChanged);
            // label3
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(258, 483);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 14);
            this.label3.TabIndex = 686;
            this.label3.Text = "جمع مبلغ :";
            // label14
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(491, 483);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 14);
            this.label14.TabIndex = 685;
            this.label14.Text = "تخفیف :";
            // label15
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(709, 483);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 14);
            this.label15.TabIndex = 684;
            this.label15.Text = "هزینه :";
            // label16
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(902, 483);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 14);
            this.label16.TabIndex = 683;
            this.label16.Text = "عوارض :";
            // label17
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(1088, 483);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(46, 14);
            this.label17.TabIndex = 682;
            this.label17.Text = "مالیات :";
            // txtJ_DF
            this.txtJ_DF.Location = new System.Drawing.Point(119, 480);
            this.txtJ_DF.MaxLength = 20;
            this.txtJ_DF.Name = "txtJ_DF";
            this.txtJ_DF.ReadOnly = true;
            this.txtJ_DF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_DF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_DF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJ_DF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_DF.Size = new System.Drawing.Size(137, 22);
            this.txtJ_DF.TabIndex = 681;
            this.txtJ_DF.Text = "0";
            // txtTkh_A_DF
            this.txtTkh_A_DF.Location = new System.Drawing.Point(353, 480);
            this.txtTkh_A_DF.MaxLength = 20;
            this.txtTkh_A_DF.Name = "txtTkh_A_DF";
            this.txtTkh_A_DF.ReadOnly = true;
            this.txtTkh_A_DF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTkh_A_DF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTkh_A_DF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTkh_A_DF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTkh_A_DF.Size = new System.Drawing.Size(137, 22);
            this.txtTkh_A_DF.TabIndex = 680;
            this.txtTkh_A_DF.Text = "0";
            // txtJ_Hz_DF
            this.txtJ_Hz_DF.Location = new System.Drawing.Point(571, 480);
            this.txtJ_Hz_DF.MaxLength = 20;
            this.txtJ_Hz_DF.Name = "txtJ_Hz_DF";
            this.txtJ_Hz_DF.ReadOnly = true;
            this.txtJ_Hz_DF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_Hz_DF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_Hz_DF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJ_Hz_DF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_Hz_DF.Size = new System.Drawing.Size(137, 22);
            this.txtJ_Hz_DF.TabIndex = 679;
            this.txtJ_Hz_DF.Text = "0";
            // txtJAv_DF
            this.txtJAv_DF.Location = new System.Drawing.Point(784, 480);
            this.txtJAv_DF.MaxLength = 20;
            this.txtJAv_DF.Name = "txtJAv_DF";
            this.txtJAv_DF.ReadOnly = true;
            this.txtJAv_DF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJAv_DF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJAv_DF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJAv_DF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJAv_DF.Size = new System.Drawing.Size(117, 22);
            this.txtJAv_DF.TabIndex = 678;
            this.txtJAv_DF.Text = "0";
            // txtJM_DF
            this.txtJM_DF.Location = new System.Drawing.Point(970, 480);
            this.txtJM_DF.MaxLength = 20;
            this.txtJM_DF.Name = "txtJM_DF";
            this.txtJM_DF.ReadOnly = true;
            this.txtJM_DF.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJM_DF.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJM_DF.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJM_DF.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJM_DF.Size = new System.Drawing.Size(117, 22);
            this.txtJM_DF.TabIndex = 677;
            this.txtJM_DF.Text = "0";
            // label18
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label18.Location = new System.Drawing.Point(1161, 483);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 14);
            this.label18.TabIndex = 676;
            this.label18.Text = "جمع";
            // chkPanj_Darsad_DForosh
            this.chkPanj_Darsad_DForosh.AutoSize = true;
            this.chkPanj_Darsad_DForosh.ForeColor = System.Drawing.Color.Maroon;
            this.chkPanj_Darsad_DForosh.Location = new System.Drawing.Point(573, 5);
            this.chkPanj_Darsad_DForosh.Name = "chkPanj_Darsad_DForosh";
            this.chkPanj_Darsad_DForosh.Size = new System.Drawing.Size(15, 14);
            this.chkPanj_Darsad_DForosh.TabIndex = 652;
            this.chkPanj_Darsad_DForosh.UseVisualStyleBackColor = false;
            this.chkPanj_Darsad_DForosh.CheckedChanged += new System.EventHandler(this.chkPanj_Darsad_DForosh_CheckedChanged);
            this.chkPanj_Darsad_DForosh.MouseHover += new System.EventHandler(this.chkPanj_Darsad_DForosh_MouseHover);
            // chkSend_DForosh
            this.chkSend_DForosh.AutoSize = true;
            this.chkSend_DForosh.ForeColor = System.Drawing.Color.Maroon;
            this.chkSend_DForosh.Location = new System.Drawing.Point(1111, 4);
            this.chkSend_DForosh.Name = "chkSend_DForosh";
            this.chkSend_DForosh.Size = new System.Drawing.Size(15, 14);
            this.chkSend_DForosh.TabIndex = 651;
            this.chkSend_DForosh.UseVisualStyleBackColor = false;
            this.chkSend_DForosh.CheckedChanged += new System.EventHandler(this.chkSend_DForosh_CheckedChanged);
            this.chkSend_DForosh.MouseHover += new System.EventHandler(this.chkSend_DForosh_MouseHover);
            // dgDForosh
            this.dgDForosh.AllowUserToAddRows = false;
            this.dgDForosh.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDForosh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgDForosh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDForosh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmRadif_dgDForosh,
            this.Select_dgDForosh,
            this.ID_tbl_FF_dgDForosh,
            this.N_F_dgDForosh,
            this.Type_Forosh_dgDForosh,
            this.Type_Persian_Factor_dgDForosh,
            this.JM_F_dgDForosh,
            this.JAv_F_dgDForosh,
            this.J_Hz_F_dgDForosh,
            this.Tkh_A_F_dgDForosh,
            this.J_F_dgDForosh,
            this.PanjDarsad_dgDForosh,
            this.ID_tbl_TarafHesab_dgDForosh,
            this.Code_TarafHesab_dgDForosh,
            this.Name_TarafHesab_dgDForosh,
            this.Type_TarafHesab_dgDForosh,
            this.Name_Ostan_dgDForosh,
            this.Code_Ostan_dgDForosh,
            this.Name_SharOstan_dgDForosh,
            this.Code_Shahrostan_dgDForosh,
            this.CodePosti_Home_TarafHesab_dgDForosh,
            this.Address_Home_TarafHesab_dgDForosh,
            this.CodeEgtesad_TarafHesab_dgDForosh,
            this.CodeMelli_TarafHesab_dgDForosh});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDForosh.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgDForosh.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgDForosh.Location = new System.Drawing.Point(0, 24);
            this.dgDForosh.MultiSelect = false;
            this.dgDForosh.Name = "dgDForosh";
            this.dgDForosh.RowHeadersVisible = false;
            this.dgDForosh.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgDForosh.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgDForosh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgDForosh.Size = new System.Drawing.Size(1191, 452);
            this.dgDForosh.TabIndex = 422;
            this.dgDForosh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgDForosh_CellFormatting);
            // ClmRadif_dgDForosh
            this.ClmRadif_dgDForosh.DataPropertyName = "ClmRadif_dgDForosh";
            this.ClmRadif_dgDForosh.HeaderText = "ردیف";
            this.ClmRadif_dgDForosh.Name = "ClmRadif_dgDForosh";
            this.ClmRadif_dgDForosh.Width = 50;
            // Select_dgDForosh
            this.Select_dgDForosh.DataPropertyName = "Select_dgDForosh";
            this.Select_dgDForosh.HeaderText = "ارسال";
            this.Select_dgDForosh.Name = "Select_dgDForosh";
            this.Select_dgDForosh.Width = 40;
            // ID_tbl_FF_dgDForosh
            this.ID_tbl_FF_dgDForosh.DataPropertyName = "ID_tbl_FF";
            this.ID_tbl_FF_dgDForosh.HeaderText = "آیدی فاکتور";
            this.ID_tbl_FF_dgDForosh.Name = "ID_tbl_FF_dgDForosh";
            this.ID_tbl_FF_dgDForosh.ReadOnly = true;
            this.ID_tbl_FF_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_FF_dgDForosh.Visible = false;
            // N_F_dgDForosh
            this.N_F_dgDForosh.DataPropertyName = "N_F";
            this.N_F_dgDForosh.HeaderText = "شماره فاکتور";
            this.N_F_dgDForosh.Name = "N_F_dgDForosh";
            this.N_F_dgDForosh.ReadOnly = true;
            this.N_F_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_F_dgDForosh.Visible = false;
            // Type_Forosh_dgDForosh
            this.Type_Forosh_dgDForosh.DataPropertyName = "Type_Forosh";
            this.Type_Forosh_dgDForosh.HeaderText = "نوع فروش داخلی/خارجی به انگلیسی";
            this.Type_Forosh_dgDForosh.Name = "Type_Forosh_dgDForosh";
            this.Type_Forosh_dgDForosh.ReadOnly = true;
            this.Type_Forosh_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Forosh_dgDForosh.Visible = false;
            // Type_Persian_Factor_dgDForosh
            this.Type_Persian_Factor_dgDForosh.DataPropertyName = "Type_Persian_Factor";
            this.Type_Persian_Factor_dgDForosh.HeaderText = "نوع فاکتور";
            this.Type_Persian_Factor_dgDForosh.Name = "Type_Persian_Factor_dgDForosh";
            this.Type_Persian_Factor_dgDForosh.ReadOnly = true;
            this.Type_Persian_Factor_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Persian_Factor_dgDForosh.Width = 120;
            // JM_F_dgDForosh
            this.JM_F_dgDForosh.DataPropertyName = "JM_F";
            this.JM_F_dgDForosh.HeaderText = "مالیات";
            this.JM_F_dgDForosh.MaxInputLength = 300;
            this.JM_F_dgDForosh.Name = "JM_F_dgDForosh";
            this.JM_F_dgDForosh.ReadOnly = true;
            this.JM_F_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JM_F_dgDForosh.Width = 80;
            // JAv_F_dgDForosh
            this.JAv_F_dgDForosh.DataPropertyName = "JAv_F";
            this.JAv_F_dgDForosh.HeaderText = "عوارض";
            this.JAv_F_dgDForosh.Name = "JAv_F_dgDForosh";
            this.JAv_F_dgDForosh.ReadOnly = true;
            this.JAv_F_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JAv_F_dgDForosh.Width = 80;
            // J_Hz_F_dgDForosh
            this.J_Hz_F_dgDForosh.DataPropertyName = "J_Hz_F";
            this.J_Hz_F_dgDForosh.HeaderText = "هزینه";
            this.J_Hz_F_dgDForosh.Name = "J_Hz_F_dgDForosh";
            this.J_Hz_F_dgDForosh.ReadOnly = true;
            this.J_Hz_F_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_Hz_F_dgDForosh.Width = 80;
            // Tkh_A_F_dgDForosh
            this.Tkh_A_F_dgDForosh.DataPropertyName = "Tkh_A_F";
            this.Tkh_A_F_dgDForosh.HeaderText = "تخفیف";
            this.Tkh_A_F_dgDForosh.Name = "Tkh_A_F_dgDForosh";
            this.Tkh_A_F_dgDForosh.ReadOnly = true;
            this.Tkh_A_F_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tkh_A_F_dgDForosh.Width = 80;
            // J_F_dgDForosh
            this.J_F_dgDForosh.DataPropertyName = "J_F";
            this.J_F_dgDForosh.HeaderText = "مبلغ فاکتور";
            this.J_F_dgDForosh.Name = "J_F_dgDForosh";
            this.J_F_dgDForosh.ReadOnly = true;
            this.J_F_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_F_dgDForosh.Width = 120;
            // PanjDarsad_dgDForosh
            this.PanjDarsad_dgDForosh.DataPropertyName = "PanjDarsad";
            this.PanjDarsad_dgDForosh.HeaderText = "معاملات کمتر از 5% حد نصاب";
            this.PanjDarsad_dgDForosh.Name = "PanjDarsad_dgDForosh";
            this.PanjDarsad_dgDForosh.Width = 80;
            // ID_tbl_TarafHesab_dgDForosh
            this.ID_tbl_TarafHesab_dgDForosh.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab_dgDForosh.HeaderText = "ایدی طرفحساب تامین کننده";
            this.ID_tbl_TarafHesab_dgDForosh.Name = "ID_tbl_TarafHesab_dgDForosh";
            this.ID_tbl_TarafHesab_dgDForosh.ReadOnly = true;
            this.ID_tbl_TarafHesab_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab_dgDForosh.Visible = false;
            // Code_TarafHesab_dgDForosh
            this.Code_TarafHesab_dgDForosh.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab_dgDForosh.HeaderText = "کد طرفحساب";
            this.Code_TarafHesab_dgDForosh.Name = "Code_TarafHesab_dgDForosh";
            this.Code_TarafHesab_dgDForosh.ReadOnly = true;
            this.Code_TarafHesab_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab_dgDForosh.Width = 90;
            // Name_TarafHesab_dgDForosh
            this.Name_TarafHesab_dgDForosh.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgDForosh.HeaderText = "نام طرفحساب";
            this.Name_TarafHesab_dgDForosh.Name = "Name_TarafHesab_dgDForosh";
            this.Name_TarafHesab_dgDForosh.ReadOnly = true;
            this.Name_TarafHesab_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_dgDForosh.Width = 150;
            // Type_TarafHesab_dgDForosh
            this.Type_TarafHesab_dgDForosh.DataPropertyName = "Type_TarafHesab";
            this.Type_TarafHesab_dgDForosh.HeaderText = "نوع طرفحساب";
            this.Type_TarafHesab_dgDForosh.Name = "Type_TarafHesab_dgDForosh";
            this.Type_TarafHesab_dgDForosh.Width = 85;
            // Name_Ostan_dgDForosh
            this.Name_Ostan_dgDForosh.DataPropertyName = "Name_Ostan";
            this.Name_Ostan_dgDForosh.HeaderText = "استان";
            this.Name_Ostan_dgDForosh.Name = "Name_Ostan_dgDForosh";
            this.Name_Ostan_dgDForosh.ReadOnly = true;
            this.Name_Ostan_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Code_Ostan_dgDForosh
            this.Code_Ostan_dgDForosh.DataPropertyName = "Code_Ostan";
            this.Code_Ostan_dgDForosh.HeaderText = "کد استان";
            this.Code_Ostan_dgDForosh.Name = "Code_Ostan_dgDForosh";
            this.Code_Ostan_dgDForosh.Visible = false;
            // Name_SharOstan_dgDForosh
            this.Name_SharOstan_dgDForosh.DataPropertyName = "Name_SharOstan";
            this.Name_SharOstan_dgDForosh.HeaderText = "شهرستان";
            this.Name_SharOstan_dgDForosh.Name = "Name_SharOstan_dgDForosh";
            this.Name_SharOstan_dgDForosh.ReadOnly = true;
            this.Name_SharOstan_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Code_Shahrostan_dgDForosh
            this.Code_Shahrostan_dgDForosh.DataPropertyName = "Code_Shahrostan";
            this.Code_Shahrostan_dgDForosh.HeaderText = "کد شهرستان";
            this.Code_Shahrostan_dgDForosh.Name = "Code_Shahrostan_dgDForosh";
            this.Code_Shahrostan_dgDForosh.Visible = false;
            // CodePosti_Home_TarafHesab_dgDForosh
            this.CodePosti_Home_TarafHesab_dgDForosh.DataPropertyName = "CodePosti_Home_TarafHesab";
            this.CodePosti_Home_TarafHesab_dgDForosh.HeaderText = "کدپستی";
            this.CodePosti_Home_TarafHesab_dgDForosh.Name = "CodePosti_Home_TarafHesab_dgDForosh";
            this.CodePosti_Home_TarafHesab_dgDForosh.ReadOnly = true;
            this.CodePosti_Home_TarafHesab_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodePosti_Home_TarafHesab_dgDForosh.Width = 80;
            // Address_Home_TarafHesab_dgDForosh
            this.Address_Home_TarafHesab_dgDForosh.DataPropertyName = "Address_Home_TarafHesab";
            this.Address_Home_TarafHesab_dgDForosh.HeaderText = "آدرس";
            this.Address_Home_TarafHesab_dgDForosh.Name = "Address_Home_TarafHesab_dgDForosh";
            this.Address_Home_TarafHesab_dgDForosh.ReadOnly = true;
            this.Address_Home_TarafHesab_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // CodeEgtesad_TarafHesab_dgDForosh
            this.CodeEgtesad_TarafHesab_dgDForosh.DataPropertyName = "CodeEgtesad_TarafHesab";
            this.CodeEgtesad_TarafHesab_dgDForosh.HeaderText = "کد اقتصادی";
            this.CodeEgtesad_TarafHesab_dgDForosh.Name = "CodeEgtesad_TarafHesab_dgDForosh";
            this.CodeEgtesad_TarafHesab_dgDForosh.ReadOnly = true;
            this.CodeEgtesad_TarafHesab_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeEgtesad_TarafHesab_dgDForosh.Width = 90;
            // CodeMelli_TarafHesab_dgDForosh
            this.CodeMelli_TarafHesab_dgDForosh.DataPropertyName = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab_dgDForosh.HeaderText = "کد ملی";
            this.CodeMelli_TarafHesab_dgDForosh.Name = "CodeMelli_TarafHesab_dgDForosh";
            this.CodeMelli_TarafHesab_dgDForosh.ReadOnly = true;
            this.CodeMelli_TarafHesab_dgDForosh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeMelli_TarafHesab_dgDForosh.Width = 90;
            // tabItem2
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "فاکتورهای فروش/برگشت از فروش/ضایعات-داخلی";
            // tabControlPanel3
            this.tabControlPanel3.Controls.Add(this.dgVKharid);
            this.tabControlPanel3.Controls.Add(this.label19);
            this.tabControlPanel3.Controls.Add(this.label20);
            this.tabControlPanel3.Controls.Add(this.label21);
            this.tabControlPanel3.Controls.Add(this.label22);
            this.tabControlPanel3.Controls.Add(this.label23);
            this.tabControlPanel3.Controls.Add(this.txtTajmi_Factorha_VKharid);
            this.tabControlPanel3.Controls.Add(this.txtJ_F_VKh);
            this.tabControlPanel3.Controls.Add(this.txtTkh_A_F_VKh);
            this.tabControlPanel3.Controls.Add(this.txtJ_Hz_F_VKh);
            this.tabControlPanel3.Controls.Add(this.txtJAv_F_VKh);
            this.tabControlPanel3.Controls.Add(this.txtJM_F_VKh);
            this.tabControlPanel3.Controls.Add(this.label24);
            this.tabControlPanel3.Controls.Add(this.chkPanj_Darsad_VKharid);
            this.tabControlPanel3.Controls.Add(this.chkSend_VKharid);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(1194, 506);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // dgVKharid
            this.dgVKharid.AllowUserToAddRows = false;
            this.dgVKharid.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgVKharid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgVKharid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVKharid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmRadif_dgVKharid,
            this.Select_dgVKharid,
            this.ID_tbl_F_Kh_dgVKharid,
            this.N_F_Kh_dgVKharid,
            this.Type_Kharid_dgVKharid,
            this.Type_Persian_Factor_dgVKharid,
            this.JM_F_Kh_dgVKharid,
            this.JAv_F_Kh_dgVKharid,
            this.J_Hz_F_Kh_dgVKharid,
            this.Tkh_A_F_Kh_dgVKharid,
            this.J_F_Kh_dgVKharid,
            this.PanjDarsad_dgVKharid,
            this.ID_tbl_TarafHesab_dgVKharid,
            this.Code_TarafHesab_dgVKharid,
            this.Name_TarafHesab_dgVKharid,
            this.Type_TarafHesab_dgVKharid,
            this.Name_Ostan_dgVKharid,
            this.Code_Ostan_dgVKharid,
            this.Name_SharOstan_dgVKharid,
            this.Code_Shahrostan_dgVKharid,
            this.CodePosti_Home_TarafHesab_dgVKharid,
            this.Address_Home_TarafHesab_dgVKharid,
            this.CodeEgtesad_TarafHesab_dgVKharid,
            this.CodeMelli_TarafHesab_dgVKharid});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgVKharid.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgVKharid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgVKharid.Location = new System.Drawing.Point(0, 24);
            this.dgVKharid.MultiSelect = false;
            this.dgVKharid.Name = "dgVKharid";
            this.dgVKharid.RowHeadersVisible = false;
            this.dgVKharid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgVKharid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgVKharid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgVKharid.Size = new System.Drawing.Size(1191, 452);
            this.dgVKharid.TabIndex = 691;
            this.dgVKharid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgVKharid_CellFormatting);
            // ClmRadif_dgVKharid
            this.ClmRadif_dgVKharid.DataPropertyName = "ClmRadif_dgVKharid";
            this.ClmRadif_dgVKharid.HeaderText = "ردیف";
            this.ClmRadif_dgVKharid.Name = "ClmRadif_dgVKharid";
            this.ClmRadif_dgVKharid.Width = 50;
            // Select_dgVKharid
            this.Select_dgVKharid.DataPropertyName = "Select_dgVKharid";
            this.Select_dgVKharid.HeaderText = "ارسال";
            this.Select_dgVKharid.Name = "Select_dgVKharid";
            this.Select_dgVKharid.Width = 40;
            // ID_tbl_F_Kh_dgVKharid
            this.ID_tbl_F_Kh_dgVKharid.DataPropertyName = "ID_tbl_F_Kh";
            this.ID_tbl_F_Kh_dgVKharid.HeaderText = "آیدی فاکتور";
            this.ID_tbl_F_Kh_dgVKharid.Name = "ID_tbl_F_Kh_dgVKharid";
            this.ID_tbl_F_Kh_dgVKharid.ReadOnly = true;
            this.ID_tbl_F_Kh_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_F_Kh_dgVKharid.Visible = false;
            // N_F_Kh_dgVKharid
            this.N_F_Kh_dgVKharid.DataPropertyName = "N_F_Kh";
            this.N_F_Kh_dgVKharid.HeaderText = "شماره فاکتور";
            this.N_F_Kh_dgVKharid.Name = "N_F_Kh_dgVKharid";
            this.N_F_Kh_dgVKharid.ReadOnly = true;
            this.N_F_Kh_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_F_Kh_dgVKharid.Visible = false;
            // Type_Kharid_dgVKharid
            this.Type_Kharid_dgVKharid.DataPropertyName = "Type_Kharid";
            this.Type_Kharid_dgVKharid.HeaderText = "نوع خرید داخلی/خارجی به انگلیسی";
            this.Type_Kharid_dgVKharid.Name = "Type_Kharid_dgVKharid";
            this.Type_Kharid_dgVKharid.ReadOnly = true;
            this.Type_Kharid_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Kharid_dgVKharid.Visible = false;
            // Type_Persian_Factor_dgVKharid
            this.Type_Persian_Factor_dgVKharid.DataPropertyName = "Type_Persian_Factor";
            this.Type_Persian_Factor_dgVKharid.HeaderText = "نوع فاکتور";
            this.Type_Persian_Factor_dgVKharid.Name = "Type_Persian_Factor_dgVKharid";
            this.Type_Persian_Factor_dgVKharid.ReadOnly = true;
            this.Type_Persian_Factor_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Persian_Factor_dgVKharid.Width = 120;
            // JM_F_Kh_dgVKharid
            this.JM_F_Kh_dgVKharid.DataPropertyName = "JM_F_Kh";
            this.JM_F_Kh_dgVKharid.HeaderText = "مالیات";
            this.JM_F_Kh_dgVKharid.MaxInputLength = 300;
            this.JM_F_Kh_dgVKharid.Name = "JM_F_Kh_dgVKharid";
            this.JM_F_Kh_dgVKharid.ReadOnly = true;
            this.JM_F_Kh_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JM_F_Kh_dgVKharid.Width = 80;
            // JAv_F_Kh_dgVKharid
            this.JAv_F_Kh_dgVKharid.DataPropertyName = "JAv_F_Kh";
            this.JAv_F_Kh_dgVKharid.HeaderText = "عوارض";
            this.JAv_F_Kh_dgVKharid.Name = "JAv_F_Kh_dgVKharid";
            this.JAv_F_Kh_dgVKharid.ReadOnly = true;
            this.JAv_F_Kh_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JAv_F_Kh_dgVKharid.Width = 80;
            // J_Hz_F_Kh_dgVKharid
            this.J_Hz_F_Kh_dgVKharid.DataPropertyName = "J_Hz_F_Kh";
            this.J_Hz_F_Kh_dgVKharid.HeaderText = "هزینه";
            this.J_Hz_F_Kh_dgVKharid.Name = "J_Hz_F_Kh_dgVKharid";
            this.J_Hz_F_Kh_dgVKharid.ReadOnly = true;
            this.J_Hz_F_Kh_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_Hz_F_Kh_dgVKharid.Width = 80;
            // Tkh_A_F_Kh_dgVKharid
            this.Tkh_A_F_Kh_dgVKharid.DataPropertyName = "Tkh_A_F_Kh";
            this.Tkh_A_F_Kh_dgVKharid.HeaderText = "تخفیف";
            this.Tkh_A_F_Kh_dgVKharid.Name = "Tkh_A_F_Kh_dgVKharid";
            this.Tkh_A_F_Kh_dgVKharid.ReadOnly = true;
            this.Tkh_A_F_Kh_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tkh_A_F_Kh_dgVKharid.Width = 80;
            // J_F_Kh_dgVKharid
            this.J_F_Kh_dgVKharid.DataPropertyName = "J_F_Kh";
            this.J_F_Kh_dgVKharid.HeaderText = "مبلغ فاکتور";
            this.J_F_Kh_dgVKharid.Name = "J_F_Kh_dgVKharid";
            this.J_F_Kh_dgVKharid.ReadOnly = true;
            this.J_F_Kh_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_F_Kh_dgVKharid.Width = 120;
            // PanjDarsad_dgVKharid
            this.PanjDarsad_dgVKharid.DataPropertyName = "PanjDarsad";
            this.PanjDarsad_dgVKharid.HeaderText = "معاملات کمتر از 5% حد نصاب";
            this.PanjDarsad_dgVKharid.Name = "PanjDarsad_dgVKharid";
            this.PanjDarsad_dgVKharid.Width = 80;
            // ID_tbl_TarafHesab_dgVKharid
            this.ID_tbl_TarafHesab_dgVKharid.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab_dgVKharid.HeaderText = "ایدی طرفحساب تامین کننده";
            this.ID_tbl_TarafHesab_dgVKharid.Name = "ID_tbl_TarafHesab_dgVKharid";
            this.ID_tbl_TarafHesab_dgVKharid.ReadOnly = true;
            this.ID_tbl_TarafHesab_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab_dgVKharid.Visible = false;
            // Code_TarafHesab_dgVKharid
            this.Code_TarafHesab_dgVKharid.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab_dgVKharid.HeaderText = "کد طرفحساب";
            this.Code_TarafHesab_dgVKharid.Name = "Code_TarafHesab_dgVKharid";
            this.Code_TarafHesab_dgVKharid.ReadOnly = true;
            this.Code_TarafHesab_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab_dgVKharid.Width = 90;
            // Name_TarafHesab_dgVKharid
            this.Name_TarafHesab_dgVKharid.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgVKharid.HeaderText = "نام طرفحساب";
            this.Name_TarafHesab_dgVKharid.Name = "Name_TarafHesab_dgVKharid";
            this.Name_TarafHesab_dgVKharid.ReadOnly = true;
            this.Name_TarafHesab_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_dgVKharid.Width = 150;
            // Type_TarafHesab_dgVKharid
            this.Type_TarafHesab_dgVKharid.DataPropertyName = "Type_TarafHesab";
            this.Type_TarafHesab_dgVKharid.HeaderText = "نوع طرفحساب";
            this.Type_TarafHesab_dgVKharid.Name = "Type_TarafHesab_dgVKharid";
            this.Type_TarafHesab_dgVKharid.Width = 85;
            // Name_Ostan_dgVKharid
            this.Name_Ostan_dgVKharid.DataPropertyName = "Name_Ostan";
            this.Name_Ostan_dgVKharid.HeaderText = "استان";
            this.Name_Ostan_dgVKharid.Name = "Name_Ostan_dgVKharid";
            this.Name_Ostan_dgVKharid.ReadOnly = true;
            this.Name_Ostan_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Code_Ostan_dgVKharid
            this.Code_Ostan_dgVKharid.DataPropertyName = "Code_Ostan";
            this.Code_Ostan_dgVKharid.HeaderText = "کد استان";
            this.Code_Ostan_dgVKharid.Name = "Code_Ostan_dgVKharid";
            this.Code_Ostan_dgVKharid.Visible = false;
            // Name_SharOstan_dgVKharid
            this.Name_SharOstan_dgVKharid.DataPropertyName = "Name_SharOstan";
            this.Name_SharOstan_dgVKharid.HeaderText = "شهرستان";
            this.Name_SharOstan_dgVKharid.Name = "Name_SharOstan_dgVKharid";
            this.Name_SharOstan_dgVKharid.ReadOnly = true;
            this.Name_SharOstan_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Code_Shahrostan_dgVKharid
            this.Code_Shahrostan_dgVKharid.DataPropertyName = "Code_Shahrostan";
            this.Code_Shahrostan_dgVKharid.HeaderText = "کد شهرستان";
            this.Code_Shahrostan_dgVKharid.Name = "Code_Shahrostan_dgVKharid";
            this.Code_Shahrostan_dgVKharid.Visible = false;
            // CodePosti_Home_TarafHesab_dgVKharid
            this.CodePosti_Home_TarafHesab_dgVKharid.DataPropertyName = "CodePosti_Home_TarafHesab";
            this.CodePosti_Home_TarafHesab_dgVKharid.HeaderText = "کدپستی";
            this.CodePosti_Home_TarafHesab_dgVKharid.Name = "CodePosti_Home_TarafHesab_dgVKharid";
            this.CodePosti_Home_TarafHesab_dgVKharid.ReadOnly = true;
            this.CodePosti_Home_TarafHesab_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodePosti_Home_TarafHesab_dgVKharid.Width = 80;
            // Address_Home_TarafHesab_dgVKharid
            this.Address_Home_TarafHesab_dgVKharid.DataPropertyName = "Address_Home_TarafHesab";
            this.Address_Home_TarafHesab_dgVKharid.HeaderText = "آدرس";
            this.Address_Home_TarafHesab_dgVKharid.Name = "Address_Home_TarafHesab_dgVKharid";
            this.Address_Home_TarafHesab_dgVKharid.ReadOnly = true;
            this.Address_Home_TarafHesab_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // CodeEgtesad_TarafHesab_dgVKharid
            this.CodeEgtesad_TarafHesab_dgVKharid.DataPropertyName = "CodeEgtesad_TarafHesab";
            this.CodeEgtesad_TarafHesab_dgVKharid.HeaderText = "کد اقتصادی";
            this.CodeEgtesad_TarafHesab_dgVKharid.Name = "CodeEgtesad_TarafHesab_dgVKharid";
            this.CodeEgtesad_TarafHesab_dgVKharid.ReadOnly = true;
            this.CodeEgtesad_TarafHesab_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeEgtesad_TarafHesab_dgVKharid.Width = 90;
            // CodeMelli_TarafHesab_dgVKharid
            this.CodeMelli_TarafHesab_dgVKharid.DataPropertyName = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab_dgVKharid.HeaderText = "کد ملی";
            this.CodeMelli_TarafHesab_dgVKharid.Name = "CodeMelli_TarafHesab_dgVKharid";
            this.CodeMelli_TarafHesab_dgVKharid.ReadOnly = true;
            this.CodeMelli_TarafHesab_dgVKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeMelli_TarafHesab_dgVKharid.Width = 90;
            // label19
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(259, 483);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(62, 14);
            this.label19.TabIndex = 690;
            this.label19.Text = "جمع مبلغ :";
            // label20
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(492, 483);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 14);
            this.label20.TabIndex = 689;
            this.label20.Text = "تخفیف :";
            // label21
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(710, 483);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 14);
            this.label21.TabIndex = 688;
            this.label21.Text = "هزینه :";
            // label22
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(903, 483);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 14);
            this.label22.TabIndex = 687;
            this.label22.Text = "عوارض :";
            // label23
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(1089, 483);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 14);
            this.label23.TabIndex = 686;
            this.label23.Text = "مالیات :";
            // txtTajmi_Factorha_VKharid
            this.txtTajmi_Factorha_VKharid.Location = new System.Drawing.Point(451, 0);
            this.txtTajmi_Factorha_VKharid.MaxLength = 20;
            this.txtTajmi_Factorha_VKharid.Name = "txtTajmi_Factorha_VKharid";
            this.txtTajmi_Factorha_VKharid.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTajmi_Factorha_VKharid.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTajmi_Factorha_VKharid.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTajmi_Factorha_VKharid.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTajmi_Factorha_VKharid.Size = new System.Drawing.Size(119, 22);
            this.txtTajmi_Factorha_VKharid.TabIndex = 685;
            this.txtTajmi_Factorha_VKharid.Text = "0";
            this.txtTajmi_Factorha_VKharid.TextChanged += new System.EventHandler(this.txtTajmi_Factorha_VKharid_TextChanged);
            // txtJ_F_VKh
            this.txtJ_F_VKh.Location = new System.Drawing.Point(120, 480);
            this.txtJ_F_VKh.MaxLength = 20;
            this.txtJ_F_VKh.Name = "txtJ_F_VKh";
            this.txtJ_F_VKh.ReadOnly = true;
            this.txtJ_F_VKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_F_VKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_F_VKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJ_F_VKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_F_VKh.Size = new System.Drawing.Size(137, 22);
            this.txtJ_F_VKh.TabIndex = 684;
            this.txtJ_F_VKh.Text = "0";
            // txtTkh_A_F_VKh
            this.txtTkh_A_F_VKh.Location = new System.Drawing.Point(354, 480);
            this.txtTkh_A_F_VKh.MaxLength = 20;
            this.txtTkh_A_F_VKh.Name = "txtTkh_A_F_VKh";
            this.txtTkh_A_F_VKh.ReadOnly = true;
            this.txtTkh_A_F_VKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTkh_A_F_VKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTkh_A_F_VKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTkh_A_F_VKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTkh_A_F_VKh.Size = new System.Drawing.Size(137, 22);
            this.txtTkh_A_F_VKh.TabIndex = 683;
            this.txtTkh_A_F_VKh.Text = "0";
            // txtJ_Hz_F_VKh
            this.txtJ_Hz_F_VKh.Location = new System.Drawing.Point(572, 480);
            this.txtJ_Hz_F_VKh.MaxLength = 20;
            this.txtJ_Hz_F_VKh.Name = "txtJ_Hz_F_VKh";
            this.txtJ_Hz_F_VKh.ReadOnly = true;
            this.txtJ_Hz_F_VKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_Hz_F_VKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_Hz_F_VKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJ_Hz_F_VKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_Hz_F_VKh.Size = new System.Drawing.Size(137, 22);
            this.txtJ_Hz_F_VKh.TabIndex = 682;
            this.txtJ_Hz_F_VKh.Text = "0";
            // txtJAv_F_VKh
            this.txtJAv_F_VKh.Location = new System.Drawing.Point(785, 480);
            this.txtJAv_F_VKh.MaxLength = 20;
            this.txtJAv_F_VKh.Name = "txtJAv_F_VKh";
            this.txtJAv_F_VKh.ReadOnly = true;
            this.txtJAv_F_VKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJAv_F_VKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJAv_F_VKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJAv_F_VKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJAv_F_VKh.Size = new System.Drawing.Size(117, 22);
            this.txtJAv_F_VKh.TabIndex = 681;
            this.txtJAv_F_VKh.Text = "0";
            // txtJM_F_VKh
            this.txtJM_F_VKh.Location = new System.Drawing.Point(971, 480);
            this.txtJM_F_VKh.MaxLength = 20;
            this.txtJM_F_VKh.Name = "txtJM_F_VKh";
            this.txtJM_F_VKh.ReadOnly = true;
            this.txtJM_F_VKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJM_F_VKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJM_F_VKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJM_F_VKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJM_F_VKh.Size = new System.Drawing.Size(117, 22);
            this.txtJM_F_VKh.TabIndex = 680;
            this.txtJM_F_VKh.Text = "0";
            // label24
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label24.Location = new System.Drawing.Point(1162, 483);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 14);
            this.label24.TabIndex = 679;
            this.label24.Text = "جمع";
            // chkPanj_Darsad_VKharid
            this.chkPanj_Darsad_VKharid.AutoSize = true;
            this.chkPanj_Darsad_VKharid.ForeColor = System.Drawing.Color.Maroon;
            this.chkPanj_Darsad_VKharid.Location = new System.Drawing.Point(573, 5);
            this.chkPanj_Darsad_VKharid.Name = "chkPanj_Darsad_VKharid";
            this.chkPanj_Darsad_VKharid.Size = new System.Drawing.Size(15, 14);
            this.chkPanj_Darsad_VKharid.TabIndex = 678;
            this.chkPanj_Darsad_VKharid.UseVisualStyleBackColor = false;
            this.chkPanj_Darsad_VKharid.CheckedChanged += new System.EventHandler(this.chkPanj_Darsad_VKharid_CheckedChanged);
            this.chkPanj_Darsad_VKharid.MouseHover += new System.EventHandler(this.chkPanj_Darsad_VKharid_MouseHover);
            // chkSend_VKharid
            this.chkSend_VKharid.AutoSize = true;
            this.chkSend_VKharid.ForeColor = System.Drawing.Color.Maroon;
            this.chkSend_VKharid.Location = new System.Drawing.Point(1111, 4);
            this.chkSend_VKharid.Name = "chkSend_VKharid";
            this.chkSend_VKharid.Size = new System.Drawing.Size(15, 14);
            this.chkSend_VKharid.TabIndex = 677;
            this.chkSend_VKharid.UseVisualStyleBackColor = false;
            this.chkSend_VKharid.CheckedChanged += new System.EventHandler(this.chkSend_VKharid_CheckedChanged);
            this.chkSend_VKharid.MouseHover += new System.EventHandler(this.chkSend_VKharid_MouseHover);
            // tabItem3
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "فاکتورهای خرید/برگشت از خرید-وارداتی";
            // tabControlPanel1
            this.tabControlPanel1.Controls.Add(this.label13);
            this.tabControlPanel1.Controls.Add(this.label12);
            this.tabControlPanel1.Controls.Add(this.label11);
            this.tabControlPanel1.Controls.Add(this.label10);
            this.tabControlPanel1.Controls.Add(this.label9);
            this.tabControlPanel1.Controls.Add(this.txtTajmi_Factorha_DKharid);
            this.tabControlPanel1.Controls.Add(this.txtJ_F_DKh);
            this.tabControlPanel1.Controls.Add(this.txtTkh_A_F_DKh);
            this.tabControlPanel1.Controls.Add(this.txtJ_Hz_F_DKh);
            this.tabControlPanel1.Controls.Add(this.txtJAv_F_DKh);
            this.tabControlPanel1.Controls.Add(this.txtJM_F_DKh);
            this.tabControlPanel1.Controls.Add(this.label4);
            this.tabControlPanel1.Controls.Add(this.chkPanj_Darsad_DKharid);
            this.tabControlPanel1.Controls.Add(this.chkSend_DKharid);
            this.tabControlPanel1.Controls.Add(this.dgDKharid);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(1194, 506);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Left)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // label13
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(258, 483);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 14);
            this.label13.TabIndex = 675;
            this.label13.Text = "جمع مبلغ :";
            // label12
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(491, 483);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 14);
            this.label12.TabIndex = 674;
            this.label12.Text = "تخفیف :";
            // label11
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(709, 483);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 14);
            this.label11.TabIndex = 673;
            this.label11.Text = "هزینه :";
            // label10
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(902, 483);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 14);
            this.label10.TabIndex = 672;
            this.label10.Text = "عوارض :";
            // label9
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(1088, 483);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 14);
            this.label9.TabIndex = 671;
            this.label9.Text = "مالیات :";
            // txtTajmi_Factorha_DKharid
            this.txtTajmi_Factorha_DKharid.Location = new System.Drawing.Point(451, 0);
            this.txtTajmi_Factorha_DKharid.MaxLength = 20;
            this.txtTajmi_Factorha_DKharid.Name = "txtTajmi_Factorha_DKharid";
            this.txtTajmi_Factorha_DKharid.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTajmi_Factorha_DKharid.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTajmi_Factorha_DKharid.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTajmi_Factorha_DKharid.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTajmi_Factorha_DKharid.Size = new System.Drawing.Size(119, 22);
            this.txtTajmi_Factorha_DKharid.TabIndex = 670;
            this.txtTajmi_Factorha_DKharid.Text = "0";
            this.txtTajmi_Factorha_DKharid.TextChanged += new System.EventHandler(this.txtTajmi_Factorha_DKharid_TextChanged);
            // txtJ_F_DKh
            this.txtJ_F_DKh.Location = new System.Drawing.Point(119, 480);
            this.txtJ_F_DKh.MaxLength = 20;
            this.txtJ_F_DKh.Name = "txtJ_F_DKh";
            this.txtJ_F_DKh.ReadOnly = true;
            this.txtJ_F_DKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_F_DKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_F_DKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJ_F_DKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_F_DKh.Size = new System.Drawing.Size(137, 22);
            this.txtJ_F_DKh.TabIndex = 669;
            this.txtJ_F_DKh.Text = "0";
            // txtTkh_A_F_DKh
            this.txtTkh_A_F_DKh.Location = new System.Drawing.Point(353, 480);
            this.txtTkh_A_F_DKh.MaxLength = 20;
            this.txtTkh_A_F_DKh.Name = "txtTkh_A_F_DKh";
            this.txtTkh_A_F_DKh.ReadOnly = true;
            this.txtTkh_A_F_DKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTkh_A_F_DKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTkh_A_F_DKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTkh_A_F_DKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTkh_A_F_DKh.Size = new System.Drawing.Size(137, 22);
            this.txtTkh_A_F_DKh.TabIndex = 668;
            this.txtTkh_A_F_DKh.Text = "0";
            // txtJ_Hz_F_DKh
            this.txtJ_Hz_F_DKh.Location = new System.Drawing.Point(571, 480);
            this.txtJ_Hz_F_DKh.MaxLength = 20;
            this.txtJ_Hz_F_DKh.Name = "txtJ_Hz_F_DKh";
            this.txtJ_Hz_F_DKh.ReadOnly = true;
            this.txtJ_Hz_F_DKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_Hz_F_DKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_Hz_F_DKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJ_Hz_F_DKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_Hz_F_DKh.Size = new System.Drawing.Size(137, 22);
            this.txtJ_Hz_F_DKh.TabIndex = 667;
            this.txtJ_Hz_F_DKh.Text = "0";
            // txtJAv_F_DKh
            this.txtJAv_F_DKh.Location = new System.Drawing.Point(784, 480);
            this.txtJAv_F_DKh.MaxLength = 20;
            this.txtJAv_F_DKh.Name = "txtJAv_F_DKh";
            this.txtJAv_F_DKh.ReadOnly = true;
            this.txtJAv_F_DKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJAv_F_DKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJAv_F_DKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJAv_F_DKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJAv_F_DKh.Size = new System.Drawing.Size(117, 22);
            this.txtJAv_F_DKh.TabIndex = 666;
            this.txtJAv_F_DKh.Text = "0";
            // txtJM_F_DKh
            this.txtJM_F_DKh.Location = new System.Drawing.Point(970, 480);
            this.txtJM_F_DKh.MaxLength = 20;
            this.txtJM_F_DKh.Name = "txtJM_F_DKh";
            this.txtJM_F_DKh.ReadOnly = true;
            this.txtJM_F_DKh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJM_F_DKh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJM_F_DKh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJM_F_DKh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJM_F_DKh.Size = new System.Drawing.Size(117, 22);
            this.txtJM_F_DKh.TabIndex = 665;
            this.txtJM_F_DKh.Text = "0";
            // label4
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(1161, 483);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 14);
            this.label4.TabIndex = 660;
            this.label4.Text = "جمع";
            // chkPanj_Darsad_DKharid
            this.chkPanj_Darsad_DKharid.AutoSize = true;
            this.chkPanj_Darsad_DKharid.ForeColor = System.Drawing.Color.Maroon;
            this.chkPanj_Darsad_DKharid.Location = new System.Drawing.Point(573, 5);
            this.chkPanj_Darsad_DKharid.Name = "chkPanj_Darsad_DKharid";
            this.chkPanj_Darsad_DKharid.Size = new System.Drawing.Size(15, 14);
            this.chkPanj_Darsad_DKharid.TabIndex = 423;
            this.chkPanj_Darsad_DKharid.UseVisualStyleBackColor = false;
            this.chkPanj_Darsad_DKharid.CheckedChanged += new System.EventHandler(this.chkPanj_Darsad_DKharid_CheckedChanged);
            this.chkPanj_Darsad_DKharid.MouseHover += new System.EventHandler(this.chkPanj_Darsad_DKharid_MouseHover);
            // chkSend_DKharid
            this.chkSend_DKharid.AutoSize = true;
            this.chkSend_DKharid.ForeColor = System.Drawing.Color.Maroon;
            this.chkSend_DKharid.Location = new System.Drawing.Point(1111, 4);
            this.chkSend_DKharid.Name = "chkSend_DKharid";
            this.chkSend_DKharid.Size = new System.Drawing.Size(15, 14);
            this.chkSend_DKharid.TabIndex = 422;
            this.chkSend_DKharid.UseVisualStyleBackColor = false;
            this.chkSend_DKharid.CheckedChanged += new System.EventHandler(this.chkSend_DKharid_CheckedChanged);
            this.chkSend_DKharid.MouseHover += new System.EventHandler(this.chkSend_DKharid_MouseHover);
            // dgDKharid
            this.dgDKharid.AllowUserToAddRows = false;
            this.dgDKharid.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDKharid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgDKharid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDKharid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmRadif_dgDKharid,
            this.Select_dgDKharid,
            this.ID_tbl_F_Kh_dgDKharid,
            this.N_F_Kh_dgDKharid,
            this.Type_Kharid_dgDKharid,
            this.Type_Persian_Factor_dgDKharid,
            this.JM_F_Kh_dgDKharid,
            this.JAv_F_Kh_dgDKharid,
            this.J_Hz_F_Kh_dgDKharid,
            this.Tkh_A_F_Kh_dgDKharid,
            this.J_F_Kh_dgDKharid,
            this.PanjDarsad_dgDKharid,
            this.ID_tbl_TarafHesab_dgDKharid,
            this.Code_TarafHesab_dgDKharid,
            this.Name_TarafHesab_dgDKharid,
            this.Type_TarafHesab_dgDKharid,
            this.Name_Ostan_dgDKharid,
            this.Code_Ostan_dgDKharid,
            this.Name_SharOstan_dgDKharid,
            this.Code_Shahrostan_dgDKharid,
            this.CodePosti_Home_TarafHesab_dgDKharid,
            this.Address_Home_TarafHesab_dgDKharid,
            this.CodeEgtesad_TarafHesab_dgDKharid,
            this.CodeMelli_TarafHesab_dgDKharid});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDKharid.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgDKharid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgDKharid.Location = new System.Drawing.Point(0, 24);
            this.dgDKharid.MultiSelect = false;
            this.dgDKharid.Name = "dgDKharid";
            this.dgDKharid.RowHeadersVisible = false;
            this.dgDKharid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgDKharid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgDKharid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgDKharid.Size = new System.Drawing.Size(1191, 452);
            this.dgDKharid.TabIndex = 421;
            this.dgDKharid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgDKharid_CellFormatting);
            // ClmRadif_dgDKharid
            this.ClmRadif_dgDKharid.DataPropertyName = "ClmRadif_dgDKharid";
            this.ClmRadif_dgDKharid.HeaderText = "ردیف";
            this.ClmRadif_dgDKharid.Name = "ClmRadif_dgDKharid";
            this.ClmRadif_dgDKharid.Width = 50;
            // Select_dgDKharid
            this.Select_dgDKharid.DataPropertyName = "Select_dgDKharid";
            this.Select_dgDKharid.HeaderText = "ارسال";
            this.Select_dgDKharid.Name = "Select_dgDKharid";
            this.Select_dgDKharid.Width = 40;
            // ID_tbl_F_Kh_dgDKharid
            this.ID_tbl_F_Kh_dgDKharid.DataPropertyName = "ID_tbl_F_Kh";
            this.ID_tbl_F_Kh_dgDKharid.HeaderText = "آیدی فاکتور";
            this.ID_tbl_F_Kh_dgDKharid.Name = "ID_tbl_F_Kh_dgDKharid";
            this.ID_tbl_F_Kh_dgDKharid.ReadOnly = true;
            this.ID_tbl_F_Kh_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_F_Kh_dgDKharid.Visible = false;
            // N_F_Kh_dgDKharid
            this.N_F_Kh_dgDKharid.DataPropertyName = "N_F_Kh";
            this.N_F_Kh_dgDKharid.HeaderText = "شماره فاکتور";
            this.N_F_Kh_dgDKharid.Name = "N_F_Kh_dgDKharid";
            this.N_F_Kh_dgDKharid.ReadOnly = true;
            this.N_F_Kh_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_F_Kh_dgDKharid.Visible = false;
            // Type_Kharid_dgDKharid
            this.Type_Kharid_dgDKharid.DataPropertyName = "Type_Kharid";
            this.Type_Kharid_dgDKharid.HeaderText = "نوع خرید داخلی/خارجی به انگلیسی";
            this.Type_Kharid_dgDKharid.Name = "Type_Kharid_dgDKharid";
            this.Type_Kharid_dgDKharid.ReadOnly = true;
            this.Type_Kharid_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Kharid_dgDKharid.Visible = false;
            // Type_Persian_Factor_dgDKharid
            this.Type_Persian_Factor_dgDKharid.DataPropertyName = "Type_Persian_Factor";
            this.Type_Persian_Factor_dgDKharid.HeaderText = "نوع فاکتور";
            this.Type_Persian_Factor_dgDKharid.Name = "Type_Persian_Factor_dgDKharid";
            this.Type_Persian_Factor_dgDKharid.ReadOnly = true;
            this.Type_Persian_Factor_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Persian_Factor_dgDKharid.Width = 120;
            // JM_F_Kh_dgDKharid
            this.JM_F_Kh_dgDKharid.DataPropertyName = "JM_F_Kh";
            this.JM_F_Kh_dgDKharid.HeaderText = "مالیات";
            this.JM_F_Kh_dgDKharid.MaxInputLength = 300;
            this.JM_F_Kh_dgDKharid.Name = "JM_F_Kh_dgDKharid";
            this.JM_F_Kh_dgDKharid.ReadOnly = true;
            this.JM_F_Kh_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JM_F_Kh_dgDKharid.Width = 80;
            // JAv_F_Kh_dgDKharid
            this.JAv_F_Kh_dgDKharid.DataPropertyName = "JAv_F_Kh";
            this.JAv_F_Kh_dgDKharid.HeaderText = "عوارض";
            this.JAv_F_Kh_dgDKharid.Name = "JAv_F_Kh_dgDKharid";
            this.JAv_F_Kh_dgDKharid.ReadOnly = true;
            this.JAv_F_Kh_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.JAv_F_Kh_dgDKharid.Width = 80;
            // J_Hz_F_Kh_dgDKharid
            this.J_Hz_F_Kh_dgDKharid.DataPropertyName = "J_Hz_F_Kh";
            this.J_Hz_F_Kh_dgDKharid.HeaderText = "هزینه";
            this.J_Hz_F_Kh_dgDKharid.Name = "J_Hz_F_Kh_dgDKharid";
            this.J_Hz_F_Kh_dgDKharid.ReadOnly = true;
            this.J_Hz_F_Kh_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_Hz_F_Kh_dgDKharid.Width = 80;
            // Tkh_A_F_Kh_dgDKharid
            this.Tkh_A_F_Kh_dgDKharid.DataPropertyName = "Tkh_A_F_Kh";
            this.Tkh_A_F_Kh_dgDKharid.HeaderText = "تخفیف";
            this.Tkh_A_F_Kh_dgDKharid.Name = "Tkh_A_F_Kh_dgDKharid";
            this.Tkh_A_F_Kh_dgDKharid.ReadOnly = true;
            this.Tkh_A_F_Kh_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tkh_A_F_Kh_dgDKharid.Width = 80;
            // J_F_Kh_dgDKharid
            this.J_F_Kh_dgDKharid.DataPropertyName = "J_F_Kh";
            this.J_F_Kh_dgDKharid.HeaderText = "مبلغ فاکتور";
            this.J_F_Kh_dgDKharid.Name = "J_F_Kh_dgDKharid";
            this.J_F_Kh_dgDKharid.ReadOnly = true;
            this.J_F_Kh_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.J_F_Kh_dgDKharid.Width = 120;
            // PanjDarsad_dgDKharid
            this.PanjDarsad_dgDKharid.DataPropertyName = "PanjDarsad";
            this.PanjDarsad_dgDKharid.HeaderText = "معاملات کمتر از 5% حد نصاب";
            this.PanjDarsad_dgDKharid.Name = "PanjDarsad_dgDKharid";
            this.PanjDarsad_dgDKharid.Width = 80;
            // ID_tbl_TarafHesab_dgDKharid
            this.ID_tbl_TarafHesab_dgDKharid.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab_dgDKharid.HeaderText = "ایدی طرفحساب تامین کننده";
            this.ID_tbl_TarafHesab_dgDKharid.Name = "ID_tbl_TarafHesab_dgDKharid";
            this.ID_tbl_TarafHesab_dgDKharid.ReadOnly = true;
            this.ID_tbl_TarafHesab_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab_dgDKharid.Visible = false;
            // Code_TarafHesab_dgDKharid
            this.Code_TarafHesab_dgDKharid.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab_dgDKharid.HeaderText = "کد طرفحساب";
            this.Code_TarafHesab_dgDKharid.Name = "Code_TarafHesab_dgDKharid";
            this.Code_TarafHesab_dgDKharid.ReadOnly = true;
            this.Code_TarafHesab_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab_dgDKharid.Width = 90;
            // Name_TarafHesab_dgDKharid
            this.Name_TarafHesab_dgDKharid.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgDKharid.HeaderText = "نام طرفحساب";
            this.Name_TarafHesab_dgDKharid.Name = "Name_TarafHesab_dgDKharid";
            this.Name_TarafHesab_dgDKharid.ReadOnly = true;
            this.Name_TarafHesab_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_dgDKharid.Width = 150;
            // Type_TarafHesab_dgDKharid
            this.Type_TarafHesab_dgDKharid.DataPropertyName = "Type_TarafHesab";
            this.Type_TarafHesab_dgDKharid.HeaderText = "نوع طرفحساب";
            this.Type_TarafHesab_dgDKharid.Name = "Type_TarafHesab_dgDKharid";
            this.Type_TarafHesab_dgDKharid.Width = 80;
            // Name_Ostan_dgDKharid
            this.Name_Ostan_dgDKharid.DataPropertyName = "Name_Ostan";
            this.Name_Ostan_dgDKharid.HeaderText = "استان";
            this.Name_Ostan_dgDKharid.Name = "Name_Ostan_dgDKharid";
            this.Name_Ostan_dgDKharid.ReadOnly = true;
            this.Name_Ostan_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Code_Ostan_dgDKharid
            this.Code_Ostan_dgDKharid.DataPropertyName = "Code_Ostan";
            this.Code_Ostan_dgDKharid.HeaderText = "کد استان";
            this.Code_Ostan_dgDKharid.Name = "Code_Ostan_dgDKharid";
            this.Code_Ostan_dgDKharid.Visible = false;
            // Name_SharOstan_dgDKharid
            this.Name_SharOstan_dgDKharid.DataPropertyName = "Name_SharOstan";
            this.Name_SharOstan_dgDKharid.HeaderText = "شهرستان";
            this.Name_SharOstan_dgDKharid.Name = "Name_SharOstan_dgDKharid";
            this.Name_SharOstan_dgDKharid.ReadOnly = true;
            this.Name_SharOstan_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Code_Shahrostan_dgDKharid
            this.Code_Shahrostan_dgDKharid.DataPropertyName = "Code_Shahrostan";
            this.Code_Shahrostan_dgDKharid.HeaderText = "کد شهرستان";
            this.Code_Shahrostan_dgDKharid.Name = "Code_Shahrostan_dgDKharid";
            this.Code_Shahrostan_dgDKharid.Visible = false;
            // CodePosti_Home_TarafHesab_dgDKharid
            this.CodePosti_Home_TarafHesab_dgDKharid.DataPropertyName = "CodePosti_Home_TarafHesab";
            this.CodePosti_Home_TarafHesab_dgDKharid.HeaderText = "کدپستی";
            this.CodePosti_Home_TarafHesab_dgDKharid.Name = "CodePosti_Home_TarafHesab_dgDKharid";
            this.CodePosti_Home_TarafHesab_dgDKharid.ReadOnly = true;
            this.CodePosti_Home_TarafHesab_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodePosti_Home_TarafHesab_dgDKharid.Width = 80;
            // Address_Home_TarafHesab_dgDKharid
            this.Address_Home_TarafHesab_dgDKharid.DataPropertyName = "Address_Home_TarafHesab";
            this.Address_Home_TarafHesab_dgDKharid.HeaderText = "آدرس";
            this.Address_Home_TarafHesab_dgDKharid.Name = "Address_Home_TarafHesab_dgDKharid";
            this.Address_Home_TarafHesab_dgDKharid.ReadOnly = true;
            this.Address_Home_TarafHesab_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // CodeEgtesad_TarafHesab_dgDKharid
            this.CodeEgtesad_TarafHesab_dgDKharid.DataPropertyName = "CodeEgtesad_TarafHesab";
            this.CodeEgtesad_TarafHesab_dgDKharid.HeaderText = "کد اقتصادی";
            this.CodeEgtesad_TarafHesab_dgDKharid.Name = "CodeEgtesad_TarafHesab_dgDKharid";
            this.CodeEgtesad_TarafHesab_dgDKharid.ReadOnly = true;
            this.CodeEgtesad_TarafHesab_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeEgtesad_TarafHesab_dgDKharid.Width = 90;
            // CodeMelli_TarafHesab_dgDKharid
            this.CodeMelli_TarafHesab_dgDKharid.DataPropertyName = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab_dgDKharid.HeaderText = "کد ملی";
            this.CodeMelli_TarafHesab_dgDKharid.Name = "CodeMelli_TarafHesab_dgDKharid";
            this.CodeMelli_TarafHesab_dgDKharid.ReadOnly = true;
            this.CodeMelli_TarafHesab_dgDKharid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeMelli_TarafHesab_dgDKharid.Width = 90;
            // tabItem1
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "فاکتورهای خرید/برگشت از خرید-داخلی";
            // label2
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(1149, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 14);
            this.label2.TabIndex = 417;
            this.label2.Text = "سال :";
            // cmbFasl
            this.cmbFasl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFasl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFasl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFasl.ForeColor = System.Drawing.Color.Black;
            this.cmbFasl.FormattingEnabled = true;
            this.cmbFasl.Items.AddRange(new object[] {
            "بهار",
            "تابستان",
            "پاییز",
            "زمستان"});
            this.cmbFasl.Location = new System.Drawing.Point(931, 15);
            this.cmbFasl.Name = "cmbFasl";
            this.cmbFasl.Size = new System.Drawing.Size(102, 22);
            this.cmbFasl.TabIndex = 420;
            // label5
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(1034, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 14);
            this.label5.TabIndex = 419;
            this.label5.Text = "فصل :";
            // cmbControled_Factor
            this.cmbControled_Factor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbControled_Factor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbControled_Factor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControled_Factor.ForeColor = System.Drawing.Color.Black;
            this.cmbControled_Factor.FormattingEnabled = true;
            this.cmbControled_Factor.Items.AddRange(new object[] {
            "همه فاکتورها",
            "فاکتورهای کنترل شده",
            "فاکتورهای کنترل نشده"});
            this.cmbControled_Factor.Location = new System.Drawing.Point(710, 15);
            this.cmbControled_Factor.Name = "cmbControled_Factor";
            this.cmbControled_Factor.Size = new System.Drawing.Size(131, 22);
            this.cmbControled_Factor.TabIndex = 422;
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(843, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 14);
            this.label6.TabIndex = 421;
            this.label6.Text = "نوع فاکتور :";
            // cmbSort
            this.cmbSort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.ForeColor = System.Drawing.Color.Black;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "شماره فاکتور",
            "تاریخ فاکتور",
            "مبلغ فاکتور"});
            this.cmbSort.Location = new System.Drawing.Point(463, 15);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(131, 22);
            this.cmbSort.TabIndex = 424;
            // label7
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Maroon;
            this.label7.Location = new System.Drawing.Point(595, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 14);
            this.label7.TabIndex = 423;
            this.label7.Text = "مرتب سازی :";
            // label8
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(129, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 14);
            this.label8.TabIndex = 644;
            this.label8.Text = "تاریخ ایجاد :";
            // TDate_Create
            this.TDate_Create.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TDate_Create.Enabled = false;
            this.TDate_Create.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TDate_Create.Location = new System.Drawing.Point(4, 15);
            this.TDate_Create.Multiline = true;
            this.TDate_Create.Name = "TDate_Create";
            this.TDate_Create.ReadOnly = true;
            this.TDate_Create.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TDate_Create.Size = new System.Drawing.Size(122, 24);
            this.TDate_Create.TabIndex = 643;
            this.TDate_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // label1
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(278, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 14);
            this.label1.TabIndex = 646;
            this.label1.Text = "کاربر سیستم :";
            // TUserName
            this.TUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TUserName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TUserName.Location = new System.Drawing.Point(193, 18);
            this.TUserName.MaxLength = 9;
            this.TUserName.Name = "TUserName";
            this.TUserName.ReadOnly = true;
            this.TUserName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TUserName.Size = new System.Drawing.Size(85, 15);
            this.TUserName.TabIndex = 645;
            this.TUserName.Text = "Admin";
            // btnShow
            this.btnShow.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnShow.Image = ((System.Drawing.Image)(resources.GetObject("btnShow.Image")));
            this.btnShow.Location = new System.Drawing.Point(882, 594);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(179, 35);
            this.btnShow.TabIndex = 647;
            this.btnShow.Text = "نمایش اطلاعات فاکتورها (F3)";
            this.btnShow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // btnBack
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(4, 594);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 35);
            this.btnBack.TabIndex = 648;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // btnSend
            this.btnSend.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSend.Image = ((System.Drawing.Image)(resources.GetObject("btnSend.Image")));
            this.btnSend.Location = new System.Drawing.Point(167, 594);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(216, 35);
            this.btnSend.TabIndex = 649;
            this.btnSend.Text = "ارسال اطلاعات به دیسکت (Ctrl+S)";
            this.btnSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // toolTip1
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // btnNew
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(1065, 594);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 35);
            this.btnNew.TabIndex = 651;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // txtYear
            this.txtYear.Location = new System.Drawing.Point(1104, 15);
            this.txtYear.MaxLength = 4;
            this.txtYear.Name = "txtYear";
            this.txtYear.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtYear.Cyvivan_TexBoxs_IsDigit = true;
            this.txtYear.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtYear.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtYear.Size = new System.Drawing.Size(44, 22);
            this.txtYear.TabIndex = 671;
            this.txtYear.Text = "0";
            // lblAccess_File
            this.lblAccess_File.BackColor = System.Drawing.Color.Transparent;
            this.lblAccess_File.ForeColor = System.Drawing.Color.Black;
            this.lblAccess_File.Location = new System.Drawing.Point(412, 604);
            this.lblAccess_File.Name = "lblAccess_File";
            this.lblAccess_File.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAccess_File.Size = new System.Drawing.Size(339, 20);
            this.lblAccess_File.TabIndex = 1073;
            // btnSelect_Access
            this.btnSelect_Access.ForeColor = System.Drawing.Color.Black;
            this.btnSelect_Access.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_Access.Image")));
            this.btnSelect_Access.Location = new System.Drawing.Point(384, 594);
            this.btnSelect_Access.Name = "btnSelect_Access";
            this.btnSelect_Access.Size = new System.Drawing.Size(26, 35);
            this.btnSelect_Access.TabIndex = 1072;
            this.btnSelect_Access.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_Access.UseVisualStyleBackColor = true;
            this.btnSelect_Access.Click += new System.EventHandler(this.btnSelect_Access_Click);
            this.btnSelect_Access.MouseHover += new System.EventHandler(this.btnSelect_Access_MouseHover);
            // frmReport_Fasl
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 635);
            this.Controls.Add(this.lblAccess_File);
            this.Controls.Add(this.btnSelect_Access);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TUserName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TDate_Create);
            this.Controls.Add(this.cmbSort);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbControled_Factor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbFasl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReport_Fasl";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تهیه دیسکت گزارشات فصلی خرید و فروش";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReport_Fasl_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReport_Fasl_FormClosed);
            this.Load += new System.EventHandler(this.frmReport_Fasl_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_Fasl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVForosh)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDForosh)).EndInit();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVKharid)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDKharid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDKharid;
        private System.Windows.Forms.CheckBox chkPanj_Darsad_DKharid;
        private System.Windows.Forms.CheckBox chkSend_DKharid;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDForosh;
        private System.Windows.Forms.CheckBox chkPanj_Darsad_DForosh;
        private System.Windows.Forms.CheckBox chkSend_DForosh;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.CheckBox chkPanj_Darsad_VKharid;
        private System.Windows.Forms.CheckBox chkSend_VKharid;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgVForosh;
        private System.Windows.Forms.CheckBox chkPanj_Darsad_VForosh;
        private System.Windows.Forms.CheckBox chkSend_VForosh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFasl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbControled_Factor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TDate_Create;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgVKharid;
        private Cyvivan_TexBoxs txtTajmi_Factorha_VKharid;
        private Cyvivan_TexBoxs txtJ_F_VKh;
        private Cyvivan_TexBoxs txtTkh_A_F_VKh;
        private Cyvivan_TexBoxs txtJ_Hz_F_VKh;
        private Cyvivan_TexBoxs txtJAv_F_VKh;
        private Cyvivan_TexBoxs txtJM_F_VKh;
        private System.Windows.Forms.Label label24;
        private Cyvivan_TexBoxs txtTajmi_Factorha_VForosh;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private Cyvivan_TexBoxs txtJ_VF;
        private Cyvivan_TexBoxs txtTkh_A_VF;
        private Cyvivan_TexBoxs txtJ_Hz_VF;
        private Cyvivan_TexBoxs txtJAv_VF;
        private Cyvivan_TexBoxs txtJM_VF;
        private System.Windows.Forms.Label label30;
        private Cyvivan_TexBoxs txtTajmi_Factorha_DForosh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Cyvivan_TexBoxs txtJ_DF;
        private Cyvivan_TexBoxs txtTkh_A_DF;
        private Cyvivan_TexBoxs txtJ_Hz_DF;
        private Cyvivan_TexBoxs txtJAv_DF;
        private Cyvivan_TexBoxs txtJM_DF;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private Cyvivan_TexBoxs txtTajmi_Factorha_DKharid;
        private Cyvivan_TexBoxs txtJ_F_DKh;
        private Cyvivan_TexBoxs txtTkh_A_F_DKh;
        private Cyvivan_TexBoxs txtJ_Hz_F_DKh;
        private Cyvivan_TexBoxs txtJAv_F_DKh;
        private Cyvivan_TexBoxs txtJM_F_DKh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmRadif_dgDKharid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Kh_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_F_Kh_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Kharid_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Persian_Factor_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn JM_F_Kh_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn JAv_F_Kh_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_Hz_F_Kh_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tkh_A_F_Kh_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_F_Kh_dgDKharid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PanjDarsad_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_TarafHesab_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ostan_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Ostan_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_SharOstan_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Shahrostan_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodePosti_Home_TarafHesab_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_Home_TarafHesab_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeEgtesad_TarafHesab_dgDKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeMelli_TarafHesab_dgDKharid;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmRadif_dgDForosh;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_FF_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_F_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Forosh_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Persian_Factor_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn JM_F_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn JAv_F_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_Hz_F_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tkh_A_F_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_F_dgDForosh;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PanjDarsad_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_TarafHesab_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ostan_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Ostan_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_SharOstan_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Shahrostan_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodePosti_Home_TarafHesab_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_Home_TarafHesab_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeEgtesad_TarafHesab_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeMelli_TarafHesab_dgDForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmRadif_dgVForosh;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_FF_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_F_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Forosh_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Persian_Factor_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn JM_F_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn JAv_F_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_Hz_F_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tkh_A_F_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_F_dgVForosh;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PanjDarsad_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_TarafHesab_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ostan_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Ostan_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_SharOstan_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Shahrostan_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodePosti_Home_TarafHesab_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_Home_TarafHesab_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeEgtesad_TarafHesab_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeMelli_TarafHesab_dgVForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmRadif_dgVKharid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_dgVKharid;
        private System.Windows.Forms.TextBox TUserName;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Kh_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_F_Kh_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Kharid_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Persian_Factor_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn JM_F_Kh_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn JAv_F_Kh_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_Hz_F_Kh_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tkh_A_F_Kh_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_F_Kh_dgVKharid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn PanjDarsad_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_TarafHesab_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ostan_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Ostan_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_SharOstan_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Shahrostan_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodePosti_Home_TarafHesab_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_Home_TarafHesab_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeEgtesad_TarafHesab_dgVKharid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeMelli_TarafHesab_dgVKharid;

        private Cyvivan_TexBoxs txtYear;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAccess_File;
        private System.Windows.Forms.Button btnSelect_Access;
    }
}
