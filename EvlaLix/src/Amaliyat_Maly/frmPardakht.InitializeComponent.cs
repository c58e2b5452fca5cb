/*
 * Builds the payment form's tabs, grids, totals and buttons, wiring events while layout is
 * suspended.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using ClassLayer;
using DorlaRex;
using System.Drawing;
using System.Data.SqlClient;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPardakht));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.MenuStrip menuStrip3;
            System.Windows.Forms.MenuStrip menuSms;
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.txtKharj_Chek = new System.Windows.Forms.TextBox();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.T_J_PA_Sayer = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.T_J_PA_S = new System.Windows.Forms.TextBox();
            this.T_J_PA_H = new System.Windows.Forms.TextBox();
            this.T_J_PA_Chek = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.pictureEdit = new System.Windows.Forms.PictureBox();
            this.btnAdd_Kharj_Check = new System.Windows.Forms.Button();
            this.DgKhrj_Ch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DgKhrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_DgKhrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_DgKhrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoPersian_V_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_DgKhrj_Ch = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Daryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans_Frm_Old_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.TUserName = new System.Windows.Forms.TextBox();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.chkUse_AvalD = new System.Windows.Forms.CheckBox();
            this.LState = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.btnAdd_Pardakht_Chek = new System.Windows.Forms.Button();
            this.DGChek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGChek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoPersian_V_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_DGChek = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_D_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Tafsil_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans_Frm_Old_PCh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtDate_Ras = new System.Windows.Forms.MaskedTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtDC_Frm_Sandog = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TDate_Pardakht_Be_Sandog = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TN_R_S = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAdd_Sandog = new System.Windows.Forms.Button();
            this.cmbSandog = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.T_Mablag_From_S = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnAddHesab1 = new System.Windows.Forms.Button();
            this.btnAdd_Bardasht_Az_Hesab = new System.Windows.Forms.Button();
            this.DGBardasht_Az_Hesab = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablag_PA_H_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbHesab_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CodeHesab_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DC_PA_H_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karmozd_PA_H_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBank_PA_H_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PA_NH_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgS = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_dgS = new System.Windows.Forms.DataGridViewImageColumn();
            this.Name_tbl_Self_Hesab_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSarfasl1 = new System.Windows.Forms.Button();
            this.btnSarfasl = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate_PA = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.T_J_PA = new System.Windows.Forms.TextBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TDate_Create = new System.Windows.Forms.TextBox();
            this.cmbType_Pardakht = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMablagh_Horof = new System.Windows.Forms.TextBox();
            this.cmbID_tbl_PA = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label25 = new System.Windows.Forms.Label();
            this.txtID_Moein = new System.Windows.Forms.TextBox();
            this.txtCode_Moein = new DorlaRex.Cyvivan_TexBoxs();
            this.label26 = new System.Windows.Forms.Label();
            this.lbl2_Moein = new System.Windows.Forms.Label();
            this.cmbMoein = new System.Windows.Forms.ComboBox();
            this.lbl1_Moein = new System.Windows.Forms.Label();
            this.txtDesc_PA = new DorlaRex.Cyvivan_TexBoxs();
            this.txtCode_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.txtType_Tafsir_In_Sayer = new System.Windows.Forms.TextBox();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.txtMbg_Arz = new DorlaRex.Cyvivan_TexBoxs();
            this.label27 = new System.Windows.Forms.Label();
            this.lblCode_Arz = new System.Windows.Forms.Label();
            this.txtID_tbl_Arz = new System.Windows.Forms.TextBox();
            this.chkArz = new System.Windows.Forms.CheckBox();
            this.cmbName_Arz = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            menuStrip3 = new System.Windows.Forms.MenuStrip();
            menuSms = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgKhrj_Ch)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGChek)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGBardasht_Az_Hesab)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgS)).BeginInit();
            menuSms.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip3
            //
            menuStrip3.AutoSize = false;
            menuStrip3.BackColor = System.Drawing.Color.Transparent;
            menuStrip3.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.toolStripComboBox2,
            this.toolStripMenuItem9});
            menuStrip3.Location = new System.Drawing.Point(491, 547);
            menuStrip3.Name = "menuStrip2";
            menuStrip3.Size = new System.Drawing.Size(68, 56);
            menuStrip3.TabIndex = 1058;
            menuStrip3.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2,
            this.p3,
            this.p4});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(62, 53);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(180, 22);
            this.p1.Text = "چاپ A4";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(180, 22);
            this.p2.Text = "چاپ A5";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(180, 22);
            this.p3.Text = "چاپ A4 ارزی";
            this.p3.Click += new System.EventHandler(this.p3_Click);
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(180, 22);
            this.p4.Text = "چاپ A5 ارزی";
            this.p4.Click += new System.EventHandler(this.p4_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 52);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 52);
            // 
            // txtKharj_Chek
            // 
            this.txtKharj_Chek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtKharj_Chek.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKharj_Chek.Location = new System.Drawing.Point(314, 29);
            this.txtKharj_Chek.MaxLength = 200;
            this.txtKharj_Chek.Name = "txtKharj_Chek";
            this.txtKharj_Chek.ReadOnly = true;
            this.txtKharj_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtKharj_Chek.Size = new System.Drawing.Size(166, 15);
            this.txtKharj_Chek.TabIndex = 579;
            this.txtKharj_Chek.Text = "0";
            this.txtKharj_Chek.TextChanged += new System.EventHandler(this.txtKharj_Chek_TextChanged);
            // 
            // pictureDel
            // 
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(33, 556);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 601;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(11, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(920, 1);
            this.label3.TabIndex = 599;
            // 
            // btnNew
            // 
            this.btnNew.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(799, 553);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(97, 50);
            this.btnNew.TabIndex = 7;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(896, 553);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(93, 50);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = " ثبت (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.T_J_PA_Sayer);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.txtKharj_Chek);
            this.panel3.Controls.Add(this.T_J_PA_S);
            this.panel3.Controls.Add(this.T_J_PA_H);
            this.panel3.Controls.Add(this.T_J_PA_Chek);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Location = new System.Drawing.Point(15, 497);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(977, 50);
            this.panel3.TabIndex = 602;
            // 
            // T_J_PA_Sayer
            // 
            this.T_J_PA_Sayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA_Sayer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA_Sayer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.T_J_PA_Sayer.Location = new System.Drawing.Point(12, 5);
            this.T_J_PA_Sayer.MaxLength = 200;
            this.T_J_PA_Sayer.Name = "T_J_PA_Sayer";
            this.T_J_PA_Sayer.ReadOnly = true;
            this.T_J_PA_Sayer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA_Sayer.Size = new System.Drawing.Size(183, 15);
            this.T_J_PA_Sayer.TabIndex = 584;
            this.T_J_PA_Sayer.Text = "0";
            this.T_J_PA_Sayer.TextChanged += new System.EventHandler(this.T_J_PA_Sayer_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(194, 5);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 14);
            this.label20.TabIndex = 583;
            this.label20.Text = "جمع سایر :";
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.ForeColor = System.Drawing.Color.Maroon;
            this.label18.Location = new System.Drawing.Point(263, 3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(1, 45);
            this.label18.TabIndex = 581;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(637, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1, 45);
            this.label6.TabIndex = 580;
            // 
            // T_J_PA_S
            // 
            this.T_J_PA_S.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA_S.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA_S.Location = new System.Drawing.Point(647, 29);
            this.T_J_PA_S.MaxLength = 200;
            this.T_J_PA_S.Name = "T_J_PA_S";
            this.T_J_PA_S.ReadOnly = true;
            this.T_J_PA_S.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA_S.Size = new System.Drawing.Size(175, 15);
            this.T_J_PA_S.TabIndex = 578;
            this.T_J_PA_S.Text = "0";
            this.T_J_PA_S.TextChanged += new System.EventHandler(this.T_J_PA_S_TextChanged);
            // 
            // T_J_PA_H
            // 
            this.T_J_PA_H.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA_H.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA_H.Location = new System.Drawing.Point(314, 5);
            this.T_J_PA_H.MaxLength = 200;
            this.T_J_PA_H.Name = "T_J_PA_H";
            this.T_J_PA_H.ReadOnly = true;
            this.T_J_PA_H.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA_H.Size = new System.Drawing.Size(166, 15);
            this.T_J_PA_H.TabIndex = 577;
            this.T_J_PA_H.Text = "0";
            this.T_J_PA_H.TextChanged += new System.EventHandler(this.T_J_PA_H_TextChanged);
            // 
            // T_J_PA_Chek
            // 
            this.T_J_PA_Chek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA_Chek.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA_Chek.Location = new System.Drawing.Point(647, 5);
            this.T_J_PA_Chek.MaxLength = 200;
            this.T_J_PA_Chek.Name = "T_J_PA_Chek";
            this.T_J_PA_Chek.ReadOnly = true;
            this.T_J_PA_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA_Chek.Size = new System.Drawing.Size(175, 15);
            this.T_J_PA_Chek.TabIndex = 576;
            this.T_J_PA_Chek.Text = "0";
            this.T_J_PA_Chek.TextChanged += new System.EventHandler(this.T_J_PA_Chek_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(479, 29);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 14);
            this.label23.TabIndex = 560;
            this.label23.Text = "جمع خرج چک :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(822, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(131, 14);
            this.label15.TabIndex = 544;
            this.label15.Text = "جمع برداشت از صندوق :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(479, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(131, 14);
            this.label12.TabIndex = 542;
            this.label12.Text = "جمع برداشت از حساب :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(822, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(136, 14);
            this.label13.TabIndex = 531;
            this.label13.Text = "جمع چک های پرداختنی :";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(1078, 4);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(17, 17);
            this.button8.TabIndex = 540;
            this.button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // pictureEdit
            // 
            this.pictureEdit.Image = ((System.Drawing.Image)(resources.GetObject("pictureEdit.Image")));
            this.pictureEdit.Location = new System.Drawing.Point(11, 556);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Size = new System.Drawing.Size(16, 16);
            this.pictureEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureEdit.TabIndex = 605;
            this.pictureEdit.TabStop = false;
            this.pictureEdit.Visible = false;
            // 
            // btnAdd_Kharj_Check
            // 
            this.btnAdd_Kharj_Check.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Kharj_Check.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Kharj_Check.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Kharj_Check.Image")));
            this.btnAdd_Kharj_Check.Location = new System.Drawing.Point(876, 5);
            this.btnAdd_Kharj_Check.Name = "btnAdd_Kharj_Check";
            this.btnAdd_Kharj_Check.Size = new System.Drawing.Size(93, 29);
            this.btnAdd_Kharj_Check.TabIndex = 0;
            this.btnAdd_Kharj_Check.Text = "انتخاب چک";
            this.btnAdd_Kharj_Check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Kharj_Check.UseVisualStyleBackColor = true;
            this.btnAdd_Kharj_Check.Click += new System.EventHandler(this.btnAdd_Kharj_Check_Click);
            // 
            // DgKhrj_Ch
            // 
            this.DgKhrj_Ch.AllowUserToAddRows = false;
            this.DgKhrj_Ch.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgKhrj_Ch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DgKhrj_Ch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgKhrj_Ch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DgKhrj_Ch,
            this.Shomare_Chek,
            this.Name_TarafHesab_DgKhrj_Ch,
            this.Code_TarafHesab_DgKhrj_Ch,
            this.Mablagh_Chek,
            this.Dt_D_Chek,
            this.Dt_S_Chek,
            this.rdoPersian_V_Khrj_Ch,
            this.clmDel_DgKhrj_Ch,
            this.ID_tbl_DA,
            this.ID_tbl_Daryaft_Chek,
            this.ID_tbl_Khrj_Ch,
            this.Trans_Frm_Old_Khrj_Ch});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgKhrj_Ch.DefaultCellStyle = dataGridViewCellStyle2;
            this.DgKhrj_Ch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DgKhrj_Ch.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DgKhrj_Ch.Location = new System.Drawing.Point(0, 40);
            this.DgKhrj_Ch.MultiSelect = false;
            this.DgKhrj_Ch.Name = "DgKhrj_Ch";
            this.DgKhrj_Ch.RowHeadersVisible = false;
            this.DgKhrj_Ch.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DgKhrj_Ch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DgKhrj_Ch.Size = new System.Drawing.Size(972, 238);
            this.DgKhrj_Ch.TabIndex = 1;
            this.DgKhrj_Ch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgKhrj_Ch_CellClick);
            this.DgKhrj_Ch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgKhrj_Ch_CellDoubleClick);
            this.DgKhrj_Ch.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgKhrj_Ch_CellFormatting);
            // 
            // clmRadif_DgKhrj_Ch
            // 
            this.clmRadif_DgKhrj_Ch.DataPropertyName = "clmRadif_DgKhrj_Ch";
            this.clmRadif_DgKhrj_Ch.Frozen = true;
            this.clmRadif_DgKhrj_Ch.HeaderText = "ردیف";
            this.clmRadif_DgKhrj_Ch.Name = "clmRadif_DgKhrj_Ch";
            this.clmRadif_DgKhrj_Ch.ReadOnly = true;
            this.clmRadif_DgKhrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DgKhrj_Ch.Width = 35;
            // 
            // Shomare_Chek
            // 
            this.Shomare_Chek.DataPropertyName = "Shomare_Chek";
            this.Shomare_Chek.Frozen = true;
            this.Shomare_Chek.HeaderText = "شماره چک";
            this.Shomare_Chek.Name = "Shomare_Chek";
            this.Shomare_Chek.ReadOnly = true;
            this.Shomare_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Shomare_Chek.Width = 110;
            // 
            // Name_TarafHesab_DgKhrj_Ch
            // 
            this.Name_TarafHesab_DgKhrj_Ch.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_DgKhrj_Ch.Frozen = true;
            this.Name_TarafHesab_DgKhrj_Ch.HeaderText = "نام طرفحساب";
            this.Name_TarafHesab_DgKhrj_Ch.Name = "Name_TarafHesab_DgKhrj_Ch";
            this.Name_TarafHesab_DgKhrj_Ch.ReadOnly = true;
            this.Name_TarafHesab_DgKhrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_DgKhrj_Ch.Width = 190;
            // 
            // Code_TarafHesab_DgKhrj_Ch
            // 
            this.Code_TarafHesab_DgKhrj_Ch.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab_DgKhrj_Ch.Frozen = true;
            this.Code_TarafHesab_DgKhrj_Ch.HeaderText = "کد طرفحساب";
            this.Code_TarafHesab_DgKhrj_Ch.Name = "Code_TarafHesab_DgKhrj_Ch";
            this.Code_TarafHesab_DgKhrj_Ch.ReadOnly = true;
            this.Code_TarafHesab_DgKhrj_Ch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_TarafHesab_DgKhrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab_DgKhrj_Ch.Width = 110;
            // 
            // Mablagh_Chek
            // 
            this.Mablagh_Chek.DataPropertyName = "Mablagh_Chek";
            this.Mablagh_Chek.Frozen = true;
            this.Mablagh_Chek.HeaderText = "مبلغ";
            this.Mablagh_Chek.Name = "Mablagh_Chek";
            this.Mablagh_Chek.ReadOnly = true;
            this.Mablagh_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mablagh_Chek.Width = 135;
            // 
            // Dt_D_Chek
            // 
            this.Dt_D_Chek.DataPropertyName = "Dt_D_Chek";
            this.Dt_D_Chek.Frozen = true;
            this.Dt_D_Chek.HeaderText = "تاریخ دریافت";
            this.Dt_D_Chek.Name = "Dt_D_Chek";
            this.Dt_D_Chek.ReadOnly = true;
            this.Dt_D_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dt_D_Chek.Width = 105;
            // 
            // Dt_S_Chek
            // 
            this.Dt_S_Chek.DataPropertyName = "Dt_S_Chek";
            this.Dt_S_Chek.Frozen = true;
            this.Dt_S_Chek.HeaderText = "تاریخ سررسید";
            this.Dt_S_Chek.Name = "Dt_S_Chek";
            this.Dt_S_Chek.ReadOnly = true;
            this.Dt_S_Chek.Width = 105;
            // 
            // rdoPersian_V_Khrj_Ch
            // 
            this.rdoPersian_V_Khrj_Ch.DataPropertyName = "rdoPersian_V_Khrj_Ch";
            this.rdoPersian_V_Khrj_Ch.Frozen = true;
            this.rdoPersian_V_Khrj_Ch.HeaderText = "وضعیت";
            this.rdoPersian_V_Khrj_Ch.Name = "rdoPersian_V_Khrj_Ch";
            this.rdoPersian_V_Khrj_Ch.ReadOnly = true;
            this.rdoPersian_V_Khrj_Ch.Width = 125;
            // 
            // clmDel_DgKhrj_Ch
            // 
            this.clmDel_DgKhrj_Ch.DataPropertyName = "clmDel_DgKhrj_Ch";
            this.clmDel_DgKhrj_Ch.Frozen = true;
            this.clmDel_DgKhrj_Ch.HeaderText = "حذف";
            this.clmDel_DgKhrj_Ch.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_DgKhrj_Ch.Image")));
            this.clmDel_DgKhrj_Ch.Name = "clmDel_DgKhrj_Ch";
            this.clmDel_DgKhrj_Ch.ReadOnly = true;
            this.clmDel_DgKhrj_Ch.Width = 35;
            // 
            // ID_tbl_DA
            // 
            this.ID_tbl_DA.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA.Frozen = true;
            this.ID_tbl_DA.HeaderText = "شماره دریافت";
            this.ID_tbl_DA.Name = "ID_tbl_DA";
            this.ID_tbl_DA.Visible = false;
            // 
            // ID_tbl_Daryaft_Chek
            // 
            this.ID_tbl_Daryaft_Chek.DataPropertyName = "ID_tbl_Daryaft_Chek";
            this.ID_tbl_Daryaft_Chek.HeaderText = "آیدی چک دریافتی";
            this.ID_tbl_Daryaft_Chek.Name = "ID_tbl_Daryaft_Chek";
            this.ID_tbl_Daryaft_Chek.Visible = false;
            // 
            // ID_tbl_Khrj_Ch
            // 
            this.ID_tbl_Khrj_Ch.DataPropertyName = "ID_tbl_Khrj_Ch";
            this.ID_tbl_Khrj_Ch.HeaderText = "آیدی جدول چک های خرج شده";
            this.ID_tbl_Khrj_Ch.Name = "ID_tbl_Khrj_Ch";
            this.ID_tbl_Khrj_Ch.Visible = false;
            // 
            // Trans_Frm_Old_Khrj_Ch
            // 
            this.Trans_Frm_Old_Khrj_Ch.DataPropertyName = "Trans_Frm_Old_Khrj_Ch";
            this.Trans_Frm_Old_Khrj_Ch.HeaderText = "انتقال از سال قبل";
            this.Trans_Frm_Old_Khrj_Ch.Name = "Trans_Frm_Old_Khrj_Ch";
            this.Trans_Frm_Old_Khrj_Ch.Visible = false;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage8.Controls.Add(this.btnAdd_Kharj_Check);
            this.tabPage8.Controls.Add(this.DgKhrj_Ch);
            this.tabPage8.Location = new System.Drawing.Point(4, 25);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(972, 278);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "      خرج چک     ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(148, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 14);
            this.label1.TabIndex = 609;
            this.label1.Text = "کاربر سیستم :";
            // 
            // TUserName
            // 
            this.TUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TUserName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TUserName.Location = new System.Drawing.Point(16, 39);
            this.TUserName.MaxLength = 9;
            this.TUserName.Name = "TUserName";
            this.TUserName.ReadOnly = true;
            this.TUserName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TUserName.Size = new System.Drawing.Size(132, 15);
            this.TUserName.TabIndex = 608;
            this.TUserName.Text = "Admin";
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(457, 45);
            this.txtID_tbl_TarafHesab.MaxLength = 200;
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.ReadOnly = true;
            this.txtID_tbl_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(16, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 607;
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Visible = false;
            // 
            // chkUse_AvalD
            // 
            this.chkUse_AvalD.AutoSize = true;
            this.chkUse_AvalD.ForeColor = System.Drawing.Color.Maroon;
            this.chkUse_AvalD.Location = new System.Drawing.Point(288, 12);
            this.chkUse_AvalD.Name = "chkUse_AvalD";
            this.chkUse_AvalD.Size = new System.Drawing.Size(166, 18);
            this.chkUse_AvalD.TabIndex = 3;
            this.chkUse_AvalD.Text = "استفاده در عملیات اول دوره";
            this.chkUse_AvalD.UseVisualStyleBackColor = false;
            this.chkUse_AvalD.CheckedChanged += new System.EventHandler(this.chkUse_AvalD_CheckedChanged);
            this.chkUse_AvalD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkUse_AvalD_KeyDown);
            // 
            // LState
            // 
            this.LState.AutoSize = true;
            this.LState.BackColor = System.Drawing.Color.Transparent;
            this.LState.Font = new System.Drawing.Font("2  Koodak", 13F, System.Drawing.FontStyle.Bold);
            this.LState.ForeColor = System.Drawing.Color.Navy;
            this.LState.Location = new System.Drawing.Point(79, 567);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(0, 31);
            this.LState.TabIndex = 604;
            // 
            // btnBack
            // 
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(338, 556);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(93, 50);
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnView
            // 
            this.btnView.Enabled = false;
            this.btnView.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(623, 553);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(96, 50);
            this.btnView.TabIndex = 9;
            this.btnView.Text = "نمایش سند (F3)";
            this.btnView.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(272, 552);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 14);
            this.label17.TabIndex = 598;
            this.label17.Text = "جمع پرداخت :";
            // 
            // btnAdd_Pardakht_Chek
            // 
            this.btnAdd_Pardakht_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Pardakht_Chek.Image")));
            this.btnAdd_Pardakht_Chek.Location = new System.Drawing.Point(876, 5);
            this.btnAdd_Pardakht_Chek.Name = "btnAdd_Pardakht_Chek";
            this.btnAdd_Pardakht_Chek.Size = new System.Drawing.Size(82, 29);
            this.btnAdd_Pardakht_Chek.TabIndex = 0;
            this.btnAdd_Pardakht_Chek.Text = "جدید";
            this.btnAdd_Pardakht_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Pardakht_Chek.UseVisualStyleBackColor = true;
            this.btnAdd_Pardakht_Chek.Click += new System.EventHandler(this.btnAdd_Pardakht_Chek_Click);
            // 
            // DGChek
            // 
            this.DGChek.AllowUserToAddRows = false;
            this.DGChek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGChek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGChek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGChek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGChek,
            this.N_Ch,
            this.Number_Hesab,
            this.M_P_Ch,
            this.Dt_S_P_Ch,
            this.rdoPersian_V_P_Ch,
            this.clmDel_DGChek,
            this.ID_tbl_P_Ch,
            this.ID_tbl_D_Ch,
            this.ID_tbl_PA,
            this.Code_Hesab_Sarfasl_Tafsil_Hesab,
            this.Trans_Frm_Old_PCh});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGChek.DefaultCellStyle = dataGridViewCellStyle4;
            this.DGChek.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DGChek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGChek.Location = new System.Drawing.Point(3, 37);
            this.DGChek.MultiSelect = false;
            this.DGChek.Name = "DGChek";
            this.DGChek.ReadOnly = true;
            this.DGChek.RowHeadersVisible = false;
            this.DGChek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGChek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGChek.Size = new System.Drawing.Size(966, 238);
            this.DGChek.TabIndex = 297;
            this.DGChek.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGChek_CellClick);
            this.DGChek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGChek_CellDoubleClick);
            this.DGChek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGChek_CellFormatting);
            // 
            // clmRadif_DGChek
            // 
            this.clmRadif_DGChek.DataPropertyName = "clmRadif_DGChek";
            this.clmRadif_DGChek.Frozen = true;
            this.clmRadif_DGChek.HeaderText = "ردیف";
            this.clmRadif_DGChek.Name = "clmRadif_DGChek";
            this.clmRadif_DGChek.ReadOnly = true;
            this.clmRadif_DGChek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGChek.Width = 40;
            // 
            // N_Ch
            // 
            this.N_Ch.DataPropertyName = "N_Ch";
            this.N_Ch.Frozen = true;
            this.N_Ch.HeaderText = "شماره چک";
            this.N_Ch.MaxInputLength = 300;
            this.N_Ch.Name = "N_Ch";
            this.N_Ch.ReadOnly = true;
            this.N_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_Ch.Width = 120;
            // 
            // Number_Hesab
            // 
            this.Number_Hesab.DataPropertyName = "Number_Hesab";
            this.Number_Hesab.Frozen = true;
            this.Number_Hesab.HeaderText = "مشخصات حساب چک";
            this.Number_Hesab.Name = "Number_Hesab";
            this.Number_Hesab.ReadOnly = true;
            this.Number_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Number_Hesab.Width = 350;
            // 
            // M_P_Ch
            // 
            this.M_P_Ch.DataPropertyName = "M_P_Ch";
            this.M_P_Ch.Frozen = true;
            this.M_P_Ch.HeaderText = "مبلغ";
            this.M_P_Ch.Name = "M_P_Ch";
            this.M_P_Ch.ReadOnly = true;
            this.M_P_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.M_P_Ch.Width = 150;
            // 
            // Dt_S_P_Ch
            // 
            this.Dt_S_P_Ch.DataPropertyName = "Dt_S_P_Ch";
            this.Dt_S_P_Ch.Frozen = true;
            this.Dt_S_P_Ch.HeaderText = "تاریخ سررسید";
            this.Dt_S_P_Ch.Name = "Dt_S_P_Ch";
            this.Dt_S_P_Ch.ReadOnly = true;
            this.Dt_S_P_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dt_S_P_Ch.Width = 110;
            // 
            // rdoPersian_V_P_Ch
            // 
            this.rdoPersian_V_P_Ch.DataPropertyName = "rdoPersian_V_P_Ch";
            this.rdoPersian_V_P_Ch.Frozen = true;
            this.rdoPersian_V_P_Ch.HeaderText = "وضعیت";
            this.rdoPersian_V_P_Ch.Name = "rdoPersian_V_P_Ch";
            this.rdoPersian_V_P_Ch.ReadOnly = true;
            this.rdoPersian_V_P_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rdoPersian_V_P_Ch.Width = 135;
            // 
            // clmDel_DGChek
            // 
            this.clmDel_DGChek.DataPropertyName = "clmDel_DGChek";
            this.clmDel_DGChek.Frozen = true;
            this.clmDel_DGChek.HeaderText = "حذف";
            this.clmDel_DGChek.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_DGChek.Image")));
            this.clmDel_DGChek.Name = "clmDel_DGChek";
            this.clmDel_DGChek.ReadOnly = true;
            this.clmDel_DGChek.Width = 40;
            // 
            // ID_tbl_P_Ch
            // 
            this.ID_tbl_P_Ch.DataPropertyName = "ID_tbl_P_Ch";
            this.ID_tbl_P_Ch.Frozen = true;
            this.ID_tbl_P_Ch.HeaderText = "کد جدول چک پرداختنی";
            this.ID_tbl_P_Ch.Name = "ID_tbl_P_Ch";
            this.ID_tbl_P_Ch.ReadOnly = true;
            this.ID_tbl_P_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_P_Ch.Visible = false;
            // 
            // ID_tbl_D_Ch
            // 
            this.ID_tbl_D_Ch.DataPropertyName = "ID_tbl_D_Ch";
            this.ID_tbl_D_Ch.HeaderText = "کد جدول دسته چک";
            this.ID_tbl_D_Ch.Name = "ID_tbl_D_Ch";
            this.ID_tbl_D_Ch.ReadOnly = true;
            this.ID_tbl_D_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_D_Ch.Visible = false;
            // 
            // ID_tbl_PA
            // 
            this.ID_tbl_PA.DataPropertyName = "ID_tbl_PA";
            this.ID_tbl_PA.HeaderText = "کد جدول رسید پرداخت";
            this.ID_tbl_PA.Name = "ID_tbl_PA";
            this.ID_tbl_PA.ReadOnly = true;
            this.ID_tbl_PA.Visible = false;
            // 
            // Code_Hesab_Sarfasl_Tafsil_Hesab
            // 
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_Hesab";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.HeaderText = "کد سرفصل حساب بانکی";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.Name = "Code_Hesab_Sarfasl_Tafsil_Hesab";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.Visible = false;
            // 
            // Trans_Frm_Old_PCh
            // 
            this.Trans_Frm_Old_PCh.DataPropertyName = "Trans_Frm_Old_PCh";
            this.Trans_Frm_Old_PCh.HeaderText = "چک از سال مالی گذشته انتقال یافته است";
            this.Trans_Frm_Old_PCh.Name = "Trans_Frm_Old_PCh";
            this.Trans_Frm_Old_PCh.ReadOnly = true;
            this.Trans_Frm_Old_PCh.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.txtDate_Ras);
            this.tabPage4.Controls.Add(this.label48);
            this.tabPage4.Controls.Add(this.btnAdd_Pardakht_Chek);
            this.tabPage4.Controls.Add(this.DGChek);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(972, 278);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "  چک پرداختنی  ";
            // 
            // txtDate_Ras
            // 
            this.txtDate_Ras.ForeColor = System.Drawing.Color.Black;
            this.txtDate_Ras.Location = new System.Drawing.Point(9, 9);
            this.txtDate_Ras.Mask = "####/##/##";
            this.txtDate_Ras.Name = "txtDate_Ras";
            this.txtDate_Ras.ReadOnly = true;
            this.txtDate_Ras.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_Ras.Size = new System.Drawing.Size(78, 22);
            this.txtDate_Ras.TabIndex = 329;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(87, 12);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(63, 14);
            this.label48.TabIndex = 330;
            this.label48.Text = "تاریخ راس :";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.ItemSize = new System.Drawing.Size(64, 21);
            this.tabControl2.Location = new System.Drawing.Point(11, 184);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.RightToLeftLayout = true;
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(980, 307);
            this.tabControl2.TabIndex = 5;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage6.Controls.Add(this.txtDC_Frm_Sandog);
            this.tabPage6.Controls.Add(this.label22);
            this.tabPage6.Controls.Add(this.TDate_Pardakht_Be_Sandog);
            this.tabPage6.Controls.Add(this.label7);
            this.tabPage6.Controls.Add(this.TN_R_S);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.btnAdd_Sandog);
            this.tabPage6.Controls.Add(this.cmbSandog);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.label42);
            this.tabPage6.Controls.Add(this.T_Mablag_From_S);
            this.tabPage6.Controls.Add(this.label21);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(972, 278);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "  برداشت از صندوق  ";
            // 
            // txtDC_Frm_Sandog
            // 
            this.txtDC_Frm_Sandog.Location = new System.Drawing.Point(385, 157);
            this.txtDC_Frm_Sandog.MaxLength = 200;
            this.txtDC_Frm_Sandog.Name = "txtDC_Frm_Sandog";
            this.txtDC_Frm_Sandog.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDC_Frm_Sandog.Size = new System.Drawing.Size(493, 22);
            this.txtDC_Frm_Sandog.TabIndex = 5;
            this.txtDC_Frm_Sandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDC_Frm_Sandog_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(881, 160);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(39, 14);
            this.label22.TabIndex = 601;
            this.label22.Text = "شرح :";
            // 
            // TDate_Pardakht_Be_Sandog
            // 
            this.TDate_Pardakht_Be_Sandog.ForeColor = System.Drawing.Color.Black;
            this.TDate_Pardakht_Be_Sandog.Location = new System.Drawing.Point(702, 120);
            this.TDate_Pardakht_Be_Sandog.Mask = "####/##/##";
            this.TDate_Pardakht_Be_Sandog.Name = "TDate_Pardakht_Be_Sandog";
            this.TDate_Pardakht_Be_Sandog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_Pardakht_Be_Sandog.Size = new System.Drawing.Size(176, 22);
            this.TDate_Pardakht_Be_Sandog.TabIndex = 4;
            this.TDate_Pardakht_Be_Sandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_Pardakht_Be_Sandog_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(878, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 14);
            this.label7.TabIndex = 597;
            this.label7.Text = "تاریخ :";
            // 
            // TN_R_S
            // 
            this.TN_R_S.Location = new System.Drawing.Point(702, 87);
            this.TN_R_S.MaxLength = 15;
            this.TN_R_S.Name = "TN_R_S";
            this.TN_R_S.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TN_R_S.Size = new System.Drawing.Size(176, 22);
            this.TN_R_S.TabIndex = 3;
            this.TN_R_S.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TN_R_S_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(878, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 14);
            this.label4.TabIndex = 595;
            this.label4.Text = "شماره رسید :";
            // 
            // btnAdd_Sandog
            // 
            this.btnAdd_Sandog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Sandog.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Sandog.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Sandog.Image")));
            this.btnAdd_Sandog.Location = new System.Drawing.Point(702, 52);
            this.btnAdd_Sandog.Name = "btnAdd_Sandog";
            this.btnAdd_Sandog.Size = new System.Drawing.Size(26, 24);
            this.btnAdd_Sandog.TabIndex = 2;
            this.btnAdd_Sandog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Sandog.UseVisualStyleBackColor = true;
            this.btnAdd_Sandog.Click += new System.EventHandler(this.btnAdd_Sandog_Click);
            // 
            // cmbSandog
            // 
            this.cmbSandog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSandog.FormattingEnabled = true;
            this.cmbSandog.Location = new System.Drawing.Point(731, 53);
            this.cmbSandog.Name = "cmbSandog";
            this.cmbSandog.Size = new System.Drawing.Size(147, 22);
            this.cmbSandog.TabIndex = 1;
            this.cmbSandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSandog_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(878, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 14);
            this.label11.TabIndex = 533;
            this.label11.Text = "صندوق :";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(878, 24);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(36, 14);
            this.label42.TabIndex = 298;
            this.label42.Text = "مبلغ :";
            // 
            // T_Mablag_From_S
            // 
            this.T_Mablag_From_S.ForeColor = System.Drawing.Color.Black;
            this.T_Mablag_From_S.Location = new System.Drawing.Point(702, 21);
            this.T_Mablag_From_S.MaxLength = 22;
            this.T_Mablag_From_S.Name = "T_Mablag_From_S";
            this.T_Mablag_From_S.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.T_Mablag_From_S.ShortcutsEnabled = false;
            this.T_Mablag_From_S.Size = new System.Drawing.Size(176, 22);
            this.T_Mablag_From_S.TabIndex = 0;
            this.T_Mablag_From_S.Text = "0";
            this.T_Mablag_From_S.TextChanged += new System.EventHandler(this.T_Mablag_From_S_TextChanged);
            this.T_Mablag_From_S.KeyDown += new System.Windows.Forms.KeyEventHandler(this.T_Mablag_From_S_KeyDown);
            this.T_Mablag_From_S.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_Mablag_From_S_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(878, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(0, 14);
            this.label21.TabIndex = 180;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage7.Controls.Add(this.btnAddHesab1);
            this.tabPage7.Controls.Add(this.btnAdd_Bardasht_Az_Hesab);
            this.tabPage7.Controls.Add(this.DGBardasht_Az_Hesab);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(972, 278);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "  برداشت از حساب  ";
            // 
            // btnAddHesab1
            // 
            this.btnAddHesab1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAddHesab1.ForeColor = System.Drawing.Color.Black;
            this.btnAddHesab1.Image = ((System.Drawing.Image)(resources.GetObject("btnAddHesab1.Image")));
            this.btnAddHesab1.Location = new System.Drawing.Point(9, 4);
            this.btnAddHesab1.Name = "btnAddHesab1";
            this.btnAddHesab1.Size = new System.Drawing.Size(103, 29);
            this.btnAddHesab1.TabIndex = 4;
            this.btnAddHesab1.Text = "تعریف حساب";
            this.btnAddHesab1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddHesab1.UseVisualStyleBackColor = true;
            this.btnAddHesab1.Click += new System.EventHandler(this.btnAddHesab1_Click);
            // 
            // btnAdd_Bardasht_Az_Hesab
            // 
            this.btnAdd_Bardasht_Az_Hesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Bardasht_Az_Hesab.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Bardasht_Az_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Bardasht_Az_Hesab.Image")));
            this.btnAdd_Bardasht_Az_Hesab.Location = new System.Drawing.Point(876, 5);
            this.btnAdd_Bardasht_Az_Hesab.Name = "btnAdd_Bardasht_Az_Hesab";
            this.btnAdd_Bardasht_Az_Hesab.Size = new System.Drawing.Size(82, 29);
            this.btnAdd_Bardasht_Az_Hesab.TabIndex = 0;
            this.btnAdd_Bardasht_Az_Hesab.Text = "جدید";
            this.btnAdd_Bardasht_Az_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Bardasht_Az_Hesab.UseVisualStyleBackColor = true;
            this.btnAdd_Bardasht_Az_Hesab.Click += new System.EventHandler(this.btnAdd_Bardasht_Az_Hesab_Click);
            // 
            // DGBardasht_Az_Hesab
            // 
            this.DGBardasht_Az_Hesab.AllowUserToAddRows = false;
            this.DGBardasht_Az_Hesab.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGBardasht_Az_Hesab.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DGBardasht_Az_Hesab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGBardasht_Az_Hesab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGBardasht_Az_Hesab,
            this.Mablag_PA_H_DGBardasht_Az_Hesab,
            this.cmbHesab_DGBardasht_Az_Hesab,
            this.CodeHesab_DGBardasht_Az_Hesab,
            this.DC_PA_H_DGBardasht_Az_Hesab,
            this.Karmozd_PA_H_DGBardasht_Az_Hesab,
            this.DBank_PA_H_DGBardasht_Az_Hesab,
            this.PA_NH_DGBardasht_Az_Hesab,
            this.clmDel_DGBardasht_Az_Hesab,
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab,
            this.ID_tbl_PA_H});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGBardasht_Az_Hesab.DefaultCellStyle = dataGridViewCellStyle6;
            this.DGBardasht_Az_Hesab.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DGBardasht_Az_Hesab.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGBardasht_Az_Hesab.Location = new System.Drawing.Point(0, 40);
            this.DGBardasht_Az_Hesab.MultiSelect = false;
            this.DGBardasht_Az_Hesab.Name = "DGBardasht_Az_Hesab";
            this.DGBardasht_Az_Hesab.RowHeadersVisible = false;
            this.DGBardasht_Az_Hesab.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGBardasht_Az_Hesab.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGBardasht_Az_Hesab.Size = new System.Drawing.Size(972, 238);
            this.DGBardasht_Az_Hesab.TabIndex = 1;
            this.DGBardasht_Az_Hesab.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGBardasht_Az_Hesab_CellClick);
            this.DGBardasht_Az_Hesab.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGBardasht_Az_Hesab_CellEndEdit);
            this.DGBardasht_Az_Hesab.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGBardasht_Az_Hesab_CellFormatting);
            this.DGBardasht_Az_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGBardasht_Az_Hesab_KeyDown);
            // 
            // clmRadif_DGBardasht_Az_Hesab
            // 
            this.clmRadif_DGBardasht_Az_Hesab.DataPropertyName = "clmRadif_DGBardasht_Az_Hesab";
            this.clmRadif_DGBardasht_Az_Hesab.Frozen = true;
            this.clmRadif_DGBardasht_Az_Hesab.HeaderText = "ردیف";
            this.clmRadif_DGBardasht_Az_Hesab.Name = "clmRadif_DGBardasht_Az_Hesab";
            this.clmRadif_DGBardasht_Az_Hesab.ReadOnly = true;
            this.clmRadif_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGBardasht_Az_Hesab.Width = 40;
            // 
            // Mablag_PA_H_DGBardasht_Az_Hesab
            // 
            this.Mablag_PA_H_DGBardasht_Az_Hesab.DataPropertyName = "Mablag_PA_H_DGBardasht_Az_Hesab";
            this.Mablag_PA_H_DGBardasht_Az_Hesab.Frozen = true;
            this.Mablag_PA_H_DGBardasht_Az_Hesab.HeaderText = "مبلغ";
            this.Mablag_PA_H_DGBardasht_Az_Hesab.MaxInputLength = 21;
            this.Mablag_PA_H_DGBardasht_Az_Hesab.Name = "Mablag_PA_H_DGBardasht_Az_Hesab";
            this.Mablag_PA_H_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mablag_PA_H_DGBardasht_Az_Hesab.Width = 120;
            // 
            // cmbHesab_DGBardasht_Az_Hesab
            // 
            this.cmbHesab_DGBardasht_Az_Hesab.DataPropertyName = "cmbHesab_DGBardasht_Az_Hesab";
            this.cmbHesab_DGBardasht_Az_Hesab.Frozen = true;
            this.cmbHesab_DGBardasht_Az_Hesab.HeaderText = "بانک ارسال کننده";
            this.cmbHesab_DGBardasht_Az_Hesab.Name = "cmbHesab_DGBardasht_Az_Hesab";
            this.cmbHesab_DGBardasht_Az_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbHesab_DGBardasht_Az_Hesab.Width = 240;
            // 
            // CodeHesab_DGBardasht_Az_Hesab
            // 
            this.CodeHesab_DGBardasht_Az_Hesab.DataPropertyName = "CodeHesab_DGBardasht_Az_Hesab";
            this.CodeHesab_DGBardasht_Az_Hesab.HeaderText = "کد سرفصل بانک";
            this.CodeHesab_DGBardasht_Az_Hesab.Name = "CodeHesab_DGBardasht_Az_Hesab";
            this.CodeHesab_DGBardasht_Az_Hesab.ReadOnly = true;
            this.CodeHesab_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeHesab_DGBardasht_Az_Hesab.Width = 110;
            // 
            // DC_PA_H_DGBardasht_Az_Hesab
            // 
            this.DC_PA_H_DGBardasht_Az_Hesab.DataPropertyName = "DC_PA_H_DGBardasht_Az_Hesab";
            this.DC_PA_H_DGBardasht_Az_Hesab.HeaderText = "شرح";
            this.DC_PA_H_DGBardasht_Az_Hesab.Name = "DC_PA_H_DGBardasht_Az_Hesab";
            // 
            // Karmozd_PA_H_DGBardasht_Az_Hesab
            // 
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.DataPropertyName = "Karmozd_PA_H_DGBardasht_Az_Hesab";
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.HeaderText = "مبلغ کارمزد";
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.MaxInputLength = 21;
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.Name = "Karmozd_PA_H_DGBardasht_Az_Hesab";
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.Width = 90;
            // 
            // DBank_PA_H_DGBardasht_Az_Hesab
            // 
            this.DBank_PA_H_DGBardasht_Az_Hesab.DataPropertyName = "DBank_PA_H_DGBardasht_Az_Hesab";
            this.DBank_PA_H_DGBardasht_Az_Hesab.HeaderText = "بانک دریافت کننده";
            this.DBank_PA_H_DGBardasht_Az_Hesab.MaxInputLength = 100;
            this.DBank_PA_H_DGBardasht_Az_Hesab.Name = "DBank_PA_H_DGBardasht_Az_Hesab";
            this.DBank_PA_H_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DBank_PA_H_DGBardasht_Az_Hesab.Width = 120;
            // 
            // PA_NH_DGBardasht_Az_Hesab
            // 
            this.PA_NH_DGBardasht_Az_Hesab.DataPropertyName = "PA_NH_DGBardasht_Az_Hesab";
            this.PA_NH_DGBardasht_Az_Hesab.HeaderText = "شماره برداشت";
            this.PA_NH_DGBardasht_Az_Hesab.MaxInputLength = 50;
            this.PA_NH_DGBardasht_Az_Hesab.Name = "PA_NH_DGBardasht_Az_Hesab";
            this.PA_NH_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PA_NH_DGBardasht_Az_Hesab.Width = 95;
            // 
            // clmDel_DGBardasht_Az_Hesab
            // 
            this.clmDel_DGBardasht_Az_Hesab.DataPropertyName = "clmDel_DGBardasht_Az_Hesab";
            this.clmDel_DGBardasht_Az_Hesab.HeaderText = "حذف";
            this.clmDel_DGBardasht_Az_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_DGBardasht_Az_Hesab.Image")));
            this.clmDel_DGBardasht_Az_Hesab.Name = "clmDel_DGBardasht_Az_Hesab";
            this.clmDel_DGBardasht_Az_Hesab.ReadOnly = true;
            this.clmDel_DGBardasht_Az_Hesab.Width = 40;
            // 
            // ID_tbl_Hesab_DGBardasht_Az_Hesab
            // 
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.DataPropertyName = "ID_tbl_Hesab_DGBardasht_Az_Hesab";
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.HeaderText = "کد حساب بانکی";
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.Name = "ID_tbl_Hesab_DGBardasht_Az_Hesab";
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.ReadOnly = true;
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.Visible = false;
            // 
            // ID_tbl_PA_H
            // 
            this.ID_tbl_PA_H.DataPropertyName = "ID_tbl_PA_H";
            this.ID_tbl_PA_H.HeaderText = "کد جدول برداشت از حساب";
            this.ID_tbl_PA_H.Name = "ID_tbl_PA_H";
            this.ID_tbl_PA_H.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage1.Controls.Add(this.dgS);
            this.tabPage1.Controls.Add(this.btnSarfasl1);
            this.tabPage1.Controls.Add(this.btnSarfasl);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(972, 278);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "        سایر       ";
            // 
            // dgS
            // 
            this.dgS.AllowUserToAddRows = false;
            this.dgS.AllowUserToResizeRows = false;
            this.dgS.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgS,
            this.Code_HsMt_S2_PA_Sayer,
            this.Name_Hesab_Sarfasl_Moein,
            this.Code_Hst_S2_PA_Sayer,
            this.Name_Hesab_Sarfasl,
            this.Desc_S2_PA_Sayer,
            this.Mblg_S2_PA_Sayer,
            this.clmDel_dgS,
            this.Name_tbl_Self_Hesab_S2_PA_Sayer,
            this.ID_tbl_Self_Hesab_S2_PA_Sayer,
            this.ID_tbl_PA_Sayer});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgS.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgS.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgS.Location = new System.Drawing.Point(0, 40);
            this.dgS.MultiSelect = false;
            this.dgS.Name = "dgS";
            this.dgS.RowHeadersVisible = false;
            this.dgS.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgS.Size = new System.Drawing.Size(972, 238);
            this.dgS.StandardTab = true;
            this.dgS.TabIndex = 8;
            this.dgS.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgS_CellClick);
            this.dgS.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgS_CellDoubleClick);
            this.dgS.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgS_CellEndEdit);
            this.dgS.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgS_CellFormatting);
            this.dgS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgS_KeyDown);
            // 
            // clmRadif_dgS
            // 
            this.clmRadif_dgS.DataPropertyName = "clmRadif_dgS";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgS.DefaultCellStyle = dataGridViewCellStyle9;
            this.clmRadif_dgS.HeaderText = "ردیف";
            this.clmRadif_dgS.Name = "clmRadif_dgS";
            this.clmRadif_dgS.ReadOnly = true;
            this.clmRadif_dgS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgS.Width = 40;
            // 
            // Code_HsMt_S2_PA_Sayer
            // 
            this.Code_HsMt_S2_PA_Sayer.DataPropertyName = "Code_HsMt_S2_PA_Sayer";
            this.Code_HsMt_S2_PA_Sayer.HeaderText = "کد معین";
            this.Code_HsMt_S2_PA_Sayer.Name = "Code_HsMt_S2_PA_Sayer";
            this.Code_HsMt_S2_PA_Sayer.ReadOnly = true;
            this.Code_HsMt_S2_PA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2_PA_Sayer.Width = 80;
            // 
            // Name_Hesab_Sarfasl_Moein
            // 
            this.Name_Hesab_Sarfasl_Moein.DataPropertyName = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.HeaderText = "نام معین";
            this.Name_Hesab_Sarfasl_Moein.Name = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Moein.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Moein.Width = 150;
            // 
            // Code_Hst_S2_PA_Sayer
            // 
            this.Code_Hst_S2_PA_Sayer.DataPropertyName = "Code_Hst_S2_PA_Sayer";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hst_S2_PA_Sayer.DefaultCellStyle = dataGridViewCellStyle10;
            this.Code_Hst_S2_PA_Sayer.HeaderText = "کد تفصیل";
            this.Code_Hst_S2_PA_Sayer.Name = "Code_Hst_S2_PA_Sayer";
            this.Code_Hst_S2_PA_Sayer.ReadOnly = true;
            this.Code_Hst_S2_PA_Sayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hst_S2_PA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hst_S2_PA_Sayer.Width = 90;
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = "نام تفصیل";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl.Width = 180;
            // 
            // Desc_S2_PA_Sayer
            // 
            this.Desc_S2_PA_Sayer.DataPropertyName = "Desc_S2_PA_Sayer";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Desc_S2_PA_Sayer.DefaultCellStyle = dataGridViewCellStyle11;
            this.Desc_S2_PA_Sayer.HeaderText = "توضیح";
            this.Desc_S2_PA_Sayer.MaxInputLength = 300;
            this.Desc_S2_PA_Sayer.Name = "Desc_S2_PA_Sayer";
            this.Desc_S2_PA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Desc_S2_PA_Sayer.Width = 255;
            // 
            // Mblg_S2_PA_Sayer
            // 
            this.Mblg_S2_PA_Sayer.DataPropertyName = "Mblg_S2_PA_Sayer";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle12.NullValue = null;
            this.Mblg_S2_PA_Sayer.DefaultCellStyle = dataGridViewCellStyle12;
            this.Mblg_S2_PA_Sayer.HeaderText = "مبلغ";
            this.Mblg_S2_PA_Sayer.MaxInputLength = 21;
            this.Mblg_S2_PA_Sayer.Name = "Mblg_S2_PA_Sayer";
            this.Mblg_S2_PA_Sayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Mblg_S2_PA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mblg_S2_PA_Sayer.Width = 120;
            // 
            // clmDel_dgS
            // 
            this.clmDel_dgS.DataPropertyName = "clmDel_dgS";
            this.clmDel_dgS.HeaderText = "حذف";
            this.clmDel_dgS.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_dgS.Image")));
            this.clmDel_dgS.Name = "clmDel_dgS";
            this.clmDel_dgS.ReadOnly = true;
            this.clmDel_dgS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmDel_dgS.Width = 40;
            // 
            // Name_tbl_Self_Hesab_S2_PA_Sayer
            // 
            this.Name_tbl_Self_Hesab_S2_PA_Sayer.DataPropertyName = "Name_tbl_Self_Hesab_S2_PA_Sayer";
            this.Name_tbl_Self_Hesab_S2_PA_Sayer.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Self_Hesab_S2_PA_Sayer.Name = "Name_tbl_Self_Hesab_S2_PA_Sayer";
            this.Name_tbl_Self_Hesab_S2_PA_Sayer.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_PA_Sayer
            // 
            this.ID_tbl_Self_Hesab_S2_PA_Sayer.DataPropertyName = "ID_tbl_Self_Hesab_S2_PA_Sayer";
            this.ID_tbl_Self_Hesab_S2_PA_Sayer.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Self_Hesab_S2_PA_Sayer.Name = "ID_tbl_Self_Hesab_S2_PA_Sayer";
            this.ID_tbl_Self_Hesab_S2_PA_Sayer.Visible = false;
            // 
            // ID_tbl_PA_Sayer
            // 
            this.ID_tbl_PA_Sayer.DataPropertyName = "ID_tbl_PA_Sayer";
            this.ID_tbl_PA_Sayer.HeaderText = "آیدی جدول ریز دریافت به سایر";
            this.ID_tbl_PA_Sayer.Name = "ID_tbl_PA_Sayer";
            this.ID_tbl_PA_Sayer.Visible = false;
            // 
            // btnSarfasl1
            // 
            this.btnSarfasl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSarfasl1.ForeColor = System.Drawing.Color.Black;
            this.btnSarfasl1.Image = ((System.Drawing.Image)(resources.GetObject("btnSarfasl1.Image")));
            this.btnSarfasl1.Location = new System.Drawing.Point(3, 5);
            this.btnSarfasl1.Name = "btnSarfasl1";
            this.btnSarfasl1.Size = new System.Drawing.Size(103, 29);
            this.btnSarfasl1.TabIndex = 7;
            this.btnSarfasl1.Text = "تعریف حساب";
            this.btnSarfasl1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSarfasl1.UseVisualStyleBackColor = true;
            this.btnSarfasl1.Click += new System.EventHandler(this.btnSarfasl1_Click);
            // 
            // btnSarfasl
            // 
            this.btnSarfasl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSarfasl.ForeColor = System.Drawing.Color.Black;
            this.btnSarfasl.Image = ((System.Drawing.Image)(resources.GetObject("btnSarfasl.Image")));
            this.btnSarfasl.Location = new System.Drawing.Point(876, 5);
            this.btnSarfasl.Name = "btnSarfasl";
            this.btnSarfasl.Size = new System.Drawing.Size(82, 29);
            this.btnSarfasl.TabIndex = 6;
            this.btnSarfasl.Text = "جدید";
            this.btnSarfasl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSarfasl.UseVisualStyleBackColor = true;
            this.btnSarfasl.Click += new System.EventHandler(this.btnSarfasl_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(613, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 14);
            this.label16.TabIndex = 596;
            this.label16.Text = "*";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(538, 79);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 14);
            this.label24.TabIndex = 595;
            this.label24.Text = "کد دریافت کننده :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(908, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 14);
            this.label9.TabIndex = 593;
            this.label9.Text = "شرح :";
            // 
            // txtDate_PA
            // 
            this.txtDate_PA.ForeColor = System.Drawing.Color.Black;
            this.txtDate_PA.Location = new System.Drawing.Point(460, 9);
            this.txtDate_PA.Mask = "####/##/##";
            this.txtDate_PA.Name = "txtDate_PA";
            this.txtDate_PA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_PA.Size = new System.Drawing.Size(79, 22);
            this.txtDate_PA.TabIndex = 2;
            this.txtDate_PA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_PA_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(539, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 592;
            this.label5.Text = "تاریخ پرداخت :";
            // 
            // cmbTaraf_Hesab
            // 
            this.cmbTaraf_Hesab.FormattingEnabled = true;
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(294, 45);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(245, 22);
            this.cmbTaraf_Hesab.TabIndex = 1;
            this.cmbTaraf_Hesab.DropDown += new System.EventHandler(this.cmbTaraf_Hesab_DropDown);
            this.cmbTaraf_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTaraf_Hesab_KeyDown);
            this.cmbTaraf_Hesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTaraf_Hesab_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(617, 49);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 591;
            this.label28.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(539, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 14);
            this.label2.TabIndex = 590;
            this.label2.Text = "دریافت کننده :";
            // 
            // T_J_PA
            // 
            this.T_J_PA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.T_J_PA.BackColor = System.Drawing.SystemColors.Control;
            this.T_J_PA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA.ForeColor = System.Drawing.Color.Maroon;
            this.T_J_PA.Location = new System.Drawing.Point(78, 552);
            this.T_J_PA.Name = "T_J_PA";
            this.T_J_PA.ReadOnly = true;
            this.T_J_PA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA.Size = new System.Drawing.Size(193, 15);
            this.T_J_PA.TabIndex = 603;
            this.T_J_PA.Text = "0";
            this.T_J_PA.TextChanged += new System.EventHandler(this.T_J_PA_TextChanged);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(724, 553);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(72, 50);
            this.btnDel.TabIndex = 8;
            this.btnDel.Text = "حذف (F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(152, 109);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 14);
            this.label19.TabIndex = 637;
            this.label19.Text = "شماره رسید پرداخت :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(148, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 14);
            this.label8.TabIndex = 644;
            this.label8.Text = "تاریخ ایجاد :";
            // 
            // TDate_Create
            // 
            this.TDate_Create.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TDate_Create.Enabled = false;
            this.TDate_Create.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TDate_Create.Location = new System.Drawing.Point(12, 11);
            this.TDate_Create.Multiline = true;
            this.TDate_Create.Name = "TDate_Create";
            this.TDate_Create.ReadOnly = true;
            this.TDate_Create.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TDate_Create.Size = new System.Drawing.Size(136, 24);
            this.TDate_Create.TabIndex = 643;
            this.TDate_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbType_Pardakht
            // 
            this.cmbType_Pardakht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Pardakht.FormattingEnabled = true;
            this.cmbType_Pardakht.Items.AddRange(new object[] {
            "پرداخت به مشتری",
            "پرداخت به تامین کننده",
            "پرداخت به کارمند",
            "پرداخت به تنخواه گردان ریالی",
            "پرداخت به بانک",
            "پرداخت به صندوق",
            "پرداخت به سایر"});
            this.cmbType_Pardakht.Location = new System.Drawing.Point(662, 9);
            this.cmbType_Pardakht.Name = "cmbType_Pardakht";
            this.cmbType_Pardakht.Size = new System.Drawing.Size(246, 22);
            this.cmbType_Pardakht.TabIndex = 0;
            this.cmbType_Pardakht.SelectedIndexChanged += new System.EventHandler(this.cmbType_Pardakht_SelectedIndexChanged);
            this.cmbType_Pardakht.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbType_Pardakht_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(972, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 14);
            this.label10.TabIndex = 648;
            this.label10.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(908, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 14);
            this.label14.TabIndex = 647;
            this.label14.Text = "پرداخت به :";
            // 
            // txtMablagh_Horof
            // 
            this.txtMablagh_Horof.Location = new System.Drawing.Point(55, 556);
            this.txtMablagh_Horof.MaxLength = 200;
            this.txtMablagh_Horof.Name = "txtMablagh_Horof";
            this.txtMablagh_Horof.ReadOnly = true;
            this.txtMablagh_Horof.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMablagh_Horof.Size = new System.Drawing.Size(18, 22);
            this.txtMablagh_Horof.TabIndex = 12;
            this.txtMablagh_Horof.Visible = false;
            // 
            // cmbID_tbl_PA
            // 
            this.cmbID_tbl_PA.FormattingEnabled = true;
            this.cmbID_tbl_PA.Location = new System.Drawing.Point(15, 106);
            this.cmbID_tbl_PA.Name = "cmbID_tbl_PA";
            this.cmbID_tbl_PA.Size = new System.Drawing.Size(136, 22);
            this.cmbID_tbl_PA.TabIndex = 649;
            this.cmbID_tbl_PA.DropDown += new System.EventHandler(this.cmbID_tbl_PA_DropDown);
            this.cmbID_tbl_PA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbID_tbl_PA_KeyDown);
            this.cmbID_tbl_PA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbID_tbl_PA_KeyPress);
            // 
            // txtID_tbl_S1
            // 
            this.txtID_tbl_S1.BackColor = System.Drawing.Color.White;
            this.txtID_tbl_S1.Location = new System.Drawing.Point(15, 76);
            this.txtID_tbl_S1.MaxLength = 50;
            this.txtID_tbl_S1.Name = "txtID_tbl_S1";
            this.txtID_tbl_S1.ReadOnly = true;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_S1.Size = new System.Drawing.Size(136, 22);
            this.txtID_tbl_S1.TabIndex = 1040;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(152, 79);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(105, 14);
            this.label25.TabIndex = 1039;
            this.label25.Text = "شماره عطف سند :";
            // 
            // txtID_Moein
            // 
            this.txtID_Moein.Location = new System.Drawing.Point(817, 45);
            this.txtID_Moein.MaxLength = 200;
            this.txtID_Moein.Name = "txtID_Moein";
            this.txtID_Moein.ReadOnly = true;
            this.txtID_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_Moein.Size = new System.Drawing.Size(15, 22);
            this.txtID_Moein.TabIndex = 1046;
            this.txtID_Moein.Text = "0";
            this.txtID_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID_Moein.Visible = false;
            // 
            // txtCode_Moein
            // 
            this.txtCode_Moein.Location = new System.Drawing.Point(662, 76);
            this.txtCode_Moein.Name = "txtCode_Moein";
            this.txtCode_Moein.ReadOnly = true;
            this.txtCode_Moein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Moein.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_Moein.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Moein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Moein.Size = new System.Drawing.Size(246, 22);
            this.txtCode_Moein.TabIndex = 1045;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Location = new System.Drawing.Point(968, 48);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(14, 14);
            this.label26.TabIndex = 1044;
            this.label26.Text = "*";
            // 
            // lbl2_Moein
            // 
            this.lbl2_Moein.AutoSize = true;
            this.lbl2_Moein.Location = new System.Drawing.Point(907, 79);
            this.lbl2_Moein.Name = "lbl2_Moein";
            this.lbl2_Moein.Size = new System.Drawing.Size(57, 14);
            this.lbl2_Moein.TabIndex = 1043;
            this.lbl2_Moein.Text = "کد معین :";
            // 
            // cmbMoein
            // 
            this.cmbMoein.Enabled = false;
            this.cmbMoein.FormattingEnabled = true;
            this.cmbMoein.Location = new System.Drawing.Point(662, 45);
            this.cmbMoein.Name = "cmbMoein";
            this.cmbMoein.Size = new System.Drawing.Size(246, 22);
            this.cmbMoein.TabIndex = 1041;
            this.cmbMoein.DropDown += new System.EventHandler(this.cmbMoein_DropDown);
            this.cmbMoein.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMoein_KeyDown);
            this.cmbMoein.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMoein_KeyPress);
            // 
            // lbl1_Moein
            // 
            this.lbl1_Moein.AutoSize = true;
            this.lbl1_Moein.Location = new System.Drawing.Point(908, 48);
            this.lbl1_Moein.Name = "lbl1_Moein";
            this.lbl1_Moein.Size = new System.Drawing.Size(58, 14);
            this.lbl1_Moein.TabIndex = 1042;
            this.lbl1_Moein.Text = "نام معین :";
            // 
            // txtDesc_PA
            // 
            this.txtDesc_PA.Location = new System.Drawing.Point(15, 136);
            this.txtDesc_PA.Name = "txtDesc_PA";
            this.txtDesc_PA.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDesc_PA.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDesc_PA.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDesc_PA.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDesc_PA.Size = new System.Drawing.Size(893, 22);
            this.txtDesc_PA.TabIndex = 1047;
            this.txtDesc_PA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesc_PA_KeyDown);
            this.txtDesc_PA.Leave += new System.EventHandler(this.txtDesc_PA_Leave);
            // 
            // txtCode_TarafHesab
            // 
            this.txtCode_TarafHesab.Location = new System.Drawing.Point(294, 76);
            this.txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            this.txtCode_TarafHesab.ReadOnly = true;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_TarafHesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_TarafHesab.Size = new System.Drawing.Size(245, 22);
            this.txtCode_TarafHesab.TabIndex = 1048;
            // 
            // txtType_Tafsir_In_Sayer
            // 
            this.txtType_Tafsir_In_Sayer.Location = new System.Drawing.Point(376, 45);
            this.txtType_Tafsir_In_Sayer.MaxLength = 200;
            this.txtType_Tafsir_In_Sayer.Name = "txtType_Tafsir_In_Sayer";
            this.txtType_Tafsir_In_Sayer.ReadOnly = true;
            this.txtType_Tafsir_In_Sayer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtType_Tafsir_In_Sayer.Size = new System.Drawing.Size(15, 22);
            this.txtType_Tafsir_In_Sayer.TabIndex = 1049;
            this.txtType_Tafsir_In_Sayer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtType_Tafsir_In_Sayer.Visible = false;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPeyvast.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPeyvast.FlatAppearance.BorderSize = 0;
            this.btnPeyvast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(558, 553);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(64, 50);
            this.btnPeyvast.TabIndex = 1050;
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // 
            // txtMbg_Arz
            // 
            this.txtMbg_Arz.Enabled = false;
            this.txtMbg_Arz.Location = new System.Drawing.Point(294, 106);
            this.txtMbg_Arz.MaxLength = 20;
            this.txtMbg_Arz.Name = "txtMbg_Arz";
            this.txtMbg_Arz.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMbg_Arz.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMbg_Arz.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMbg_Arz.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMbg_Arz.Size = new System.Drawing.Size(245, 22);
            this.txtMbg_Arz.TabIndex = 1056;
            this.txtMbg_Arz.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label27.Location = new System.Drawing.Point(541, 110);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(43, 13);
            this.label27.TabIndex = 1057;
            this.label27.Text = "نرخ ارز :";
            // 
            // lblCode_Arz
            // 
            this.lblCode_Arz.ForeColor = System.Drawing.Color.Maroon;
            this.lblCode_Arz.Location = new System.Drawing.Point(607, 109);
            this.lblCode_Arz.Name = "lblCode_Arz";
            this.lblCode_Arz.Size = new System.Drawing.Size(52, 16);
            this.lblCode_Arz.TabIndex = 1055;
            // 
            // txtID_tbl_Arz
            // 
            this.txtID_tbl_Arz.Location = new System.Drawing.Point(811, 106);
            this.txtID_tbl_Arz.MaxLength = 150;
            this.txtID_tbl_Arz.Name = "txtID_tbl_Arz";
            this.txtID_tbl_Arz.ReadOnly = true;
            this.txtID_tbl_Arz.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Arz.TabIndex = 1054;
            this.txtID_tbl_Arz.Text = "0";
            this.txtID_tbl_Arz.Visible = false;
            // 
            // chkArz
            // 
            this.chkArz.AutoSize = true;
            this.chkArz.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkArz.ForeColor = System.Drawing.Color.Maroon;
            this.chkArz.Location = new System.Drawing.Point(935, 110);
            this.chkArz.Name = "chkArz";
            this.chkArz.Size = new System.Drawing.Size(15, 14);
            this.chkArz.TabIndex = 1053;
            this.chkArz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkArz.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkArz.CheckedChanged += new System.EventHandler(this.chkArz_CheckedChanged);
            // 
            // cmbName_Arz
            // 
            this.cmbName_Arz.Enabled = false;
            this.cmbName_Arz.FormattingEnabled = true;
            this.cmbName_Arz.Location = new System.Drawing.Point(662, 106);
            this.cmbName_Arz.Name = "cmbName_Arz";
            this.cmbName_Arz.Size = new System.Drawing.Size(246, 22);
            this.cmbName_Arz.TabIndex = 1051;
            this.cmbName_Arz.DropDown += new System.EventHandler(this.cmbName_Arz_DropDown);
            this.cmbName_Arz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Arz_KeyDown);
            this.cmbName_Arz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Arz_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(908, 110);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(26, 14);
            this.label29.TabIndex = 1052;
            this.label29.Text = "ارز :";
            // 
            // menuSms
            // 
            menuSms.AutoSize = false;
            menuSms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            menuSms.Dock = System.Windows.Forms.DockStyle.None;
            menuSms.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuSms.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuSms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripComboBox1,
            this.toolStripMenuItem16});
            menuSms.Location = new System.Drawing.Point(429, 557);
            menuSms.Name = "menuSms";
            menuSms.Size = new System.Drawing.Size(66, 47);
            menuSms.TabIndex = 1244;
            menuSms.Text = "پیامک - ایمیل";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AutoSize = false;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SmsCustomer,
            this.SmsBoss,
            this.toolStripMenuItem2,
            this.EmailCustomer,
            this.EmailBoss});
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(60, 50);
            this.toolStripMenuItem1.ToolTipText = "پیامک - ایمیل";
            // 
            // SmsCustomer
            // 
            this.SmsCustomer.Name = "SmsCustomer";
            this.SmsCustomer.Size = new System.Drawing.Size(279, 22);
            this.SmsCustomer.Text = "ارسال پیامک به مشتری";
            this.SmsCustomer.Click += new System.EventHandler(this.SmsCustomer_Click);
            // 
            // SmsBoss
            // 
            this.SmsBoss.Name = "SmsBoss";
            this.SmsBoss.Size = new System.Drawing.Size(279, 22);
            this.SmsBoss.Text = "ارسال پیامک به مدیر عامل شرکت";
            this.SmsBoss.Click += new System.EventHandler(this.SmsBoss_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(276, 6);
            // 
            // EmailCustomer
            // 
            this.EmailCustomer.Name = "EmailCustomer";
            this.EmailCustomer.Size = new System.Drawing.Size(279, 22);
            this.EmailCustomer.Text = "ارسال ایمیل به مشتری";
            this.EmailCustomer.Click += new System.EventHandler(this.EmailCustomer_Click);
            // 
            // EmailBoss
            // 
            this.EmailBoss.Name = "EmailBoss";
            this.EmailBoss.Size = new System.Drawing.Size(279, 22);
            this.EmailBoss.Text = "ارسال ایمیل به مدیر عامل شرکت";
            this.EmailBoss.Click += new System.EventHandler(this.EmailBoss_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 43);
            this.toolStripComboBox1.Visible = false;
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(12, 43);
            // 
            // frmPardakht
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 611);
            this.Controls.Add(menuSms);
            this.Controls.Add(menuStrip3);
            this.Controls.Add(this.txtMbg_Arz);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.lblCode_Arz);
            this.Controls.Add(this.txtID_tbl_Arz);
            this.Controls.Add(this.chkArz);
            this.Controls.Add(this.cmbName_Arz);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.txtType_Tafsir_In_Sayer);
            this.Controls.Add(this.txtCode_TarafHesab);
            this.Controls.Add(this.txtDesc_PA);
            this.Controls.Add(this.txtID_Moein);
            this.Controls.Add(this.txtCode_Moein);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.lbl2_Moein);
            this.Controls.Add(this.cmbMoein);
            this.Controls.Add(this.lbl1_Moein);
            this.Controls.Add(this.txtID_tbl_S1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.cmbID_tbl_PA);
            this.Controls.Add(this.cmbType_Pardakht);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TDate_Create);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.pictureEdit);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TUserName);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.chkUse_AvalD);
            this.Controls.Add(this.T_J_PA);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDate_PA);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbTaraf_Hesab);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMablagh_Horof);
            this.Controls.Add(this.btnBack);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPardakht";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " برگه پرداخت";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPardakht_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPardakht_FormClosed);
            this.Load += new System.EventHandler(this.frmPardakht_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPardakht_KeyDown);
            menuStrip3.ResumeLayout(false);
            menuStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgKhrj_Ch)).EndInit();
            this.tabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGChek)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGBardasht_Az_Hesab)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgS)).EndInit();
            menuSms.ResumeLayout(false);
            menuSms.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
