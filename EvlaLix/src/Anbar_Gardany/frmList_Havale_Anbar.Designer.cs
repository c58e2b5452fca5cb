namespace EvlaLix.Anbar_Gardany
{
    partial class frmList_Havale_Anbar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmList_Havale_Anbar));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNew_PKharid = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.LCount_Havale = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Lablell = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TDate2 = new System.Windows.Forms.MaskedTextBox();
            this.TDate1 = new System.Windows.Forms.MaskedTextBox();
            this.TSearch1 = new System.Windows.Forms.TextBox();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblTotal_Search = new System.Windows.Forms.Label();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_HV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Factor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_HV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_AnabarDar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_HV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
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
            menuStrip2.Location = new System.Drawing.Point(799, 497);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1241;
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
            // btnNew_PKharid
            // 
            this.btnNew_PKharid.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew_PKharid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew_PKharid.Image = ((System.Drawing.Image)(resources.GetObject("btnNew_PKharid.Image")));
            this.btnNew_PKharid.Location = new System.Drawing.Point(978, 503);
            this.btnNew_PKharid.Name = "btnNew_PKharid";
            this.btnNew_PKharid.Size = new System.Drawing.Size(122, 33);
            this.btnNew_PKharid.TabIndex = 601;
            this.btnNew_PKharid.Text = "جدید (Ctrl+N)";
            this.btnNew_PKharid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew_PKharid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew_PKharid.UseVisualStyleBackColor = true;
            this.btnNew_PKharid.Click += new System.EventHandler(this.btnNew_PKharid_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(77, 503);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh.TabIndex = 597;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // LCount_Havale
            // 
            this.LCount_Havale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LCount_Havale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LCount_Havale.ForeColor = System.Drawing.Color.Maroon;
            this.LCount_Havale.Location = new System.Drawing.Point(176, 553);
            this.LCount_Havale.Name = "LCount_Havale";
            this.LCount_Havale.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LCount_Havale.Size = new System.Drawing.Size(204, 14);
            this.LCount_Havale.TabIndex = 596;
            this.LCount_Havale.Text = "0";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // Lablell
            // 
            this.Lablell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lablell.AutoSize = true;
            this.Lablell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Lablell.Location = new System.Drawing.Point(381, 553);
            this.Lablell.Name = "Lablell";
            this.Lablell.Size = new System.Drawing.Size(87, 14);
            this.Lablell.TabIndex = 595;
            this.Lablell.Text = "تعداد رسید ها :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 549);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1107, 24);
            this.pictureBox1.TabIndex = 594;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(30, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 1);
            this.label2.TabIndex = 491;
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
            this.cmbUser.Location = new System.Drawing.Point(30, 21);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 490;
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(239, 23);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 489;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // cmbSearch
            // 
            this.cmbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس شماره حواله انبار",
            "جستجو بر اساس نوع حواله",
            "جستجو بر اساس شماره فاکتور مرتبط",
            "جستجو بر اساس شرح حواله",
            "جستجو بر اساس نام انبار",
            "جستجو بر اساس نام انبار دار",
            "جستجو بر اساس تحویل گیرنده",
            "جستجو بر اساس کد تحویل گیرنده",
            "جستجو بر اساس شماره فاکتور فروش"});
            this.cmbSearch.Location = new System.Drawing.Point(677, 28);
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
            this.chkDate.Location = new System.Drawing.Point(246, 58);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(67, 18);
            this.chkDate.TabIndex = 6;
            this.chkDate.Text = "از تاریخ :";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(113, 59);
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
            this.TDate2.Location = new System.Drawing.Point(30, 56);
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
            this.TDate1.Location = new System.Drawing.Point(159, 56);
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
            this.TSearch1.Location = new System.Drawing.Point(677, 56);
            this.TSearch1.Name = "TSearch1";
            this.TSearch1.Size = new System.Drawing.Size(392, 22);
            this.TSearch1.TabIndex = 1;
            this.TSearch1.TextChanged += new System.EventHandler(this.TSearch1_TextChanged);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(8, 503);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List.TabIndex = 591;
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
            this.btnEdit.Location = new System.Drawing.Point(851, 503);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(121, 33);
            this.btnEdit.TabIndex = 590;
            this.btnEdit.Text = "ویرایش (F6)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblTotal_Search
            // 
            this.lblTotal_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTotal_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Search.Location = new System.Drawing.Point(809, 553);
            this.lblTotal_Search.Name = "lblTotal_Search";
            this.lblTotal_Search.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search.Size = new System.Drawing.Size(170, 14);
            this.lblTotal_Search.TabIndex = 600;
            this.lblTotal_Search.Text = "0";
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(43, 503);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel.TabIndex = 592;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label11.Location = new System.Drawing.Point(978, 553);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 14);
            this.label11.TabIndex = 599;
            this.label11.Text = "تعداد نتیجه جستجو :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.Controls.Add(this.chkUser);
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
            this.groupBox3.Size = new System.Drawing.Size(1107, 100);
            this.groupBox3.TabIndex = 598;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "جستجو";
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
            this.N_HV,
            this.Typee,
            this.N_Factor,
            this.Dt_HV,
            this.Name_Anbar,
            this.Name_TarafHesab_AnabarDar,
            this.Name_TarafHesab,
            this.Code_TarafHesab,
            this.Username,
            this.clmDel,
            this.ID_tbl_HV});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(8, 106);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1092, 391);
            this.dg.TabIndex = 593;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 50;
            // 
            // N_HV
            // 
            this.N_HV.DataPropertyName = "N_HV";
            this.N_HV.HeaderText = "شماره حواله";
            this.N_HV.Name = "N_HV";
            this.N_HV.ReadOnly = true;
            this.N_HV.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Typee
            // 
            this.Typee.DataPropertyName = "Typee";
            this.Typee.HeaderText = "نوع حواله";
            this.Typee.Name = "Typee";
            this.Typee.ReadOnly = true;
            this.Typee.Width = 120;
            // 
            // N_Factor
            // 
            this.N_Factor.DataPropertyName = "N_Factor";
            this.N_Factor.HeaderText = "شماره فاکتور مرتبط";
            this.N_Factor.Name = "N_Factor";
            this.N_Factor.ReadOnly = true;
            // 
            // Dt_HV
            // 
            this.Dt_HV.DataPropertyName = "Dt_HV";
            this.Dt_HV.HeaderText = "تاریخ";
            this.Dt_HV.Name = "Dt_HV";
            this.Dt_HV.ReadOnly = true;
            // 
            // Name_Anbar
            // 
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "انبار";
            this.Name_Anbar.Name = "Name_Anbar";
            this.Name_Anbar.ReadOnly = true;
            this.Name_Anbar.Width = 150;
            // 
            // Name_TarafHesab_AnabarDar
            // 
            this.Name_TarafHesab_AnabarDar.DataPropertyName = "Name_TarafHesab_AnabarDar";
            this.Name_TarafHesab_AnabarDar.HeaderText = "انباردار";
            this.Name_TarafHesab_AnabarDar.Name = "Name_TarafHesab_AnabarDar";
            this.Name_TarafHesab_AnabarDar.ReadOnly = true;
            this.Name_TarafHesab_AnabarDar.Width = 170;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "تحویل گیرنده";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab.Width = 170;
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد تحویل گیرنده";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.Width = 120;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.Width = 110;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Width = 40;
            // 
            // ID_tbl_HV
            // 
            this.ID_tbl_HV.DataPropertyName = "ID_tbl_HV";
            this.ID_tbl_HV.HeaderText = "کد جدول حواله انبار";
            this.ID_tbl_HV.Name = "ID_tbl_HV";
            this.ID_tbl_HV.ReadOnly = true;
            this.ID_tbl_HV.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_HV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_HV.Visible = false;
            // 
            // frmList_Havale_Anbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1107, 573);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.lblTotal_Search);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnNew_PKharid);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.LCount_Havale);
            this.Controls.Add(this.Lablell);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.dg);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmList_Havale_Anbar";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست حواله انبار (تعدادی)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Havale_Anbar_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Havale_Anbar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Havale_Anbar_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnNew_PKharid;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label LCount_Havale;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label Lablell;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox TDate2;
        private System.Windows.Forms.MaskedTextBox TDate1;
        private System.Windows.Forms.TextBox TSearch1;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblTotal_Search;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_HV;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typee;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Factor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_HV;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_AnabarDar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_HV;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
    }
}
