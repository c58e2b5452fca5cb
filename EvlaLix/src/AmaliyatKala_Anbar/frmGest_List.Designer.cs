namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmGest_List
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGest_List));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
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
            this.lblTotal_Search = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblMablagh = new System.Windows.Forms.TextBox();
            this.dgGest = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDel = new System.Windows.Forms.Button();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_G = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Td_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.St_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Fact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_By_Tb_N_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_By_Tb_I_G1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).BeginInit();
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
            menuStrip2.Location = new System.Drawing.Point(760, 510);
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
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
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
            this.groupBox1.Size = new System.Drawing.Size(1192, 100);
            this.groupBox1.TabIndex = 557;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجوی اقساط ها";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(113, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 14);
            this.label1.TabIndex = 489;
            this.label1.Text = "تا :";
            this.label1.Visible = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(35, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(283, 1);
            this.label5.TabIndex = 488;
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
            this.cmbUser.Location = new System.Drawing.Point(34, 28);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 485;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(245, 30);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 484;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // txt2
            // 
            this.txt2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt2.Location = new System.Drawing.Point(785, 58);
            this.txt2.MaxLength = 50;
            this.txt2.Name = "txt2";
            this.txt2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt2.Size = new System.Drawing.Size(180, 22);
            this.txt2.TabIndex = 10;
            this.txt2.Visible = false;
            this.txt2.TextChanged += new System.EventHandler(this.txt2_TextChanged);
            // 
            // lbl2_Search
            // 
            this.lbl2_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2_Search.AutoSize = true;
            this.lbl2_Search.ForeColor = System.Drawing.Color.Black;
            this.lbl2_Search.Location = new System.Drawing.Point(966, 61);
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
            "جستجو بر اساس کد اقساط",
            "جستجو بر اساس طرف حساب",
            "جستجو بر اساس شرح",
            "جستجو بر اساس نوع قسط",
            "جستجو بر اساس مبلغ"});
            this.cmbSearch.Location = new System.Drawing.Point(785, 28);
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
            this.chkDate.Location = new System.Drawing.Point(219, 67);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(100, 18);
            this.chkDate.TabIndex = 6;
            this.chkDate.Text = "تاریخ شروع از :";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // TDate2
            // 
            this.TDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate2.Enabled = false;
            this.TDate2.ForeColor = System.Drawing.Color.Black;
            this.TDate2.Location = new System.Drawing.Point(34, 65);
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
            this.TDate1.Location = new System.Drawing.Point(140, 65);
            this.TDate1.Mask = "####/##/##";
            this.TDate1.Name = "TDate1";
            this.TDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate1.Size = new System.Drawing.Size(79, 22);
            this.TDate1.TabIndex = 7;
            this.TDate1.TextChanged += new System.EventHandler(this.TDate1_TextChanged);
            // 
            // txt1
            // 
            this.txt1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt1.ForeColor = System.Drawing.Color.Black;
            this.txt1.Location = new System.Drawing.Point(997, 58);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(180, 22);
            this.txt1.TabIndex = 1;
            this.txt1.TextChanged += new System.EventHandler(this.txt1_TextChanged);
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
            this.btnEdit.Location = new System.Drawing.Point(936, 515);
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
            this.btnNew.Location = new System.Drawing.Point(1060, 515);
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
            this.pictureBox3.Location = new System.Drawing.Point(0, 556);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(1192, 24);
            this.pictureBox3.TabIndex = 560;
            this.pictureBox3.TabStop = false;
            // 
            // lblTotal_Search
            // 
            this.lblTotal_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTotal_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Search.Location = new System.Drawing.Point(951, 561);
            this.lblTotal_Search.Name = "lblTotal_Search";
            this.lblTotal_Search.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search.Size = new System.Drawing.Size(122, 14);
            this.lblTotal_Search.TabIndex = 565;
            this.lblTotal_Search.Text = "0";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label13.Location = new System.Drawing.Point(1072, 561);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 14);
            this.label13.TabIndex = 564;
            this.label13.Text = "تعداد نتیجه جستجو :";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label2.Location = new System.Drawing.Point(467, 560);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 14);
            this.label2.TabIndex = 563;
            this.label2.Text = "جمع کل مبلغ قسط ها :";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTotal.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal.Location = new System.Drawing.Point(662, 561);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal.Size = new System.Drawing.Size(149, 14);
            this.lblTotal.TabIndex = 562;
            this.lblTotal.Text = "0";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label4.Location = new System.Drawing.Point(809, 561);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 14);
            this.label4.TabIndex = 561;
            this.label4.Text = "تعداد کل قسط ها :";
            // 
            // lblMablagh
            // 
            this.lblMablagh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMablagh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMablagh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMablagh.ForeColor = System.Drawing.Color.Maroon;
            this.lblMablagh.Location = new System.Drawing.Point(229, 560);
            this.lblMablagh.Name = "lblMablagh";
            this.lblMablagh.ReadOnly = true;
            this.lblMablagh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMablagh.Size = new System.Drawing.Size(239, 15);
            this.lblMablagh.TabIndex = 566;
            this.lblMablagh.Text = "0";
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
            this.Date_S_G1,
            this.J_G1,
            this.Td_G1,
            this.Name_TarafHesab,
            this.St_G1,
            this.Type_G1,
            this.Number_Fact,
            this.Title_SalMaly,
            this.Username,
            this.ID_tbl_G1,
            this.Created_By_Tb_N_G1,
            this.Created_By_Tb_I_G1,
            this.ID_tbl_SalMaly});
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
            this.dgGest.Size = new System.Drawing.Size(1176, 398);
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
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(812, 515);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(120, 33);
            this.btnDel.TabIndex = 1236;
            this.btnDel.Text = "حذف (Ctrl+D)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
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
            // Date_S_G1
            // 
            this.Date_S_G1.DataPropertyName = "Date_S_G1";
            this.Date_S_G1.HeaderText = "تاریخ شروع";
            this.Date_S_G1.Name = "Date_S_G1";
            this.Date_S_G1.ReadOnly = true;
            this.Date_S_G1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // J_G1
            // 
            this.J_G1.DataPropertyName = "J_G1";
            this.J_G1.HeaderText = "مبلغ قسط";
            this.J_G1.Name = "J_G1";
            this.J_G1.ReadOnly = true;
            this.J_G1.Width = 120;
            // 
            // Td_G1
            // 
            this.Td_G1.DataPropertyName = "Td_G1";
            this.Td_G1.HeaderText = "تعداد قسط";
            this.Td_G1.Name = "Td_G1";
            this.Td_G1.ReadOnly = true;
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
            // St_G1
            // 
            this.St_G1.DataPropertyName = "St_G1";
            this.St_G1.HeaderText = "وضعیت تسویه";
            this.St_G1.MaxInputLength = 23;
            this.St_G1.Name = "St_G1";
            this.St_G1.ReadOnly = true;
            this.St_G1.Width = 150;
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
            // frmGest_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 580);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.dgGest);
            this.Controls.Add(this.lblMablagh);
            this.Controls.Add(this.lblTotal_Search);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnNew);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGest_List";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست اقساط";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGest_List_FormClosed);
            this.Load += new System.EventHandler(this.frmGest_List_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGest_List_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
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
        private System.Windows.Forms.Label lblTotal_Search;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox lblMablagh;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgGest;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_G;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Td_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn St_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Fact;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title_SalMaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Created_By_Tb_N_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Created_By_Tb_I_G1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SalMaly;
    }
}
