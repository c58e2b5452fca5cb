namespace EvlaLix.Anbar_Gardany
{
    partial class frmList_Ersal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmList_Ersal));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.label11 = new System.Windows.Forms.Label();
            this.TSearch2 = new System.Windows.Forms.TextBox();
            this.lbl2_Search = new System.Windows.Forms.Label();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TDate2 = new System.Windows.Forms.MaskedTextBox();
            this.TDate1 = new System.Windows.Forms.MaskedTextBox();
            this.TSearch1 = new System.Windows.Forms.TextBox();
            this.lblTotal_Search = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Ers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Ers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_Ers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nm_Khod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_TahvilDahande = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_TahvilGirande = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Ers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.LCount_Ersal = new System.Windows.Forms.Label();
            this.LLCount_S1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnImport_Excel_Riz_Asnad = new System.Windows.Forms.Button();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            menuStrip2.Location = new System.Drawing.Point(695, 502);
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
            this.p2,
            this.p3,
            this.p4});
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
            this.p1.Size = new System.Drawing.Size(344, 22);
            this.p1.Text = "چاپ ارسال تعدادی";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(344, 22);
            this.p2.Text = "چاپ ارسال ریالی";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(344, 22);
            this.p4.Text = "چاپ فاکتورهای فروش ارسال شده به تفکیک";
            this.p4.Click += new System.EventHandler(this.p4_Click);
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
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label11.Location = new System.Drawing.Point(987, 553);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 14);
            this.label11.TabIndex = 576;
            this.label11.Text = "تعداد نتیجه جستجو :";
            // 
            // TSearch2
            // 
            this.TSearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TSearch2.Location = new System.Drawing.Point(684, 56);
            this.TSearch2.MaxLength = 50;
            this.TSearch2.Name = "TSearch2";
            this.TSearch2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TSearch2.Size = new System.Drawing.Size(180, 22);
            this.TSearch2.TabIndex = 10;
            this.TSearch2.Visible = false;
            this.TSearch2.TextChanged += new System.EventHandler(this.TSearch2_TextChanged);
            // 
            // lbl2_Search
            // 
            this.lbl2_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2_Search.AutoSize = true;
            this.lbl2_Search.ForeColor = System.Drawing.Color.Black;
            this.lbl2_Search.Location = new System.Drawing.Point(865, 59);
            this.lbl2_Search.Name = "lbl2_Search";
            this.lbl2_Search.Size = new System.Drawing.Size(22, 14);
            this.lbl2_Search.TabIndex = 479;
            this.lbl2_Search.Text = "تا :";
            this.lbl2_Search.Visible = false;
            // 
            // cmbSearch
            // 
            this.cmbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس شماره ارسال",
            "جستجو بر اساس شرح ارسال",
            "جستجو بر اساس نام خودرو",
            "جستجو بر اساس تحویل دهنده",
            "جستجو بر اساس تحویل گیرنده",
            "جستجو بر اساس نوع فاکتور  ارسال شده",
            "جستجو بر اساس نام کالا  ارسال شده",
            "جستجو بر اساس کد کالا  ارسال شده",
            "جستجو بر اساس نام انبار ارسال شده"});
            this.cmbSearch.Location = new System.Drawing.Point(684, 28);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(392, 22);
            this.cmbSearch.TabIndex = 0;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(253, 61);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(83, 18);
            this.chkDate.TabIndex = 6;
            this.chkDate.Text = "تاریخ ارسال";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(121, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "تا";
            // 
            // TDate2
            // 
            this.TDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate2.Enabled = false;
            this.TDate2.ForeColor = System.Drawing.Color.Black;
            this.TDate2.Location = new System.Drawing.Point(38, 59);
            this.TDate2.Mask = "####/##/##";
            this.TDate2.Name = "TDate2";
            this.TDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate2.Size = new System.Drawing.Size(79, 22);
            this.TDate2.TabIndex = 9;
            this.TDate2.TextChanged += new System.EventHandler(this.TDate2_TextChanged);
            // 
            // TDate1
            // 
            this.TDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate1.Enabled = false;
            this.TDate1.ForeColor = System.Drawing.Color.Black;
            this.TDate1.Location = new System.Drawing.Point(153, 59);
            this.TDate1.Mask = "####/##/##";
            this.TDate1.Name = "TDate1";
            this.TDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate1.Size = new System.Drawing.Size(79, 22);
            this.TDate1.TabIndex = 7;
            this.TDate1.TextChanged += new System.EventHandler(this.TDate1_TextChanged);
            // 
            // TSearch1
            // 
            this.TSearch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TSearch1.ForeColor = System.Drawing.Color.Black;
            this.TSearch1.Location = new System.Drawing.Point(896, 56);
            this.TSearch1.Name = "TSearch1";
            this.TSearch1.Size = new System.Drawing.Size(180, 22);
            this.TSearch1.TabIndex = 1;
            this.TSearch1.TextChanged += new System.EventHandler(this.TSearch1_TextChanged);
            // 
            // lblTotal_Search
            // 
            this.lblTotal_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTotal_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Search.Location = new System.Drawing.Point(818, 553);
            this.lblTotal_Search.Name = "lblTotal_Search";
            this.lblTotal_Search.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search.Size = new System.Drawing.Size(170, 14);
            this.lblTotal_Search.TabIndex = 577;
            this.lblTotal_Search.Text = "0";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.Controls.Add(this.chkUser);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.TSearch2);
            this.groupBox3.Controls.Add(this.lbl2_Search);
            this.groupBox3.Controls.Add(this.cmbSearch);
            this.groupBox3.Controls.Add(this.chkDate);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.TDate2);
            this.groupBox3.Controls.Add(this.TDate1);
            this.groupBox3.Controls.Add(this.TSearch1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1114, 100);
            this.groupBox3.TabIndex = 575;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "جستجو";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(38, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 1);
            this.label2.TabIndex = 494;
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
            this.cmbUser.Location = new System.Drawing.Point(38, 21);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 493;
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(262, 23);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 492;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(234, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 480;
            this.label1.Text = "از";
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(10, 507);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List.TabIndex = 565;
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
            this.btnEdit.Location = new System.Drawing.Point(872, 507);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(121, 33);
            this.btnEdit.TabIndex = 564;
            this.btnEdit.Text = "ویرایش (F4)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(45, 507);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel.TabIndex = 566;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Number_Ers,
            this.Dt_Ers,
            this.Tm_Ers,
            this.Nm_Khod,
            this.Name_TarafHesab_TahvilDahande,
            this.Name_TarafHesab_TahvilGirande,
            this.Username,
            this.ID_tbl_Ers});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(10, 106);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1092, 393);
            this.dg.TabIndex = 567;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 55;
            // 
            // Number_Ers
            // 
            this.Number_Ers.DataPropertyName = "Number_Ers";
            this.Number_Ers.HeaderText = "شماره ارسال";
            this.Number_Ers.Name = "Number_Ers";
            this.Number_Ers.ReadOnly = true;
            this.Number_Ers.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_Ers.Width = 110;
            // 
            // Dt_Ers
            // 
            this.Dt_Ers.DataPropertyName = "Dt_Ers";
            this.Dt_Ers.HeaderText = "تاریخ ارسال";
            this.Dt_Ers.Name = "Dt_Ers";
            this.Dt_Ers.ReadOnly = true;
            this.Dt_Ers.Width = 105;
            // 
            // Tm_Ers
            // 
            this.Tm_Ers.DataPropertyName = "Tm_Ers";
            this.Tm_Ers.HeaderText = "ساعت ارسال";
            this.Tm_Ers.Name = "Tm_Ers";
            this.Tm_Ers.ReadOnly = true;
            this.Tm_Ers.Width = 110;
            // 
            // Nm_Khod
            // 
            this.Nm_Khod.DataPropertyName = "Nm_Khod";
            this.Nm_Khod.HeaderText = "نام خودرو";
            this.Nm_Khod.Name = "Nm_Khod";
            this.Nm_Khod.ReadOnly = true;
            this.Nm_Khod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Nm_Khod.Width = 165;
            // 
            // Name_TarafHesab_TahvilDahande
            // 
            this.Name_TarafHesab_TahvilDahande.DataPropertyName = "Name_TarafHesab_TahvilDahande";
            this.Name_TarafHesab_TahvilDahande.HeaderText = "تحویل دهنده";
            this.Name_TarafHesab_TahvilDahande.Name = "Name_TarafHesab_TahvilDahande";
            this.Name_TarafHesab_TahvilDahande.ReadOnly = true;
            this.Name_TarafHesab_TahvilDahande.Width = 200;
            // 
            // Name_TarafHesab_TahvilGirande
            // 
            this.Name_TarafHesab_TahvilGirande.DataPropertyName = "Name_TarafHesab_TahvilGirande";
            this.Name_TarafHesab_TahvilGirande.HeaderText = "تحویل گیرنده";
            this.Name_TarafHesab_TahvilGirande.Name = "Name_TarafHesab_TahvilGirande";
            this.Name_TarafHesab_TahvilGirande.ReadOnly = true;
            this.Name_TarafHesab_TahvilGirande.Width = 190;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.Width = 130;
            // 
            // ID_tbl_Ers
            // 
            this.ID_tbl_Ers.DataPropertyName = "ID_tbl_Ers";
            this.ID_tbl_Ers.HeaderText = "Column1";
            this.ID_tbl_Ers.Name = "ID_tbl_Ers";
            this.ID_tbl_Ers.ReadOnly = true;
            this.ID_tbl_Ers.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(79, 507);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh.TabIndex = 573;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // LCount_Ersal
            // 
            this.LCount_Ersal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LCount_Ersal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LCount_Ersal.ForeColor = System.Drawing.Color.Maroon;
            this.LCount_Ersal.Location = new System.Drawing.Point(185, 553);
            this.LCount_Ersal.Name = "LCount_Ersal";
            this.LCount_Ersal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LCount_Ersal.Size = new System.Drawing.Size(204, 14);
            this.LCount_Ersal.TabIndex = 570;
            this.LCount_Ersal.Text = "0";
            // 
            // LLCount_S1
            // 
            this.LLCount_S1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LLCount_S1.AutoSize = true;
            this.LLCount_S1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LLCount_S1.Location = new System.Drawing.Point(390, 553);
            this.LLCount_S1.Name = "LLCount_S1";
            this.LLCount_S1.Size = new System.Drawing.Size(91, 14);
            this.LLCount_S1.TabIndex = 569;
            this.LLCount_S1.Text = "تعداد ارسال ها :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 549);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1114, 24);
            this.pictureBox1.TabIndex = 568;
            this.pictureBox1.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(997, 507);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(105, 33);
            this.btnNew.TabIndex = 603;
            this.btnNew.Text = "جدید (F6)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(747, 507);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(120, 33);
            this.btnDel.TabIndex = 1241;
            this.btnDel.Text = "حذف (Ctrl+D)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnImport_Excel_Riz_Asnad
            // 
            this.btnImport_Excel_Riz_Asnad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImport_Excel_Riz_Asnad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnImport_Excel_Riz_Asnad.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Excel_Riz_Asnad.Image")));
            this.btnImport_Excel_Riz_Asnad.Location = new System.Drawing.Point(121, 504);
            this.btnImport_Excel_Riz_Asnad.Name = "btnImport_Excel_Riz_Asnad";
            this.btnImport_Excel_Riz_Asnad.Size = new System.Drawing.Size(34, 36);
            this.btnImport_Excel_Riz_Asnad.TabIndex = 1242;
            this.btnImport_Excel_Riz_Asnad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport_Excel_Riz_Asnad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport_Excel_Riz_Asnad.UseVisualStyleBackColor = true;
            this.btnImport_Excel_Riz_Asnad.Click += new System.EventHandler(this.btnImport_Excel_Riz_Asnad_Click);
            this.btnImport_Excel_Riz_Asnad.MouseHover += new System.EventHandler(this.btnImport_Excel_Riz_Asnad_MouseHover);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(344, 22);
            this.p3.Text = "چاپ ارسال با جزئیات کامل";
            this.p3.Click += new System.EventHandler(this.p3_Click);
            // 
            // frmList_Ersal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 573);
            this.Controls.Add(this.btnImport_Excel_Riz_Asnad);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblTotal_Search);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.LCount_Ersal);
            this.Controls.Add(this.LLCount_S1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmList_Ersal";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست ارسال کالاها / فاکتورها";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Ersal_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Ersal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Ersal_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TSearch2;
        private System.Windows.Forms.Label lbl2_Search;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox TDate2;
        private System.Windows.Forms.MaskedTextBox TDate1;
        private System.Windows.Forms.TextBox TSearch1;
        private System.Windows.Forms.Label lblTotal_Search;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnExport_Excel;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label LCount_Ersal;
        private System.Windows.Forms.Label LLCount_S1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnImport_Excel_Riz_Asnad;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Ers;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Ers;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_Ers;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nm_Khod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_TahvilDahande;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_TahvilGirande;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ers;
        private System.Windows.Forms.ToolStripMenuItem p4;
        private System.Windows.Forms.ToolStripMenuItem p3;
    }
}
