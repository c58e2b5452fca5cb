using System.ComponentModel;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest_List1
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGest_List1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.MenuStrip menuSms;
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.lbl2_Search = new System.Windows.Forms.Label();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.TDate2 = new System.Windows.Forms.MaskedTextBox();
            this.TDate1 = new System.Windows.Forms.MaskedTextBox();
            this.txt1 = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMablagh_Pardakht_Jari = new System.Windows.Forms.TextBox();
            this.dgGest = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.chkDate1 = new System.Windows.Forms.CheckBox();
            this.TDate4 = new System.Windows.Forms.MaskedTextBox();
            this.TDate3 = new System.Windows.Forms.MaskedTextBox();
            this.chkPardakhdt_Daryaft = new System.Windows.Forms.CheckBox();
            this.chkNot_Pardakhdt_Daryaft = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblMablagh_NotPardakht_Jari = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMablagh_NotPardakht_All = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMablagh_Pardakht_All = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTedad_NotPardakht_All = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTedad_Pardakht_All = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTedad_NotPardakht_Jari = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTedad_Pardakht_Jari = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsCustomer1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.EmailCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.EmailBoss = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_G = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S_G2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_B_G2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_GT_G2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_Farsi_T_G2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_T_G2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_By_Tb_N_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_By_Tb_I_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuSms = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).BeginInit();
            menuSms.SuspendLayout();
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
            menuStrip2.Location = new System.Drawing.Point(906, 511);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1240;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(43, 42);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(112, 22);
            this.p1.Text = "چاپ 1";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(112, 22);
            this.p2.Text = "چاپ 2";
            this.p2.Click += new System.EventHandler(this.p2_Click);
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
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 35);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.chkNot_Pardakhdt_Daryaft);
            this.groupBox1.Controls.Add(this.chkPardakhdt_Daryaft);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkDate1);
            this.groupBox1.Controls.Add(this.TDate4);
            this.groupBox1.Controls.Add(this.TDate3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbUser);
            this.groupBox1.Controls.Add(this.chkUser);
            this.groupBox1.Controls.Add(this.txt2);
            this.groupBox1.Controls.Add(this.lbl2_Search);
            this.groupBox1.Controls.Add(this.cmbSearch);
            this.groupBox1.Controls.Add(this.chkDate);
            this.groupBox1.Controls.Add(this.TDate2);
            this.groupBox1.Controls.Add(this.TDate1);
            this.groupBox1.Controls.Add(this.txt1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1222, 100);
            this.groupBox1.TabIndex = 557;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجو";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(604, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 489;
            this.label1.Text = "تا :";
            this.label1.Visible = false;
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(122, 28);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(282, 22);
            this.cmbUser.TabIndex = 485;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(407, 30);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 484;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // txt2
            // 
            this.txt2.Location = new System.Drawing.Point(853, 63);
            this.txt2.MaxLength = 50;
            this.txt2.Name = "txt2";
            this.txt2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt2.Size = new System.Drawing.Size(141, 22);
            this.txt2.TabIndex = 10;
            this.txt2.Visible = false;
            // 
            // lbl2_Search
            // 
            this.lbl2_Search.AutoSize = true;
            this.lbl2_Search.ForeColor = System.Drawing.Color.Black;
            this.lbl2_Search.Location = new System.Drawing.Point(995, 66);
            this.lbl2_Search.Name = "lbl2_Search";
            this.lbl2_Search.Size = new System.Drawing.Size(22, 14);
            this.lbl2_Search.TabIndex = 479;
            this.lbl2_Search.Text = "تا :";
            this.lbl2_Search.Visible = false;
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس کد اقساط",
            "جستجو بر اساس طرف حساب",
            "جستجو بر اساس شرح",
            "جستجو بر اساس نوع قسط",
            "جستجو بر اساس مبلغ"});
            this.cmbSearch.Location = new System.Drawing.Point(853, 29);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(353, 22);
            this.cmbSearch.TabIndex = 0;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(710, 30);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(100, 18);
            this.chkDate.TabIndex = 6;
            this.chkDate.Text = "تاریخ شروع از :";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // TDate2
            // 
            this.TDate2.Enabled = false;
            this.TDate2.ForeColor = System.Drawing.Color.Black;
            this.TDate2.Location = new System.Drawing.Point(525, 28);
            this.TDate2.Mask = "####/##/##";
            this.TDate2.Name = "TDate2";
            this.TDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate2.Size = new System.Drawing.Size(79, 22);
            this.TDate2.TabIndex = 9;
            // 
            // TDate1
            // 
            this.TDate1.Enabled = false;
            this.TDate1.ForeColor = System.Drawing.Color.Black;
            this.TDate1.Location = new System.Drawing.Point(631, 28);
            this.TDate1.Mask = "####/##/##";
            this.TDate1.Name = "TDate1";
            this.TDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate1.Size = new System.Drawing.Size(79, 22);
            this.TDate1.TabIndex = 7;
            // 
            // txt1
            // 
            this.txt1.ForeColor = System.Drawing.Color.Black;
            this.txt1.Location = new System.Drawing.Point(1026, 63);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(180, 22);
            this.txt1.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(74, 515);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh.TabIndex = 552;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(8, 515);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List.TabIndex = 550;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(962, 515);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(120, 33);
            this.btnEdit.TabIndex = 549;
            this.btnEdit.Text = "ویرایش (F6)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(41, 515);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel.TabIndex = 551;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(1086, 515);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 33);
            this.btnNew.TabIndex = 548;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox3.Location = new System.Drawing.Point(0, 554);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(1222, 80);
            this.pictureBox3.TabIndex = 560;
            this.pictureBox3.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label2.Location = new System.Drawing.Point(356, 560);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(282, 14);
            this.label2.TabIndex = 563;
            this.label2.Text = "جمع مبلغ قسط های پرداخت شده - سال مالی جاری :";
            // 
            // lblMablagh_Pardakht_Jari
            // 
            this.lblMablagh_Pardakht_Jari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMablagh_Pardakht_Jari.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMablagh_Pardakht_Jari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMablagh_Pardakht_Jari.ForeColor = System.Drawing.Color.Maroon;
            this.lblMablagh_Pardakht_Jari.Location = new System.Drawing.Point(74, 559);
            this.lblMablagh_Pardakht_Jari.Name = "lblMablagh_Pardakht_Jari";
            this.lblMablagh_Pardakht_Jari.ReadOnly = true;
            this.lblMablagh_Pardakht_Jari.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMablagh_Pardakht_Jari.Size = new System.Drawing.Size(276, 15);
            this.lblMablagh_Pardakht_Jari.TabIndex = 566;
            this.lblMablagh_Pardakht_Jari.Text = "0";
            // 
            // dgGest
            // 
            this.dgGest.AllowUserToAddRows = false;
            this.dgGest.AllowUserToResizeRows = false;
            this.dgGest.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgGest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.N_G,
            this.Name_TarafHesab,
            this.Date_S_G1,
            this.Date_S_G2,
            this.M_B_G2,
            this.M_GT_G2,
            this.State_Farsi_T_G2,
            this.Date_T_G2,
            this.Type_G1,
            this.Number_Fact,
            this.Title_SalMaly,
            this.Username,
            this.ID_tbl_G1,
            this.Created_By_Tb_N_G1,
            this.Created_By_Tb_I_G1,
            this.ID_tbl_SalMaly,
            this.ID_tbl_TarafHesab});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGest.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgGest.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgGest.Location = new System.Drawing.Point(8, 111);
            this.dgGest.MultiSelect = false;
            this.dgGest.Name = "dgGest";
            this.dgGest.ReadOnly = true;
            this.dgGest.RowHeadersVisible = false;
            this.dgGest.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgGest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgGest.Size = new System.Drawing.Size(1207, 398);
            this.dgGest.TabIndex = 567;
            this.dgGest.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGest_CellDoubleClick);
            this.dgGest.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgGest_CellFormatting);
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
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(604, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 14);
            this.label3.TabIndex = 493;
            this.label3.Text = "تا :";
            this.label3.Visible = false;
            // 
            // chkDate1
            // 
            this.chkDate1.AutoSize = true;
            this.chkDate1.ForeColor = System.Drawing.Color.Black;
            this.chkDate1.Location = new System.Drawing.Point(710, 67);
            this.chkDate1.Name = "chkDate1";
            this.chkDate1.Size = new System.Drawing.Size(115, 18);
            this.chkDate1.TabIndex = 490;
            this.chkDate1.Text = "تاریخ سررسید از :";
            this.chkDate1.UseVisualStyleBackColor = true;
            this.chkDate1.CheckedChanged += new System.EventHandler(this.chkDate1_CheckedChanged);
            // 
            // TDate4
            // 
            this.TDate4.Enabled = false;
            this.TDate4.ForeColor = System.Drawing.Color.Black;
            this.TDate4.Location = new System.Drawing.Point(525, 65);
            this.TDate4.Mask = "####/##/##";
            this.TDate4.Name = "TDate4";
            this.TDate4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate4.Size = new System.Drawing.Size(79, 22);
            this.TDate4.TabIndex = 492;
            // 
            // TDate3
            // 
            this.TDate3.Enabled = false;
            this.TDate3.ForeColor = System.Drawing.Color.Black;
            this.TDate3.Location = new System.Drawing.Point(631, 65);
            this.TDate3.Mask = "####/##/##";
            this.TDate3.Name = "TDate3";
            this.TDate3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate3.Size = new System.Drawing.Size(79, 22);
            this.TDate3.TabIndex = 491;
            // 
            // chkPardakhdt_Daryaft
            // 
            this.chkPardakhdt_Daryaft.AutoSize = true;
            this.chkPardakhdt_Daryaft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.chkPardakhdt_Daryaft.Location = new System.Drawing.Point(307, 69);
            this.chkPardakhdt_Daryaft.Name = "chkPardakhdt_Daryaft";
            this.chkPardakhdt_Daryaft.Size = new System.Drawing.Size(174, 18);
            this.chkPardakhdt_Daryaft.TabIndex = 494;
            this.chkPardakhdt_Daryaft.Text = "اقساط دریافت / پرداخت شده";
            this.chkPardakhdt_Daryaft.UseVisualStyleBackColor = true;
            this.chkPardakhdt_Daryaft.CheckedChanged += new System.EventHandler(this.chkPardakhdt_Daryaft_CheckedChanged);
            // 
            // chkNot_Pardakhdt_Daryaft
            // 
            this.chkNot_Pardakhdt_Daryaft.AutoSize = true;
            this.chkNot_Pardakhdt_Daryaft.ForeColor = System.Drawing.Color.Maroon;
            this.chkNot_Pardakhdt_Daryaft.Location = new System.Drawing.Point(122, 67);
            this.chkNot_Pardakhdt_Daryaft.Name = "chkNot_Pardakhdt_Daryaft";
            this.chkNot_Pardakhdt_Daryaft.Size = new System.Drawing.Size(178, 18);
            this.chkNot_Pardakhdt_Daryaft.TabIndex = 495;
            this.chkNot_Pardakhdt_Daryaft.Text = "اقساط دریافت / پرداخت نشده";
            this.chkNot_Pardakhdt_Daryaft.UseVisualStyleBackColor = true;
            this.chkNot_Pardakhdt_Daryaft.CheckedChanged += new System.EventHandler(this.chkNot_Pardakhdt_Daryaft_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(8, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(108, 82);
            this.btnSearch.TabIndex = 666;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblMablagh_NotPardakht_Jari
            // 
            this.lblMablagh_NotPardakht_Jari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMablagh_NotPardakht_Jari.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMablagh_NotPardakht_Jari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMablagh_NotPardakht_Jari.ForeColor = System.Drawing.Color.Maroon;
            this.lblMablagh_NotPardakht_Jari.Location = new System.Drawing.Point(74, 578);
            this.lblMablagh_NotPardakht_Jari.Name = "lblMablagh_NotPardakht_Jari";
            this.lblMablagh_NotPardakht_Jari.ReadOnly = true;
            this.lblMablagh_NotPardakht_Jari.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMablagh_NotPardakht_Jari.Size = new System.Drawing.Size(276, 15);
            this.lblMablagh_NotPardakht_Jari.TabIndex = 1242;
            this.lblMablagh_NotPardakht_Jari.Text = "0";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label5.Location = new System.Drawing.Point(356, 578);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(286, 14);
            this.label5.TabIndex = 1241;
            this.label5.Text = "جمع مبلغ قسط های پرداخت نشده - سال مالی جاری :";
            // 
            // lblMablagh_NotPardakht_All
            // 
            this.lblMablagh_NotPardakht_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMablagh_NotPardakht_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMablagh_NotPardakht_All.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMablagh_NotPardakht_All.ForeColor = System.Drawing.Color.Maroon;
            this.lblMablagh_NotPardakht_All.Location = new System.Drawing.Point(74, 614);
            this.lblMablagh_NotPardakht_All.Name = "lblMablagh_NotPardakht_All";
            this.lblMablagh_NotPardakht_All.ReadOnly = true;
            this.lblMablagh_NotPardakht_All.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMablagh_NotPardakht_All.Size = new System.Drawing.Size(276, 15);
            this.lblMablagh_NotPardakht_All.TabIndex = 1246;
            this.lblMablagh_NotPardakht_All.Text = "0";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label6.Location = new System.Drawing.Point(356, 614);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(259, 14);
            this.label6.TabIndex = 1245;
            this.label6.Text = "جمع مبلغ قسط های پرداخت نشده - همه سالها :";
            // 
            // lblMablagh_Pardakht_All
            // 
            this.lblMablagh_Pardakht_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMablagh_Pardakht_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMablagh_Pardakht_All.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMablagh_Pardakht_All.ForeColor = System.Drawing.Color.Maroon;
            this.lblMablagh_Pardakht_All.Location = new System.Drawing.Point(74, 596);
            this.lblMablagh_Pardakht_All.Name = "lblMablagh_Pardakht_All";
            this.lblMablagh_Pardakht_All.ReadOnly = true;
            this.lblMablagh_Pardakht_All.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMablagh_Pardakht_All.Size = new System.Drawing.Size(276, 15);
            this.lblMablagh_Pardakht_All.TabIndex = 1244;
            this.lblMablagh_Pardakht_All.Text = "0";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label7.Location = new System.Drawing.Point(356, 597);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(255, 14);
            this.label7.TabIndex = 1243;
            this.label7.Text = "جمع مبلغ قسط های پرداخت شده - همه سالها :";
            // 
            // lblTedad_NotPardakht_All
            // 
            this.lblTedad_NotPardakht_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTedad_NotPardakht_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTedad_NotPardakht_All.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTedad_NotPardakht_All.ForeColor = System.Drawing.Color.Maroon;
            this.lblTedad_NotPardakht_All.Location = new System.Drawing.Point(645, 613);
            this.lblTedad_NotPardakht_All.Name = "lblTedad_NotPardakht_All";
            this.lblTedad_NotPardakht_All.ReadOnly = true;
            this.lblTedad_NotPardakht_All.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTedad_NotPardakht_All.Size = new System.Drawing.Size(276, 15);
            this.lblTedad_NotPardakht_All.TabIndex = 1254;
            this.lblTedad_NotPardakht_All.Text = "0";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label4.Location = new System.Drawing.Point(927, 613);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(241, 14);
            this.label4.TabIndex = 1253;
            this.label4.Text = "تعداد  قسط های پرداخت نشده - همه سالها :";
            // 
            // lblTedad_Pardakht_All
            // 
            this.lblTedad_Pardakht_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTedad_Pardakht_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTedad_Pardakht_All.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTedad_Pardakht_All.ForeColor = System.Drawing.Color.Maroon;
            this.lblTedad_Pardakht_All.Location = new System.Drawing.Point(645, 595);
            this.lblTedad_Pardakht_All.Name = "lblTedad_Pardakht_All";
            this.lblTedad_Pardakht_All.ReadOnly = true;
            this.lblTedad_Pardakht_All.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTedad_Pardakht_All.Size = new System.Drawing.Size(276, 15);
            this.lblTedad_Pardakht_All.TabIndex = 1252;
            this.lblTedad_Pardakht_All.Text = "0";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label8.Location = new System.Drawing.Point(927, 596);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(237, 14);
            this.label8.TabIndex = 1251;
            this.label8.Text = "تعداد  قسط های پرداخت شده - همه سالها :";
            // 
            // lblTedad_NotPardakht_Jari
            // 
            this.lblTedad_NotPardakht_Jari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTedad_NotPardakht_Jari.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTedad_NotPardakht_Jari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTedad_NotPardakht_Jari.ForeColor = System.Drawing.Color.Maroon;
            this.lblTedad_NotPardakht_Jari.Location = new System.Drawing.Point(645, 577);
            this.lblTedad_NotPardakht_Jari.Name = "lblTedad_NotPardakht_Jari";
            this.lblTedad_NotPardakht_Jari.ReadOnly = true;
            this.lblTedad_NotPardakht_Jari.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTedad_NotPardakht_Jari.Size = new System.Drawing.Size(276, 15);
            this.lblTedad_NotPardakht_Jari.TabIndex = 1250;
            this.lblTedad_NotPardakht_Jari.Text = "0";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label9.Location = new System.Drawing.Point(927, 577);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(268, 14);
            this.label9.TabIndex = 1249;
            this.label9.Text = "تعداد  قسط های پرداخت نشده - سال مالی جاری :";
            // 
            // lblTedad_Pardakht_Jari
            // 
            this.lblTedad_Pardakht_Jari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTedad_Pardakht_Jari.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTedad_Pardakht_Jari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTedad_Pardakht_Jari.ForeColor = System.Drawing.Color.Maroon;
            this.lblTedad_Pardakht_Jari.Location = new System.Drawing.Point(645, 558);
            this.lblTedad_Pardakht_Jari.Name = "lblTedad_Pardakht_Jari";
            this.lblTedad_Pardakht_Jari.ReadOnly = true;
            this.lblTedad_Pardakht_Jari.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTedad_Pardakht_Jari.Size = new System.Drawing.Size(276, 15);
            this.lblTedad_Pardakht_Jari.TabIndex = 1248;
            this.lblTedad_Pardakht_Jari.Text = "0";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label10.Location = new System.Drawing.Point(927, 559);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(260, 14);
            this.label10.TabIndex = 1247;
            this.label10.Text = "تعداد قسط های پرداخت شده - سال مالی جاری :";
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
            menuSms.Location = new System.Drawing.Point(840, 504);
            menuSms.Name = "menuSms";
            menuSms.Size = new System.Drawing.Size(66, 47);
            menuSms.TabIndex = 1255;
            menuSms.Text = "پیامک - ایمیل";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AutoSize = false;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SmsCustomer1,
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
            // SmsCustomer1
            // 
            this.SmsCustomer1.Name = "SmsCustomer1";
            this.SmsCustomer1.Size = new System.Drawing.Size(434, 22);
            this.SmsCustomer1.Text = "ارسال پیامک اطلاع رسانی موعد قسط به مشتری";
            this.SmsCustomer1.Click += new System.EventHandler(this.SmsCustomer1_Click);
            // 
            // SmsCustomer
            // 
            this.SmsCustomer.Name = "SmsCustomer";
            this.SmsCustomer.Size = new System.Drawing.Size(434, 22);
            this.SmsCustomer.Text = "ارسال پیامک به مشتری تشکر از پرداخت قسط";
            this.SmsCustomer.Click += new System.EventHandler(this.SmsCustomer_Click);
            // 
            // SmsBoss
            // 
            this.SmsBoss.Name = "SmsBoss";
            this.SmsBoss.Size = new System.Drawing.Size(434, 22);
            this.SmsBoss.Text = "ارسال پیامک اطلاع رسانی موعد قسط به مدیر عامل شرکت";
            this.SmsBoss.Click += new System.EventHandler(this.SmsBoss_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(431, 6);
            // 
            // EmailCustomer
            // 
            this.EmailCustomer.Name = "EmailCustomer";
            this.EmailCustomer.Size = new System.Drawing.Size(434, 22);
            this.EmailCustomer.Text = "ارسال ایمیل به مشتری";
            this.EmailCustomer.Click += new System.EventHandler(this.EmailCustomer_Click);
            // 
            // EmailBoss
            // 
            this.EmailBoss.Name = "EmailBoss";
            this.EmailBoss.Size = new System.Drawing.Size(434, 22);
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
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // N_G
            // 
            this.N_G.DataPropertyName = "N_G";
            this.N_G.HeaderText = "شماره قسط";
            this.N_G.Name = "N_G";
            this.N_G.ReadOnly = true;
            this.N_G.Width = 90;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرف حساب";
            this.Name_TarafHesab.MaxInputLength = 16;
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Width = 150;
            // 
            // Date_S_G1
            // 
            this.Date_S_G1.DataPropertyName = "Date_S_G1";
            this.Date_S_G1.HeaderText = "تاریخ شروع";
            this.Date_S_G1.Name = "Date_S_G1";
            this.Date_S_G1.ReadOnly = true;
            this.Date_S_G1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Date_S_G2
            // 
            this.Date_S_G2.DataPropertyName = "Date_S_G2";
            this.Date_S_G2.HeaderText = "تاریخ سررسید";
            this.Date_S_G2.Name = "Date_S_G2";
            this.Date_S_G2.ReadOnly = true;
            // 
            // M_B_G2
            // 
            this.M_B_G2.DataPropertyName = "M_B_G2";
            this.M_B_G2.HeaderText = "مبلغ بهره";
            this.M_B_G2.Name = "M_B_G2";
            this.M_B_G2.ReadOnly = true;
            // 
            // M_GT_G2
            // 
            this.M_GT_G2.DataPropertyName = "M_GT_G2";
            this.M_GT_G2.HeaderText = "مبلغ قابل تسویه";
            this.M_GT_G2.Name = "M_GT_G2";
            this.M_GT_G2.ReadOnly = true;
            this.M_GT_G2.Width = 120;
            // 
            // State_Farsi_T_G2
            // 
            this.State_Farsi_T_G2.DataPropertyName = "State_Farsi_T_G2";
            this.State_Farsi_T_G2.HeaderText = "وضعیت تسویه";
            this.State_Farsi_T_G2.MaxInputLength = 23;
            this.State_Farsi_T_G2.Name = "State_Farsi_T_G2";
            this.State_Farsi_T_G2.ReadOnly = true;
            this.State_Farsi_T_G2.Width = 150;
            // 
            // Date_T_G2
            // 
            this.Date_T_G2.DataPropertyName = "Date_T_G2";
            this.Date_T_G2.HeaderText = "تاریخ تسویه";
            this.Date_T_G2.Name = "Date_T_G2";
            this.Date_T_G2.ReadOnly = true;
            // 
            // Type_G1
            // 
            this.Type_G1.DataPropertyName = "Type_G1";
            this.Type_G1.HeaderText = "نوع قسط";
            this.Type_G1.MaxInputLength = 16;
            this.Type_G1.Name = "Type_G1";
            this.Type_G1.ReadOnly = true;
            this.Type_G1.Width = 130;
            // 
            // Number_Fact
            // 
            this.Number_Fact.DataPropertyName = "Number_Fact";
            this.Number_Fact.HeaderText = "شماره فاکتور";
            this.Number_Fact.Name = "Number_Fact";
            this.Number_Fact.ReadOnly = true;
            // 
            // Title_SalMaly
            // 
            this.Title_SalMaly.DataPropertyName = "Title_SalMaly";
            this.Title_SalMaly.HeaderText = "سال مالی";
            this.Title_SalMaly.Name = "Title_SalMaly";
            this.Title_SalMaly.ReadOnly = true;
            this.Title_SalMaly.Width = 80;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.Width = 110;
            // 
            // ID_tbl_G1
            // 
            this.ID_tbl_G1.DataPropertyName = "ID_tbl_G1";
            this.ID_tbl_G1.HeaderText = "آیدی قسط";
            this.ID_tbl_G1.Name = "ID_tbl_G1";
            this.ID_tbl_G1.ReadOnly = true;
            this.ID_tbl_G1.Visible = false;
            // 
            // Created_By_Tb_N_G1
            // 
            this.Created_By_Tb_N_G1.DataPropertyName = "Created_By_Tb_N_G1";
            this.Created_By_Tb_N_G1.HeaderText = "نام جدولی که قسط برای آن ایجاد شده";
            this.Created_By_Tb_N_G1.Name = "Created_By_Tb_N_G1";
            this.Created_By_Tb_N_G1.ReadOnly = true;
            this.Created_By_Tb_N_G1.Visible = false;
            // 
            // Created_By_Tb_I_G1
            // 
            this.Created_By_Tb_I_G1.DataPropertyName = "Created_By_Tb_I_G1";
            this.Created_By_Tb_I_G1.HeaderText = "کد جدولی که قسط برای آن ایجاد شده";
            this.Created_By_Tb_I_G1.Name = "Created_By_Tb_I_G1";
            this.Created_By_Tb_I_G1.ReadOnly = true;
            this.Created_By_Tb_I_G1.Visible = false;
            // 
            // ID_tbl_SalMaly
            // 
            this.ID_tbl_SalMaly.DataPropertyName = "ID_tbl_SalMaly";
            this.ID_tbl_SalMaly.HeaderText = "آیدی سال مالی";
            this.ID_tbl_SalMaly.Name = "ID_tbl_SalMaly";
            this.ID_tbl_SalMaly.ReadOnly = true;
            this.ID_tbl_SalMaly.Visible = false;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // frmGest_List1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1222, 634);
            this.Controls.Add(this.lblTedad_NotPardakht_All);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblTedad_Pardakht_All);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblTedad_NotPardakht_Jari);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblTedad_Pardakht_Jari);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblMablagh_NotPardakht_All);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblMablagh_Pardakht_All);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblMablagh_NotPardakht_Jari);
            this.Controls.Add(this.label5);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.dgGest);
            this.Controls.Add(this.lblMablagh_Pardakht_Jari);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(menuSms);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGest_List1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مشاهده و جستجوی اقساط با جزئیات";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGest_List1_FormClosed);
            this.Load += new System.EventHandler(this.frmGest_List1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGest_List1_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).EndInit();
            menuSms.ResumeLayout(false);
            menuSms.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.TextBox txt2;
        private System.Windows.Forms.Label lbl2_Search;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.MaskedTextBox TDate2;
        private System.Windows.Forms.MaskedTextBox TDate1;
        private System.Windows.Forms.TextBox txt1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lblMablagh_Pardakht_Jari;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgGest;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkDate1;
        private System.Windows.Forms.MaskedTextBox TDate4;
        private System.Windows.Forms.MaskedTextBox TDate3;
        private System.Windows.Forms.CheckBox chkNot_Pardakhdt_Daryaft;
        private System.Windows.Forms.CheckBox chkPardakhdt_Daryaft;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox lblMablagh_NotPardakht_Jari;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox lblMablagh_NotPardakht_All;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox lblMablagh_Pardakht_All;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox lblTedad_NotPardakht_All;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox lblTedad_Pardakht_All;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox lblTedad_NotPardakht_Jari;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox lblTedad_Pardakht_Jari;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SmsCustomer1;
        private System.Windows.Forms.ToolStripMenuItem SmsCustomer;
        private System.Windows.Forms.ToolStripMenuItem SmsBoss;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem EmailCustomer;
        private System.Windows.Forms.ToolStripMenuItem EmailBoss;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_G;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S_G2;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_B_G2;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_GT_G2;
        private System.Windows.Forms.DataGridViewTextBoxColumn State_Farsi_T_G2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_T_G2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Fact;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title_SalMaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Created_By_Tb_N_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Created_By_Tb_I_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SalMaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
    }
}
