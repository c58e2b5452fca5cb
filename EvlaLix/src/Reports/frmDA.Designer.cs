namespace EvlaLix.Reports
{
    partial class frmDA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDA));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("نوع دریافت");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("نام طرفحساب");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("کد طرفحساب");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("شماره دریافت");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("مبلغ");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("عطف سند");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("تاریخ");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("تاریخ ایجاد");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("صادر کننده");
            this.Pnl_Str = new System.Windows.Forms.Panel();
            this.txtStr_Entebag_Tarkibi = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtStr_Entebag_Gesmati = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtStr_Entebag_Aval = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtStr_Mosavi = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.Pnl_Date = new System.Windows.Forms.Panel();
            this.btnDate_Mosavi = new System.Windows.Forms.Button();
            this.btnDate_Bozorgtar = new System.Windows.Forms.Button();
            this.btnDate_Kochektar = new System.Windows.Forms.Button();
            this.btnDel_Date_Mosavi = new System.Windows.Forms.Button();
            this.btnDel_Date_Bozorgtar = new System.Windows.Forms.Button();
            this.btnDel_Date_Kochektar = new System.Windows.Forms.Button();
            this.txtDate_Kochektar = new System.Windows.Forms.MaskedTextBox();
            this.txtDate_Bozorgtar = new System.Windows.Forms.MaskedTextBox();
            this.txtDate_Mosavi = new System.Windows.Forms.MaskedTextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.Pnl_Rdo = new System.Windows.Forms.Panel();
            this.rdo4 = new System.Windows.Forms.RadioButton();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.Pnl_User = new System.Windows.Forms.Panel();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tolBtn_Report = new System.Windows.Forms.ToolStripButton();
            this.tolBtn_Nemodar = new System.Windows.Forms.ToolStripButton();
            this.tolBtn_Edit = new System.Windows.Forms.ToolStripButton();
            this.tolBtn_info = new System.Windows.Forms.ToolStripButton();
            this.tolBtn_Exit = new System.Windows.Forms.ToolStripButton();
            this.Pnl_Number = new System.Windows.Forms.Panel();
            this.txtNumber_Kochektar = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.txtNumber_Bozorgtar = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.txtNumber_Mosavi = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeDA = new System.Windows.Forms.TreeView();
            this.Pnl_Str.SuspendLayout();
            this.Pnl_Date.SuspendLayout();
            this.Pnl_Rdo.SuspendLayout();
            this.Pnl_User.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.Pnl_Number.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pnl_Str
            // 
            this.Pnl_Str.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Str.Controls.Add(this.txtStr_Entebag_Tarkibi);
            this.Pnl_Str.Controls.Add(this.label33);
            this.Pnl_Str.Controls.Add(this.txtStr_Entebag_Gesmati);
            this.Pnl_Str.Controls.Add(this.label34);
            this.Pnl_Str.Controls.Add(this.txtStr_Entebag_Aval);
            this.Pnl_Str.Controls.Add(this.label35);
            this.Pnl_Str.Controls.Add(this.txtStr_Mosavi);
            this.Pnl_Str.Controls.Add(this.label36);
            this.Pnl_Str.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Str.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Str.Name = "Pnl_Str";
            this.Pnl_Str.Size = new System.Drawing.Size(469, 395);
            this.Pnl_Str.TabIndex = 915;
            // 
            // txtStr_Entebag_Tarkibi
            // 
            this.txtStr_Entebag_Tarkibi.Location = new System.Drawing.Point(139, 163);
            this.txtStr_Entebag_Tarkibi.MaxLength = 300;
            this.txtStr_Entebag_Tarkibi.Name = "txtStr_Entebag_Tarkibi";
            this.txtStr_Entebag_Tarkibi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStr_Entebag_Tarkibi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStr_Entebag_Tarkibi.Size = new System.Drawing.Size(209, 22);
            this.txtStr_Entebag_Tarkibi.TabIndex = 826;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(350, 166);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(85, 14);
            this.label33.TabIndex = 827;
            this.label33.Text = "انطباق ترکیبی :";
            // 
            // txtStr_Entebag_Gesmati
            // 
            this.txtStr_Entebag_Gesmati.Location = new System.Drawing.Point(139, 135);
            this.txtStr_Entebag_Gesmati.MaxLength = 300;
            this.txtStr_Entebag_Gesmati.Name = "txtStr_Entebag_Gesmati";
            this.txtStr_Entebag_Gesmati.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStr_Entebag_Gesmati.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStr_Entebag_Gesmati.Size = new System.Drawing.Size(209, 22);
            this.txtStr_Entebag_Gesmati.TabIndex = 822;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(350, 138);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(92, 14);
            this.label34.TabIndex = 823;
            this.label34.Text = "انطباق قسمتی :";
            // 
            // txtStr_Entebag_Aval
            // 
            this.txtStr_Entebag_Aval.Location = new System.Drawing.Point(139, 107);
            this.txtStr_Entebag_Aval.MaxLength = 300;
            this.txtStr_Entebag_Aval.Name = "txtStr_Entebag_Aval";
            this.txtStr_Entebag_Aval.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStr_Entebag_Aval.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStr_Entebag_Aval.Size = new System.Drawing.Size(209, 22);
            this.txtStr_Entebag_Aval.TabIndex = 820;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(350, 110);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(67, 14);
            this.label35.TabIndex = 821;
            this.label35.Text = "انطباق اول :";
            // 
            // txtStr_Mosavi
            // 
            this.txtStr_Mosavi.Location = new System.Drawing.Point(139, 79);
            this.txtStr_Mosavi.MaxLength = 300;
            this.txtStr_Mosavi.Name = "txtStr_Mosavi";
            this.txtStr_Mosavi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStr_Mosavi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStr_Mosavi.Size = new System.Drawing.Size(209, 22);
            this.txtStr_Mosavi.TabIndex = 818;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(350, 82);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 14);
            this.label36.TabIndex = 819;
            this.label36.Text = "مساوی :";
            // 
            // Pnl_Date
            // 
            this.Pnl_Date.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Date.Controls.Add(this.btnDate_Mosavi);
            this.Pnl_Date.Controls.Add(this.btnDate_Bozorgtar);
            this.Pnl_Date.Controls.Add(this.btnDate_Kochektar);
            this.Pnl_Date.Controls.Add(this.btnDel_Date_Mosavi);
            this.Pnl_Date.Controls.Add(this.btnDel_Date_Bozorgtar);
            this.Pnl_Date.Controls.Add(this.btnDel_Date_Kochektar);
            this.Pnl_Date.Controls.Add(this.txtDate_Kochektar);
            this.Pnl_Date.Controls.Add(this.txtDate_Bozorgtar);
            this.Pnl_Date.Controls.Add(this.txtDate_Mosavi);
            this.Pnl_Date.Controls.Add(this.label82);
            this.Pnl_Date.Controls.Add(this.label83);
            this.Pnl_Date.Controls.Add(this.label84);
            this.Pnl_Date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Date.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Date.Name = "Pnl_Date";
            this.Pnl_Date.Size = new System.Drawing.Size(469, 395);
            this.Pnl_Date.TabIndex = 914;
            // 
            // btnDate_Mosavi
            // 
            this.btnDate_Mosavi.Image = ((System.Drawing.Image)(resources.GetObject("btnDate_Mosavi.Image")));
            this.btnDate_Mosavi.Location = new System.Drawing.Point(180, 78);
            this.btnDate_Mosavi.Name = "btnDate_Mosavi";
            this.btnDate_Mosavi.Size = new System.Drawing.Size(23, 24);
            this.btnDate_Mosavi.TabIndex = 844;
            this.btnDate_Mosavi.UseVisualStyleBackColor = true;
            this.btnDate_Mosavi.Click += new System.EventHandler(this.btnDate_Mosavi_Click);
            // 
            // btnDate_Bozorgtar
            // 
            this.btnDate_Bozorgtar.Image = ((System.Drawing.Image)(resources.GetObject("btnDate_Bozorgtar.Image")));
            this.btnDate_Bozorgtar.Location = new System.Drawing.Point(180, 106);
            this.btnDate_Bozorgtar.Name = "btnDate_Bozorgtar";
            this.btnDate_Bozorgtar.Size = new System.Drawing.Size(23, 24);
            this.btnDate_Bozorgtar.TabIndex = 843;
            this.btnDate_Bozorgtar.UseVisualStyleBackColor = true;
            this.btnDate_Bozorgtar.Click += new System.EventHandler(this.btnDate_Bozorgtar_Click);
            // 
            // btnDate_Kochektar
            // 
            this.btnDate_Kochektar.Image = ((System.Drawing.Image)(resources.GetObject("btnDate_Kochektar.Image")));
            this.btnDate_Kochektar.Location = new System.Drawing.Point(180, 134);
            this.btnDate_Kochektar.Name = "btnDate_Kochektar";
            this.btnDate_Kochektar.Size = new System.Drawing.Size(23, 24);
            this.btnDate_Kochektar.TabIndex = 842;
            this.btnDate_Kochektar.UseVisualStyleBackColor = true;
            this.btnDate_Kochektar.Click += new System.EventHandler(this.btnDate_Kochektar_Click);
            // 
            // btnDel_Date_Mosavi
            // 
            this.btnDel_Date_Mosavi.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date_Mosavi.Image")));
            this.btnDel_Date_Mosavi.Location = new System.Drawing.Point(204, 78);
            this.btnDel_Date_Mosavi.Name = "btnDel_Date_Mosavi";
            this.btnDel_Date_Mosavi.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date_Mosavi.TabIndex = 841;
            this.btnDel_Date_Mosavi.UseVisualStyleBackColor = true;
            this.btnDel_Date_Mosavi.Click += new System.EventHandler(this.btnDel_Date_Mosavi_Click);
            // 
            // btnDel_Date_Bozorgtar
            // 
            this.btnDel_Date_Bozorgtar.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date_Bozorgtar.Image")));
            this.btnDel_Date_Bozorgtar.Location = new System.Drawing.Point(203, 106);
            this.btnDel_Date_Bozorgtar.Name = "btnDel_Date_Bozorgtar";
            this.btnDel_Date_Bozorgtar.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date_Bozorgtar.TabIndex = 840;
            this.btnDel_Date_Bozorgtar.UseVisualStyleBackColor = true;
            this.btnDel_Date_Bozorgtar.Click += new System.EventHandler(this.btnDel_Date_Bozorgtar_Click);
            // 
            // btnDel_Date_Kochektar
            // 
            this.btnDel_Date_Kochektar.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date_Kochektar.Image")));
            this.btnDel_Date_Kochektar.Location = new System.Drawing.Point(204, 134);
            this.btnDel_Date_Kochektar.Name = "btnDel_Date_Kochektar";
            this.btnDel_Date_Kochektar.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date_Kochektar.TabIndex = 839;
            this.btnDel_Date_Kochektar.UseVisualStyleBackColor = true;
            this.btnDel_Date_Kochektar.Click += new System.EventHandler(this.btnDel_Date_Kochektar_Click);
            // 
            // txtDate_Kochektar
            // 
            this.txtDate_Kochektar.ForeColor = System.Drawing.Color.Black;
            this.txtDate_Kochektar.Location = new System.Drawing.Point(228, 135);
            this.txtDate_Kochektar.Mask = "####/##/##";
            this.txtDate_Kochektar.Name = "txtDate_Kochektar";
            this.txtDate_Kochektar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_Kochektar.Size = new System.Drawing.Size(117, 22);
            this.txtDate_Kochektar.TabIndex = 838;
            // 
            // txtDate_Bozorgtar
            // 
            this.txtDate_Bozorgtar.ForeColor = System.Drawing.Color.Black;
            this.txtDate_Bozorgtar.Location = new System.Drawing.Point(228, 107);
            this.txtDate_Bozorgtar.Mask = "####/##/##";
            this.txtDate_Bozorgtar.Name = "txtDate_Bozorgtar";
            this.txtDate_Bozorgtar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_Bozorgtar.Size = new System.Drawing.Size(117, 22);
            this.txtDate_Bozorgtar.TabIndex = 837;
            // 
            // txtDate_Mosavi
            // 
            this.txtDate_Mosavi.ForeColor = System.Drawing.Color.Black;
            this.txtDate_Mosavi.Location = new System.Drawing.Point(228, 79);
            this.txtDate_Mosavi.Mask = "####/##/##";
            this.txtDate_Mosavi.Name = "txtDate_Mosavi";
            this.txtDate_Mosavi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_Mosavi.Size = new System.Drawing.Size(117, 22);
            this.txtDate_Mosavi.TabIndex = 836;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(347, 138);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(91, 14);
            this.label82.TabIndex = 835;
            this.label82.Text = "کوچکتر مساوی :";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(347, 110);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(84, 14);
            this.label83.TabIndex = 833;
            this.label83.Text = "بزرگتر مساوی :";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(347, 82);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(53, 14);
            this.label84.TabIndex = 831;
            this.label84.Text = "مساوی :";
            // 
            // Pnl_Rdo
            // 
            this.Pnl_Rdo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Rdo.Controls.Add(this.rdo4);
            this.Pnl_Rdo.Controls.Add(this.rdo3);
            this.Pnl_Rdo.Controls.Add(this.rdo2);
            this.Pnl_Rdo.Controls.Add(this.rdo1);
            this.Pnl_Rdo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Rdo.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Rdo.Name = "Pnl_Rdo";
            this.Pnl_Rdo.Size = new System.Drawing.Size(469, 395);
            this.Pnl_Rdo.TabIndex = 913;
            // 
            // rdo4
            // 
            this.rdo4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdo4.AutoSize = true;
            this.rdo4.Location = new System.Drawing.Point(360, 163);
            this.rdo4.Name = "rdo4";
            this.rdo4.Size = new System.Drawing.Size(32, 18);
            this.rdo4.TabIndex = 843;
            this.rdo4.Text = "4";
            this.rdo4.UseVisualStyleBackColor = true;
            // 
            // rdo3
            // 
            this.rdo3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdo3.AutoSize = true;
            this.rdo3.Checked = true;
            this.rdo3.Location = new System.Drawing.Point(360, 127);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(32, 18);
            this.rdo3.TabIndex = 842;
            this.rdo3.TabStop = true;
            this.rdo3.Text = "3";
            this.rdo3.UseVisualStyleBackColor = true;
            // 
            // rdo2
            // 
            this.rdo2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(360, 89);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(32, 18);
            this.rdo2.TabIndex = 841;
            this.rdo2.Text = "2";
            this.rdo2.UseVisualStyleBackColor = true;
            // 
            // rdo1
            // 
            this.rdo1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.rdo1.AutoSize = true;
            this.rdo1.Location = new System.Drawing.Point(360, 56);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(32, 18);
            this.rdo1.TabIndex = 840;
            this.rdo1.Text = "1";
            this.rdo1.UseVisualStyleBackColor = true;
            // 
            // Pnl_User
            // 
            this.Pnl_User.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_User.Controls.Add(this.chkUser);
            this.Pnl_User.Controls.Add(this.cmbUser);
            this.Pnl_User.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_User.Location = new System.Drawing.Point(0, 0);
            this.Pnl_User.Name = "Pnl_User";
            this.Pnl_User.Size = new System.Drawing.Size(469, 395);
            this.Pnl_User.TabIndex = 912;
            // 
            // chkUser
            // 
            this.chkUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(336, 82);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(101, 18);
            this.chkUser.TabIndex = 496;
            this.chkUser.Text = "کاربر سیستم :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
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
            this.cmbUser.Location = new System.Drawing.Point(121, 80);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 494;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.LightBlue;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tolBtn_Report,
            this.tolBtn_Nemodar,
            this.tolBtn_Edit,
            this.tolBtn_info,
            this.tolBtn_Exit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 5, 1, 5);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip1.Size = new System.Drawing.Size(686, 79);
            this.toolStrip1.TabIndex = 888;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tolBtn_Report
            // 
            this.tolBtn_Report.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.tolBtn_Report.Image = ((System.Drawing.Image)(resources.GetObject("tolBtn_Report.Image")));
            this.tolBtn_Report.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tolBtn_Report.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolBtn_Report.Name = "tolBtn_Report";
            this.tolBtn_Report.Size = new System.Drawing.Size(60, 66);
            this.tolBtn_Report.Text = "  گزارش  ";
            this.tolBtn_Report.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tolBtn_Report.Click += new System.EventHandler(this.tolBtn_Report_Click);
            // 
            // tolBtn_Nemodar
            // 
            this.tolBtn_Nemodar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.tolBtn_Nemodar.Image = ((System.Drawing.Image)(resources.GetObject("tolBtn_Nemodar.Image")));
            this.tolBtn_Nemodar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tolBtn_Nemodar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolBtn_Nemodar.Name = "tolBtn_Nemodar";
            this.tolBtn_Nemodar.Size = new System.Drawing.Size(55, 66);
            this.tolBtn_Nemodar.Text = "  نمودار  ";
            this.tolBtn_Nemodar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tolBtn_Nemodar.Click += new System.EventHandler(this.tolBtn_Nemodar_Click);
            // 
            // tolBtn_Edit
            // 
            this.tolBtn_Edit.Enabled = false;
            this.tolBtn_Edit.Image = ((System.Drawing.Image)(resources.GetObject("tolBtn_Edit.Image")));
            this.tolBtn_Edit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tolBtn_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolBtn_Edit.Name = "tolBtn_Edit";
            this.tolBtn_Edit.Size = new System.Drawing.Size(83, 66);
            this.tolBtn_Edit.Text = "ویرایش گزارش";
            this.tolBtn_Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tolBtn_Edit.Click += new System.EventHandler(this.tolBtn_Edit_Click);
            // 
            // tolBtn_info
            // 
            this.tolBtn_info.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.tolBtn_info.Image = ((System.Drawing.Image)(resources.GetObject("tolBtn_info.Image")));
            this.tolBtn_info.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tolBtn_info.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolBtn_info.Name = "tolBtn_info";
            this.tolBtn_info.Size = new System.Drawing.Size(57, 66);
            this.tolBtn_info.Text = "  راهنما  ";
            this.tolBtn_info.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tolBtn_info.Click += new System.EventHandler(this.tolBtn_info_Click);
            // 
            // tolBtn_Exit
            // 
            this.tolBtn_Exit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.tolBtn_Exit.Image = ((System.Drawing.Image)(resources.GetObject("tolBtn_Exit.Image")));
            this.tolBtn_Exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tolBtn_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolBtn_Exit.Name = "tolBtn_Exit";
            this.tolBtn_Exit.Size = new System.Drawing.Size(60, 66);
            this.tolBtn_Exit.Text = "   خروج   ";
            this.tolBtn_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tolBtn_Exit.Click += new System.EventHandler(this.tolBtn_Exit_Click);
            // 
            // Pnl_Number
            // 
            this.Pnl_Number.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Number.Controls.Add(this.txtNumber_Kochektar);
            this.Pnl_Number.Controls.Add(this.label88);
            this.Pnl_Number.Controls.Add(this.txtNumber_Bozorgtar);
            this.Pnl_Number.Controls.Add(this.label89);
            this.Pnl_Number.Controls.Add(this.txtNumber_Mosavi);
            this.Pnl_Number.Controls.Add(this.label90);
            this.Pnl_Number.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Number.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Number.Name = "Pnl_Number";
            this.Pnl_Number.Size = new System.Drawing.Size(469, 395);
            this.Pnl_Number.TabIndex = 911;
            // 
            // txtNumber_Kochektar
            // 
            this.txtNumber_Kochektar.Location = new System.Drawing.Point(139, 145);
            this.txtNumber_Kochektar.MaxLength = 300;
            this.txtNumber_Kochektar.Name = "txtNumber_Kochektar";
            this.txtNumber_Kochektar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumber_Kochektar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNumber_Kochektar.Size = new System.Drawing.Size(209, 22);
            this.txtNumber_Kochektar.TabIndex = 834;
            this.txtNumber_Kochektar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumber_Kochektar_KeyDown);
            this.txtNumber_Kochektar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_Kochektar_KeyPress);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(350, 148);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(91, 14);
            this.label88.TabIndex = 835;
            this.label88.Text = "کوچکتر مساوی :";
            // 
            // txtNumber_Bozorgtar
            // 
            this.txtNumber_Bozorgtar.Location = new System.Drawing.Point(139, 117);
            this.txtNumber_Bozorgtar.MaxLength = 300;
            this.txtNumber_Bozorgtar.Name = "txtNumber_Bozorgtar";
            this.txtNumber_Bozorgtar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumber_Bozorgtar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNumber_Bozorgtar.Size = new System.Drawing.Size(209, 22);
            this.txtNumber_Bozorgtar.TabIndex = 832;
            this.txtNumber_Bozorgtar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumber_Bozorgtar_KeyDown);
            this.txtNumber_Bozorgtar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_Bozorgtar_KeyPress);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(350, 120);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(84, 14);
            this.label89.TabIndex = 833;
            this.label89.Text = "بزرگتر مساوی :";
            // 
            // txtNumber_Mosavi
            // 
            this.txtNumber_Mosavi.Location = new System.Drawing.Point(139, 89);
            this.txtNumber_Mosavi.MaxLength = 300;
            this.txtNumber_Mosavi.Name = "txtNumber_Mosavi";
            this.txtNumber_Mosavi.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumber_Mosavi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNumber_Mosavi.Size = new System.Drawing.Size(209, 22);
            this.txtNumber_Mosavi.TabIndex = 830;
            this.txtNumber_Mosavi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumber_Mosavi_KeyDown);
            this.txtNumber_Mosavi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_Mosavi_KeyPress);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(350, 92);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(53, 14);
            this.label90.TabIndex = 831;
            this.label90.Text = "مساوی :";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer1.Location = new System.Drawing.Point(0, 82);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.splitContainer1.Panel1.Controls.Add(this.treeDA);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.splitContainer1.Panel2.Controls.Add(this.Pnl_User);
            this.splitContainer1.Panel2.Controls.Add(this.Pnl_Number);
            this.splitContainer1.Panel2.Controls.Add(this.Pnl_Str);
            this.splitContainer1.Panel2.Controls.Add(this.Pnl_Date);
            this.splitContainer1.Panel2.Controls.Add(this.Pnl_Rdo);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(686, 397);
            this.splitContainer1.SplitterDistance = 211;
            this.splitContainer1.TabIndex = 887;
            // 
            // treeDA
            // 
            this.treeDA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDA.Location = new System.Drawing.Point(0, 0);
            this.treeDA.Margin = new System.Windows.Forms.Padding(10);
            this.treeDA.Name = "treeDA";
            treeNode1.Name = "2";
            treeNode1.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            treeNode1.Text = "نوع دریافت";
            treeNode2.Name = "3";
            treeNode2.Text = "نام طرفحساب";
            treeNode3.Name = "Node0";
            treeNode3.Text = "کد طرفحساب";
            treeNode4.Name = "Node1";
            treeNode4.Text = "شماره دریافت";
            treeNode5.Name = "4";
            treeNode5.Text = "مبلغ";
            treeNode6.Name = "5";
            treeNode6.Text = "عطف سند";
            treeNode7.Name = "6";
            treeNode7.Text = "تاریخ";
            treeNode8.Name = "Node0";
            treeNode8.Text = "تاریخ ایجاد";
            treeNode9.Name = "Node1";
            treeNode9.Text = "صادر کننده";
            this.treeDA.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9});
            this.treeDA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.treeDA.RightToLeftLayout = true;
            this.treeDA.Size = new System.Drawing.Size(209, 395);
            this.treeDA.TabIndex = 882;
            this.treeDA.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeDA_AfterSelect);
            this.treeDA.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeDA_NodeMouseClick);
            // 
            // frmDA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 479);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 700);
            this.MinimumSize = new System.Drawing.Size(692, 485);
            this.Name = "frmDA";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دریافت";
            this.Load += new System.EventHandler(this.frmDA_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDA_KeyDown);
            this.Pnl_Str.ResumeLayout(false);
            this.Pnl_Str.PerformLayout();
            this.Pnl_Date.ResumeLayout(false);
            this.Pnl_Date.PerformLayout();
            this.Pnl_Rdo.ResumeLayout(false);
            this.Pnl_Rdo.PerformLayout();
            this.Pnl_User.ResumeLayout(false);
            this.Pnl_User.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.Pnl_Number.ResumeLayout(false);
            this.Pnl_Number.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel Pnl_Str;
        private System.Windows.Forms.TextBox txtStr_Entebag_Tarkibi;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtStr_Entebag_Gesmati;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtStr_Entebag_Aval;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtStr_Mosavi;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel Pnl_Date;
        private System.Windows.Forms.Button btnDate_Mosavi;
        private System.Windows.Forms.Button btnDate_Bozorgtar;
        private System.Windows.Forms.Button btnDate_Kochektar;
        private System.Windows.Forms.Button btnDel_Date_Mosavi;
        private System.Windows.Forms.Button btnDel_Date_Bozorgtar;
        private System.Windows.Forms.Button btnDel_Date_Kochektar;
        private System.Windows.Forms.MaskedTextBox txtDate_Kochektar;
        private System.Windows.Forms.MaskedTextBox txtDate_Bozorgtar;
        private System.Windows.Forms.MaskedTextBox txtDate_Mosavi;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.ToolStripButton tolBtn_info;
        private System.Windows.Forms.Panel Pnl_Rdo;
        private System.Windows.Forms.RadioButton rdo4;
        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.Panel Pnl_User;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tolBtn_Report;
        private System.Windows.Forms.ToolStripButton tolBtn_Nemodar;
        private System.Windows.Forms.ToolStripButton tolBtn_Exit;
        private System.Windows.Forms.Panel Pnl_Number;
        private System.Windows.Forms.TextBox txtNumber_Kochektar;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox txtNumber_Bozorgtar;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox txtNumber_Mosavi;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeDA;
        private System.Windows.Forms.ToolStripButton tolBtn_Edit;
    }
}
