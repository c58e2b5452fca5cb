/*
 * Builds the form's controls, including account pickers, date and user filters, a result grid with
 * search boxes and debit/credit totals, and wires their events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DataLayer;

using EvlaLix.Amaliyat_Maly;
 
using System.IO.Compression;


using DorlaRex;
using System.Net.Sockets;
using System.Net.Http;
using Newtonsoft.Json;
using System.Runtime.Remoting.Contexts;
using ClassLayer;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmGardesh : Form
    {

        /// <summary>
        /// Layout and grid initialization are suspended first and resumed only after all properties
        /// are set, so each control is arranged once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGardesh));
            System.Windows.Forms.MenuStrip menuStrip1;
            System.Windows.Forms.MenuStrip btnExport_Excel;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.E1 = new System.Windows.Forms.ToolStripMenuItem();
            this.E2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailBoss1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox4 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itmSanad = new System.Windows.Forms.ToolStripMenuItem();
            this.itmTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl2_Search = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TDate2 = new System.Windows.Forms.MaskedTextBox();
            this.TDate1 = new System.Windows.Forms.MaskedTextBox();
            this.cmbType_TarafHesab = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnSearch_All = new System.Windows.Forms.Button();
            this.txtID_T = new System.Windows.Forms.TextBox();
            this.btnSearch_Sarfasl = new System.Windows.Forms.Button();
            this.cmbName_Hesab_Sarfasl_Tafsil = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCode_Hesab_Sarfasl_Tafsil = new System.Windows.Forms.TextBox();
            this.txtID_M = new System.Windows.Forms.TextBox();
            this.cmbName_Hesab_Sarfasl_Moein = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCode_Hesab_Sarfasl_Moein = new System.Windows.Forms.TextBox();
            this.txtID_K = new System.Windows.Forms.TextBox();
            this.cmbName_Hesab_Sarfasl_Koll = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCode_Hesab_Sarfasl_Koll = new System.Windows.Forms.TextBox();
            this.txtID_Group = new System.Windows.Forms.TextBox();
            this.cmbName_Hesab_Sarfasl_Group = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCode_Hesab_Sarfasl_Group = new System.Windows.Forms.TextBox();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnSearch_TarafHesab = new System.Windows.Forms.Button();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.cmbName_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCode_TarafHesab = new System.Windows.Forms.TextBox();
            this.chkEftetahye = new System.Windows.Forms.CheckBox();
            this.chkSod_Zyani = new System.Windows.Forms.CheckBox();
            this.chkEkhtetamye = new System.Windows.Forms.CheckBox();
            this.txtJ_Bedehkar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_Bestankar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAvalDore_Bestankar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAvalDore_Bedehkar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtFinal_Bestankar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtFinal_Bedehkar = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_Bestankar_Selected = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJ_Bedehkar_Selected = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSearchBestankar_S2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchBedehkar_S2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchDesc_S2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchID_tbl_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchNumber_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtSearchDate_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ClmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Date_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bedehkar_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bestankar_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mande_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Mande_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsGt_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsKt_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Koll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hst_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Hesab_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RunningTotal_Bedehkar_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RunningTotal_Bestankar_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_By_Tb_N_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_By_Tb_I_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            btnExport_Excel = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            menuStrip1.SuspendLayout();
            btnExport_Excel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip2
            // 
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = System.Drawing.Color.Transparent;
            menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.toolStripComboBox2,
            this.toolStripMenuItem9});
            menuStrip2.Location = new System.Drawing.Point(156, 137);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1129;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2,
            this.p3});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(42, 40);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(489, 26);
            this.p1.Text = "چاپ 1";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(489, 26);
            this.p2.Text = "چاپ به تفکیک معین";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(489, 26);
            this.p3.Text = "چاپ همه حسابهای معین تفصیل بصورت تجمیعی";
            this.p3.Click += new System.EventHandler(this.p3_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 35);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(14, 35);
            // 
            // menuStrip1
            // 
            menuStrip1.AutoSize = false;
            menuStrip1.BackColor = System.Drawing.Color.Transparent;
            menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripComboBox1,
            this.toolStripMenuItem5});
            menuStrip1.Location = new System.Drawing.Point(105, 137);
            menuStrip1.Name = "btnExport_Excel";
            menuStrip1.Size = new System.Drawing.Size(49, 39);
            menuStrip1.TabIndex = 1140;
            menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AutoSize = false;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.E1,
            this.E2});
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(42, 40);
            // 
            // E1
            // 
            this.E1.Name = "E1";
            this.E1.Size = new System.Drawing.Size(433, 26);
            this.E1.Text = "خروجی لیست";
            this.E1.Click += new System.EventHandler(this.E1_Click);
            // 
            // E2
            // 
            this.E2.Name = "E2";
            this.E2.Size = new System.Drawing.Size(433, 26);
            this.E2.Text = "خروجی با اطلاعات گروه/کل/معین/تفصیل";
            this.E2.Click += new System.EventHandler(this.E2_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 35);
            this.toolStripComboBox1.Visible = false;
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(14, 35);
            // 
            // btnExport_Excel
            // 
            btnExport_Excel.AutoSize = false;
            btnExport_Excel.BackColor = System.Drawing.Color.Transparent;
            btnExport_Excel.Dock = System.Windows.Forms.DockStyle.None;
            btnExport_Excel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnExport_Excel.ImageScalingSize = new System.Drawing.Size(20, 20);
            btnExport_Excel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripComboBox4,
            this.toolStripMenuItem7});
            btnExport_Excel.Location = new System.Drawing.Point(44, 137);
            btnExport_Excel.Name = "menuStrip1";
            btnExport_Excel.Size = new System.Drawing.Size(51, 41);
            btnExport_Excel.TabIndex = 1163;
            btnExport_Excel.Text = "menuStrip1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AutoSize = false;
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SmsCustomer,
            this.EmailCustomer,
            this.toolStripMenuItem4,
            this.SmsBoss,
            this.EmailBoss1});
            this.toolStripMenuItem2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(42, 40);
            // 
            // SmsCustomer
            // 
            this.SmsCustomer.Name = "SmsCustomer";
            this.SmsCustomer.Size = new System.Drawing.Size(563, 26);
            this.SmsCustomer.Text = "ارسال پیامک، مانده طرفحساب به مشتری";
            this.SmsCustomer.Click += new System.EventHandler(this.SmsCustomer_Click);
            // 
            // EmailCustomer
            // 
            this.EmailCustomer.Name = "EmailCustomer";
            this.EmailCustomer.Size = new System.Drawing.Size(563, 26);
            this.EmailCustomer.Text = "ارسال ایمیل، چاپ مانده طرفحساب به مشتری";
            this.EmailCustomer.Click += new System.EventHandler(this.EmailCustomer_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(560, 6);
            // 
            // SmsBoss
            // 
            this.SmsBoss.Name = "SmsBoss";
            this.SmsBoss.Size = new System.Drawing.Size(563, 26);
            this.SmsBoss.Text = "ارسال پیامک، مانده حساب جستجو شده به مدیر عامل";
            this.SmsBoss.Click += new System.EventHandler(this.SmsBoss_Click);
            // 
            // EmailBoss1
            // 
            this.EmailBoss1.Name = "EmailBoss1";
            this.EmailBoss1.Size = new System.Drawing.Size(563, 26);
            this.EmailBoss1.Text = "ارسال ایمیل، چاپ مانده حساب جستجو شده به مدیر عامل";
            this.EmailBoss1.Click += new System.EventHandler(this.EmailBoss1_Click);
            // 
            // toolStripComboBox4
            // 
            this.toolStripComboBox4.Name = "toolStripComboBox4";
            this.toolStripComboBox4.Size = new System.Drawing.Size(121, 37);
            this.toolStripComboBox4.Visible = false;
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(14, 37);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(4);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmRadif,
            this.Selected,
            this.Date_S1,
            this.Number_S1,
            this.ID_tbl_S1,
            this.Desc_S2,
            this.Bedehkar_S2,
            this.Bestankar_S2,
            this.Mande_Hesab,
            this.Type_Mande_Hesab,
            this.Username,
            this.Code_HsGt_S2,
            this.Name_Hesab_Sarfasl_Group,
            this.Code_HsKt_S2,
            this.Name_Hesab_Sarfasl_Koll,
            this.Code_HsMt_S2,
            this.Name_Hesab_Sarfasl_Moein,
            this.Code_Hst_S2,
            this.Name_Hst_S2,
            this.Code_Hesab_Sarfasl_Moein,
            this.Name_Hesab,
            this.Name_tbl_Self_Hesab_S2,
            this.RunningTotal_Bedehkar_S2,
            this.J_Bedehkar,
            this.RunningTotal_Bestankar_S2,
            this.J_Bestankar,
            this.Created_By_Tb_N_S2,
            this.Created_By_Tb_I_S2,
            this.ID_tbl_Self_Hesab_S2});
            this.dg.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle3;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(0, 227);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowHeadersWidth = 51;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dg.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1154, 362);
            this.dg.TabIndex = 10;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmSanad,
            this.itmTransaction});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(223, 52);
            // 
            // itmSanad
            // 
            this.itmSanad.Name = "itmSanad";
            this.itmSanad.Size = new System.Drawing.Size(222, 24);
            this.itmSanad.Text = "نمایش سند";
            this.itmSanad.Click += new System.EventHandler(this.itmSanad_Click);
            // 
            // itmTransaction
            // 
            this.itmTransaction.Name = "itmTransaction";
            this.itmTransaction.Size = new System.Drawing.Size(222, 24);
            this.itmTransaction.Text = "نمایش عملیات مربوطه";
            this.itmTransaction.Click += new System.EventHandler(this.itmTransaction_Click);
            // 
            // lbl2_Search
            // 
            this.lbl2_Search.AutoSize = true;
            this.lbl2_Search.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl2_Search.ForeColor = System.Drawing.Color.Black;
            this.lbl2_Search.Location = new System.Drawing.Point(486, 176);
            this.lbl2_Search.Name = "lbl2_Search";
            this.lbl2_Search.Size = new System.Drawing.Size(74, 18);
            this.lbl2_Search.TabIndex = 594;
            this.lbl2_Search.Text = "پایان دوره :";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(25, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(268, 1);
            this.label5.TabIndex = 604;
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(22, 13);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(199, 26);
            this.cmbUser.TabIndex = 4;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(221, 15);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(88, 22);
            this.chkUser.TabIndex = 3;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(236, 51);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(72, 22);
            this.chkDate.TabIndex = 5;
            this.chkDate.Text = "از تاریخ";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(107, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 18);
            this.label9.TabIndex = 600;
            this.label9.Text = "تا تاریخ";
            // 
            // TDate2
            // 
            this.TDate2.Enabled = false;
            this.TDate2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TDate2.ForeColor = System.Drawing.Color.Black;
            this.TDate2.Location = new System.Drawing.Point(22, 49);
            this.TDate2.Mask = "####/##/##";
            this.TDate2.Name = "TDate2";
            this.TDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate2.Size = new System.Drawing.Size(79, 26);
            this.TDate2.TabIndex = 7;
            // 
            // TDate1
            // 
            this.TDate1.Enabled = false;
            this.TDate1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TDate1.ForeColor = System.Drawing.Color.Black;
            this.TDate1.Location = new System.Drawing.Point(151, 51);
            this.TDate1.Mask = "####/##/##";
            this.TDate1.Name = "TDate1";
            this.TDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate1.Size = new System.Drawing.Size(73, 26);
            this.TDate1.TabIndex = 6;
            // 
            // cmbType_TarafHesab
            // 
            this.cmbType_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_TarafHesab.FormattingEnabled = true;
            this.cmbType_TarafHesab.Items.AddRange(new object[] {
            "مشاهده مانده طرفحساب در حالت کلی",
            "مشاهده مانده طرفحساب در حالت مشتری",
            "مشاهده مانده طرفحساب در حالت تامین کننده",
            "مشاهده مانده طرفحساب در حالت کارمند / بازاریاب"});
            this.cmbType_TarafHesab.Location = new System.Drawing.Point(5, 61);
            this.cmbType_TarafHesab.Name = "cmbType_TarafHesab";
            this.cmbType_TarafHesab.Size = new System.Drawing.Size(307, 24);
            this.cmbType_TarafHesab.TabIndex = 2;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(486, 151);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 18);
            this.label3.TabIndex = 653;
            this.label3.Text = "اول دوره :";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(439, 599);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 21);
            this.label4.TabIndex = 657;
            this.label4.Text = "جمع بدهکار :";
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(728, 170);
            this.txt1.MaxLength = 200;
            this.txt1.Name = "txt1";
            this.txt1.ReadOnly = true;
            this.txt1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt1.Size = new System.Drawing.Size(426, 24);
            this.txt1.TabIndex = 660;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(297, 84);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(92, 18);
            this.label12.TabIndex = 1100;
            this.label12.Text = "مرتب سازی :";
            // 
            // cmbSort
            // 
            this.cmbSort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbSort.ForeColor = System.Drawing.Color.Black;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "به ترتیب ثبت در سیستم",
            "به ترتیب تاریخ سند",
            "به ترتیب شماره سند"});
            this.cmbSort.Location = new System.Drawing.Point(22, 80);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(273, 26);
            this.cmbSort.TabIndex = 1099;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btnSearch_All);
            this.groupPanel1.Controls.Add(this.txtID_T);
            this.groupPanel1.Controls.Add(this.btnSearch_Sarfasl);
            this.groupPanel1.Controls.Add(this.cmbName_Hesab_Sarfasl_Tafsil);
            this.groupPanel1.Controls.Add(this.label15);
            this.groupPanel1.Controls.Add(this.label16);
            this.groupPanel1.Controls.Add(this.txtCode_Hesab_Sarfasl_Tafsil);
            this.groupPanel1.Controls.Add(this.txtID_M);
            this.groupPanel1.Controls.Add(this.cmbName_Hesab_Sarfasl_Moein);
            this.groupPanel1.Controls.Add(this.label11);
            this.groupPanel1.Controls.Add(this.label13);
            this.groupPanel1.Controls.Add(this.txtCode_Hesab_Sarfasl_Moein);
            this.groupPanel1.Controls.Add(this.txtID_K);
            this.groupPanel1.Controls.Add(this.cmbName_Hesab_Sarfasl_Koll);
            this.groupPanel1.Controls.Add(this.label8);
            this.groupPanel1.Controls.Add(this.label10);
            this.groupPanel1.Controls.Add(this.txtCode_Hesab_Sarfasl_Koll);
            this.groupPanel1.Controls.Add(this.txtID_Group);
            this.groupPanel1.Controls.Add(this.cmbName_Hesab_Sarfasl_Group);
            this.groupPanel1.Controls.Add(this.label6);
            this.groupPanel1.Controls.Add(this.label7);
            this.groupPanel1.Controls.Add(this.txtCode_Hesab_Sarfasl_Group);
            this.groupPanel1.Location = new System.Drawing.Point(728, 8);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(426, 158);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 1101;
            this.groupPanel1.Text = "گردش حساب های سرفصل";
            // 
            // btnSearch_All
            // 
            this.btnSearch_All.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch_All.Image")));
            this.btnSearch_All.Location = new System.Drawing.Point(220, 110);
            this.btnSearch_All.Name = "btnSearch_All";
            this.btnSearch_All.Size = new System.Drawing.Size(197, 26);
            this.btnSearch_All.TabIndex = 613;
            this.btnSearch_All.Text = "نمایش گردش تمامی حساب ها";
            this.btnSearch_All.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_All.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSearch_All.UseVisualStyleBackColor = true;
            this.btnSearch_All.Click += new System.EventHandler(this.btnSearch_All_Click);
            // 
            // txtID_T
            // 
            this.txtID_T.Location = new System.Drawing.Point(258, 86);
            this.txtID_T.MaxLength = 200;
            this.txtID_T.Name = "txtID_T";
            this.txtID_T.ReadOnly = true;
            this.txtID_T.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_T.Size = new System.Drawing.Size(15, 24);
            this.txtID_T.TabIndex = 610;
            this.txtID_T.Text = "0";
            this.txtID_T.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID_T.Visible = false;
            // 
            // btnSearch_Sarfasl
            // 
            this.btnSearch_Sarfasl.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch_Sarfasl.Image")));
            this.btnSearch_Sarfasl.Location = new System.Drawing.Point(8, 111);
            this.btnSearch_Sarfasl.Name = "btnSearch_Sarfasl";
            this.btnSearch_Sarfasl.Size = new System.Drawing.Size(206, 25);
            this.btnSearch_Sarfasl.TabIndex = 2;
            this.btnSearch_Sarfasl.Text = "جستجو";
            this.btnSearch_Sarfasl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_Sarfasl.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSearch_Sarfasl.UseVisualStyleBackColor = true;
            this.btnSearch_Sarfasl.Click += new System.EventHandler(this.btnSearch_Sarfasl_Click);
            // 
            // cmbName_Hesab_Sarfasl_Tafsil
            // 
            this.cmbName_Hesab_Sarfasl_Tafsil.FormattingEnabled = true;
            this.cmbName_Hesab_Sarfasl_Tafsil.Location = new System.Drawing.Point(125, 86);
            this.cmbName_Hesab_Sarfasl_Tafsil.Name = "cmbName_Hesab_Sarfasl_Tafsil";
            this.cmbName_Hesab_Sarfasl_Tafsil.Size = new System.Drawing.Size(213, 24);
            this.cmbName_Hesab_Sarfasl_Tafsil.TabIndex = 608;
            this.cmbName_Hesab_Sarfasl_Tafsil.DropDown += new System.EventHandler(this.cmbName_Hesab_Sarfasl_Tafsil_DropDown);
            this.cmbName_Hesab_Sarfasl_Tafsil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_Sarfasl_Tafsil_KeyDown);
            this.cmbName_Hesab_Sarfasl_Tafsil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_Sarfasl_Tafsil_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(342, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(97, 17);
            this.label15.TabIndex = 609;
            this.label15.Text = "حساب تفصیل :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(88, 89);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 17);
            this.label16.TabIndex = 611;
            this.label16.Text = "کد :";
            // 
            // txtCode_Hesab_Sarfasl_Tafsil
            // 
            this.txtCode_Hesab_Sarfasl_Tafsil.Location = new System.Drawing.Point(8, 86);
            this.txtCode_Hesab_Sarfasl_Tafsil.MaxLength = 200;
            this.txtCode_Hesab_Sarfasl_Tafsil.Name = "txtCode_Hesab_Sarfasl_Tafsil";
            this.txtCode_Hesab_Sarfasl_Tafsil.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Tafsil.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_Hesab_Sarfasl_Tafsil.Size = new System.Drawing.Size(79, 24);
            this.txtCode_Hesab_Sarfasl_Tafsil.TabIndex = 612;
            // 
            // txtID_M
            // 
            this.txtID_M.Location = new System.Drawing.Point(258, 60);
            this.txtID_M.MaxLength = 200;
            this.txtID_M.Name = "txtID_M";
            this.txtID_M.ReadOnly = true;
            this.txtID_M.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_M.Size = new System.Drawing.Size(15, 24);
            this.txtID_M.TabIndex = 605;
            this.txtID_M.Text = "0";
            this.txtID_M.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID_M.Visible = false;
            // 
            // cmbName_Hesab_Sarfasl_Moein
            // 
            this.cmbName_Hesab_Sarfasl_Moein.FormattingEnabled = true;
            this.cmbName_Hesab_Sarfasl_Moein.Location = new System.Drawing.Point(125, 60);
            this.cmbName_Hesab_Sarfasl_Moein.Name = "cmbName_Hesab_Sarfasl_Moein";
            this.cmbName_Hesab_Sarfasl_Moein.Size = new System.Drawing.Size(213, 24);
            this.cmbName_Hesab_Sarfasl_Moein.TabIndex = 603;
            this.cmbName_Hesab_Sarfasl_Moein.DropDown += new System.EventHandler(this.cmbName_Hesab_Sarfasl_Moein_DropDown);
            this.cmbName_Hesab_Sarfasl_Moein.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_Sarfasl_Moein_KeyDown);
            this.cmbName_Hesab_Sarfasl_Moein.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_Sarfasl_Moein_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(342, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 17);
            this.label11.TabIndex = 604;
            this.label11.Text = "حساب معین :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(88, 63);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 17);
            this.label13.TabIndex = 606;
            this.label13.Text = "کد :";
            // 
            // txtCode_Hesab_Sarfasl_Moein
            // 
            this.txtCode_Hesab_Sarfasl_Moein.Location = new System.Drawing.Point(8, 60);
            this.txtCode_Hesab_Sarfasl_Moein.MaxLength = 200;
            this.txtCode_Hesab_Sarfasl_Moein.Name = "txtCode_Hesab_Sarfasl_Moein";
            this.txtCode_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_Hesab_Sarfasl_Moein.Size = new System.Drawing.Size(79, 24);
            this.txtCode_Hesab_Sarfasl_Moein.TabIndex = 607;
            // 
            // txtID_K
            // 
            this.txtID_K.Location = new System.Drawing.Point(258, 34);
            this.txtID_K.MaxLength = 200;
            this.txtID_K.Name = "txtID_K";
            this.txtID_K.ReadOnly = true;
            this.txtID_K.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_K.Size = new System.Drawing.Size(15, 24);
            this.txtID_K.TabIndex = 600;
            this.txtID_K.Text = "0";
            this.txtID_K.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID_K.Visible = false;
            // 
            // cmbName_Hesab_Sarfasl_Koll
            // 
            this.cmbName_Hesab_Sarfasl_Koll.FormattingEnabled = true;
            this.cmbName_Hesab_Sarfasl_Koll.Location = new System.Drawing.Point(125, 34);
            this.cmbName_Hesab_Sarfasl_Koll.Name = "cmbName_Hesab_Sarfasl_Koll";
            this.cmbName_Hesab_Sarfasl_Koll.Size = new System.Drawing.Size(213, 24);
            this.cmbName_Hesab_Sarfasl_Koll.TabIndex = 598;
            this.cmbName_Hesab_Sarfasl_Koll.DropDown += new System.EventHandler(this.cmbName_Hesab_Sarfasl_Koll_DropDown);
            this.cmbName_Hesab_Sarfasl_Koll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_Sarfasl_Koll_KeyDown);
            this.cmbName_Hesab_Sarfasl_Koll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_Sarfasl_Koll_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(342, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 17);
            this.label8.TabIndex = 599;
            this.label8.Text = "حساب کل :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(88, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 17);
            this.label10.TabIndex = 601;
            this.label10.Text = "کد :";
            // 
            // txtCode_Hesab_Sarfasl_Koll
            // 
            this.txtCode_Hesab_Sarfasl_Koll.Location = new System.Drawing.Point(8, 34);
            this.txtCode_Hesab_Sarfasl_Koll.MaxLength = 200;
            this.txtCode_Hesab_Sarfasl_Koll.Name = "txtCode_Hesab_Sarfasl_Koll";
            this.txtCode_Hesab_Sarfasl_Koll.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_Hesab_Sarfasl_Koll.Size = new System.Drawing.Size(79, 24);
            this.txtCode_Hesab_Sarfasl_Koll.TabIndex = 602;
            // 
            // txtID_Group
            // 
            this.txtID_Group.Location = new System.Drawing.Point(258, 7);
            this.txtID_Group.MaxLength = 200;
            this.txtID_Group.Name = "txtID_Group";
            this.txtID_Group.ReadOnly = true;
            this.txtID_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_Group.Size = new System.Drawing.Size(15, 24);
            this.txtID_Group.TabIndex = 595;
            this.txtID_Group.Text = "0";
            this.txtID_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID_Group.Visible = false;
            // 
            // cmbName_Hesab_Sarfasl_Group
            // 
            this.cmbName_Hesab_Sarfasl_Group.FormattingEnabled = true;
            this.cmbName_Hesab_Sarfasl_Group.Location = new System.Drawing.Point(125, 7);
            this.cmbName_Hesab_Sarfasl_Group.Name = "cmbName_Hesab_Sarfasl_Group";
            this.cmbName_Hesab_Sarfasl_Group.Size = new System.Drawing.Size(213, 24);
            this.cmbName_Hesab_Sarfasl_Group.TabIndex = 593;
            this.cmbName_Hesab_Sarfasl_Group.DropDown += new System.EventHandler(this.cmbName_Hesab_Sarfasl_Group_DropDown);
            this.cmbName_Hesab_Sarfasl_Group.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_Sarfasl_Group_KeyDown);
            this.cmbName_Hesab_Sarfasl_Group.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_Sarfasl_Group_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(342, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 17);
            this.label6.TabIndex = 594;
            this.label6.Text = "حساب گروه :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(88, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 596;
            this.label7.Text = "کد :";
            // 
            // txtCode_Hesab_Sarfasl_Group
            // 
            this.txtCode_Hesab_Sarfasl_Group.Location = new System.Drawing.Point(8, 7);
            this.txtCode_Hesab_Sarfasl_Group.MaxLength = 200;
            this.txtCode_Hesab_Sarfasl_Group.Name = "txtCode_Hesab_Sarfasl_Group";
            this.txtCode_Hesab_Sarfasl_Group.ReadOnly = true;
            this.txtCode_Hesab_Sarfasl_Group.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_Hesab_Sarfasl_Group.Size = new System.Drawing.Size(79, 24);
            this.txtCode_Hesab_Sarfasl_Group.TabIndex = 597;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.btnSearch_TarafHesab);
            this.groupPanel2.Controls.Add(this.txtID_tbl_TarafHesab);
            this.groupPanel2.Controls.Add(this.cmbName_TarafHesab);
            this.groupPanel2.Controls.Add(this.label23);
            this.groupPanel2.Controls.Add(this.label24);
            this.groupPanel2.Controls.Add(this.txtCode_TarafHesab);
            this.groupPanel2.Controls.Add(this.cmbType_TarafHesab);
            this.groupPanel2.Location = new System.Drawing.Point(388, 8);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(325, 138);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 1102;
            this.groupPanel2.Text = "گردش حساب های طرفحساب";
            // 
            // btnSearch_TarafHesab
            // 
            this.btnSearch_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch_TarafHesab.Image")));
            this.btnSearch_TarafHesab.Location = new System.Drawing.Point(5, 89);
            this.btnSearch_TarafHesab.Name = "btnSearch_TarafHesab";
            this.btnSearch_TarafHesab.Size = new System.Drawing.Size(307, 27);
            this.btnSearch_TarafHesab.TabIndex = 2;
            this.btnSearch_TarafHesab.UseVisualStyleBackColor = true;
            this.btnSearch_TarafHesab.Click += new System.EventHandler(this.btnSearch_TarafHesab_Click);
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(120, 7);
            this.txtID_tbl_TarafHesab.MaxLength = 200;
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.ReadOnly = true;
            this.txtID_tbl_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(32, 24);
            this.txtID_tbl_TarafHesab.TabIndex = 595;
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtID_tbl_TarafHesab.Visible = false;
            // 
            // cmbName_TarafHesab
            // 
            this.cmbName_TarafHesab.FormattingEnabled = true;
            this.cmbName_TarafHesab.Location = new System.Drawing.Point(5, 7);
            this.cmbName_TarafHesab.Name = "cmbName_TarafHesab";
            this.cmbName_TarafHesab.Size = new System.Drawing.Size(212, 24);
            this.cmbName_TarafHesab.TabIndex = 593;
            this.cmbName_TarafHesab.DropDown += new System.EventHandler(this.cmbName_TarafHesab_DropDown);
            this.cmbName_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_TarafHesab_KeyDown);
            this.cmbName_TarafHesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_TarafHesab_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(221, 10);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 17);
            this.label23.TabIndex = 594;
            this.label23.Text = "نام طرفحساب";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(219, 38);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(97, 17);
            this.label24.TabIndex = 596;
            this.label24.Text = "کد طرفحساب :";
            // 
            // txtCode_TarafHesab
            // 
            this.txtCode_TarafHesab.Location = new System.Drawing.Point(5, 35);
            this.txtCode_TarafHesab.MaxLength = 200;
            this.txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            this.txtCode_TarafHesab.ReadOnly = true;
            this.txtCode_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_TarafHesab.Size = new System.Drawing.Size(212, 24);
            this.txtCode_TarafHesab.TabIndex = 597;
            // 
            // chkEftetahye
            // 
            this.chkEftetahye.AutoSize = true;
            this.chkEftetahye.Checked = true;
            this.chkEftetahye.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEftetahye.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkEftetahye.ForeColor = System.Drawing.Color.Black;
            this.chkEftetahye.Location = new System.Drawing.Point(222, 110);
            this.chkEftetahye.Name = "chkEftetahye";
            this.chkEftetahye.Size = new System.Drawing.Size(86, 22);
            this.chkEftetahye.TabIndex = 1128;
            this.chkEftetahye.Text = "افتتاحیه";
            this.chkEftetahye.UseVisualStyleBackColor = true;
            // 
            // chkSod_Zyani
            // 
            this.chkSod_Zyani.AutoSize = true;
            this.chkSod_Zyani.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkSod_Zyani.ForeColor = System.Drawing.Color.Black;
            this.chkSod_Zyani.Location = new System.Drawing.Point(106, 110);
            this.chkSod_Zyani.Name = "chkSod_Zyani";
            this.chkSod_Zyani.Size = new System.Drawing.Size(116, 22);
            this.chkSod_Zyani.TabIndex = 1127;
            this.chkSod_Zyani.Text = "سود و زیانی";
            this.chkSod_Zyani.UseVisualStyleBackColor = true;
            // 
            // chkEkhtetamye
            // 
            this.chkEkhtetamye.AutoSize = true;
            this.chkEkhtetamye.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkEkhtetamye.ForeColor = System.Drawing.Color.Black;
            this.chkEkhtetamye.Location = new System.Drawing.Point(22, 110);
            this.chkEkhtetamye.Name = "chkEkhtetamye";
            this.chkEkhtetamye.Size = new System.Drawing.Size(87, 22);
            this.chkEkhtetamye.TabIndex = 1126;
            this.chkEkhtetamye.Text = "اختتامیه";
            this.chkEkhtetamye.UseVisualStyleBackColor = true;
            // 
            // txtJ_Bedehkar
            // 
            this.txtJ_Bedehkar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtJ_Bedehkar.Location = new System.Drawing.Point(283, 598);
            this.txtJ_Bedehkar.MaxLength = 500;
            this.txtJ_Bedehkar.Name = "txtJ_Bedehkar";
            this.txtJ_Bedehkar.ReadOnly = true;
            this.txtJ_Bedehkar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_Bedehkar.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_Bedehkar.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtJ_Bedehkar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_Bedehkar.Size = new System.Drawing.Size(153, 26);
            this.txtJ_Bedehkar.TabIndex = 1130;
            this.txtJ_Bedehkar.Text = "0";
            // 
            // txtJ_Bestankar
            // 
            this.txtJ_Bestankar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtJ_Bestankar.Location = new System.Drawing.Point(12, 596);
            this.txtJ_Bestankar.MaxLength = 500;
            this.txtJ_Bestankar.Name = "txtJ_Bestankar";
            this.txtJ_Bestankar.ReadOnly = true;
            this.txtJ_Bestankar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_Bestankar.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_Bestankar.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtJ_Bestankar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_Bestankar.Size = new System.Drawing.Size(171, 26);
            this.txtJ_Bestankar.TabIndex = 1131;
            this.txtJ_Bestankar.Text = "0";
            // 
            // txtAvalDore_Bestankar
            // 
            this.txtAvalDore_Bestankar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAvalDore_Bestankar.Location = new System.Drawing.Point(261, 148);
            this.txtAvalDore_Bestankar.MaxLength = 500;
            this.txtAvalDore_Bestankar.Name = "txtAvalDore_Bestankar";
            this.txtAvalDore_Bestankar.ReadOnly = true;
            this.txtAvalDore_Bestankar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtAvalDore_Bestankar.Cyvivan_TexBoxs_IsDigit = true;
            this.txtAvalDore_Bestankar.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtAvalDore_Bestankar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtAvalDore_Bestankar.Size = new System.Drawing.Size(109, 26);
            this.txtAvalDore_Bestankar.TabIndex = 1133;
            this.txtAvalDore_Bestankar.Text = "0";
            // 
            // txtAvalDore_Bedehkar
            // 
            this.txtAvalDore_Bedehkar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAvalDore_Bedehkar.Location = new System.Drawing.Point(375, 148);
            this.txtAvalDore_Bedehkar.MaxLength = 500;
            this.txtAvalDore_Bedehkar.Name = "txtAvalDore_Bedehkar";
            this.txtAvalDore_Bedehkar.ReadOnly = true;
            this.txtAvalDore_Bedehkar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtAvalDore_Bedehkar.Cyvivan_TexBoxs_IsDigit = true;
            this.txtAvalDore_Bedehkar.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtAvalDore_Bedehkar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtAvalDore_Bedehkar.Size = new System.Drawing.Size(108, 26);
            this.txtAvalDore_Bedehkar.TabIndex = 1132;
            this.txtAvalDore_Bedehkar.Text = "0";
            // 
            // txtFinal_Bestankar
            // 
            this.txtFinal_Bestankar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtFinal_Bestankar.Location = new System.Drawing.Point(261, 173);
            this.txtFinal_Bestankar.MaxLength = 500;
            this.txtFinal_Bestankar.Name = "txtFinal_Bestankar";
            this.txtFinal_Bestankar.ReadOnly = true;
            this.txtFinal_Bestankar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtFinal_Bestankar.Cyvivan_TexBoxs_IsDigit = true;
            this.txtFinal_Bestankar.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtFinal_Bestankar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtFinal_Bestankar.Size = new System.Drawing.Size(109, 26);
            this.txtFinal_Bestankar.TabIndex = 1135;
            this.txtFinal_Bestankar.Text = "0";
            // 
            // txtFinal_Bedehkar
            // 
            this.txtFinal_Bedehkar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtFinal_Bedehkar.Location = new System.Drawing.Point(375, 173);
            this.txtFinal_Bedehkar.MaxLength = 500;
            this.txtFinal_Bedehkar.Name = "txtFinal_Bedehkar";
            this.txtFinal_Bedehkar.ReadOnly = true;
            this.txtFinal_Bedehkar.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtFinal_Bedehkar.Cyvivan_TexBoxs_IsDigit = true;
            this.txtFinal_Bedehkar.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtFinal_Bedehkar.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtFinal_Bedehkar.Size = new System.Drawing.Size(108, 26);
            this.txtFinal_Bedehkar.TabIndex = 1134;
            this.txtFinal_Bedehkar.Text = "0";
            // 
            // txtJ_Bestankar_Selected
            // 
            this.txtJ_Bestankar_Selected.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtJ_Bestankar_Selected.Location = new System.Drawing.Point(564, 595);
            this.txtJ_Bestankar_Selected.MaxLength = 500;
            this.txtJ_Bestankar_Selected.Name = "txtJ_Bestankar_Selected";
            this.txtJ_Bestankar_Selected.ReadOnly = true;
            this.txtJ_Bestankar_Selected.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_Bestankar_Selected.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_Bestankar_Selected.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtJ_Bestankar_Selected.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_Bestankar_Selected.Size = new System.Drawing.Size(139, 28);
            this.txtJ_Bestankar_Selected.TabIndex = 1138;
            this.txtJ_Bestankar_Selected.Text = "0";
            // 
            // txtJ_Bedehkar_Selected
            // 
            this.txtJ_Bedehkar_Selected.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtJ_Bedehkar_Selected.Location = new System.Drawing.Point(870, 595);
            this.txtJ_Bedehkar_Selected.MaxLength = 500;
            this.txtJ_Bedehkar_Selected.Name = "txtJ_Bedehkar_Selected";
            this.txtJ_Bedehkar_Selected.ReadOnly = true;
            this.txtJ_Bedehkar_Selected.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJ_Bedehkar_Selected.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJ_Bedehkar_Selected.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtJ_Bedehkar_Selected.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJ_Bedehkar_Selected.Size = new System.Drawing.Size(133, 28);
            this.txtJ_Bedehkar_Selected.TabIndex = 1137;
            this.txtJ_Bedehkar_Selected.Text = "0";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(1005, 598);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 21);
            this.label1.TabIndex = 1136;
            this.label1.Text = "جمع بد انتخاب شده ها :";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(705, 598);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 21);
            this.label2.TabIndex = 1139;
            this.label2.Text = "جمع بس انتخاب  شده ها :";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(187, 599);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(116, 21);
            this.label14.TabIndex = 1141;
            this.label14.Text = "جمع بستانکار :";
            // 
            // txtSearchBestankar_S2
            // 
            this.txtSearchBestankar_S2.Location = new System.Drawing.Point(261, 204);
            this.txtSearchBestankar_S2.Name = "txtSearchBestankar_S2";
            this.txtSearchBestankar_S2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBestankar_S2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBestankar_S2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBestankar_S2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBestankar_S2.Size = new System.Drawing.Size(109, 24);
            this.txtSearchBestankar_S2.TabIndex = 1162;
            this.txtSearchBestankar_S2.TextChanged += new System.EventHandler(this.txtSearchBestankar_S2_TextChanged);
            // 
            // txtSearchBedehkar_S2
            // 
            this.txtSearchBedehkar_S2.Location = new System.Drawing.Point(373, 204);
            this.txtSearchBedehkar_S2.Name = "txtSearchBedehkar_S2";
            this.txtSearchBedehkar_S2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchBedehkar_S2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchBedehkar_S2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchBedehkar_S2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchBedehkar_S2.Size = new System.Drawing.Size(109, 24);
            this.txtSearchBedehkar_S2.TabIndex = 1161;
            this.txtSearchBedehkar_S2.TextChanged += new System.EventHandler(this.txtSearchBedehkar_S2_TextChanged);
            // 
            // txtSearchDesc_S2
            // 
            this.txtSearchDesc_S2.Location = new System.Drawing.Point(485, 204);
            this.txtSearchDesc_S2.Name = "txtSearchDesc_S2";
            this.txtSearchDesc_S2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchDesc_S2.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchDesc_S2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchDesc_S2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchDesc_S2.Size = new System.Drawing.Size(294, 24);
            this.txtSearchDesc_S2.TabIndex = 1159;
            this.txtSearchDesc_S2.TextChanged += new System.EventHandler(this.txtSearchDesc_S2_TextChanged);
            // 
            // txtSearchID_tbl_S1
            // 
            this.txtSearchID_tbl_S1.Location = new System.Drawing.Point(781, 204);
            this.txtSearchID_tbl_S1.Name = "txtSearchID_tbl_S1";
            this.txtSearchID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchID_tbl_S1.Size = new System.Drawing.Size(107, 24);
            this.txtSearchID_tbl_S1.TabIndex = 1158;
            this.txtSearchID_tbl_S1.TextChanged += new System.EventHandler(this.txtSearchID_tbl_S1_TextChanged);
            // 
            // txtSearchNumber_S1
            // 
            this.txtSearchNumber_S1.Location = new System.Drawing.Point(892, 204);
            this.txtSearchNumber_S1.Name = "txtSearchNumber_S1";
            this.txtSearchNumber_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchNumber_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchNumber_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchNumber_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchNumber_S1.Size = new System.Drawing.Size(97, 24);
            this.txtSearchNumber_S1.TabIndex = 1157;
            this.txtSearchNumber_S1.TextChanged += new System.EventHandler(this.txtSearchNumber_S1_TextChanged);
            // 
            // txtSearchDate_S1
            // 
            this.txtSearchDate_S1.Location = new System.Drawing.Point(992, 204);
            this.txtSearchDate_S1.Name = "txtSearchDate_S1";
            this.txtSearchDate_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearchDate_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearchDate_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearchDate_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearchDate_S1.Size = new System.Drawing.Size(69, 24);
            this.txtSearchDate_S1.TabIndex = 1156;
            this.txtSearchDate_S1.TextChanged += new System.EventHandler(this.txtSearchDate_S1_TextChanged);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(32, 19);
            // 
            // ClmRadif
            // 
            this.ClmRadif.DataPropertyName = "ClmRadif";
            this.ClmRadif.HeaderText = "ردیف";
            this.ClmRadif.MinimumWidth = 6;
            this.ClmRadif.Name = "ClmRadif";
            this.ClmRadif.ReadOnly = true;
            this.ClmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmRadif.Width = 45;
            // 
            // Selected
            // 
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "انتخاب";
            this.Selected.MinimumWidth = 6;
            this.Selected.Name = "Selected";
            this.Selected.Width = 45;
            // 
            // Date_S1
            // 
            this.Date_S1.DataPropertyName = "Date_S1";
            this.Date_S1.HeaderText = "تاریخ";
            this.Date_S1.MinimumWidth = 6;
            this.Date_S1.Name = "Date_S1";
            this.Date_S1.ReadOnly = true;
            this.Date_S1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Date_S1.Width = 70;
            // 
            // Number_S1
            // 
            this.Number_S1.DataPropertyName = "Number_S1";
            this.Number_S1.HeaderText = "شماره سند";
            this.Number_S1.MinimumWidth = 6;
            this.Number_S1.Name = "Number_S1";
            this.Number_S1.ReadOnly = true;
            this.Number_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_S1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Number_S1.Width = 125;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "شماره عطف سند";
            this.ID_tbl_S1.MinimumWidth = 6;
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_S1.Width = 110;
            // 
            // Desc_S2
            // 
            this.Desc_S2.DataPropertyName = "Desc_S2";
            this.Desc_S2.HeaderText = "شرح";
            this.Desc_S2.MinimumWidth = 6;
            this.Desc_S2.Name = "Desc_S2";
            this.Desc_S2.ReadOnly = true;
            this.Desc_S2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Desc_S2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Desc_S2.Width = 300;
            // 
            // Bedehkar_S2
            // 
            this.Bedehkar_S2.DataPropertyName = "Bedehkar_S2";
            this.Bedehkar_S2.HeaderText = "بدهکار";
            this.Bedehkar_S2.MinimumWidth = 6;
            this.Bedehkar_S2.Name = "Bedehkar_S2";
            this.Bedehkar_S2.ReadOnly = true;
            this.Bedehkar_S2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Bedehkar_S2.Width = 110;
            // 
            // Bestankar_S2
            // 
            this.Bestankar_S2.DataPropertyName = "Bestankar_S2";
            this.Bestankar_S2.HeaderText = "بستانکار";
            this.Bestankar_S2.MinimumWidth = 6;
            this.Bestankar_S2.Name = "Bestankar_S2";
            this.Bestankar_S2.ReadOnly = true;
            this.Bestankar_S2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Bestankar_S2.Width = 110;
            // 
            // Mande_Hesab
            // 
            this.Mande_Hesab.DataPropertyName = "Mande_Hesab";
            this.Mande_Hesab.HeaderText = "مانده";
            this.Mande_Hesab.MinimumWidth = 6;
            this.Mande_Hesab.Name = "Mande_Hesab";
            this.Mande_Hesab.ReadOnly = true;
            this.Mande_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mande_Hesab.Width = 105;
            // 
            // Type_Mande_Hesab
            // 
            this.Type_Mande_Hesab.DataPropertyName = "Type_Mande_Hesab";
            this.Type_Mande_Hesab.HeaderText = "تشخیص";
            this.Type_Mande_Hesab.MinimumWidth = 6;
            this.Type_Mande_Hesab.Name = "Type_Mande_Hesab";
            this.Type_Mande_Hesab.ReadOnly = true;
            this.Type_Mande_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_Mande_Hesab.Width = 55;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.MinimumWidth = 6;
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Username.Width = 125;
            // 
            // Code_HsGt_S2
            // 
            this.Code_HsGt_S2.DataPropertyName = "Code_HsGt_S2";
            this.Code_HsGt_S2.HeaderText = "کد گروه";
            this.Code_HsGt_S2.MinimumWidth = 6;
            this.Code_HsGt_S2.Name = "Code_HsGt_S2";
            this.Code_HsGt_S2.ReadOnly = true;
            this.Code_HsGt_S2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsGt_S2.Width = 80;
            // 
            // Name_Hesab_Sarfasl_Group
            // 
            this.Name_Hesab_Sarfasl_Group.DataPropertyName = "Name_Hesab_Sarfasl_Group";
            this.Name_Hesab_Sarfasl_Group.HeaderText = "نام گروه";
            this.Name_Hesab_Sarfasl_Group.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl_Group.Name = "Name_Hesab_Sarfasl_Group";
            this.Name_Hesab_Sarfasl_Group.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Group.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Group.Width = 125;
            // 
            // Code_HsKt_S2
            // 
            this.Code_HsKt_S2.DataPropertyName = "Code_HsKt_S2";
            this.Code_HsKt_S2.HeaderText = "کد کل";
            this.Code_HsKt_S2.MinimumWidth = 6;
            this.Code_HsKt_S2.Name = "Code_HsKt_S2";
            this.Code_HsKt_S2.ReadOnly = true;
            this.Code_HsKt_S2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsKt_S2.Width = 80;
            // 
            // Name_Hesab_Sarfasl_Koll
            // 
            this.Name_Hesab_Sarfasl_Koll.DataPropertyName = "Name_Hesab_Sarfasl_Koll";
            this.Name_Hesab_Sarfasl_Koll.HeaderText = "نام کل";
            this.Name_Hesab_Sarfasl_Koll.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl_Koll.Name = "Name_Hesab_Sarfasl_Koll";
            this.Name_Hesab_Sarfasl_Koll.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Koll.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Koll.Width = 150;
            // 
            // Code_HsMt_S2
            // 
            this.Code_HsMt_S2.DataPropertyName = "Code_HsMt_S2";
            this.Code_HsMt_S2.HeaderText = " کد معین";
            this.Code_HsMt_S2.MinimumWidth = 6;
            this.Code_HsMt_S2.Name = "Code_HsMt_S2";
            this.Code_HsMt_S2.ReadOnly = true;
            this.Code_HsMt_S2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2.Width = 80;
            // 
            // Name_Hesab_Sarfasl_Moein
            // 
            this.Name_Hesab_Sarfasl_Moein.DataPropertyName = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.HeaderText = "نام معین";
            this.Name_Hesab_Sarfasl_Moein.MinimumWidth = 6;
            this.Name_Hesab_Sarfasl_Moein.Name = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Moein.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Moein.Width = 150;
            // 
            // Code_Hst_S2
            // 
            this.Code_Hst_S2.DataPropertyName = "Code_Hst_S2";
            this.Code_Hst_S2.HeaderText = "کد تفصیل";
            this.Code_Hst_S2.MinimumWidth = 6;
            this.Code_Hst_S2.Name = "Code_Hst_S2";
            this.Code_Hst_S2.ReadOnly = true;
            this.Code_Hst_S2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hst_S2.Width = 80;
            // 
            // Name_Hst_S2
            // 
            this.Name_Hst_S2.DataPropertyName = "Name_Hst_S2";
            this.Name_Hst_S2.HeaderText = "نام تفصیل";
            this.Name_Hst_S2.MinimumWidth = 6;
            this.Name_Hst_S2.Name = "Name_Hst_S2";
            this.Name_Hst_S2.ReadOnly = true;
            this.Name_Hst_S2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hst_S2.Width = 150;
            // 
            // Code_Hesab_Sarfasl_Moein
            // 
            this.Code_Hesab_Sarfasl_Moein.DataPropertyName = "Code_Hesab_Sarfasl_Moein";
            this.Code_Hesab_Sarfasl_Moein.HeaderText = "Code_Hesab_Sarfasl_Moein";
            this.Code_Hesab_Sarfasl_Moein.MinimumWidth = 6;
            this.Code_Hesab_Sarfasl_Moein.Name = "Code_Hesab_Sarfasl_Moein";
            this.Code_Hesab_Sarfasl_Moein.Visible = false;
            this.Code_Hesab_Sarfasl_Moein.Width = 125;
            // 
            // Name_Hesab
            // 
            this.Name_Hesab.DataPropertyName = "Name_Hesab";
            this.Name_Hesab.HeaderText = "Name_Hesab";
            this.Name_Hesab.MinimumWidth = 6;
            this.Name_Hesab.Name = "Name_Hesab";
            this.Name_Hesab.Width = 125;
            // 
            // Name_tbl_Self_Hesab_S2
            // 
            this.Name_tbl_Self_Hesab_S2.DataPropertyName = "Name_tbl_Self_Hesab_S2";
            this.Name_tbl_Self_Hesab_S2.HeaderText = "Name_tbl_Self_Hesab_S2";
            this.Name_tbl_Self_Hesab_S2.MinimumWidth = 6;
            this.Name_tbl_Self_Hesab_S2.Name = "Name_tbl_Self_Hesab_S2";
            this.Name_tbl_Self_Hesab_S2.Visible = false;
            this.Name_tbl_Self_Hesab_S2.Width = 125;
            // 
            // RunningTotal_Bedehkar_S2
            // 
            this.RunningTotal_Bedehkar_S2.DataPropertyName = "RunningTotal_Bedehkar_S2";
            this.RunningTotal_Bedehkar_S2.HeaderText = "RunningTotal_Bedehkar_S2";
            this.RunningTotal_Bedehkar_S2.MinimumWidth = 6;
            this.RunningTotal_Bedehkar_S2.Name = "RunningTotal_Bedehkar_S2";
            this.RunningTotal_Bedehkar_S2.Visible = false;
            this.RunningTotal_Bedehkar_S2.Width = 125;
            // 
            // J_Bedehkar
            // 
            this.J_Bedehkar.DataPropertyName = "J_Bedehkar";
            this.J_Bedehkar.HeaderText = "J_Bedehkar";
            this.J_Bedehkar.MinimumWidth = 6;
            this.J_Bedehkar.Name = "J_Bedehkar";
            this.J_Bedehkar.Visible = false;
            this.J_Bedehkar.Width = 125;
            // 
            // RunningTotal_Bestankar_S2
            // 
            this.RunningTotal_Bestankar_S2.DataPropertyName = "RunningTotal_Bestankar_S2";
            this.RunningTotal_Bestankar_S2.HeaderText = "RunningTotal_Bestankar_S2";
            this.RunningTotal_Bestankar_S2.MinimumWidth = 6;
            this.RunningTotal_Bestankar_S2.Name = "RunningTotal_Bestankar_S2";
            this.RunningTotal_Bestankar_S2.Visible = false;
            this.RunningTotal_Bestankar_S2.Width = 125;
            // 
            // J_Bestankar
            // 
            this.J_Bestankar.DataPropertyName = "J_Bestankar";
            this.J_Bestankar.HeaderText = "J_Bestankar";
            this.J_Bestankar.MinimumWidth = 6;
            this.J_Bestankar.Name = "J_Bestankar";
            this.J_Bestankar.Visible = false;
            this.J_Bestankar.Width = 125;
            // 
            // Created_By_Tb_N_S2
            // 
            this.Created_By_Tb_N_S2.DataPropertyName = "Created_By_Tb_N_S2";
            this.Created_By_Tb_N_S2.HeaderText = "Created_By_Tb_N_S2";
            this.Created_By_Tb_N_S2.MinimumWidth = 6;
            this.Created_By_Tb_N_S2.Name = "Created_By_Tb_N_S2";
            this.Created_By_Tb_N_S2.Visible = false;
            this.Created_By_Tb_N_S2.Width = 125;
            // 
            // Created_By_Tb_I_S2
            // 
            this.Created_By_Tb_I_S2.DataPropertyName = "Created_By_Tb_I_S2";
            this.Created_By_Tb_I_S2.HeaderText = "Created_By_Tb_I_S2";
            this.Created_By_Tb_I_S2.MinimumWidth = 6;
            this.Created_By_Tb_I_S2.Name = "Created_By_Tb_I_S2";
            this.Created_By_Tb_I_S2.Visible = false;
            this.Created_By_Tb_I_S2.Width = 125;
            // 
            // ID_tbl_Self_Hesab_S2
            // 
            this.ID_tbl_Self_Hesab_S2.DataPropertyName = "ID_tbl_Self_Hesab_S2";
            this.ID_tbl_Self_Hesab_S2.HeaderText = "ID_tbl_Self_Hesab_S2";
            this.ID_tbl_Self_Hesab_S2.MinimumWidth = 6;
            this.ID_tbl_Self_Hesab_S2.Name = "ID_tbl_Self_Hesab_S2";
            this.ID_tbl_Self_Hesab_S2.Visible = false;
            this.ID_tbl_Self_Hesab_S2.Width = 125;
            // 
            // frmGardesh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1164, 629);
            this.Controls.Add(btnExport_Excel);
            this.Controls.Add(this.txtSearchBestankar_S2);
            this.Controls.Add(this.txtSearchBedehkar_S2);
            this.Controls.Add(this.txtSearchDesc_S2);
            this.Controls.Add(this.txtSearchID_tbl_S1);
            this.Controls.Add(this.txtSearchNumber_S1);
            this.Controls.Add(this.txtSearchDate_S1);
            this.Controls.Add(this.label14);
            this.Controls.Add(menuStrip1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtJ_Bestankar_Selected);
            this.Controls.Add(this.txtJ_Bedehkar_Selected);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFinal_Bestankar);
            this.Controls.Add(this.txtFinal_Bedehkar);
            this.Controls.Add(this.txtAvalDore_Bestankar);
            this.Controls.Add(this.txtAvalDore_Bedehkar);
            this.Controls.Add(this.txtJ_Bestankar);
            this.Controls.Add(this.txtJ_Bedehkar);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.chkEftetahye);
            this.Controls.Add(this.chkSod_Zyani);
            this.Controls.Add(this.chkEkhtetamye);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbSort);
            this.Controls.Add(this.txt1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbUser);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TDate2);
            this.Controls.Add(this.TDate1);
            this.Controls.Add(this.lbl2_Search);
            this.Controls.Add(this.dg);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGardesh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گردش حساب";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGardesh_FormClosed);
            this.Load += new System.EventHandler(this.frmGardesh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGardesh_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            btnExport_Excel.ResumeLayout(false);
            btnExport_Excel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
