using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVam_Bime_Hokm));
            this.txtCod_Bime = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_Bime = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbType_Morkhs = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.rdoMorkhs_Bed_Hog = new System.Windows.Forms.RadioButton();
            this.rdoMorkhs_Ba_Hog = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCod_Morakhasi = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_Morakhasi = new DorlaRex.Cyvivan_TexBoxs();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmbSearch_Morakhasi = new System.Windows.Forms.ComboBox();
            this.txtSearch_Morakhasi = new DorlaRex.Cyvivan_TexBoxs();
            this.dgMorakhasi = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnCancel_Morakhasi = new System.Windows.Forms.Button();
            this.btnSave_Morakhasi = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.chkBime_VM = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCod_VM = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_VM = new DorlaRex.Cyvivan_TexBoxs();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmbSearch_Vam = new System.Windows.Forms.ComboBox();
            this.txtSearch_Vam = new DorlaRex.Cyvivan_TexBoxs();
            this.dgVam = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_VM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_VM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_VM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel_Vam = new System.Windows.Forms.Button();
            this.btnSave_Vam = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dg6 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Saz_Bime_Karkon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Saz_Bime_Karkon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Saz_Bime_Karkon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Saz_Bime_Karkon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Saz_Bime_Karkon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Saz_Bime_Karkon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.dg5 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Mash_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Mash_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Mash_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Mash_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Mash_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Mash_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg4 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg3 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Mal_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Mal_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Mal_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Mal_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Mal_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Mal_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg2 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Bim_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Bim_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Bim_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Bim_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Bim_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Bim_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.dg1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Saz_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Saz_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Saz_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Saz_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Saz_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Saz_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDrsd_Mashagel = new DorlaRex.Cyvivan_TexBoxs();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDrsd_Bime_Bikary = new DorlaRex.Cyvivan_TexBoxs();
            this.label27 = new System.Windows.Forms.Label();
            this.txtDrsd_Bime_Darman = new DorlaRex.Cyvivan_TexBoxs();
            this.label34 = new System.Windows.Forms.Label();
            this.txtDrsd_Karfrma = new DorlaRex.Cyvivan_TexBoxs();
            this.label33 = new System.Windows.Forms.Label();
            this.txtNum_Bime_Shodegan = new DorlaRex.Cyvivan_TexBoxs();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSagf_Bime = new DorlaRex.Cyvivan_TexBoxs();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtDrsd_Sahm_Bimeshode = new DorlaRex.Cyvivan_TexBoxs();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cmbSearch_Bime = new System.Windows.Forms.ComboBox();
            this.txtSearch_Bime = new DorlaRex.Cyvivan_TexBoxs();
            this.dgBime = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel_Bime = new System.Windows.Forms.Button();
            this.btnSave_Bime = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chkLst_Malyat_Nbt = new System.Windows.Forms.CheckBox();
            this.chkLst_Bime_Nbt = new System.Windows.Forms.CheckBox();
            this.chkBime_Nbt = new System.Windows.Forms.CheckBox();
            this.chkMalyat_Nbt = new System.Windows.Forms.CheckBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtDrsd_Nbt = new DorlaRex.Cyvivan_TexBoxs();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtCod_Nbt = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_Nbt = new DorlaRex.Cyvivan_TexBoxs();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.cmbSearch_NobatKary = new System.Windows.Forms.ComboBox();
            this.txtSearch_NobatKary = new DorlaRex.Cyvivan_TexBoxs();
            this.dgNobatKary = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_Nbt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Nbt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Nbt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel_NobatKary = new System.Windows.Forms.Button();
            this.btnSave_NobatKary = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.clmRadif3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_Morakhasi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Morakhasi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Morkhs_Ba_Hog1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Morakhasi1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Morakhasi = new System.Windows.Forms.DataGridViewTextBoxColumn();

            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMorakhasi)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVam)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBime)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNobatKary)).BeginInit();

            this.SuspendLayout();
            // 
            // txtCod_Bime
            // 
            this.txtCod_Bime.Location = new System.Drawing.Point(226, 8);
            this.txtCod_Bime.Name = "txtCod_Bime";
            this.txtCod_Bime.ReadOnly = true;
            this.txtCod_Bime.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCod_Bime.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCod_Bime.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCod_Bime.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCod_Bime.Size = new System.Drawing.Size(91, 22);
            this.txtCod_Bime.TabIndex = 1;
            // 
            // txtNam_Bime
            // 
            this.txtNam_Bime.BackColor = System.Drawing.Color.White;
            this.txtNam_Bime.Location = new System.Drawing.Point(351, 9);
            this.txtNam_Bime.MaxLength = 300;
            this.txtNam_Bime.Name = "txtNam_Bime";
            this.txtNam_Bime.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_Bime.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_Bime.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_Bime.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_Bime.Size = new System.Drawing.Size(341, 22);
            this.txtNam_Bime.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(693, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 14);
            this.label11.TabIndex = 895;
            this.label11.Text = "نام :";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.cmbType_Morkhs);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.rdoMorkhs_Bed_Hog);
            this.tabPage2.Controls.Add(this.rdoMorkhs_Ba_Hog);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.txtCod_Morakhasi);
            this.tabPage2.Controls.Add(this.txtNam_Morakhasi);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.labelX2);
            this.tabPage2.Controls.Add(this.cmbSearch_Morakhasi);
            this.tabPage2.Controls.Add(this.txtSearch_Morakhasi);
            this.tabPage2.Controls.Add(this.dgMorakhasi);
            this.tabPage2.Controls.Add(this.btnCancel_Morakhasi);
            this.tabPage2.Controls.Add(this.btnSave_Morakhasi);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(868, 520);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "     انواع مرخصی    ";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point(228, 17);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(13, 13);
            this.label32.TabIndex = 914;
            this.label32.Text = "*";
            // 
            // cmbType_Morkhs
            // 
            this.cmbType_Morkhs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Morkhs.FormattingEnabled = true;
            this.cmbType_Morkhs.Items.AddRange(new object[] {
            "روزانه",
            "ساعتی"});
            this.cmbType_Morkhs.Location = new System.Drawing.Point(11, 14);
            this.cmbType_Morkhs.Name = "cmbType_Morkhs";
            this.cmbType_Morkhs.Size = new System.Drawing.Size(138, 22);
            this.cmbType_Morkhs.TabIndex = 913;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label35.Location = new System.Drawing.Point(153, 17);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(74, 14);
            this.label35.TabIndex = 912;
            this.label35.Text = "نوع مرخصی :";
            // 
            // rdoMorkhs_Bed_Hog
            // 
            this.rdoMorkhs_Bed_Hog.AutoSize = true;
            this.rdoMorkhs_Bed_Hog.ForeColor = System.Drawing.Color.Maroon;
            this.rdoMorkhs_Bed_Hog.Location = new System.Drawing.Point(286, 48);
            this.rdoMorkhs_Bed_Hog.Name = "rdoMorkhs_Bed_Hog";
            this.rdoMorkhs_Bed_Hog.Size = new System.Drawing.Size(125, 18);
            this.rdoMorkhs_Bed_Hog.TabIndex = 911;
            this.rdoMorkhs_Bed_Hog.Text = "مرخصی بدون حقوق";
            this.rdoMorkhs_Bed_Hog.UseVisualStyleBackColor = true;
            // 
            // rdoMorkhs_Ba_Hog
            // 
            this.rdoMorkhs_Ba_Hog.AutoSize = true;
            this.rdoMorkhs_Ba_Hog.Checked = true;
            this.rdoMorkhs_Ba_Hog.ForeColor = System.Drawing.Color.Maroon;
            this.rdoMorkhs_Ba_Hog.Location = new System.Drawing.Point(302, 16);
            this.rdoMorkhs_Ba_Hog.Name = "rdoMorkhs_Ba_Hog";
            this.rdoMorkhs_Ba_Hog.Size = new System.Drawing.Size(109, 18);
            this.rdoMorkhs_Ba_Hog.TabIndex = 910;
            this.rdoMorkhs_Ba_Hog.TabStop = true;
            this.rdoMorkhs_Ba_Hog.Text = "مرخصی با حقوق";
            this.rdoMorkhs_Ba_Hog.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(821, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 909;
            this.label1.Text = "*";
            // 
            // txtCod_Morakhasi
            // 
            this.txtCod_Morakhasi.Location = new System.Drawing.Point(491, 46);
            this.txtCod_Morakhasi.Name = "txtCod_Morakhasi";
            this.txtCod_Morakhasi.ReadOnly = true;
            this.txtCod_Morakhasi.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCod_Morakhasi.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCod_Morakhasi.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCod_Morakhasi.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCod_Morakhasi.Size = new System.Drawing.Size(301, 22);
            this.txtCod_Morakhasi.TabIndex = 1;
            // 
            // txtNam_Morakhasi
            // 
            this.txtNam_Morakhasi.BackColor = System.Drawing.Color.LightYellow;
            this.txtNam_Morakhasi.Location = new System.Drawing.Point(491, 14);
            this.txtNam_Morakhasi.MaxLength = 300;
            this.txtNam_Morakhasi.Name = "txtNam_Morakhasi";
            this.txtNam_Morakhasi.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_Morakhasi.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_Morakhasi.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_Morakhasi.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_Morakhasi.Size = new System.Drawing.Size(301, 22);
            this.txtNam_Morakhasi.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(793, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 908;
            this.label2.Text = "کد :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(793, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 14);
            this.label3.TabIndex = 906;
            this.label3.Text = "نام :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(824, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 907;
            this.label4.Text = "*";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(11, 88);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(850, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 903;
            // 
            // cmbSearch_Morakhasi
            // 
            this.cmbSearch_Morakhasi.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_Morakhasi.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_Morakhasi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Morakhasi.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_Morakhasi.FormattingEnabled = true;
            this.cmbSearch_Morakhasi.Items.AddRange(new object[] {
            "جستجو با نام مرخصی"});
            this.cmbSearch_Morakhasi.Location = new System.Drawing.Point(126, 99);
            this.cmbSearch_Morakhasi.Name = "cmbSearch_Morakhasi";
            this.cmbSearch_Morakhasi.Size = new System.Drawing.Size(190, 22);
            this.cmbSearch_Morakhasi.TabIndex = 4;
            // 
            // txtSearch_Morakhasi
            // 
            this.txtSearch_Morakhasi.BackColor = System.Drawing.Color.LightYellow;
            this.txtSearch_Morakhasi.Location = new System.Drawing.Point(9, 99);
            this.txtSearch_Morakhasi.Name = "txtSearch_Morakhasi";
            this.txtSearch_Morakhasi.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch_Morakhasi.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch_Morakhasi.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch_Morakhasi.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearch_Morakhasi.Size = new System.Drawing.Size(114, 22);
            this.txtSearch_Morakhasi.TabIndex = 5;
            this.txtSearch_Morakhasi.TextChanged += new System.EventHandler(this.txtSearch_Morakhasi_TextChanged);
            // 
            // dgMorakhasi
            // 
            this.dgMorakhasi.AllowUserToAddRows = false;
            this.dgMorakhasi.AllowUserToResizeRows = false;
            this.dgMorakhasi.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMorakhasi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMorakhasi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMorakhasi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif3,
            this.Cod_Morakhasi,
            this.Nam_Morakhasi,
            this.Morkhs_Ba_Hog1,
            this.Type_Morakhasi1,
            this.clmDel3,
            this.ID_tbl_Morakhasi});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMorakhasi.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgMorakhasi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgMorakhasi.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMorakhasi.Location = new System.Drawing.Point(3, 137);
            this.dgMorakhasi.MultiSelect = false;
            this.dgMorakhasi.Name = "dgMorakhasi";
            this.dgMorakhasi.ReadOnly = true;
            this.dgMorakhasi.RowHeadersVisible = false;
            this.dgMorakhasi.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgMorakhasi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMorakhasi.Size = new System.Drawing.Size(862, 380);
            this.dgMorakhasi.TabIndex = 6;
            this.dgMorakhasi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMorakhasi_CellClick);
            this.dgMorakhasi.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMorakhasi_CellFormatting);
            // 
            // btnCancel_Morakhasi
            // 
            this.btnCancel_Morakhasi.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_Morakhasi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel_Morakhasi.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Morakhasi.Image")));
            this.btnCancel_Morakhasi.Location = new System.Drawing.Point(632, 96);
            this.btnCancel_Morakhasi.Name = "btnCancel_Morakhasi";
            this.btnCancel_Morakhasi.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_Morakhasi.TabIndex = 3;
            this.btnCancel_Morakhasi.Text = "جدید (Ctrl+N)";
            this.btnCancel_Morakhasi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_Morakhasi.UseVisualStyleBackColor = true;
            this.btnCancel_Morakhasi.Click += new System.EventHandler(this.btnCancel_Morakhasi_Click);
            // 
            // btnSave_Morakhasi
            // 
            this.btnSave_Morakhasi.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_Morakhasi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_Morakhasi.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Morakhasi.Image")));
            this.btnSave_Morakhasi.Location = new System.Drawing.Point(755, 96);
            this.btnSave_Morakhasi.Name = "btnSave_Morakhasi";
            this.btnSave_Morakhasi.Size = new System.Drawing.Size(107, 30);
            this.btnSave_Morakhasi.TabIndex = 2;
            this.btnSave_Morakhasi.Text = "ثبت  (Ctrl+S)";
            this.btnSave_Morakhasi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Morakhasi.UseVisualStyleBackColor = true;
            this.btnSave_Morakhasi.Click += new System.EventHandler(this.btnSave_Morakhasi_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(317, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 14);
            this.label10.TabIndex = 897;
            this.label10.Text = "کد :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(724, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 14);
            this.label12.TabIndex = 896;
            this.label12.Text = "*";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tabControl1.ItemSize = new System.Drawing.Size(87, 24);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(876, 552);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage9.Controls.Add(this.chkBime_VM);
            this.tabPage9.Controls.Add(this.label6);
            this.tabPage9.Controls.Add(this.txtCod_VM);
            this.tabPage9.Controls.Add(this.txtNam_VM);
            this.tabPage9.Controls.Add(this.label14);
            this.tabPage9.Controls.Add(this.label15);
            this.tabPage9.Controls.Add(this.label16);
            this.tabPage9.Controls.Add(this.labelX1);
            this.tabPage9.Controls.Add(this.cmbSearch_Vam);
            this.tabPage9.Controls.Add(this.txtSearch_Vam);
            this.tabPage9.Controls.Add(this.dgVam);
            this.tabPage9.Controls.Add(this.btnCancel_Vam);
            this.tabPage9.Controls.Add(this.btnSave_Vam);
            this.tabPage9.Location = new System.Drawing.Point(4, 28);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(868, 520);
            this.tabPage9.TabIndex = 4;
            this.tabPage9.Text = "     انواع وام    ";
            // 
            // chkBime_VM
            // 
            this.chkBime_VM.AutoSize = true;
            this.chkBime_VM.ForeColor = System.Drawing.Color.Black;
            this.chkBime_VM.Location = new System.Drawing.Point(638, 56);
            this.chkBime_VM.Name = "chkBime_VM";
            this.chkBime_VM.Size = new System.Drawing.Size(133, 18);
            this.chkBime_VM.TabIndex = 2;
            this.chkBime_VM.Text = "نمایش در لیست بیمه";
            this.chkBime_VM.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(395, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 892;
            this.label6.Text = "*";
            // 
            // txtCod_VM
            // 
            this.txtCod_VM.Location = new System.Drawing.Point(230, 19);
            this.txtCod_VM.Name = "txtCod_VM";
            this.txtCod_VM.ReadOnly = true;
            this.txtCod_VM.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCod_VM.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCod_VM.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCod_VM.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCod_VM.Size = new System.Drawing.Size(136, 22);
            this.txtCod_VM.TabIndex = 1;
            // 
            // txtNam_VM
            // 
            this.txtNam_VM.BackColor = System.Drawing.Color.White;
            this.txtNam_VM.Location = new System.Drawing.Point(470, 18);
            this.txtNam_VM.MaxLength = 300;
            this.txtNam_VM.Name = "txtNam_VM";
            this.txtNam_VM.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_VM.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_VM.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_VM.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_VM.Size = new System.Drawing.Size(301, 22);
            this.txtNam_VM.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(367, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 14);
            this.label14.TabIndex = 887;
            this.label14.Text = "کد :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(772, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 14);
            this.label15.TabIndex = 885;
            this.label15.Text = "نام :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(803, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 14);
            this.label16.TabIndex = 886;
            this.label16.Text = "*";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX1.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX1.Location = new System.Drawing.Point(7, 89);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.Color.Red;
            this.labelX1.Size = new System.Drawing.Size(850, 1);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 882;
            // 
            // cmbSearch_Vam
            // 
            this.cmbSearch_Vam.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_Vam.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_Vam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Vam.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_Vam.FormattingEnabled = true;
            this.cmbSearch_Vam.Items.AddRange(new object[] {
            "جستجو با نام وام"});
            this.cmbSearch_Vam.Location = new System.Drawing.Point(122, 100);
            this.cmbSearch_Vam.Name = "cmbSearch_Vam";
            this.cmbSearch_Vam.Size = new System.Drawing.Size(190, 22);
            this.cmbSearch_Vam.TabIndex = 5;
            // 
            // txtSearch_Vam
            // 
            this.txtSearch_Vam.BackColor = System.Drawing.Color.White;
            this.txtSearch_Vam.Location = new System.Drawing.Point(5, 100);
            this.txtSearch_Vam.Name = "txtSearch_Vam";
            this.txtSearch_Vam.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch_Vam.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch_Vam.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch_Vam.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearch_Vam.Size = new System.Drawing.Size(114, 22);
            this.txtSearch_Vam.TabIndex = 6;
            this.txtSearch_Vam.TextChanged += new System.EventHandler(this.txtSearch_Vam_TextChanged);
            // 
            // dgVam
            // 
            this.dgVam.AllowUserToAddRows = false;
            this.dgVam.AllowUserToResizeRows = false;
            this.dgVam.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgVam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgVam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif1,
            this.Cod_VM,
            this.Nam_VM,
            this.clmDel1,
            this.ID_tbl_VM});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgVam.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgVam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgVam.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgVam.Location = new System.Drawing.Point(0, 133);
            this.dgVam.MultiSelect = false;
            this.dgVam.Name = "dgVam";
            this.dgVam.ReadOnly = true;
            this.dgVam.RowHeadersVisible = false;
            this.dgVam.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgVam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgVam.Size = new System.Drawing.Size(868, 387);
            this.dgVam.TabIndex = 7;
            this.dgVam.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgVam_CellClick);
            this.dgVam.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgVam_CellFormatting);
            // 
            // clmRadif1
            // 
            this.clmRadif1.DataPropertyName = "clmRadif1";
            this.clmRadif1.HeaderText = "ردیف";
            this.clmRadif1.Name = "clmRadif1";
            this.clmRadif1.ReadOnly = true;
            this.clmRadif1.Width = 40;
            // 
            // Cod_VM
            // 
            this.Cod_VM.DataPropertyName = "Cod_VM";
            this.Cod_VM.HeaderText = "کـــــد";
            this.Cod_VM.Name = "Cod_VM";
            this.Cod_VM.ReadOnly = true;
            this.Cod_VM.Width = 150;
            // 
            // Nam_VM
            // 
            this.Nam_VM.DataPropertyName = "Nam_VM";
            this.Nam_VM.HeaderText = "نــــــام";
            this.Nam_VM.MaxInputLength = 300;
            this.Nam_VM.Name = "Nam_VM";
            this.Nam_VM.ReadOnly = true;
            this.Nam_VM.Width = 610;
            // 
            // clmDel1
            // 
            this.clmDel1.DataPropertyName = "clmDel1";
            this.clmDel1.HeaderText = "حذف";
            this.clmDel1.Image = ((System.Drawing.Image)(resources.GetObject("clmDel1.Image")));
            this.clmDel1.Name = "clmDel1";
            this.clmDel1.ReadOnly = true;
            this.clmDel1.Width = 40;
            // 
            // ID_tbl_VM
            // 
            this.ID_tbl_VM.DataPropertyName = "ID_tbl_VM";
            this.ID_tbl_VM.HeaderText = "آیدی جدول";
            this.ID_tbl_VM.Name = "ID_tbl_VM";
            this.ID_tbl_VM.ReadOnly = true;
            this.ID_tbl_VM.Visible = false;
            // 
            // btnCancel_Vam
            // 
            this.btnCancel_Vam.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_Vam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel_Vam.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Vam.Image")));
            this.btnCancel_Vam.Location = new System.Drawing.Point(628, 97);
            this.btnCancel_Vam.Name = "btnCancel_Vam";
            this.btnCancel_Vam.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_Vam.TabIndex = 4;
            this.btnCancel_Vam.Text = "جدید (Ctrl+N)";
            this.btnCancel_Vam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_Vam.UseVisualStyleBackColor = true;
            this.btnCancel_Vam.Click += new System.EventHandler(this.btnCancel_Vam_Click);
            // 
            // btnSave_Vam
            // 
            this.btnSave_Vam.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_Vam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_Vam.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Vam.Image")));
            this.btnSave_Vam.Location = new System.Drawing.Point(751, 97);
            this.btnSave_Vam.Name = "btnSave_Vam";
            this.btnSave_Vam.Size = new System.Drawing.Size(107, 30);
            this.btnSave_Vam.TabIndex = 3;
            this.btnSave_Vam.Text = "ثبت  (Ctrl+S)";
            this.btnSave_Vam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Vam.UseVisualStyleBackColor = true;
            this.btnSave_Vam.Click += new System.EventHandler(this.btnSave_Vam_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage1.Controls.Add(this.dg6);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.dg5);
            this.tabPage1.Controls.Add(this.dg4);
            this.tabPage1.Controls.Add(this.dg3);
            this.tabPage1.Controls.Add(this.dg2);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.dg1);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.txtDrsd_Mashagel);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.txtDrsd_Bime_Bikary);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.txtDrsd_Bime_Darman);
            this.tabPage1.Controls.Add(this.label34);
            this.tabPage1.Controls.Add(this.txtDrsd_Karfrma);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.txtNum_Bime_Shodegan);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.txtSagf_Bime);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.txtDrsd_Sahm_Bimeshode);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtCod_Bime);
            this.tabPage1.Controls.Add(this.txtNam_Bime);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.labelX3);
            this.tabPage1.Controls.Add(this.cmbSearch_Bime);
            this.tabPage1.Controls.Add(this.txtSearch_Bime);
            this.tabPage1.Controls.Add(this.dgBime);
            this.tabPage1.Controls.Add(this.btnCancel_Bime);
            this.tabPage1.Controls.Add(this.btnSave_Bime);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(868, 520);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "     انواع بیمه    ";
            // 
            // dg6
            // 
            this.dg6.AllowUserToAddRows = false;
            this.dg6.AllowUserToResizeRows = false;
            this.dg6.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg6.ColumnHeadersVisible = false;
            this.dg6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Saz_Bime_Karkon,
            this.Nam_Moen_Saz_Bime_Karkon,
            this.Cd_Tafsl_Saz_Bime_Karkon,
            this.Nam_Tafsl_Saz_Bime_Karkon,
            this.Name_tbl_Hesab_Saz_Bime_Karkon,
            this.ID_tbl_Hesab_Saz_Bime_Karkon});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg6.DefaultCellStyle = dataGridViewCellStyle3;
            this.dg6.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg6.Location = new System.Drawing.Point(3, 78);
            this.dg6.MultiSelect = false;
            this.dg6.Name = "dg6";
            this.dg6.RowHeadersVisible = false;
            this.dg6.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dg6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dg6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg6.Size = new System.Drawing.Size(689, 22);
            this.dg6.StandardTab = true;
            this.dg6.TabIndex = 3;
            this.dg6.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg6_CellDoubleClick);
            this.dg6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg6_KeyDown);
            // 
            // Cd_Moen_Saz_Bime_Karkon
            // 
            this.Cd_Moen_Saz_Bime_Karkon.DataPropertyName = "Cd_Moen_Saz_Bime_Karkon";
            this.Cd_Moen_Saz_Bime_Karkon.HeaderText = "کد معین";
            this.Cd_Moen_Saz_Bime_Karkon.Name = "Cd_Moen_Saz_Bime_Karkon";
            this.Cd_Moen_Saz_Bime_Karkon.ReadOnly = true;
            this.Cd_Moen_Saz_Bime_Karkon.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Saz_Bime_Karkon.Width = 90;
            // 
            // Nam_Moen_Saz_Bime_Karkon
            // 
            this.Nam_Moen_Saz_Bime_Karkon.DataPropertyName = "Nam_Moen_Saz_Bime_Karkon";
            this.Nam_Moen_Saz_Bime_Karkon.HeaderText = "نام معین";
            this.Nam_Moen_Saz_Bime_Karkon.Name = "Nam_Moen_Saz_Bime_Karkon";
            this.Nam_Moen_Saz_Bime_Karkon.ReadOnly = true;
            this.Nam_Moen_Saz_Bime_Karkon.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Saz_Bime_Karkon.Width = 230;
            // 
            // Cd_Tafsl_Saz_Bime_Karkon
            // 
            this.Cd_Tafsl_Saz_Bime_Karkon.DataPropertyName = "Cd_Tafsl_Saz_Bime_Karkon";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Saz_Bime_Karkon.DefaultCellStyle = dataGridViewCellStyle4;
            this.Cd_Tafsl_Saz_Bime_Karkon.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Saz_Bime_Karkon.Name = "Cd_Tafsl_Saz_Bime_Karkon";
            this.Cd_Tafsl_Saz_Bime_Karkon.ReadOnly = true;
            this.Cd_Tafsl_Saz_Bime_Karkon.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Saz_Bime_Karkon.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Tafsl_Saz_Bime_Karkon
            // 
            this.Nam_Tafsl_Saz_Bime_Karkon.DataPropertyName = "Nam_Tafsl_Saz_Bime_Karkon";
            this.Nam_Tafsl_Saz_Bime_Karkon.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Saz_Bime_Karkon.Name = "Nam_Tafsl_Saz_Bime_Karkon";
            this.Nam_Tafsl_Saz_Bime_Karkon.ReadOnly = true;
            this.Nam_Tafsl_Saz_Bime_Karkon.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Saz_Bime_Karkon.Width = 270;
            // 
            // Name_tbl_Hesab_Saz_Bime_Karkon
            // 
            this.Name_tbl_Hesab_Saz_Bime_Karkon.DataPropertyName = "Name_tbl_Hesab_Saz_Bime_Karkon";
            this.Name_tbl_Hesab_Saz_Bime_Karkon.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Saz_Bime_Karkon.Name = "Name_tbl_Hesab_Saz_Bime_Karkon";
            this.Name_tbl_Hesab_Saz_Bime_Karkon.Visible = false;
            // 
            // ID_tbl_Hesab_Saz_Bime_Karkon
            // 
            this.ID_tbl_Hesab_Saz_Bime_Karkon.DataPropertyName = "ID_tbl_Hesab_Saz_Bime_Karkon";
            this.ID_tbl_Hesab_Saz_Bime_Karkon.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Saz_Bime_Karkon.Name = "ID_tbl_Hesab_Saz_Bime_Karkon";
            this.ID_tbl_Hesab_Saz_Bime_Karkon.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(694, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(169, 14);
            this.label9.TabIndex = 1154;
            this.label9.Text = "حساب سازمان(سهم کارکنان) :";
            // 
            // dg5
            // 
            this.dg5.AllowUserToAddRows = false;
            this.dg5.AllowUserToResizeRows = false;
            this.dg5.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg5.ColumnHeadersVisible = false;
            this.dg5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Mash_Bime,
            this.Nam_Moen_Mash_Bime,
            this.Cd_Tafsl_Mash_Bime,
            this.Nam_Tafsl_Mash_Bime,
            this.Name_tbl_Hesab_Mash_Bime,
            this.ID_tbl_Hesab_Mash_Bime});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg5.DefaultCellStyle = dataGridViewCellStyle7;
            this.dg5.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg5.Location = new System.Drawing.Point(3, 188);
            this.dg5.MultiSelect = false;
            this.dg5.Name = "dg5";
            this.dg5.RowHeadersVisible = false;
            this.dg5.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dg5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dg5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg5.Size = new System.Drawing.Size(689, 22);
            this.dg5.StandardTab = true;
            this.dg5.TabIndex = 7;
            this.dg5.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg5_CellDoubleClick);
            this.dg5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg5_KeyDown);
            // 
            // Cd_Moen_Mash_Bime
            // 
            this.Cd_Moen_Mash_Bime.DataPropertyName = "Cd_Moen_Mash_Bime";
            this.Cd_Moen_Mash_Bime.HeaderText = "کد معین";
            this.Cd_Moen_Mash_Bime.Name = "Cd_Moen_Mash_Bime";
            this.Cd_Moen_Mash_Bime.ReadOnly = true;
            this.Cd_Moen_Mash_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Mash_Bime.Width = 90;
            // 
            // Nam_Moen_Mash_Bime
            // 
            this.Nam_Moen_Mash_Bime.DataPropertyName = "Nam_Moen_Mash_Bime";
            this.Nam_Moen_Mash_Bime.HeaderText = "نام معین";
            this.Nam_Moen_Mash_Bime.Name = "Nam_Moen_Mash_Bime";
            this.Nam_Moen_Mash_Bime.ReadOnly = true;
            this.Nam_Moen_Mash_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Mash_Bime.Width = 230;
            // 
            // Cd_Tafsl_Mash_Bime
            // 
            this.Cd_Tafsl_Mash_Bime.DataPropertyName = "Cd_Tafsl_Mash_Bime";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Mash_Bime.DefaultCellStyle = dataGridViewCellStyle8;
            this.Cd_Tafsl_Mash_Bime.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Mash_Bime.Name = "Cd_Tafsl_Mash_Bime";
            this.Cd_Tafsl_Mash_Bime.ReadOnly = true;
            this.Cd_Tafsl_Mash_Bime.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Mash_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Tafsl_Mash_Bime
            // 
            this.Nam_Tafsl_Mash_Bime.DataPropertyName = "Nam_Tafsl_Mash_Bime";
            this.Nam_Tafsl_Mash_Bime.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Mash_Bime.Name = "Nam_Tafsl_Mash_Bime";
            this.Nam_Tafsl_Mash_Bime.ReadOnly = true;
            this.Nam_Tafsl_Mash_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Mash_Bime.Width = 270;
            // 
            // Name_tbl_Hesab_Mash_Bime
            // 
            this.Name_tbl_Hesab_Mash_Bime.DataPropertyName = "Name_tbl_Hesab_Mash_Bime";
            this.Name_tbl_Hesab_Mash_Bime.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mash_Bime.Name = "Name_tbl_Hesab_Mash_Bime";
            this.Name_tbl_Hesab_Mash_Bime.Visible = false;
            // 
            // ID_tbl_Hesab_Mash_Bime
            // 
            this.ID_tbl_Hesab_Mash_Bime.DataPropertyName = "ID_tbl_Hesab_Mash_Bime";
            this.ID_tbl_Hesab_Mash_Bime.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mash_Bime.Name = "ID_tbl_Hesab_Mash_Bime";
            this.ID_tbl_Hesab_Mash_Bime.Visible = false;
            // 
            // dg4
            // 
            this.dg4.AllowUserToAddRows = false;
            this.dg4.AllowUserToResizeRows = false;
            this.dg4.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg4.ColumnHeadersVisible = false;
            this.dg4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Dar_Bime,
            this.Nam_Moen_Dar_Bime,
            this.Cd_Tafsl_Dar_Bime,
            this.Nam_Tafsl_Dar_Bime,
            this.Name_tbl_Hesab_Dar_Bime,
            this.ID_tbl_Hesab_Dar_Bime});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg4.DefaultCellStyle = dataGridViewCellStyle9;
            this.dg4.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg4.Location = new System.Drawing.Point(3, 161);
            this.dg4.MultiSelect = false;
            this.dg4.Name = "dg4";
            this.dg4.RowHeadersVisible = false;
            this.dg4.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dg4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dg4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg4.Size = new System.Drawing.Size(689, 22);
            this.dg4.StandardTab = true;
            this.dg4.TabIndex = 6;
            this.dg4.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg4_CellDoubleClick);
            this.dg4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg4_KeyDown);
            // 
            // Cd_Moen_Dar_Bime
            // 
            this.Cd_Moen_Dar_Bime.DataPropertyName = "Cd_Moen_Dar_Bime";
            this.Cd_Moen_Dar_Bime.HeaderText = "کد معین";
            this.Cd_Moen_Dar_Bime.Name = "Cd_Moen_Dar_Bime";
            this.Cd_Moen_Dar_Bime.ReadOnly = true;
            this.Cd_Moen_Dar_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Dar_Bime.Width = 90;
            // 
            // Nam_Moen_Dar_Bime
            // 
            this.Nam_Moen_Dar_Bime.DataPropertyName = "Nam_Moen_Dar_Bime";
            this.Nam_Moen_Dar_Bime.HeaderText = "نام معین";
            this.Nam_Moen_Dar_Bime.Name = "Nam_Moen_Dar_Bime";
            this.Nam_Moen_Dar_Bime.ReadOnly = true;
            this.Nam_Moen_Dar_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Dar_Bime.Width = 230;
            // 
            // Cd_Tafsl_Dar_Bime
            // 
            this.Cd_Tafsl_Dar_Bime.DataPropertyName = "Cd_Tafsl_Dar_Bime";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Dar_Bime.DefaultCellStyle = dataGridViewCellStyle10;
            this.Cd_Tafsl_Dar_Bime.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Dar_Bime.Name = "Cd_Tafsl_Dar_Bime";
            this.Cd_Tafsl_Dar_Bime.ReadOnly = true;
            this.Cd_Tafsl_Dar_Bime.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Dar_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Tafsl_Dar_Bime
            // 
            this.Nam_Tafsl_Dar_Bime.DataPropertyName = "Nam_Tafsl_Dar_Bime";
            this.Nam_Tafsl_Dar_Bime.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Dar_Bime.Name = "Nam_Tafsl_Dar_Bime";
            this.Nam_Tafsl_Dar_Bime.ReadOnly = true;
            this.Nam_Tafsl_Dar_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Dar_Bime.Width = 270;
            // 
            // Name_tbl_Hesab_Dar_Bime
            // 
            this.Name_tbl_Hesab_Dar_Bime.DataPropertyName = "Name_tbl_Hesab_Dar_Bime";
            this.Name_tbl_Hesab_Dar_Bime.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Dar_Bime.Name = "Name_tbl_Hesab_Dar_Bime";
            this.Name_tbl_Hesab_Dar_Bime.Visible = false;
            // 
            // ID_tbl_Hesab_Dar_Bime
            // 
            this.ID_tbl_Hesab_Dar_Bime.DataPropertyName = "ID_tbl_Hesab_Dar_Bime";
            this.ID_tbl_Hesab_Dar_Bime.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Dar_Bime.Name = "ID_tbl_Hesab_Dar_Bime";
            this.ID_tbl_Hesab_Dar_Bime.Visible = false;
            // 
            // dg3
            // 
            this.dg3.AllowUserToAddRows = false;
            this.dg3.AllowUserToResizeRows = false;
            this.dg3.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg3.ColumnHeadersVisible = false;
            this.dg3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Mal_Bime,
            this.Nam_Moen_Mal_Bime,
            this.Cd_Tafsl_Mal_Bime,
            this.Nam_Tafsl_Mal_Bime,
            this.Name_tbl_Hesab_Mal_Bime,
            this.ID_tbl_Hesab_Mal_Bime});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg3.DefaultCellStyle = dataGridViewCellStyle13;
            this.dg3.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg3.Location = new System.Drawing.Point(3, 133);
            this.dg3.MultiSelect = false;
            this.dg3.Name = "dg3";
            this.dg3.RowHeadersVisible = false;
            this.dg3.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dg3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dg3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg3.Size = new System.Drawing.Size(689, 22);
            this.dg3.StandardTab = true;
            this.dg3.TabIndex = 5;
            this.dg3.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg3_CellDoubleClick);
            this.dg3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg3_KeyDown);
            // 
            // Cd_Moen_Mal_Bime
            // 
            this.Cd_Moen_Mal_Bime.DataPropertyName = "Cd_Moen_Mal_Bime";
            this.Cd_Moen_Mal_Bime.HeaderText = "کد معین";
            this.Cd_Moen_Mal_Bime.Name = "Cd_Moen_Mal_Bime";
            this.Cd_Moen_Mal_Bime.ReadOnly = true;
            this.Cd_Moen_Mal_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Mal_Bime.Width = 90;
            // 
            // Nam_Moen_Mal_Bime
            // 
            this.Nam_Moen_Mal_Bime.DataPropertyName = "Nam_Moen_Mal_Bime";
            this.Nam_Moen_Mal_Bime.HeaderText = "نام معین";
            this.Nam_Moen_Mal_Bime.Name = "Nam_Moen_Mal_Bime";
            this.Nam_Moen_Mal_Bime.ReadOnly = true;
            this.Nam_Moen_Mal_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Mal_Bime.Width = 230;
            // 
            // Cd_Tafsl_Mal_Bime
            // 
            this.Cd_Tafsl_Mal_Bime.DataPropertyName = "Cd_Tafsl_Mal_Bime";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Mal_Bime.DefaultCellStyle = dataGridViewCellStyle5;
            this.Cd_Tafsl_Mal_Bime.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Mal_Bime.Name = "Cd_Tafsl_Mal_Bime";
            this.Cd_Tafsl_Mal_Bime.ReadOnly = true;
            this.Cd_Tafsl_Mal_Bime.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Mal_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Tafsl_Mal_Bime
            // 
            this.Nam_Tafsl_Mal_Bime.DataPropertyName = "Nam_Tafsl_Mal_Bime";
            this.Nam_Tafsl_Mal_Bime.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Mal_Bime.Name = "Nam_Tafsl_Mal_Bime";
            this.Nam_Tafsl_Mal_Bime.ReadOnly = true;
            this.Nam_Tafsl_Mal_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Mal_Bime.Width = 270;
            // 
            // Name_tbl_Hesab_Mal_Bime
            // 
            this.Name_tbl_Hesab_Mal_Bime.DataPropertyName = "Name_tbl_Hesab_Mal_Bime";
            this.Name_tbl_Hesab_Mal_Bime.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mal_Bime.Name = "Name_tbl_Hesab_Mal_Bime";
            this.Name_tbl_Hesab_Mal_Bime.Visible = false;
            // 
            // ID_tbl_Hesab_Mal_Bime
            // 
            this.ID_tbl_Hesab_Mal_Bime.DataPropertyName = "ID_tbl_Hesab_Mal_Bime";
            this.ID_tbl_Hesab_Mal_Bime.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mal_Bime.Name = "ID_tbl_Hesab_Mal_Bime";
            this.ID_tbl_Hesab_Mal_Bime.Visible = false;
            // 
            // dg2
            // 
            this.dg2.AllowUserToAddRows = false;
            this.dg2.AllowUserToResizeRows = false;
            this.dg2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg2.ColumnHeadersVisible = false;
            this.dg2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Bim_Bime,
            this.Nam_Moen_Bim_Bime,
            this.Cd_Tafsl_Bim_Bime,
            this.Nam_Tafsl_Bim_Bime,
            this.Name_tbl_Hesab_Bim_Bime,
            this.ID_tbl_Hesab_Bim_Bime});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg2.DefaultCellStyle = dataGridViewCellStyle15;
            this.dg2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg2.Location = new System.Drawing.Point(3, 105);
            this.dg2.MultiSelect = false;
            this.dg2.Name = "dg2";
            this.dg2.RowHeadersVisible = false;
            this.dg2.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dg2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dg2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg2.Size = new System.Drawing.Size(689, 22);
            this.dg2.StandardTab = true;
            this.dg2.TabIndex = 4;
            this.dg2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg2_CellDoubleClick);
            this.dg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg2_KeyDown);
            // 
            // Cd_Moen_Bim_Bime
            // 
            this.Cd_Moen_Bim_Bime.DataPropertyName = "Cd_Moen_Bim_Bime";
            this.Cd_Moen_Bim_Bime.HeaderText = "کد معین";
            this.Cd_Moen_Bim_Bime.Name = "Cd_Moen_Bim_Bime";
            this.Cd_Moen_Bim_Bime.ReadOnly = true;
            this.Cd_Moen_Bim_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Bim_Bime.Width = 90;
            // 
            // Nam_Moen_Bim_Bime
            // 
            this.Nam_Moen_Bim_Bime.DataPropertyName = "Nam_Moen_Bim_Bime";
            this.Nam_Moen_Bim_Bime.HeaderText = "نام معین";
            this.Nam_Moen_Bim_Bime.Name = "Nam_Moen_Bim_Bime";
            this.Nam_Moen_Bim_Bime.ReadOnly = true;
            this.Nam_Moen_Bim_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Bim_Bime.Width = 230;
            // 
            // Cd_Tafsl_Bim_Bime
            // 
            this.Cd_Tafsl_Bim_Bime.DataPropertyName = "Cd_Tafsl_Bim_Bime";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Bim_Bime.DefaultCellStyle = dataGridViewCellStyle14;
            this.Cd_Tafsl_Bim_Bime.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Bim_Bime.Name = "Cd_Tafsl_Bim_Bime";
            this.Cd_Tafsl_Bim_Bime.ReadOnly = true;
            this.Cd_Tafsl_Bim_Bime.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Bim_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Tafsl_Bim_Bime
            // 
            this.Nam_Tafsl_Bim_Bime.DataPropertyName = "Nam_Tafsl_Bim_Bime";
            this.Nam_Tafsl_Bim_Bime.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Bim_Bime.Name = "Nam_Tafsl_Bim_Bime";
            this.Nam_Tafsl_Bim_Bime.ReadOnly = true;
            this.Nam_Tafsl_Bim_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Bim_Bime.Width = 270;
            // 
            // Name_tbl_Hesab_Bim_Bime
            // 
            this.Name_tbl_Hesab_Bim_Bime.DataPropertyName = "Name_tbl_Hesab_Bim_Bime";
            this.Name_tbl_Hesab_Bim_Bime.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bim_Bime.Name = "Name_tbl_Hesab_Bim_Bime";
            this.Name_tbl_Hesab_Bim_Bime.Visible = false;
            // 
            // ID_tbl_Hesab_Bim_Bime
            // 
            this.ID_tbl_Hesab_Bim_Bime.DataPropertyName = "ID_tbl_Hesab_Bim_Bime";
            this.ID_tbl_Hesab_Bim_Bime.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bim_Bime.Name = "ID_tbl_Hesab_Bim_Bime";
            this.ID_tbl_Hesab_Bim_Bime.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Maroon;
            this.label17.Location = new System.Drawing.Point(89, 35);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 14);
            this.label17.TabIndex = 1127;
            this.label17.Text = "نام تفصیل";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Maroon;
            this.label19.Location = new System.Drawing.Point(291, 35);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 14);
            this.label19.TabIndex = 1126;
            this.label19.Text = "کد تفصیل";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Maroon;
            this.label22.Location = new System.Drawing.Point(472, 35);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 14);
            this.label22.TabIndex = 1125;
            this.label22.Text = "نام معین";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Maroon;
            this.label25.Location = new System.Drawing.Point(627, 35);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(49, 14);
            this.label25.TabIndex = 1124;
            this.label25.Text = "کد معین";
            // 
            // dg1
            // 
            this.dg1.AllowUserToAddRows = false;
            this.dg1.AllowUserToResizeRows = false;
            this.dg1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dg1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg1.ColumnHeadersVisible = false;
            this.dg1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Saz_Bime,
            this.Nam_Moen_Saz_Bime,
            this.Cd_Tafsl_Saz_Bime,
            this.Nam_Tafsl_Saz_Bime,
            this.Name_tbl_Hesab_Saz_Bime,
            this.ID_tbl_Hesab_Saz_Bime});
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg1.DefaultCellStyle = dataGridViewCellStyle17;
            this.dg1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg1.Location = new System.Drawing.Point(3, 52);
            this.dg1.MultiSelect = false;
            this.dg1.Name = "dg1";
            this.dg1.RowHeadersVisible = false;
            this.dg1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dg1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dg1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg1.Size = new System.Drawing.Size(689, 22);
            this.dg1.StandardTab = true;
            this.dg1.TabIndex = 2;
            this.dg1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg1_CellDoubleClick);
            this.dg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg1_KeyDown);
            // 
            // Cd_Moen_Saz_Bime
            // 
            this.Cd_Moen_Saz_Bime.DataPropertyName = "Cd_Moen_Saz_Bime";
            this.Cd_Moen_Saz_Bime.HeaderText = "کد معین";
            this.Cd_Moen_Saz_Bime.Name = "Cd_Moen_Saz_Bime";
            this.Cd_Moen_Saz_Bime.ReadOnly = true;
            this.Cd_Moen_Saz_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Moen_Saz_Bime.Width = 90;
            // 
            // Nam_Moen_Saz_Bime
            // 
            this.Nam_Moen_Saz_Bime.DataPropertyName = "Nam_Moen_Saz_Bime";
            this.Nam_Moen_Saz_Bime.HeaderText = "نام معین";
            this.Nam_Moen_Saz_Bime.Name = "Nam_Moen_Saz_Bime";
            this.Nam_Moen_Saz_Bime.ReadOnly = true;
            this.Nam_Moen_Saz_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Saz_Bime.Width = 230;
            // 
            // Cd_Tafsl_Saz_Bime
            // 
            this.Cd_Tafsl_Saz_Bime.DataPropertyName = "Cd_Tafsl_Saz_Bime";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Saz_Bime.DefaultCellStyle = dataGridViewCellStyle16;
            this.Cd_Tafsl_Saz_Bime.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Saz_Bime.Name = "Cd_Tafsl_Saz_Bime";
            this.Cd_Tafsl_Saz_Bime.ReadOnly = true;
            this.Cd_Tafsl_Saz_Bime.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Saz_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Tafsl_Saz_Bime
            // 
            this.Nam_Tafsl_Saz_Bime.DataPropertyName = "Nam_Tafsl_Saz_Bime";
            this.Nam_Tafsl_Saz_Bime.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Saz_Bime.Name = "Nam_Tafsl_Saz_Bime";
            this.Nam_Tafsl_Saz_Bime.ReadOnly = true;
            this.Nam_Tafsl_Saz_Bime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Saz_Bime.Width = 270;
            // 
            // Name_tbl_Hesab_Saz_Bime
            // 
            this.Name_tbl_Hesab_Saz_Bime.DataPropertyName = "Name_tbl_Hesab_Saz_Bime";
            this.Name_tbl_Hesab_Saz_Bime.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Saz_Bime.Name = "Name_tbl_Hesab_Saz_Bime";
            this.Name_tbl_Hesab_Saz_Bime.Visible = false;
            // 
            // ID_tbl_Hesab_Saz_Bime
            // 
            this.ID_tbl_Hesab_Saz_Bime.DataPropertyName = "ID_tbl_Hesab_Saz_Bime";
            this.ID_tbl_Hesab_Saz_Bime.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Saz_Bime.Name = "ID_tbl_Hesab_Saz_Bime";
            this.ID_tbl_Hesab_Saz_Bime.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(378, 244);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(19, 14);
            this.label28.TabIndex = 951;
            this.label28.Text = "%";
            // 
            // txtDrsd_Mashagel
            // 
            this.txtDrsd_Mashagel.Location = new System.Drawing.Point(398, 241);
            this.txtDrsd_Mashagel.MaxLength = 2;
            this.txtDrsd_Mashagel.Name = "txtDrsd_Mashagel";
            this.txtDrsd_Mashagel.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDrsd_Mashagel.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDrsd_Mashagel.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDrsd_Mashagel.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDrsd_Mashagel.Size = new System.Drawing.Size(67, 22);
            this.txtDrsd_Mashagel.TabIndex = 11;
            this.txtDrsd_Mashagel.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(103, 218);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(19, 14);
            this.label24.TabIndex = 949;
            this.label24.Text = "%";
            // 
            // txtDrsd_Bime_Bikary
            // 
            this.txtDrsd_Bime_Bikary.Location = new System.Drawing.Point(123, 214);
            this.txtDrsd_Bime_Bikary.MaxLength = 2;
            this.txtDrsd_Bime_Bikary.Name = "txtDrsd_Bime_Bikary";
            this.txtDrsd_Bime_Bikary.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDrsd_Bime_Bikary.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDrsd_Bime_Bikary.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDrsd_Bime_Bikary.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDrsd_Bime_Bikary.Size = new System.Drawing.Size(67, 22);
            this.txtDrsd_Bime_Bikary.TabIndex = 12;
            this.txtDrsd_Bime_Bikary.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(378, 218);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(19, 14);
            this.label27.TabIndex = 947;
            this.label27.Text = "%";
            // 
            // txtDrsd_Bime_Darman
            // 
            this.txtDrsd_Bime_Darman.Location = new System.Drawing.Point(398, 215);
            this.txtDrsd_Bime_Darman.MaxLength = 2;
            this.txtDrsd_Bime_Darman.Name = "txtDrsd_Bime_Darman";
            this.txtDrsd_Bime_Darman.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDrsd_Bime_Darman.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDrsd_Bime_Darman.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDrsd_Bime_Darman.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDrsd_Bime_Darman.Size = new System.Drawing.Size(67, 22);
            this.txtDrsd_Bime_Darman.TabIndex = 10;
            this.txtDrsd_Bime_Darman.Text = "0";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(605, 218);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(19, 14);
            this.label34.TabIndex = 945;
            this.label34.Text = "%";
            // 
            // txtDrsd_Karfrma
            // 
            this.txtDrsd_Karfrma.Location = new System.Drawing.Point(625, 215);
            this.txtDrsd_Karfrma.MaxLength = 2;
            this.txtDrsd_Karfrma.Name = "txtDrsd_Karfrma";
            this.txtDrsd_Karfrma.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDrsd_Karfrma.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDrsd_Karfrma.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDrsd_Karfrma.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDrsd_Karfrma.Size = new System.Drawing.Size(67, 22);
            this.txtDrsd_Karfrma.TabIndex = 8;
            this.txtDrsd_Karfrma.Text = "0";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(694, 193);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(128, 14);
            this.label33.TabIndex = 941;
            this.label33.Text = "حساب مشاغل سخت :";
            // 
            // txtNum_Bime_Shodegan
            // 
            this.txtNum_Bime_Shodegan.Location = new System.Drawing.Point(398, 268);
            this.txtNum_Bime_Shodegan.MaxLength = 16;
            this.txtNum_Bime_Shodegan.Name = "txtNum_Bime_Shodegan";
            this.txtNum_Bime_Shodegan.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNum_Bime_Shodegan.Cyvivan_TexBoxs_IsDigit = true;
            this.txtNum_Bime_Shodegan.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNum_Bime_Shodegan.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNum_Bime_Shodegan.Size = new System.Drawing.Size(150, 22);
            this.txtNum_Bime_Shodegan.TabIndex = 14;
            this.txtNum_Bime_Shodegan.Text = "0";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label31.Location = new System.Drawing.Point(548, 271);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(317, 14);
            this.label31.TabIndex = 938;
            this.label31.Text = "تعداد بیمه شدگان غیر مشمول ماده 103(غیر معاف از 30%) :";
            // 
            // txtSagf_Bime
            // 
            this.txtSagf_Bime.Location = new System.Drawing.Point(3, 241);
            this.txtSagf_Bime.MaxLength = 16;
            this.txtSagf_Bime.Name = "txtSagf_Bime";
            this.txtSagf_Bime.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSagf_Bime.Cyvivan_TexBoxs_IsDigit = true;
            this.txtSagf_Bime.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSagf_Bime.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtSagf_Bime.Size = new System.Drawing.Size(187, 22);
            this.txtSagf_Bime.TabIndex = 13;
            this.txtSagf_Bime.Text = "0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(191, 244);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(106, 14);
            this.label30.TabIndex = 936;
            this.label30.Text = "حداکثر سقف بیمه :";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(605, 241);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(19, 14);
            this.label29.TabIndex = 934;
            this.label29.Text = "%";
            // 
            // txtDrsd_Sahm_Bimeshode
            // 
            this.txtDrsd_Sahm_Bimeshode.Location = new System.Drawing.Point(625, 241);
            this.txtDrsd_Sahm_Bimeshode.MaxLength = 2;
            this.txtDrsd_Sahm_Bimeshode.Name = "txtDrsd_Sahm_Bimeshode";
            this.txtDrsd_Sahm_Bimeshode.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDrsd_Sahm_Bimeshode.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDrsd_Sahm_Bimeshode.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDrsd_Sahm_Bimeshode.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDrsd_Sahm_Bimeshode.Size = new System.Drawing.Size(67, 22);
            this.txtDrsd_Sahm_Bimeshode.TabIndex = 9;
            this.txtDrsd_Sahm_Bimeshode.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(694, 165);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 14);
            this.label23.TabIndex = 926;
            this.label23.Text = "حساب بیمه درمان :";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(694, 137);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(85, 14);
            this.label21.TabIndex = 921;
            this.label21.Text = "حساب مالیات :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(694, 109);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(75, 14);
            this.label18.TabIndex = 916;
            this.label18.Text = "حساب بیمه :";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(694, 56);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(167, 14);
            this.label26.TabIndex = 911;
            this.label26.Text = "حساب سازمان(سهم کارفرما) :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(466, 244);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(119, 14);
            this.label20.TabIndex = 908;
            this.label20.Text = "درصد مشاغل سخت :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(467, 218);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 14);
            this.label8.TabIndex = 906;
            this.label8.Text = "درصد بیمه درمان :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(693, 244);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(126, 14);
            this.label13.TabIndex = 904;
            this.label13.Text = "درصد سهم بیمه شده :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(192, 218);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 14);
            this.label7.TabIndex = 902;
            this.label7.Text = "درصد بیمه بیکاری :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(693, 218);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 14);
            this.label5.TabIndex = 900;
            this.label5.Text = "درصد سهم کارفرما :";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX3.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX3.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX3.Location = new System.Drawing.Point(8, 302);
            this.labelX3.Name = "labelX3";
            this.labelX3.SingleLineColor = System.Drawing.Color.Red;
            this.labelX3.Size = new System.Drawing.Size(850, 1);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX3.TabIndex = 882;
            // 
            // cmbSearch_Bime
            // 
            this.cmbSearch_Bime.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_Bime.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_Bime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Bime.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_Bime.FormattingEnabled = true;
            this.cmbSearch_Bime.Items.AddRange(new object[] {
            "جستجو با نام بیمه"});
            this.cmbSearch_Bime.Location = new System.Drawing.Point(123, 313);
            this.cmbSearch_Bime.Name = "cmbSearch_Bime";
            this.cmbSearch_Bime.Size = new System.Drawing.Size(190, 22);
            this.cmbSearch_Bime.TabIndex = 17;
            // 
            // txtSearch_Bime
            // 
            this.txtSearch_Bime.BackColor = System.Drawing.Color.White;
            this.txtSearch_Bime.Location = new System.Drawing.Point(3, 313);
            this.txtSearch_Bime.Name = "txtSearch_Bime";
            this.txtSearch_Bime.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch_Bime.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch_Bime.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch_Bime.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearch_Bime.Size = new System.Drawing.Size(117, 22);
            this.txtSearch_Bime.TabIndex = 18;
            this.txtSearch_Bime.TextChanged += new System.EventHandler(this.txtSearch_Bime_TextChanged);
            // 
            // dgBime
            // 
            this.dgBime.AllowUserToAddRows = false;
            this.dgBime.AllowUserToResizeRows = false;
            this.dgBime.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgBime.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgBime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif2,
            this.Cod_Bime,
            this.Nam_Bime,
            this.clmDel2,
            this.ID_tbl_Bime});
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBime.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgBime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgBime.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBime.Location = new System.Drawing.Point(3, 343);
            this.dgBime.MultiSelect = false;
            this.dgBime.Name = "dgBime";
            this.dgBime.ReadOnly = true;
            this.dgBime.RowHeadersVisible = false;
            this.dgBime.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgBime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBime.Size = new System.Drawing.Size(862, 174);
            this.dgBime.TabIndex = 19;
            this.dgBime.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBime_CellClick);
            this.dgBime.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgBime_CellFormatting);
            // 
            // clmRadif2
            // 
            this.clmRadif2.DataPropertyName = "clmRadif2";
            this.clmRadif2.HeaderText = "ردیف";
            this.clmRadif2.Name = "clmRadif2";
            this.clmRadif2.ReadOnly = true;
            this.clmRadif2.Width = 40;
            // 
            // Cod_Bime
            // 
            this.Cod_Bime.DataPropertyName = "Cod_Bime";
            this.Cod_Bime.HeaderText = "کـــــد";
            this.Cod_Bime.Name = "Cod_Bime";
            this.Cod_Bime.ReadOnly = true;
            this.Cod_Bime.Width = 150;
            // 
            // Nam_Bime
            // 
            this.Nam_Bime.DataPropertyName = "Nam_Bime";
            this.Nam_Bime.HeaderText = "نــــــام";
            this.Nam_Bime.MaxInputLength = 300;
            this.Nam_Bime.Name = "Nam_Bime";
            this.Nam_Bime.ReadOnly = true;
            this.Nam_Bime.Width = 600;
            // 
            // clmDel2
            // 
            this.clmDel2.DataPropertyName = "clmDel2";
            this.clmDel2.HeaderText = "حذف";
            this.clmDel2.Image = ((System.Drawing.Image)(resources.GetObject("clmDel2.Image")));
            this.clmDel2.Name = "clmDel2";
            this.clmDel2.ReadOnly = true;
            this.clmDel2.Width = 40;
            // 
            // ID_tbl_Bime
            // 
            this.ID_tbl_Bime.DataPropertyName = "ID_tbl_Bime";
            this.ID_tbl_Bime.HeaderText = "آیدی جدول";
            this.ID_tbl_Bime.Name = "ID_tbl_Bime";
            this.ID_tbl_Bime.ReadOnly = true;
            this.ID_tbl_Bime.Visible = false;
            // 
            // btnCancel_Bime
            // 
            this.btnCancel_Bime.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_Bime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel_Bime.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Bime.Image")));
            this.btnCancel_Bime.Location = new System.Drawing.Point(629, 310);
            this.btnCancel_Bime.Name = "btnCancel_Bime";
            this.btnCancel_Bime.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_Bime.TabIndex = 16;
            this.btnCancel_Bime.Text = "جدید (Ctrl+N)";
            this.btnCancel_Bime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_Bime.UseVisualStyleBackColor = true;
            this.btnCancel_Bime.Click += new System.EventHandler(this.btnCancel_Bime_Click);
            // 
            // btnSave_Bime
            // 
            this.btnSave_Bime.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_Bime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_Bime.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Bime.Image")));
            this.btnSave_Bime.Location = new System.Drawing.Point(752, 310);
            this.btnSave_Bime.Name = "btnSave_Bime";
            this.btnSave_Bime.Size = new System.Drawing.Size(107, 30);
            this.btnSave_Bime.TabIndex = 15;
            this.btnSave_Bime.Text = "ثبت  (Ctrl+S)";
            this.btnSave_Bime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Bime.UseVisualStyleBackColor = true;
            this.btnSave_Bime.Click += new System.EventHandler(this.btnSave_Bime_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(231, 234, 241);
            this.tabPage4.Controls.Add(this.chkLst_Malyat_Nbt);
            this.tabPage4.Controls.Add(this.chkLst_Bime_Nbt);
            this.tabPage4.Controls.Add(this.chkBime_Nbt);
            this.tabPage4.Controls.Add(this.chkMalyat_Nbt);
            this.tabPage4.Controls.Add(this.label44);
            this.tabPage4.Controls.Add(this.txtDrsd_Nbt);
            this.tabPage4.Controls.Add(this.label39);
            this.tabPage4.Controls.Add(this.label40);
            this.tabPage4.Controls.Add(this.txtCod_Nbt);
            this.tabPage4.Controls.Add(this.txtNam_Nbt);
            this.tabPage4.Controls.Add(this.label41);
            this.tabPage4.Controls.Add(this.label42);
            this.tabPage4.Controls.Add(this.label43);
            this.tabPage4.Controls.Add(this.labelX5);
            this.tabPage4.Controls.Add(this.cmbSearch_NobatKary);
            this.tabPage4.Controls.Add(this.txtSearch_NobatKary);
            this.tabPage4.Controls.Add(this.dgNobatKary);
            this.tabPage4.Controls.Add(this.btnCancel_NobatKary);
            this.tabPage4.Controls.Add(this.btnSave_NobatKary);
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(868, 520);
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "    انواع نوبت کاری    ";
            // 
            // chkLst_Malyat_Nbt
            // 
            this.chkLst_Malyat_Nbt.AutoSize = true;
            this.chkLst_Malyat_Nbt.ForeColor = System.Drawing.Color.Black;
            this.chkLst_Malyat_Nbt.Location = new System.Drawing.Point(45, 48);
            this.chkLst_Malyat_Nbt.Name = "chkLst_Malyat_Nbt";
            this.chkLst_Malyat_Nbt.Size = new System.Drawing.Size(92, 18);
            this.chkLst_Malyat_Nbt.TabIndex = 6;
            this.chkLst_Malyat_Nbt.Text = "لیست مالیات";
            this.chkLst_Malyat_Nbt.UseVisualStyleBackColor = true;
            // 
            // chkLst_Bime_Nbt
            // 
            this.chkLst_Bime_Nbt.AutoSize = true;
            this.chkLst_Bime_Nbt.ForeColor = System.Drawing.Color.Black;
            this.chkLst_Bime_Nbt.Location = new System.Drawing.Point(55, 19);
            this.chkLst_Bime_Nbt.Name = "chkLst_Bime_Nbt";
            this.chkLst_Bime_Nbt.Size = new System.Drawing.Size(82, 18);
            this.chkLst_Bime_Nbt.TabIndex = 4;
            this.chkLst_Bime_Nbt.Text = "لیست بیمه";
            this.chkLst_Bime_Nbt.UseVisualStyleBackColor = true;
            // 
            // chkBime_Nbt
            // 
            this.chkBime_Nbt.AutoSize = true;
            this.chkBime_Nbt.ForeColor = System.Drawing.Color.Black;
            this.chkBime_Nbt.Location = new System.Drawing.Point(153, 19);
            this.chkBime_Nbt.Name = "chkBime_Nbt";
            this.chkBime_Nbt.Size = new System.Drawing.Size(90, 18);
            this.chkBime_Nbt.TabIndex = 3;
            this.chkBime_Nbt.Text = "مشمول بیمه";
            this.chkBime_Nbt.UseVisualStyleBackColor = true;
            // 
            // chkMalyat_Nbt
            // 
            this.chkMalyat_Nbt.AutoSize = true;
            this.chkMalyat_Nbt.ForeColor = System.Drawing.Color.Black;
            this.chkMalyat_Nbt.Location = new System.Drawing.Point(143, 48);
            this.chkMalyat_Nbt.Name = "chkMalyat_Nbt";
            this.chkMalyat_Nbt.Size = new System.Drawing.Size(100, 18);
            this.chkMalyat_Nbt.TabIndex = 5;
            this.chkMalyat_Nbt.Text = "مشمول مالیات";
            this.chkMalyat_Nbt.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(304, 21);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(19, 14);
            this.label44.TabIndex = 947;
            this.label44.Text = "%";
            // 
            // txtDrsd_Nbt
            // 
            this.txtDrsd_Nbt.Location = new System.Drawing.Point(324, 18);
            this.txtDrsd_Nbt.MaxLength = 5;
            this.txtDrsd_Nbt.Name = "txtDrsd_Nbt";
            this.txtDrsd_Nbt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDrsd_Nbt.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDrsd_Nbt.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtDrsd_Nbt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDrsd_Nbt.Size = new System.Drawing.Size(67, 22);
            this.txtDrsd_Nbt.TabIndex = 2;
            this.txtDrsd_Nbt.Text = "0";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(397, 21);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(95, 14);
            this.label39.TabIndex = 922;
            this.label39.Text = "درصد نوبت کاری :";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Red;
            this.label40.Location = new System.Drawing.Point(786, 49);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(14, 14);
            this.label40.TabIndex = 921;
            this.label40.Text = "*";
            // 
            // txtCod_Nbt
            // 
            this.txtCod_Nbt.Location = new System.Drawing.Point(512, 45);
            this.txtCod_Nbt.Name = "txtCod_Nbt";
            this.txtCod_Nbt.ReadOnly = true;
            this.txtCod_Nbt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCod_Nbt.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCod_Nbt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCod_Nbt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCod_Nbt.Size = new System.Drawing.Size(245, 22);
            this.txtCod_Nbt.TabIndex = 1;
            // 
            // txtNam_Nbt
            // 
            this.txtNam_Nbt.BackColor = System.Drawing.Color.White;
            this.txtNam_Nbt.Location = new System.Drawing.Point(512, 17);
            this.txtNam_Nbt.MaxLength = 300;
            this.txtNam_Nbt.Name = "txtNam_Nbt";
            this.txtNam_Nbt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_Nbt.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_Nbt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_Nbt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_Nbt.Size = new System.Drawing.Size(245, 22);
            this.txtNam_Nbt.TabIndex = 0;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(758, 49);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(28, 14);
            this.label41.TabIndex = 920;
            this.label41.Text = "کد :";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(758, 21);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(29, 14);
            this.label42.TabIndex = 918;
            this.label42.Text = "نام :";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.Red;
            this.label43.Location = new System.Drawing.Point(789, 21);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(14, 14);
            this.label43.TabIndex = 919;
            this.label43.Text = "*";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX5.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX5.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX5.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX5.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX5.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX5.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX5.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX5.Location = new System.Drawing.Point(7, 84);
            this.labelX5.Name = "labelX5";
            this.labelX5.SingleLineColor = System.Drawing.Color.Red;
            this.labelX5.Size = new System.Drawing.Size(850, 1);
            this.labelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX5.TabIndex = 917;
            // 
            // cmbSearch_NobatKary
            // 
            this.cmbSearch_NobatKary.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_NobatKary.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_NobatKary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_NobatKary.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_NobatKary.FormattingEnabled = true;
            this.cmbSearch_NobatKary.Items.AddRange(new object[] {
            "جستجو با نام"});
            this.cmbSearch_NobatKary.Location = new System.Drawing.Point(122, 95);
            this.cmbSearch_NobatKary.Name = "cmbSearch_NobatKary";
            this.cmbSearch_NobatKary.Size = new System.Drawing.Size(190, 22);
            this.cmbSearch_NobatKary.TabIndex = 9;
            // 
            // txtSearch_NobatKary
            // 
            this.txtSearch_NobatKary.BackColor = System.Drawing.Color.White;
            this.txtSearch_NobatKary.Location = new System.Drawing.Point(5, 95);
            this.txtSearch_NobatKary.Name = "txtSearch_NobatKary";
            this.txtSearch_NobatKary.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch_NobatKary.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch_NobatKary.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch_NobatKary.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearch_NobatKary.Size = new System.Drawing.Size(114, 22);
            this.txtSearch_NobatKary.TabIndex = 10;
            this.txtSearch_NobatKary.TextChanged += new System.EventHandler(this.txtSearch_NobatKary_TextChanged);
            // 
            // dgNobatKary
            // 
            this.dgNobatKary.AllowUserToAddRows = false;
            this.dgNobatKary.AllowUserToResizeRows = false;
            this.dgNobatKary.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgNobatKary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dgNobatKary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgNobatKary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif5,
            this.Cod_Nbt,
            this.Nam_Nbt,
            this.clmDel5,
            this.ID_tbl_Nbt});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgNobatKary.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgNobatKary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgNobatKary.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgNobatKary.Location = new System.Drawing.Point(0, 133);
            this.dgNobatKary.MultiSelect = false;
            this.dgNobatKary.Name = "dgNobatKary";
            this.dgNobatKary.ReadOnly = true;
            this.dgNobatKary.RowHeadersVisible = false;
            this.dgNobatKary.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgNobatKary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgNobatKary.Size = new System.Drawing.Size(868, 387);
            this.dgNobatKary.TabIndex = 11;
            this.dgNobatKary.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgNobatKary_CellClick);
            this.dgNobatKary.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgNobatKary_CellFormatting);
            // 
            // clmRadif5
            // 
            this.clmRadif5.DataPropertyName = "clmRadif5";
            this.clmRadif5.HeaderText = "ردیف";
            this.clmRadif5.Name = "clmRadif5";
            this.clmRadif5.ReadOnly = true;
            this.clmRadif5.Width = 40;
            // 
            // Cod_Nbt
            // 
            this.Cod_Nbt.DataPropertyName = "Cod_Nbt";
            this.Cod_Nbt.HeaderText = "کـــــد";
            this.Cod_Nbt.Name = "Cod_Nbt";
            this.Cod_Nbt.ReadOnly = true;
            this.Cod_Nbt.Width = 150;
            // 
            // Nam_Nbt
            // 
            this.Nam_Nbt.DataPropertyName = "Nam_Nbt";
            this.Nam_Nbt.HeaderText = "نــــــام";
            this.Nam_Nbt.MaxInputLength = 300;
            this.Nam_Nbt.Name = "Nam_Nbt";
            this.Nam_Nbt.ReadOnly = true;
            this.Nam_Nbt.Width = 610;
            // 
            // clmDel5
            // 
            this.clmDel5.DataPropertyName = "clmDel5";
            this.clmDel5.HeaderText = "حذف";
            this.clmDel5.Image = ((System.Drawing.Image)(resources.GetObject("clmDel5.Image")));
            this.clmDel5.Name = "clmDel5";
            this.clmDel5.ReadOnly = true;
            this.clmDel5.Width = 40;
            // 
            // ID_tbl_Nbt
            // 
            this.ID_tbl_Nbt.DataPropertyName = "ID_tbl_Nbt";
            this.ID_tbl_Nbt.HeaderText = "آیدی جدول";
            this.ID_tbl_Nbt.Name = "ID_tbl_Nbt";
            this.ID_tbl_Nbt.ReadOnly = true;
            this.ID_tbl_Nbt.Visible = false;
            // 
            // btnCancel_NobatKary
            // 
            this.btnCancel_NobatKary.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_NobatKary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel_NobatKary.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_NobatKary.Image")));
            this.btnCancel_NobatKary.Location = new System.Drawing.Point(628, 92);
            this.btnCancel_NobatKary.Name = "btnCancel_NobatKary";
            this.btnCancel_NobatKary.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_NobatKary.TabIndex = 8;
            this.btnCancel_NobatKary.Text = "جدید (Ctrl+N)";
            this.btnCancel_NobatKary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_NobatKary.UseVisualStyleBackColor = true;
            this.btnCancel_NobatKary.Click += new System.EventHandler(this.btnCancel_NobatKary_Click);
            // 
            // btnSave_NobatKary
            // 
            this.btnSave_NobatKary.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_NobatKary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_NobatKary.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_NobatKary.Image")));
            this.btnSave_NobatKary.Location = new System.Drawing.Point(751, 92);
            this.btnSave_NobatKary.Name = "btnSave_NobatKary";
            this.btnSave_NobatKary.Size = new System.Drawing.Size(107, 30);
            this.btnSave_NobatKary.TabIndex = 7;
            this.btnSave_NobatKary.Text = "ثبت  (Ctrl+S)";
            this.btnSave_NobatKary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_NobatKary.UseVisualStyleBackColor = true;
            this.btnSave_NobatKary.Click += new System.EventHandler(this.btnSave_NobatKary_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "clmDel1";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.DataPropertyName = "clmDel2";
            this.dataGridViewImageColumn2.HeaderText = "حذف";
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 40;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.DataPropertyName = "clmDel3";
            this.dataGridViewImageColumn3.HeaderText = "حذف";
            this.dataGridViewImageColumn3.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn3.Image")));
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Width = 40;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.DataPropertyName = "clmDel1";
            this.dataGridViewImageColumn4.HeaderText = "حذف";
            this.dataGridViewImageColumn4.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn4.Image")));
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.Width = 40;
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.DataPropertyName = "clmDel5";
            this.dataGridViewImageColumn5.HeaderText = "حذف";
            this.dataGridViewImageColumn5.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn5.Image")));
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            this.dataGridViewImageColumn5.Width = 40;
            // 
            // clmRadif3
            // 
            this.clmRadif3.DataPropertyName = "clmRadif3";
            this.clmRadif3.HeaderText = "ردیف";
            this.clmRadif3.Name = "clmRadif3";
            this.clmRadif3.ReadOnly = true;
            this.clmRadif3.Width = 40;
            // 
            // Cod_Morakhasi
            // 
            this.Cod_Morakhasi.DataPropertyName = "Cod_Morakhasi";
            this.Cod_Morakhasi.HeaderText = "کـــــد";
            this.Cod_Morakhasi.Name = "Cod_Morakhasi";
            this.Cod_Morakhasi.ReadOnly = true;
            this.Cod_Morakhasi.Width = 110;
            // 
            // Nam_Morakhasi
            // 
            this.Nam_Morakhasi.DataPropertyName = "Nam_Morakhasi";
            this.Nam_Morakhasi.HeaderText = "نــــــام";
            this.Nam_Morakhasi.MaxInputLength = 300;
            this.Nam_Morakhasi.Name = "Nam_Morakhasi";
            this.Nam_Morakhasi.ReadOnly = true;
            this.Nam_Morakhasi.Width = 350;
            // 
            // Morkhs_Ba_Hog1
            // 
            this.Morkhs_Ba_Hog1.DataPropertyName = "Morkhs_Ba_Hog1";
            this.Morkhs_Ba_Hog1.HeaderText = "وضعیت حقوق مرخصی";
            this.Morkhs_Ba_Hog1.Name = "Morkhs_Ba_Hog1";
            this.Morkhs_Ba_Hog1.ReadOnly = true;
            this.Morkhs_Ba_Hog1.Width = 180;
            // 
            // Type_Morakhasi1
            // 
            this.Type_Morakhasi1.DataPropertyName = "Type_Morakhasi1";
            this.Type_Morakhasi1.HeaderText = "نوع مرخصی";
            this.Type_Morakhasi1.Name = "Type_Morakhasi1";
            this.Type_Morakhasi1.ReadOnly = true;
            this.Type_Morakhasi1.Width = 130;
            // 
            // clmDel3
            // 
            this.clmDel3.DataPropertyName = "clmDel3";
            this.clmDel3.HeaderText = "حذف";
            this.clmDel3.Image = ((System.Drawing.Image)(resources.GetObject("clmDel3.Image")));
            this.clmDel3.Name = "clmDel3";
            this.clmDel3.ReadOnly = true;
            this.clmDel3.Width = 40;
            // 
            // ID_tbl_Morakhasi
            // 
            this.ID_tbl_Morakhasi.DataPropertyName = "ID_tbl_Morakhasi";
            this.ID_tbl_Morakhasi.HeaderText = "آیدی جدول";
            this.ID_tbl_Morakhasi.Name = "ID_tbl_Morakhasi";
            this.ID_tbl_Morakhasi.ReadOnly = true;
            this.ID_tbl_Morakhasi.Visible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 571);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmVam_Bime_Hokm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعاریف پایه";
            this.Load += new System.EventHandler(this.frmVam_Bime_Hokm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVam_Bime_Hokm_KeyDown);

            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMorakhasi)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVam)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBime)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNobatKary)).EndInit();

            this.ResumeLayout(false);

        }
        #endregion 
    } 
} 
