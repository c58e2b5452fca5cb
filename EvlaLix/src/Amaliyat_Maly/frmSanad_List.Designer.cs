namespace EvlaLix.Amaliyat_Maly
{
    partial class frmSanad_List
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSanad_List));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.DGS1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.selectt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_ES1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vazyat_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.chkDiffrence = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtKochektar = new System.Windows.Forms.TextBox();
            this.rdoNaMosavi = new System.Windows.Forms.RadioButton();
            this.txtNaMosavi = new System.Windows.Forms.TextBox();
            this.rdoBozorgtar_Kochektar = new System.Windows.Forms.RadioButton();
            this.txtBozorgtar = new System.Windows.Forms.TextBox();
            this.rdoMosavi = new System.Windows.Forms.RadioButton();
            this.rdoShamel = new System.Windows.Forms.RadioButton();
            this.txtMosavi = new System.Windows.Forms.TextBox();
            this.txtShamel = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTotal_Search = new System.Windows.Forms.Label();
            this.LLCount_S1 = new System.Windows.Forms.Label();
            this.LJam_Kol_S1 = new System.Windows.Forms.Label();
            this.TJam_Kol_S1 = new System.Windows.Forms.TextBox();
            this.btnReconting_Sanad = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblTotal_Sanad = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnExport_Excel_Riz_Asnad = new System.Windows.Forms.Button();
            this.btnImport_Excel_Riz_Asnad = new System.Windows.Forms.Button();
            this.lblTotal_Mablagh_Search = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnCopy_Selected_Rows = new System.Windows.Forms.Button();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGS1)).BeginInit();
            this.groupBox1.SuspendLayout();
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
            menuStrip2.Location = new System.Drawing.Point(545, 556);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1239;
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
            this.p1.Size = new System.Drawing.Size(325, 22);
            this.p1.Text = "چاپ سند";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(325, 22);
            this.p2.Text = "چاپ سند به ترتیب معین-تفصیل";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(325, 22);
            this.p3.Text = "چاپ سند به ترتیب کل-معین-تفصیل";
            this.p3.Click += new System.EventHandler(this.p3_Click);
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(325, 22);
            this.p4.Text = "چاپ سند به ترتیب گروه-کل-معین-تفصیل";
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
            // DGS1
            // 
            this.DGS1.AllowUserToAddRows = false;
            this.DGS1.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGS1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGS1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGS1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectt,
            this.clmRadif,
            this.Number_S1,
            this.ID_tbl_S1,
            this.Date_S1,
            this.Type_S1,
            this.Type_ES1,
            this.Vazyat_S1,
            this.J_Bedehkar,
            this.J_Bestankar,
            this.Desc_S1,
            this.Username});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGS1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGS1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGS1.Location = new System.Drawing.Point(10, 160);
            this.DGS1.MultiSelect = false;
            this.DGS1.Name = "DGS1";
            this.DGS1.RowHeadersVisible = false;
            this.DGS1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGS1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGS1.Size = new System.Drawing.Size(1102, 392);
            this.DGS1.TabIndex = 409;
            this.DGS1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGS1_CellDoubleClick);
            this.DGS1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGS1_CellFormatting);
            // 
            // selectt
            // 
            this.selectt.DataPropertyName = "selectt";
            this.selectt.HeaderText = "";
            this.selectt.Name = "selectt";
            this.selectt.Width = 30;
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 45;
            // 
            // Number_S1
            // 
            this.Number_S1.DataPropertyName = "Number_S1";
            this.Number_S1.HeaderText = "شماره سند";
            this.Number_S1.Name = "Number_S1";
            this.Number_S1.ReadOnly = true;
            this.Number_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_S1.Width = 110;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "شماره عطف";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_S1.Width = 110;
            // 
            // Date_S1
            // 
            this.Date_S1.DataPropertyName = "Date_S1";
            this.Date_S1.HeaderText = "تاریخ";
            this.Date_S1.Name = "Date_S1";
            this.Date_S1.ReadOnly = true;
            this.Date_S1.Width = 90;
            // 
            // Type_S1
            // 
            this.Type_S1.DataPropertyName = "Type_S1";
            this.Type_S1.HeaderText = "نوع";
            this.Type_S1.Name = "Type_S1";
            this.Type_S1.ReadOnly = true;
            this.Type_S1.Width = 110;
            // 
            // Type_ES1
            // 
            this.Type_ES1.DataPropertyName = "Type_ES1";
            this.Type_ES1.HeaderText = "نوع سند به انگلیسی";
            this.Type_ES1.Name = "Type_ES1";
            this.Type_ES1.ReadOnly = true;
            this.Type_ES1.Visible = false;
            // 
            // Vazyat_S1
            // 
            this.Vazyat_S1.DataPropertyName = "Vazyat_S1";
            this.Vazyat_S1.HeaderText = "وضعیت";
            this.Vazyat_S1.Name = "Vazyat_S1";
            this.Vazyat_S1.ReadOnly = true;
            this.Vazyat_S1.Width = 80;
            // 
            // J_Bedehkar
            // 
            this.J_Bedehkar.DataPropertyName = "J_Bedehkar";
            this.J_Bedehkar.HeaderText = "جمع بدهکار";
            this.J_Bedehkar.Name = "J_Bedehkar";
            this.J_Bedehkar.ReadOnly = true;
            this.J_Bedehkar.Width = 110;
            // 
            // J_Bestankar
            // 
            this.J_Bestankar.DataPropertyName = "J_Bestankar";
            this.J_Bestankar.HeaderText = "جمع بستانکار";
            this.J_Bestankar.Name = "J_Bestankar";
            this.J_Bestankar.ReadOnly = true;
            this.J_Bestankar.Width = 110;
            // 
            // Desc_S1
            // 
            this.Desc_S1.DataPropertyName = "Desc_S1";
            this.Desc_S1.HeaderText = "شرح";
            this.Desc_S1.Name = "Desc_S1";
            this.Desc_S1.ReadOnly = true;
            this.Desc_S1.Width = 300;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(41, 561);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(29, 29);
            this.btnPrint_List.TabIndex = 406;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(987, 561);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(125, 36);
            this.btnNew.TabIndex = 402;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(877, 561);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(105, 36);
            this.btnEdit.TabIndex = 403;
            this.btnEdit.Text = "ویرایش (F6)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس شماره سند",
            "جستجو بر اساس شماره عطف سند",
            "جستجو بر اساس شرح کلی سند",
            "جستجو بر اساس نوع سند",
            "جستجو بر اساس وضعیت سند",
            "جستجو بر اساس مبلغ سند",
            "جستجو بر اساس تاریخ ایجاد",
            "جستجو بر اساس شرح ردیف سند",
            "جستجو بر اساس مبلغ بدهکار ردیف سند",
            "جستجو بر اساس مبلغ بستانکار ردیف سند"});
            this.cmbSearch.Location = new System.Drawing.Point(425, 30);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(653, 22);
            this.cmbSearch.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbSort);
            this.groupBox1.Controls.Add(this.chkDiffrence);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtKochektar);
            this.groupBox1.Controls.Add(this.rdoNaMosavi);
            this.groupBox1.Controls.Add(this.txtNaMosavi);
            this.groupBox1.Controls.Add(this.rdoBozorgtar_Kochektar);
            this.groupBox1.Controls.Add(this.txtBozorgtar);
            this.groupBox1.Controls.Add(this.rdoMosavi);
            this.groupBox1.Controls.Add(this.rdoShamel);
            this.groupBox1.Controls.Add(this.txtMosavi);
            this.groupBox1.Controls.Add(this.txtShamel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbUser);
            this.groupBox1.Controls.Add(this.chkUser);
            this.groupBox1.Controls.Add(this.chkDate);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtDate2);
            this.groupBox1.Controls.Add(this.txtDate1);
            this.groupBox1.Controls.Add(this.cmbSearch);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1124, 148);
            this.groupBox1.TabIndex = 405;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجوی سند";
            // 
            // cmbSort
            // 
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.ForeColor = System.Drawing.Color.Black;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "مرتب سازی بر اساس شماره سند",
            "مرتب سازی بر اساس شماره سند و تاریخ",
            "مرتب سازی بر اساس تاریخ سند",
            "مرتب سازی بر اساس عطف سند",
            "بدون مرتب سازی"});
            this.cmbSort.Location = new System.Drawing.Point(353, 123);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(722, 22);
            this.cmbSort.TabIndex = 679;
            // 
            // chkDiffrence
            // 
            this.chkDiffrence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDiffrence.AutoSize = true;
            this.chkDiffrence.ForeColor = System.Drawing.Color.Maroon;
            this.chkDiffrence.Location = new System.Drawing.Point(105, 123);
            this.chkDiffrence.Name = "chkDiffrence";
            this.chkDiffrence.Size = new System.Drawing.Size(209, 18);
            this.chkDiffrence.TabIndex = 678;
            this.chkDiffrence.Text = "نمایش سندهایی که تراز نمی باشند";
            this.chkDiffrence.UseVisualStyleBackColor = true;
            this.chkDiffrence.CheckedChanged += new System.EventHandler(this.chkDiffrence_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(353, 30);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(66, 85);
            this.btnSearch.TabIndex = 677;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtKochektar
            // 
            this.txtKochektar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKochektar.Location = new System.Drawing.Point(427, 68);
            this.txtKochektar.MaxLength = 50;
            this.txtKochektar.Name = "txtKochektar";
            this.txtKochektar.ReadOnly = true;
            this.txtKochektar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtKochektar.Size = new System.Drawing.Size(118, 22);
            this.txtKochektar.TabIndex = 676;
            // 
            // rdoNaMosavi
            // 
            this.rdoNaMosavi.AutoSize = true;
            this.rdoNaMosavi.BackColor = System.Drawing.Color.Transparent;
            this.rdoNaMosavi.ForeColor = System.Drawing.Color.Black;
            this.rdoNaMosavi.Location = new System.Drawing.Point(671, 94);
            this.rdoNaMosavi.Name = "rdoNaMosavi";
            this.rdoNaMosavi.Size = new System.Drawing.Size(70, 18);
            this.rdoNaMosavi.TabIndex = 675;
            this.rdoNaMosavi.Text = "نامساوی";
            this.rdoNaMosavi.UseVisualStyleBackColor = false;
            this.rdoNaMosavi.CheckedChanged += new System.EventHandler(this.rdoNaMosavi_CheckedChanged);
            // 
            // txtNaMosavi
            // 
            this.txtNaMosavi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNaMosavi.Location = new System.Drawing.Point(551, 93);
            this.txtNaMosavi.MaxLength = 50;
            this.txtNaMosavi.Name = "txtNaMosavi";
            this.txtNaMosavi.ReadOnly = true;
            this.txtNaMosavi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNaMosavi.Size = new System.Drawing.Size(118, 22);
            this.txtNaMosavi.TabIndex = 674;
            // 
            // rdoBozorgtar_Kochektar
            // 
            this.rdoBozorgtar_Kochektar.AutoSize = true;
            this.rdoBozorgtar_Kochektar.BackColor = System.Drawing.Color.Transparent;
            this.rdoBozorgtar_Kochektar.ForeColor = System.Drawing.Color.Black;
            this.rdoBozorgtar_Kochektar.Location = new System.Drawing.Point(671, 68);
            this.rdoBozorgtar_Kochektar.Name = "rdoBozorgtar_Kochektar";
            this.rdoBozorgtar_Kochektar.Size = new System.Drawing.Size(175, 18);
            this.rdoBozorgtar_Kochektar.TabIndex = 673;
            this.rdoBozorgtar_Kochektar.Text = "بزرگتر مساوی/کوچکتر مساوی";
            this.rdoBozorgtar_Kochektar.UseVisualStyleBackColor = false;
            this.rdoBozorgtar_Kochektar.CheckedChanged += new System.EventHandler(this.rdoBozorgtar_Kochektar_CheckedChanged);
            // 
            // txtBozorgtar
            // 
            this.txtBozorgtar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBozorgtar.ForeColor = System.Drawing.Color.Black;
            this.txtBozorgtar.Location = new System.Drawing.Point(551, 67);
            this.txtBozorgtar.Name = "txtBozorgtar";
            this.txtBozorgtar.ReadOnly = true;
            this.txtBozorgtar.Size = new System.Drawing.Size(118, 22);
            this.txtBozorgtar.TabIndex = 672;
            // 
            // rdoMosavi
            // 
            this.rdoMosavi.AutoSize = true;
            this.rdoMosavi.BackColor = System.Drawing.Color.Transparent;
            this.rdoMosavi.ForeColor = System.Drawing.Color.Black;
            this.rdoMosavi.Location = new System.Drawing.Point(1015, 94);
            this.rdoMosavi.Name = "rdoMosavi";
            this.rdoMosavi.Size = new System.Drawing.Size(63, 18);
            this.rdoMosavi.TabIndex = 671;
            this.rdoMosavi.Text = "مساوی";
            this.rdoMosavi.UseVisualStyleBackColor = false;
            this.rdoMosavi.CheckedChanged += new System.EventHandler(this.rdoMosavi_CheckedChanged);
            // 
            // rdoShamel
            // 
            this.rdoShamel.AutoSize = true;
            this.rdoShamel.BackColor = System.Drawing.Color.Transparent;
            this.rdoShamel.Checked = true;
            this.rdoShamel.ForeColor = System.Drawing.Color.Black;
            this.rdoShamel.Location = new System.Drawing.Point(1015, 65);
            this.rdoShamel.Name = "rdoShamel";
            this.rdoShamel.Size = new System.Drawing.Size(60, 18);
            this.rdoShamel.TabIndex = 670;
            this.rdoShamel.TabStop = true;
            this.rdoShamel.Text = " شامل";
            this.rdoShamel.UseVisualStyleBackColor = false;
            this.rdoShamel.CheckedChanged += new System.EventHandler(this.rdoShamel_CheckedChanged);
            // 
            // txtMosavi
            // 
            this.txtMosavi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMosavi.Location = new System.Drawing.Point(897, 93);
            this.txtMosavi.MaxLength = 50;
            this.txtMosavi.Name = "txtMosavi";
            this.txtMosavi.ReadOnly = true;
            this.txtMosavi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMosavi.Size = new System.Drawing.Size(118, 22);
            this.txtMosavi.TabIndex = 669;
            // 
            // txtShamel
            // 
            this.txtShamel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShamel.ForeColor = System.Drawing.Color.Black;
            this.txtShamel.Location = new System.Drawing.Point(897, 64);
            this.txtShamel.Name = "txtShamel";
            this.txtShamel.Size = new System.Drawing.Size(118, 22);
            this.txtShamel.TabIndex = 668;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(31, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(283, 1);
            this.label1.TabIndex = 495;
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
            this.cmbUser.Location = new System.Drawing.Point(31, 30);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 494;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(240, 32);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 493;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(255, 65);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(59, 18);
            this.chkDate.TabIndex = 489;
            this.chkDate.Text = "از تاریخ";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(114, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 14);
            this.label9.TabIndex = 491;
            this.label9.Text = "تا تاریخ";
            // 
            // txtDate2
            // 
            this.txtDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate2.Enabled = false;
            this.txtDate2.ForeColor = System.Drawing.Color.Black;
            this.txtDate2.Location = new System.Drawing.Point(31, 63);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2.Size = new System.Drawing.Size(79, 22);
            this.txtDate2.TabIndex = 492;
            // 
            // txtDate1
            // 
            this.txtDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate1.Enabled = false;
            this.txtDate1.ForeColor = System.Drawing.Color.Black;
            this.txtDate1.Location = new System.Drawing.Point(160, 63);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1.Size = new System.Drawing.Size(79, 22);
            this.txtDate1.TabIndex = 490;
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(10, 561);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(29, 29);
            this.btnExport_Excel.TabIndex = 408;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 603);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1124, 24);
            this.pictureBox1.TabIndex = 498;
            this.pictureBox1.TabStop = false;
            // 
            // lblTotal_Search
            // 
            this.lblTotal_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTotal_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Search.Location = new System.Drawing.Point(917, 607);
            this.lblTotal_Search.Name = "lblTotal_Search";
            this.lblTotal_Search.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search.Size = new System.Drawing.Size(123, 14);
            this.lblTotal_Search.TabIndex = 500;
            this.lblTotal_Search.Text = "0";
            // 
            // LLCount_S1
            // 
            this.LLCount_S1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LLCount_S1.AutoSize = true;
            this.LLCount_S1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LLCount_S1.Location = new System.Drawing.Point(476, 607);
            this.LLCount_S1.Name = "LLCount_S1";
            this.LLCount_S1.Size = new System.Drawing.Size(92, 14);
            this.LLCount_S1.TabIndex = 499;
            this.LLCount_S1.Text = "تعداد کل اسناد :";
            // 
            // LJam_Kol_S1
            // 
            this.LJam_Kol_S1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LJam_Kol_S1.AutoSize = true;
            this.LJam_Kol_S1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LJam_Kol_S1.Location = new System.Drawing.Point(227, 607);
            this.LJam_Kol_S1.Name = "LJam_Kol_S1";
            this.LJam_Kol_S1.Size = new System.Drawing.Size(114, 14);
            this.LJam_Kol_S1.TabIndex = 501;
            this.LJam_Kol_S1.Text = "جمع کل مبلغ اسناد :";
            // 
            // TJam_Kol_S1
            // 
            this.TJam_Kol_S1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TJam_Kol_S1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TJam_Kol_S1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TJam_Kol_S1.ForeColor = System.Drawing.Color.Maroon;
            this.TJam_Kol_S1.Location = new System.Drawing.Point(5, 607);
            this.TJam_Kol_S1.Name = "TJam_Kol_S1";
            this.TJam_Kol_S1.ReadOnly = true;
            this.TJam_Kol_S1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TJam_Kol_S1.Size = new System.Drawing.Size(222, 15);
            this.TJam_Kol_S1.TabIndex = 502;
            this.TJam_Kol_S1.Text = "0";
            // 
            // btnReconting_Sanad
            // 
            this.btnReconting_Sanad.Enabled = false;
            this.btnReconting_Sanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnReconting_Sanad.Image = ((System.Drawing.Image)(resources.GetObject("btnReconting_Sanad.Image")));
            this.btnReconting_Sanad.Location = new System.Drawing.Point(744, 561);
            this.btnReconting_Sanad.Name = "btnReconting_Sanad";
            this.btnReconting_Sanad.Size = new System.Drawing.Size(128, 36);
            this.btnReconting_Sanad.TabIndex = 503;
            this.btnReconting_Sanad.Text = "مرتب سازی اسناد";
            this.btnReconting_Sanad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReconting_Sanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReconting_Sanad.UseVisualStyleBackColor = true;
            this.btnReconting_Sanad.Click += new System.EventHandler(this.btnReconting_Sanad_Click);
            this.btnReconting_Sanad.MouseHover += new System.EventHandler(this.btnReconting_Sanad_MouseHover);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(72, 561);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(29, 29);
            this.btnRefresh.TabIndex = 504;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // lblTotal_Sanad
            // 
            this.lblTotal_Sanad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Sanad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTotal_Sanad.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Sanad.Location = new System.Drawing.Point(353, 607);
            this.lblTotal_Sanad.Name = "lblTotal_Sanad";
            this.lblTotal_Sanad.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Sanad.Size = new System.Drawing.Size(123, 14);
            this.lblTotal_Sanad.TabIndex = 506;
            this.lblTotal_Sanad.Text = "0";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label3.Location = new System.Drawing.Point(1040, 607);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 14);
            this.label3.TabIndex = 505;
            this.label3.Text = "تعداد جستجو :";
            // 
            // btnExport_Excel_Riz_Asnad
            // 
            this.btnExport_Excel_Riz_Asnad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnExport_Excel_Riz_Asnad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnExport_Excel_Riz_Asnad.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Riz_Asnad.Image")));
            this.btnExport_Excel_Riz_Asnad.Location = new System.Drawing.Point(148, 559);
            this.btnExport_Excel_Riz_Asnad.Name = "btnExport_Excel_Riz_Asnad";
            this.btnExport_Excel_Riz_Asnad.Size = new System.Drawing.Size(34, 36);
            this.btnExport_Excel_Riz_Asnad.TabIndex = 651;
            this.btnExport_Excel_Riz_Asnad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport_Excel_Riz_Asnad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport_Excel_Riz_Asnad.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Riz_Asnad.Click += new System.EventHandler(this.btnExport_Excel_Riz_Asnad_Click);
            this.btnExport_Excel_Riz_Asnad.MouseHover += new System.EventHandler(this.btnExport_Excel_Riz_Asnad_MouseHover);
            // 
            // btnImport_Excel_Riz_Asnad
            // 
            this.btnImport_Excel_Riz_Asnad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImport_Excel_Riz_Asnad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnImport_Excel_Riz_Asnad.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Excel_Riz_Asnad.Image")));
            this.btnImport_Excel_Riz_Asnad.Location = new System.Drawing.Point(110, 559);
            this.btnImport_Excel_Riz_Asnad.Name = "btnImport_Excel_Riz_Asnad";
            this.btnImport_Excel_Riz_Asnad.Size = new System.Drawing.Size(34, 36);
            this.btnImport_Excel_Riz_Asnad.TabIndex = 652;
            this.btnImport_Excel_Riz_Asnad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport_Excel_Riz_Asnad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport_Excel_Riz_Asnad.UseVisualStyleBackColor = true;
            this.btnImport_Excel_Riz_Asnad.Click += new System.EventHandler(this.btnImport_Excel_Riz_Asnad_Click);
            this.btnImport_Excel_Riz_Asnad.MouseHover += new System.EventHandler(this.btnImport_Excel_Riz_Asnad_MouseHover);
            // 
            // lblTotal_Mablagh_Search
            // 
            this.lblTotal_Mablagh_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Mablagh_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTotal_Mablagh_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Mablagh_Search.Location = new System.Drawing.Point(570, 607);
            this.lblTotal_Mablagh_Search.Name = "lblTotal_Mablagh_Search";
            this.lblTotal_Mablagh_Search.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Mablagh_Search.Size = new System.Drawing.Size(172, 14);
            this.lblTotal_Mablagh_Search.TabIndex = 660;
            this.lblTotal_Mablagh_Search.Text = "0";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label7.Location = new System.Drawing.Point(744, 607);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(166, 14);
            this.label7.TabIndex = 659;
            this.label7.Text = "جمع مبلغ اسناد جستجو شده :";
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(597, 561);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(143, 36);
            this.btnDel.TabIndex = 1229;
            this.btnDel.Text = "حذف سند (Ctrl+D)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnCopy_Selected_Rows
            // 
            this.btnCopy_Selected_Rows.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy_Selected_Rows.Image")));
            this.btnCopy_Selected_Rows.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy_Selected_Rows.Location = new System.Drawing.Point(310, 559);
            this.btnCopy_Selected_Rows.Name = "btnCopy_Selected_Rows";
            this.btnCopy_Selected_Rows.Size = new System.Drawing.Size(180, 36);
            this.btnCopy_Selected_Rows.TabIndex = 1241;
            this.btnCopy_Selected_Rows.Text = "کپی سندهای انتخابی به...";
            this.btnCopy_Selected_Rows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopy_Selected_Rows.UseVisualStyleBackColor = true;
            this.btnCopy_Selected_Rows.Click += new System.EventHandler(this.btnCopy_Selected_Rows_Click);
            // 
            // frmSanad_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 627);
            this.Controls.Add(this.btnCopy_Selected_Rows);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.lblTotal_Mablagh_Search);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnImport_Excel_Riz_Asnad);
            this.Controls.Add(this.btnExport_Excel_Riz_Asnad);
            this.Controls.Add(this.lblTotal_Sanad);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnReconting_Sanad);
            this.Controls.Add(this.TJam_Kol_S1);
            this.Controls.Add(this.LJam_Kol_S1);
            this.Controls.Add(this.lblTotal_Search);
            this.Controls.Add(this.LLCount_S1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.DGS1);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExport_Excel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSanad_List";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست اسناد حسابداری";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSanad_List_FormClosed);
            this.Load += new System.EventHandler(this.frmSanad_List_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSanad_List_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGS1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX DGS1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTotal_Search;
        private System.Windows.Forms.Label LLCount_S1;
        private System.Windows.Forms.Label LJam_Kol_S1;
        private System.Windows.Forms.TextBox TJam_Kol_S1;
        private System.Windows.Forms.Button btnReconting_Sanad;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.Label lblTotal_Sanad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnExport_Excel_Riz_Asnad;
        private System.Windows.Forms.Button btnImport_Excel_Riz_Asnad;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtKochektar;
        private System.Windows.Forms.RadioButton rdoNaMosavi;
        private System.Windows.Forms.TextBox txtNaMosavi;
        private System.Windows.Forms.RadioButton rdoBozorgtar_Kochektar;
        private System.Windows.Forms.TextBox txtBozorgtar;
        private System.Windows.Forms.RadioButton rdoMosavi;
        private System.Windows.Forms.RadioButton rdoShamel;
        private System.Windows.Forms.TextBox txtMosavi;
        private System.Windows.Forms.TextBox txtShamel;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkDiffrence;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripMenuItem p3;
        private System.Windows.Forms.ToolStripMenuItem p4;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectt;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_ES1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vazyat_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.Button btnCopy_Selected_Rows;
    }
}
