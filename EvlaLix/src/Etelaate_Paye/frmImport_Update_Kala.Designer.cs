namespace EvlaLix.Etelaate_Paye
{
    partial class frmImport_Update_Kala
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImport_Update_Kala));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnSample_Ecell_Kala = new System.Windows.Forms.Button();
            this.lblCount_Fail_Kala = new System.Windows.Forms.Label();
            this.TSelected_ID_tbl_G_Tee_Selected = new System.Windows.Forms.TextBox();
            this.lblCount_Success_Kala = new System.Windows.Forms.Label();
            this.btnSelect_Excell = new System.Windows.Forms.Button();
            this.lblCount_All_Kala = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbKala_Selected_Group = new System.Windows.Forms.ComboBox();
            this.btnImport_Data = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.DGAnbar_Mortabet = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmSelect_Anbar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Selected_Anbar_Pishfarz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Name_Anbar1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PBar = new System.Windows.Forms.ProgressBar();
            this.btnAdd_VahedKala = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbVahedKala = new System.Windows.Forms.ComboBox();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnSample_Ecell_FiForosh = new System.Windows.Forms.Button();
            this.lblCount_Fail_Forosh = new System.Windows.Forms.Label();
            this.lblCount_Success_Forosh = new System.Windows.Forms.Label();
            this.lblCount_All_Forosh = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.PBar_Forosh = new System.Windows.Forms.ProgressBar();
            this.txtFileName_Forosh = new System.Windows.Forms.TextBox();
            this.btnBack_Forosh = new System.Windows.Forms.Button();
            this.btnImport_Data_Forosh = new System.Windows.Forms.Button();
            this.btnSelect_Excell_Forosh = new System.Windows.Forms.Button();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnSample_Ecell_FiKharid = new System.Windows.Forms.Button();
            this.lblCount_Fail_Kharid = new System.Windows.Forms.Label();
            this.lblCount_Success_Kharid = new System.Windows.Forms.Label();
            this.lblCount_All_Kharid = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtFileName_Kharid = new System.Windows.Forms.TextBox();
            this.PBar_Kharid = new System.Windows.Forms.ProgressBar();
            this.btnBack_Kharid = new System.Windows.Forms.Button();
            this.btnImport_Data_Kharid = new System.Windows.Forms.Button();
            this.btnSelect_Excell_Kharid = new System.Windows.Forms.Button();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnSample_Ecell_TarafHesab = new System.Windows.Forms.Button();
            this.lblCount_Fail_TarafHesab = new System.Windows.Forms.Label();
            this.lblCount_Success_TarafHesab = new System.Windows.Forms.Label();
            this.lblCount_All_TarafHesab = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.PBar_TarafHesab = new System.Windows.Forms.ProgressBar();
            this.btnBack_TarafHesab = new System.Windows.Forms.Button();
            this.btnImport_Data_TarafHesab = new System.Windows.Forms.Button();
            this.chkKarmand_TarafHesab = new System.Windows.Forms.CheckBox();
            this.chkTamin_Konande_TarafHesab = new System.Windows.Forms.CheckBox();
            this.chkKharidar_TarafHesab = new System.Windows.Forms.CheckBox();
            this.btnAdd_Group_TarafHesab = new System.Windows.Forms.Button();
            this.txtFileName_TarafHesab = new System.Windows.Forms.TextBox();
            this.cmbGroup_TarafHesab = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnSelect_Excell_TarafHesab = new System.Windows.Forms.Button();
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnSample_Ecell_Shenase = new System.Windows.Forms.Button();
            this.lblCount_Fail_Moadeyan = new System.Windows.Forms.Label();
            this.lblCount_Success_Moadeyan = new System.Windows.Forms.Label();
            this.lblCount_All_Moadeyan = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.PBar_Moadeyan = new System.Windows.Forms.ProgressBar();
            this.txtFileName_Moadeyan = new System.Windows.Forms.TextBox();
            this.btnBack_Moadeyan = new System.Windows.Forms.Button();
            this.btnImport_Data_Moadeyan = new System.Windows.Forms.Button();
            this.btnSelect_Excell_Moadeyan = new System.Windows.Forms.Button();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem6 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGAnbar_Mortabet)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel5);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(930, 443);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.MultiLine;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem4);
            this.tabControl1.Tabs.Add(this.tabItem5);
            this.tabControl1.TabScrollRepeatInterval = 600;
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.AutoScroll = true;
            this.tabControlPanel1.Controls.Add(this.txtFileName);
            this.tabControlPanel1.Controls.Add(this.btnSample_Ecell_Kala);
            this.tabControlPanel1.Controls.Add(this.lblCount_Fail_Kala);
            this.tabControlPanel1.Controls.Add(this.TSelected_ID_tbl_G_Tee_Selected);
            this.tabControlPanel1.Controls.Add(this.lblCount_Success_Kala);
            this.tabControlPanel1.Controls.Add(this.btnSelect_Excell);
            this.tabControlPanel1.Controls.Add(this.lblCount_All_Kala);
            this.tabControlPanel1.Controls.Add(this.label5);
            this.tabControlPanel1.Controls.Add(this.label13);
            this.tabControlPanel1.Controls.Add(this.cmbKala_Selected_Group);
            this.tabControlPanel1.Controls.Add(this.btnImport_Data);
            this.tabControlPanel1.Controls.Add(this.label16);
            this.tabControlPanel1.Controls.Add(this.DGAnbar_Mortabet);
            this.tabControlPanel1.Controls.Add(this.PBar);
            this.tabControlPanel1.Controls.Add(this.btnAdd_VahedKala);
            this.tabControlPanel1.Controls.Add(this.btnBack);
            this.tabControlPanel1.Controls.Add(this.label4);
            this.tabControlPanel1.Controls.Add(this.label17);
            this.tabControlPanel1.Controls.Add(this.label3);
            this.tabControlPanel1.Controls.Add(this.cmbVahedKala);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(930, 417);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 0;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(303, 15);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFileName.Size = new System.Drawing.Size(306, 22);
            this.txtFileName.TabIndex = 486;
            // 
            // btnSample_Ecell_Kala
            // 
            this.btnSample_Ecell_Kala.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSample_Ecell_Kala.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSample_Ecell_Kala.Image = ((System.Drawing.Image)(resources.GetObject("btnSample_Ecell_Kala.Image")));
            this.btnSample_Ecell_Kala.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSample_Ecell_Kala.Location = new System.Drawing.Point(259, 360);
            this.btnSample_Ecell_Kala.Name = "btnSample_Ecell_Kala";
            this.btnSample_Ecell_Kala.Size = new System.Drawing.Size(250, 37);
            this.btnSample_Ecell_Kala.TabIndex = 506;
            this.btnSample_Ecell_Kala.Text = "نمونه فایل اکسل دریافتی کالا";
            this.btnSample_Ecell_Kala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSample_Ecell_Kala.UseVisualStyleBackColor = true;
            this.btnSample_Ecell_Kala.Click += new System.EventHandler(this.btnSample_Ecell_Kala_Click);
            // 
            // lblCount_Fail_Kala
            // 
            this.lblCount_Fail_Kala.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Fail_Kala.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Fail_Kala.Location = new System.Drawing.Point(410, 326);
            this.lblCount_Fail_Kala.Name = "lblCount_Fail_Kala";
            this.lblCount_Fail_Kala.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Fail_Kala.TabIndex = 502;
            this.lblCount_Fail_Kala.Text = "0";
            // 
            // TSelected_ID_tbl_G_Tee_Selected
            // 
            this.TSelected_ID_tbl_G_Tee_Selected.ForeColor = System.Drawing.Color.Black;
            this.TSelected_ID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(463, 47);
            this.TSelected_ID_tbl_G_Tee_Selected.MaxLength = 100;
            this.TSelected_ID_tbl_G_Tee_Selected.Name = "TSelected_ID_tbl_G_Tee_Selected";
            this.TSelected_ID_tbl_G_Tee_Selected.ReadOnly = true;
            this.TSelected_ID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(10, 22);
            this.TSelected_ID_tbl_G_Tee_Selected.TabIndex = 492;
            this.TSelected_ID_tbl_G_Tee_Selected.Visible = false;
            // 
            // lblCount_Success_Kala
            // 
            this.lblCount_Success_Kala.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Success_Kala.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Success_Kala.Location = new System.Drawing.Point(410, 305);
            this.lblCount_Success_Kala.Name = "lblCount_Success_Kala";
            this.lblCount_Success_Kala.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Success_Kala.TabIndex = 501;
            this.lblCount_Success_Kala.Text = "0";
            // 
            // btnSelect_Excell
            // 
            this.btnSelect_Excell.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_Excell.Image")));
            this.btnSelect_Excell.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect_Excell.Location = new System.Drawing.Point(615, 13);
            this.btnSelect_Excell.Name = "btnSelect_Excell";
            this.btnSelect_Excell.Size = new System.Drawing.Size(143, 24);
            this.btnSelect_Excell.TabIndex = 486;
            this.btnSelect_Excell.Text = "انتخاب فایل اکسل";
            this.btnSelect_Excell.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_Excell.UseVisualStyleBackColor = true;
            this.btnSelect_Excell.Click += new System.EventHandler(this.btnSelect_Excell_Click);
            // 
            // lblCount_All_Kala
            // 
            this.lblCount_All_Kala.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_All_Kala.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_All_Kala.Location = new System.Drawing.Point(410, 283);
            this.lblCount_All_Kala.Name = "lblCount_All_Kala";
            this.lblCount_All_Kala.Size = new System.Drawing.Size(130, 14);
            this.lblCount_All_Kala.TabIndex = 500;
            this.lblCount_All_Kala.Text = "0";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(244, 349);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(455, 1);
            this.label5.TabIndex = 441;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.Maroon;
            this.label13.Location = new System.Drawing.Point(543, 326);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(136, 14);
            this.label13.TabIndex = 497;
            this.label13.Text = "تعداد کالای اضافه نشده :";
            // 
            // cmbKala_Selected_Group
            // 
            this.cmbKala_Selected_Group.FormattingEnabled = true;
            this.cmbKala_Selected_Group.Location = new System.Drawing.Point(303, 47);
            this.cmbKala_Selected_Group.Name = "cmbKala_Selected_Group";
            this.cmbKala_Selected_Group.Size = new System.Drawing.Size(306, 22);
            this.cmbKala_Selected_Group.TabIndex = 491;
            this.cmbKala_Selected_Group.DropDown += new System.EventHandler(this.cmbKala_Selected_Group_DropDown);
            this.cmbKala_Selected_Group.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbKala_Selected_Group_KeyDown);
            this.cmbKala_Selected_Group.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbKala_Selected_Group_KeyPress);
            // 
            // btnImport_Data
            // 
            this.btnImport_Data.Enabled = false;
            this.btnImport_Data.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImport_Data.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnImport_Data.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Data.Image")));
            this.btnImport_Data.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport_Data.Location = new System.Drawing.Point(515, 360);
            this.btnImport_Data.Name = "btnImport_Data";
            this.btnImport_Data.Size = new System.Drawing.Size(292, 37);
            this.btnImport_Data.TabIndex = 487;
            this.btnImport_Data.Text = "وارد کردن اطلاعات به پایگاه داده (Ctrl+S)";
            this.btnImport_Data.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport_Data.UseVisualStyleBackColor = true;
            this.btnImport_Data.Click += new System.EventHandler(this.btnImport_Data_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.Maroon;
            this.label16.Location = new System.Drawing.Point(543, 305);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 14);
            this.label16.TabIndex = 498;
            this.label16.Text = "تعداد اضافه شده :";
            // 
            // DGAnbar_Mortabet
            // 
            this.DGAnbar_Mortabet.AllowUserToAddRows = false;
            this.DGAnbar_Mortabet.AllowUserToResizeRows = false;
            this.DGAnbar_Mortabet.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGAnbar_Mortabet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGAnbar_Mortabet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGAnbar_Mortabet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSelect_Anbar,
            this.Selected_Anbar_Pishfarz,
            this.Name_Anbar1,
            this.ID_tbl_Anbar1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGAnbar_Mortabet.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGAnbar_Mortabet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGAnbar_Mortabet.Location = new System.Drawing.Point(225, 110);
            this.DGAnbar_Mortabet.MultiSelect = false;
            this.DGAnbar_Mortabet.Name = "DGAnbar_Mortabet";
            this.DGAnbar_Mortabet.RowHeadersVisible = false;
            this.DGAnbar_Mortabet.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGAnbar_Mortabet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGAnbar_Mortabet.Size = new System.Drawing.Size(455, 164);
            this.DGAnbar_Mortabet.TabIndex = 493;
            // 
            // clmSelect_Anbar
            // 
            this.clmSelect_Anbar.Frozen = true;
            this.clmSelect_Anbar.HeaderText = "انبارهای مرتبط";
            this.clmSelect_Anbar.Name = "clmSelect_Anbar";
            this.clmSelect_Anbar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmSelect_Anbar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Selected_Anbar_Pishfarz
            // 
            this.Selected_Anbar_Pishfarz.DataPropertyName = "Selected_Anbar_Pishfarz";
            this.Selected_Anbar_Pishfarz.Frozen = true;
            this.Selected_Anbar_Pishfarz.HeaderText = "پیش فرض";
            this.Selected_Anbar_Pishfarz.Name = "Selected_Anbar_Pishfarz";
            this.Selected_Anbar_Pishfarz.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Selected_Anbar_Pishfarz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Selected_Anbar_Pishfarz.Width = 90;
            // 
            // Name_Anbar1
            // 
            this.Name_Anbar1.DataPropertyName = "Name_Anbar";
            this.Name_Anbar1.Frozen = true;
            this.Name_Anbar1.HeaderText = "نــــــام انبـــــــــار";
            this.Name_Anbar1.MaxInputLength = 300;
            this.Name_Anbar1.Name = "Name_Anbar1";
            this.Name_Anbar1.Width = 245;
            // 
            // ID_tbl_Anbar1
            // 
            this.ID_tbl_Anbar1.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar1.Frozen = true;
            this.ID_tbl_Anbar1.HeaderText = "کد جدول انبار";
            this.ID_tbl_Anbar1.Name = "ID_tbl_Anbar1";
            this.ID_tbl_Anbar1.Visible = false;
            // 
            // PBar
            // 
            this.PBar.Location = new System.Drawing.Point(225, 301);
            this.PBar.Name = "PBar";
            this.PBar.Size = new System.Drawing.Size(157, 19);
            this.PBar.Step = 1;
            this.PBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBar.TabIndex = 489;
            this.PBar.Value = 1;
            this.PBar.Visible = false;
            // 
            // btnAdd_VahedKala
            // 
            this.btnAdd_VahedKala.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_VahedKala.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_VahedKala.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_VahedKala.Image")));
            this.btnAdd_VahedKala.Location = new System.Drawing.Point(303, 78);
            this.btnAdd_VahedKala.Name = "btnAdd_VahedKala";
            this.btnAdd_VahedKala.Size = new System.Drawing.Size(28, 24);
            this.btnAdd_VahedKala.TabIndex = 495;
            this.btnAdd_VahedKala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_VahedKala.UseVisualStyleBackColor = true;
            this.btnAdd_VahedKala.Click += new System.EventHandler(this.btnAdd_VahedKala_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(96, 360);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(157, 37);
            this.btnBack.TabIndex = 488;
            this.btnBack.Text = "بازگشت (Esc)    ";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(615, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 14);
            this.label4.TabIndex = 496;
            this.label4.Text = "واحد کالا :";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.Maroon;
            this.label17.Location = new System.Drawing.Point(543, 283);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 14);
            this.label17.TabIndex = 499;
            this.label17.Text = "تعداد کل کالا :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(615, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 14);
            this.label3.TabIndex = 490;
            this.label3.Text = "انتخاب گروه کالا :";
            // 
            // cmbVahedKala
            // 
            this.cmbVahedKala.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbVahedKala.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbVahedKala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVahedKala.ForeColor = System.Drawing.Color.Black;
            this.cmbVahedKala.FormattingEnabled = true;
            this.cmbVahedKala.ItemHeight = 14;
            this.cmbVahedKala.Location = new System.Drawing.Point(332, 79);
            this.cmbVahedKala.MaxDropDownItems = 15;
            this.cmbVahedKala.Name = "cmbVahedKala";
            this.cmbVahedKala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbVahedKala.Size = new System.Drawing.Size(277, 22);
            this.cmbVahedKala.TabIndex = 494;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "     وارد کردن کالاها از اکسل   ";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.btnSample_Ecell_FiForosh);
            this.tabControlPanel2.Controls.Add(this.lblCount_Fail_Forosh);
            this.tabControlPanel2.Controls.Add(this.lblCount_Success_Forosh);
            this.tabControlPanel2.Controls.Add(this.lblCount_All_Forosh);
            this.tabControlPanel2.Controls.Add(this.label21);
            this.tabControlPanel2.Controls.Add(this.label22);
            this.tabControlPanel2.Controls.Add(this.label23);
            this.tabControlPanel2.Controls.Add(this.PBar_Forosh);
            this.tabControlPanel2.Controls.Add(this.txtFileName_Forosh);
            this.tabControlPanel2.Controls.Add(this.btnBack_Forosh);
            this.tabControlPanel2.Controls.Add(this.btnImport_Data_Forosh);
            this.tabControlPanel2.Controls.Add(this.btnSelect_Excell_Forosh);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(930, 417);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.Style.WordWrap = true;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // btnSample_Ecell_FiForosh
            // 
            this.btnSample_Ecell_FiForosh.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSample_Ecell_FiForosh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSample_Ecell_FiForosh.Image = ((System.Drawing.Image)(resources.GetObject("btnSample_Ecell_FiForosh.Image")));
            this.btnSample_Ecell_FiForosh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSample_Ecell_FiForosh.Location = new System.Drawing.Point(259, 360);
            this.btnSample_Ecell_FiForosh.Name = "btnSample_Ecell_FiForosh";
            this.btnSample_Ecell_FiForosh.Size = new System.Drawing.Size(250, 37);
            this.btnSample_Ecell_FiForosh.TabIndex = 506;
            this.btnSample_Ecell_FiForosh.Text = "نمونه فایل اکسل دریافتی قیمت فروش";
            this.btnSample_Ecell_FiForosh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSample_Ecell_FiForosh.UseVisualStyleBackColor = true;
            this.btnSample_Ecell_FiForosh.Click += new System.EventHandler(this.btnSample_Ecell_FiForosh_Click);
            // 
            // lblCount_Fail_Forosh
            // 
            this.lblCount_Fail_Forosh.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Fail_Forosh.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Fail_Forosh.Location = new System.Drawing.Point(588, 139);
            this.lblCount_Fail_Forosh.Name = "lblCount_Fail_Forosh";
            this.lblCount_Fail_Forosh.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Fail_Forosh.TabIndex = 496;
            this.lblCount_Fail_Forosh.Text = "0";
            // 
            // lblCount_Success_Forosh
            // 
            this.lblCount_Success_Forosh.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Success_Forosh.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Success_Forosh.Location = new System.Drawing.Point(588, 111);
            this.lblCount_Success_Forosh.Name = "lblCount_Success_Forosh";
            this.lblCount_Success_Forosh.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Success_Forosh.TabIndex = 495;
            this.lblCount_Success_Forosh.Text = "0";
            // 
            // lblCount_All_Forosh
            // 
            this.lblCount_All_Forosh.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_All_Forosh.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_All_Forosh.Location = new System.Drawing.Point(588, 84);
            this.lblCount_All_Forosh.Name = "lblCount_All_Forosh";
            this.lblCount_All_Forosh.Size = new System.Drawing.Size(130, 14);
            this.lblCount_All_Forosh.TabIndex = 494;
            this.lblCount_All_Forosh.Text = "0";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.Maroon;
            this.label21.Location = new System.Drawing.Point(721, 139);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(134, 14);
            this.label21.TabIndex = 491;
            this.label21.Text = "تعداد بروزرسانی ناموفق :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.Maroon;
            this.label22.Location = new System.Drawing.Point(721, 111);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(127, 14);
            this.label22.TabIndex = 492;
            this.label22.Text = "تعداد بروزرسانی موفق :";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.Color.Maroon;
            this.label23.Location = new System.Drawing.Point(721, 84);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 14);
            this.label23.TabIndex = 493;
            this.label23.Text = "تعداد کل کالا :";
            // 
            // PBar_Forosh
            // 
            this.PBar_Forosh.Location = new System.Drawing.Point(409, 179);
            this.PBar_Forosh.Name = "PBar_Forosh";
            this.PBar_Forosh.Size = new System.Drawing.Size(455, 19);
            this.PBar_Forosh.Step = 1;
            this.PBar_Forosh.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBar_Forosh.TabIndex = 466;
            this.PBar_Forosh.Value = 1;
            this.PBar_Forosh.Visible = false;
            // 
            // txtFileName_Forosh
            // 
            this.txtFileName_Forosh.Location = new System.Drawing.Point(409, 15);
            this.txtFileName_Forosh.Name = "txtFileName_Forosh";
            this.txtFileName_Forosh.ReadOnly = true;
            this.txtFileName_Forosh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFileName_Forosh.Size = new System.Drawing.Size(306, 22);
            this.txtFileName_Forosh.TabIndex = 461;
            // 
            // btnBack_Forosh
            // 
            this.btnBack_Forosh.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack_Forosh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack_Forosh.Image = ((System.Drawing.Image)(resources.GetObject("btnBack_Forosh.Image")));
            this.btnBack_Forosh.Location = new System.Drawing.Point(96, 360);
            this.btnBack_Forosh.Name = "btnBack_Forosh";
            this.btnBack_Forosh.Size = new System.Drawing.Size(157, 37);
            this.btnBack_Forosh.TabIndex = 463;
            this.btnBack_Forosh.Text = "بازگشت (Esc)    ";
            this.btnBack_Forosh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack_Forosh.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBack_Forosh.UseVisualStyleBackColor = true;
            this.btnBack_Forosh.Click += new System.EventHandler(this.btnBack_Forosh_Click);
            // 
            // btnImport_Data_Forosh
            // 
            this.btnImport_Data_Forosh.Enabled = false;
            this.btnImport_Data_Forosh.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImport_Data_Forosh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnImport_Data_Forosh.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Data_Forosh.Image")));
            this.btnImport_Data_Forosh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport_Data_Forosh.Location = new System.Drawing.Point(515, 360);
            this.btnImport_Data_Forosh.Name = "btnImport_Data_Forosh";
            this.btnImport_Data_Forosh.Size = new System.Drawing.Size(292, 37);
            this.btnImport_Data_Forosh.TabIndex = 462;
            this.btnImport_Data_Forosh.Text = "وارد کردن اطلاعات به پایگاه داده (Ctrl+S)";
            this.btnImport_Data_Forosh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport_Data_Forosh.UseVisualStyleBackColor = true;
            this.btnImport_Data_Forosh.Click += new System.EventHandler(this.btnImport_Data_Forosh_Click);
            // 
            // btnSelect_Excell_Forosh
            // 
            this.btnSelect_Excell_Forosh.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_Excell_Forosh.Image")));
            this.btnSelect_Excell_Forosh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect_Excell_Forosh.Location = new System.Drawing.Point(721, 14);
            this.btnSelect_Excell_Forosh.Name = "btnSelect_Excell_Forosh";
            this.btnSelect_Excell_Forosh.Size = new System.Drawing.Size(143, 24);
            this.btnSelect_Excell_Forosh.TabIndex = 460;
            this.btnSelect_Excell_Forosh.Text = "انتخاب فایل اکسل";
            this.btnSelect_Excell_Forosh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_Excell_Forosh.UseVisualStyleBackColor = true;
            this.btnSelect_Excell_Forosh.Click += new System.EventHandler(this.btnSelect_Excell_Forosh_Click);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = " بروزرسانی قیمت فروش   ";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.btnSample_Ecell_FiKharid);
            this.tabControlPanel3.Controls.Add(this.lblCount_Fail_Kharid);
            this.tabControlPanel3.Controls.Add(this.lblCount_Success_Kharid);
            this.tabControlPanel3.Controls.Add(this.lblCount_All_Kharid);
            this.tabControlPanel3.Controls.Add(this.label18);
            this.tabControlPanel3.Controls.Add(this.label19);
            this.tabControlPanel3.Controls.Add(this.label20);
            this.tabControlPanel3.Controls.Add(this.txtFileName_Kharid);
            this.tabControlPanel3.Controls.Add(this.PBar_Kharid);
            this.tabControlPanel3.Controls.Add(this.btnBack_Kharid);
            this.tabControlPanel3.Controls.Add(this.btnImport_Data_Kharid);
            this.tabControlPanel3.Controls.Add(this.btnSelect_Excell_Kharid);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(930, 417);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // btnSample_Ecell_FiKharid
            // 
            this.btnSample_Ecell_FiKharid.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSample_Ecell_FiKharid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSample_Ecell_FiKharid.Image = ((System.Drawing.Image)(resources.GetObject("btnSample_Ecell_FiKharid.Image")));
            this.btnSample_Ecell_FiKharid.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSample_Ecell_FiKharid.Location = new System.Drawing.Point(259, 360);
            this.btnSample_Ecell_FiKharid.Name = "btnSample_Ecell_FiKharid";
            this.btnSample_Ecell_FiKharid.Size = new System.Drawing.Size(250, 37);
            this.btnSample_Ecell_FiKharid.TabIndex = 505;
            this.btnSample_Ecell_FiKharid.Text = "نمونه فایل اکسل قیمت خرید";
            this.btnSample_Ecell_FiKharid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSample_Ecell_FiKharid.UseVisualStyleBackColor = true;
            this.btnSample_Ecell_FiKharid.Click += new System.EventHandler(this.btnSample_Ecell_FiKharid_Click);
            // 
            // lblCount_Fail_Kharid
            // 
            this.lblCount_Fail_Kharid.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Fail_Kharid.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Fail_Kharid.Location = new System.Drawing.Point(586, 139);
            this.lblCount_Fail_Kharid.Name = "lblCount_Fail_Kharid";
            this.lblCount_Fail_Kharid.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Fail_Kharid.TabIndex = 490;
            this.lblCount_Fail_Kharid.Text = "0";
            // 
            // lblCount_Success_Kharid
            // 
            this.lblCount_Success_Kharid.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Success_Kharid.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Success_Kharid.Location = new System.Drawing.Point(586, 111);
            this.lblCount_Success_Kharid.Name = "lblCount_Success_Kharid";
            this.lblCount_Success_Kharid.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Success_Kharid.TabIndex = 489;
            this.lblCount_Success_Kharid.Text = "0";
            // 
            // lblCount_All_Kharid
            // 
            this.lblCount_All_Kharid.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_All_Kharid.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_All_Kharid.Location = new System.Drawing.Point(586, 84);
            this.lblCount_All_Kharid.Name = "lblCount_All_Kharid";
            this.lblCount_All_Kharid.Size = new System.Drawing.Size(130, 14);
            this.lblCount_All_Kharid.TabIndex = 488;
            this.lblCount_All_Kharid.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.Maroon;
            this.label18.Location = new System.Drawing.Point(719, 139);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(134, 14);
            this.label18.TabIndex = 485;
            this.label18.Text = "تعداد بروزرسانی ناموفق :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.Maroon;
            this.label19.Location = new System.Drawing.Point(719, 111);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(127, 14);
            this.label19.TabIndex = 486;
            this.label19.Text = "تعداد بروزرسانی موفق :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Maroon;
            this.label20.Location = new System.Drawing.Point(719, 84);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 14);
            this.label20.TabIndex = 487;
            this.label20.Text = "تعداد کل کالا :";
            // 
            // txtFileName_Kharid
            // 
            this.txtFileName_Kharid.Location = new System.Drawing.Point(407, 15);
            this.txtFileName_Kharid.Name = "txtFileName_Kharid";
            this.txtFileName_Kharid.ReadOnly = true;
            this.txtFileName_Kharid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFileName_Kharid.Size = new System.Drawing.Size(306, 22);
            this.txtFileName_Kharid.TabIndex = 451;
            // 
            // PBar_Kharid
            // 
            this.PBar_Kharid.Location = new System.Drawing.Point(407, 179);
            this.PBar_Kharid.Name = "PBar_Kharid";
            this.PBar_Kharid.Size = new System.Drawing.Size(455, 19);
            this.PBar_Kharid.Step = 1;
            this.PBar_Kharid.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBar_Kharid.TabIndex = 454;
            this.PBar_Kharid.Value = 1;
            this.PBar_Kharid.Visible = false;
            // 
            // btnBack_Kharid
            // 
            this.btnBack_Kharid.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack_Kharid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack_Kharid.Image = ((System.Drawing.Image)(resources.GetObject("btnBack_Kharid.Image")));
            this.btnBack_Kharid.Location = new System.Drawing.Point(96, 360);
            this.btnBack_Kharid.Name = "btnBack_Kharid";
            this.btnBack_Kharid.Size = new System.Drawing.Size(157, 37);
            this.btnBack_Kharid.TabIndex = 453;
            this.btnBack_Kharid.Text = "بازگشت (Esc)    ";
            this.btnBack_Kharid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack_Kharid.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBack_Kharid.UseVisualStyleBackColor = true;
            this.btnBack_Kharid.Click += new System.EventHandler(this.btnBack_Kharid_Click);
            // 
            // btnImport_Data_Kharid
            // 
            this.btnImport_Data_Kharid.Enabled = false;
            this.btnImport_Data_Kharid.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImport_Data_Kharid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnImport_Data_Kharid.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Data_Kharid.Image")));
            this.btnImport_Data_Kharid.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport_Data_Kharid.Location = new System.Drawing.Point(515, 360);
            this.btnImport_Data_Kharid.Name = "btnImport_Data_Kharid";
            this.btnImport_Data_Kharid.Size = new System.Drawing.Size(292, 37);
            this.btnImport_Data_Kharid.TabIndex = 452;
            this.btnImport_Data_Kharid.Text = "وارد کردن اطلاعات به پایگاه داده (Ctrl+S)";
            this.btnImport_Data_Kharid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport_Data_Kharid.UseVisualStyleBackColor = true;
            this.btnImport_Data_Kharid.Click += new System.EventHandler(this.btnImport_Data_Kharid_Click);
            // 
            // btnSelect_Excell_Kharid
            // 
            this.btnSelect_Excell_Kharid.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_Excell_Kharid.Image")));
            this.btnSelect_Excell_Kharid.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect_Excell_Kharid.Location = new System.Drawing.Point(719, 14);
            this.btnSelect_Excell_Kharid.Name = "btnSelect_Excell_Kharid";
            this.btnSelect_Excell_Kharid.Size = new System.Drawing.Size(143, 24);
            this.btnSelect_Excell_Kharid.TabIndex = 450;
            this.btnSelect_Excell_Kharid.Text = "انتخاب فایل اکسل";
            this.btnSelect_Excell_Kharid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_Excell_Kharid.UseVisualStyleBackColor = true;
            this.btnSelect_Excell_Kharid.Click += new System.EventHandler(this.btnSelect_Excell_Kharid_Click);
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "    بروزرسانی قیمت خرید  ";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.btnSample_Ecell_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.lblCount_Fail_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.lblCount_Success_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.lblCount_All_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.label24);
            this.tabControlPanel5.Controls.Add(this.label25);
            this.tabControlPanel5.Controls.Add(this.label26);
            this.tabControlPanel5.Controls.Add(this.PBar_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.btnBack_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.btnImport_Data_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.chkKarmand_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.chkTamin_Konande_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.chkKharidar_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.btnAdd_Group_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.txtFileName_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.cmbGroup_TarafHesab);
            this.tabControlPanel5.Controls.Add(this.label15);
            this.tabControlPanel5.Controls.Add(this.btnSelect_Excell_TarafHesab);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(930, 417);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 11;
            this.tabControlPanel5.TabItem = this.tabItem5;
            // 
            // btnSample_Ecell_TarafHesab
            // 
            this.btnSample_Ecell_TarafHesab.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSample_Ecell_TarafHesab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSample_Ecell_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnSample_Ecell_TarafHesab.Image")));
            this.btnSample_Ecell_TarafHesab.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSample_Ecell_TarafHesab.Location = new System.Drawing.Point(259, 360);
            this.btnSample_Ecell_TarafHesab.Name = "btnSample_Ecell_TarafHesab";
            this.btnSample_Ecell_TarafHesab.Size = new System.Drawing.Size(250, 37);
            this.btnSample_Ecell_TarafHesab.TabIndex = 510;
            this.btnSample_Ecell_TarafHesab.Text = "نمونه فایل اکسل دریافتی طرفحساب";
            this.btnSample_Ecell_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSample_Ecell_TarafHesab.UseVisualStyleBackColor = true;
            this.btnSample_Ecell_TarafHesab.Click += new System.EventHandler(this.btnSample_Ecell_TarafHesab_Click);
            // 
            // lblCount_Fail_TarafHesab
            // 
            this.lblCount_Fail_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Fail_TarafHesab.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Fail_TarafHesab.Location = new System.Drawing.Point(588, 188);
            this.lblCount_Fail_TarafHesab.Name = "lblCount_Fail_TarafHesab";
            this.lblCount_Fail_TarafHesab.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Fail_TarafHesab.TabIndex = 509;
            this.lblCount_Fail_TarafHesab.Text = "0";
            // 
            // lblCount_Success_TarafHesab
            // 
            this.lblCount_Success_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Success_TarafHesab.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Success_TarafHesab.Location = new System.Drawing.Point(588, 160);
            this.lblCount_Success_TarafHesab.Name = "lblCount_Success_TarafHesab";
            this.lblCount_Success_TarafHesab.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Success_TarafHesab.TabIndex = 508;
            this.lblCount_Success_TarafHesab.Text = "0";
            // 
            // lblCount_All_TarafHesab
            // 
            this.lblCount_All_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_All_TarafHesab.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_All_TarafHesab.Location = new System.Drawing.Point(588, 133);
            this.lblCount_All_TarafHesab.Name = "lblCount_All_TarafHesab";
            this.lblCount_All_TarafHesab.Size = new System.Drawing.Size(130, 14);
            this.lblCount_All_TarafHesab.TabIndex = 507;
            this.lblCount_All_TarafHesab.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ForeColor = System.Drawing.Color.Maroon;
            this.label24.Location = new System.Drawing.Point(721, 188);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(105, 14);
            this.label24.TabIndex = 504;
            this.label24.Text = "تعداد اضافه نشده :";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.Color.Maroon;
            this.label25.Location = new System.Drawing.Point(721, 160);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(101, 14);
            this.label25.TabIndex = 505;
            this.label25.Text = "تعداد اضافه شده :";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.ForeColor = System.Drawing.Color.Maroon;
            this.label26.Location = new System.Drawing.Point(721, 133);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(116, 14);
            this.label26.TabIndex = 506;
            this.label26.Text = "تعداد کل طرفحساب :";
            // 
            // PBar_TarafHesab
            // 
            this.PBar_TarafHesab.Location = new System.Drawing.Point(409, 228);
            this.PBar_TarafHesab.Name = "PBar_TarafHesab";
            this.PBar_TarafHesab.Size = new System.Drawing.Size(455, 19);
            this.PBar_TarafHesab.Step = 1;
            this.PBar_TarafHesab.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBar_TarafHesab.TabIndex = 503;
            this.PBar_TarafHesab.Value = 1;
            this.PBar_TarafHesab.Visible = false;
            // 
            // btnBack_TarafHesab
            // 
            this.btnBack_TarafHesab.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack_TarafHesab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnBack_TarafHesab.Image")));
            this.btnBack_TarafHesab.Location = new System.Drawing.Point(96, 360);
            this.btnBack_TarafHesab.Name = "btnBack_TarafHesab";
            this.btnBack_TarafHesab.Size = new System.Drawing.Size(157, 37);
            this.btnBack_TarafHesab.TabIndex = 475;
            this.btnBack_TarafHesab.Text = "بازگشت (Esc)    ";
            this.btnBack_TarafHesab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBack_TarafHesab.UseVisualStyleBackColor = true;
            this.btnBack_TarafHesab.Click += new System.EventHandler(this.btnBack_TarafHesab_Click);
            // 
            // btnImport_Data_TarafHesab
            // 
            this.btnImport_Data_TarafHesab.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImport_Data_TarafHesab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnImport_Data_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Data_TarafHesab.Image")));
            this.btnImport_Data_TarafHesab.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport_Data_TarafHesab.Location = new System.Drawing.Point(515, 360);
            this.btnImport_Data_TarafHesab.Name = "btnImport_Data_TarafHesab";
            this.btnImport_Data_TarafHesab.Size = new System.Drawing.Size(292, 37);
            this.btnImport_Data_TarafHesab.TabIndex = 474;
            this.btnImport_Data_TarafHesab.Text = "وارد کردن اطلاعات به پایگاه داده (Ctrl+S)";
            this.btnImport_Data_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport_Data_TarafHesab.UseVisualStyleBackColor = true;
            this.btnImport_Data_TarafHesab.Click += new System.EventHandler(this.btnImport_Data_TarafHesab_Click);
            // 
            // chkKarmand_TarafHesab
            // 
            this.chkKarmand_TarafHesab.AutoSize = true;
            this.chkKarmand_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.chkKarmand_TarafHesab.ForeColor = System.Drawing.Color.Maroon;
            this.chkKarmand_TarafHesab.Location = new System.Drawing.Point(442, 84);
            this.chkKarmand_TarafHesab.Name = "chkKarmand_TarafHesab";
            this.chkKarmand_TarafHesab.Size = new System.Drawing.Size(57, 18);
            this.chkKarmand_TarafHesab.TabIndex = 301;
            this.chkKarmand_TarafHesab.Text = "کارمند";
            this.chkKarmand_TarafHesab.UseVisualStyleBackColor = false;
            // 
            // chkTamin_Konande_TarafHesab
            // 
            this.chkTamin_Konande_TarafHesab.AutoSize = true;
            this.chkTamin_Konande_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.chkTamin_Konande_TarafHesab.ForeColor = System.Drawing.Color.Maroon;
            this.chkTamin_Konande_TarafHesab.Location = new System.Drawing.Point(533, 84);
            this.chkTamin_Konande_TarafHesab.Name = "chkTamin_Konande_TarafHesab";
            this.chkTamin_Konande_TarafHesab.Size = new System.Drawing.Size(83, 18);
            this.chkTamin_Konande_TarafHesab.TabIndex = 300;
            this.chkTamin_Konande_TarafHesab.Text = "تامین کننده";
            this.chkTamin_Konande_TarafHesab.UseVisualStyleBackColor = false;
            // 
            // chkKharidar_TarafHesab
            // 
            this.chkKharidar_TarafHesab.AutoSize = true;
            this.chkKharidar_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.chkKharidar_TarafHesab.ForeColor = System.Drawing.Color.Maroon;
            this.chkKharidar_TarafHesab.Location = new System.Drawing.Point(651, 84);
            this.chkKharidar_TarafHesab.Name = "chkKharidar_TarafHesab";
            this.chkKharidar_TarafHesab.Size = new System.Drawing.Size(64, 18);
            this.chkKharidar_TarafHesab.TabIndex = 299;
            this.chkKharidar_TarafHesab.Text = "مشتری";
            this.chkKharidar_TarafHesab.UseVisualStyleBackColor = false;
            // 
            // btnAdd_Group_TarafHesab
            // 
            this.btnAdd_Group_TarafHesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Group_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Group_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Group_TarafHesab.Image")));
            this.btnAdd_Group_TarafHesab.Location = new System.Drawing.Point(408, 45);
            this.btnAdd_Group_TarafHesab.Name = "btnAdd_Group_TarafHesab";
            this.btnAdd_Group_TarafHesab.Size = new System.Drawing.Size(28, 24);
            this.btnAdd_Group_TarafHesab.TabIndex = 298;
            this.btnAdd_Group_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Group_TarafHesab.UseVisualStyleBackColor = true;
            this.btnAdd_Group_TarafHesab.Click += new System.EventHandler(this.btnAdd_Group_TarafHesab_Click);
            // 
            // txtFileName_TarafHesab
            // 
            this.txtFileName_TarafHesab.Location = new System.Drawing.Point(409, 16);
            this.txtFileName_TarafHesab.Name = "txtFileName_TarafHesab";
            this.txtFileName_TarafHesab.ReadOnly = true;
            this.txtFileName_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFileName_TarafHesab.Size = new System.Drawing.Size(306, 22);
            this.txtFileName_TarafHesab.TabIndex = 296;
            // 
            // cmbGroup_TarafHesab
            // 
            this.cmbGroup_TarafHesab.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup_TarafHesab.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup_TarafHesab.ForeColor = System.Drawing.Color.Black;
            this.cmbGroup_TarafHesab.FormattingEnabled = true;
            this.cmbGroup_TarafHesab.ItemHeight = 14;
            this.cmbGroup_TarafHesab.Location = new System.Drawing.Point(442, 46);
            this.cmbGroup_TarafHesab.MaxDropDownItems = 15;
            this.cmbGroup_TarafHesab.Name = "cmbGroup_TarafHesab";
            this.cmbGroup_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbGroup_TarafHesab.Size = new System.Drawing.Size(273, 22);
            this.cmbGroup_TarafHesab.TabIndex = 297;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(718, 49);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 14);
            this.label15.TabIndex = 305;
            this.label15.Text = "انتخاب گروه مخاطبین :";
            // 
            // btnSelect_Excell_TarafHesab
            // 
            this.btnSelect_Excell_TarafHesab.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect_Excell_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_Excell_TarafHesab.Image")));
            this.btnSelect_Excell_TarafHesab.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect_Excell_TarafHesab.Location = new System.Drawing.Point(721, 14);
            this.btnSelect_Excell_TarafHesab.Name = "btnSelect_Excell_TarafHesab";
            this.btnSelect_Excell_TarafHesab.Size = new System.Drawing.Size(143, 24);
            this.btnSelect_Excell_TarafHesab.TabIndex = 295;
            this.btnSelect_Excell_TarafHesab.Text = "انتخاب فایل اکسل";
            this.btnSelect_Excell_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_Excell_TarafHesab.UseVisualStyleBackColor = false;
            this.btnSelect_Excell_TarafHesab.Click += new System.EventHandler(this.btnSelect_Excell_TarafHesab_Click);
            // 
            // tabItem5
            // 
            this.tabItem5.AttachedControl = this.tabControlPanel5;
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = " وارد کردن طرفحساب از اکسل   ";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.btnSample_Ecell_Shenase);
            this.tabControlPanel4.Controls.Add(this.lblCount_Fail_Moadeyan);
            this.tabControlPanel4.Controls.Add(this.lblCount_Success_Moadeyan);
            this.tabControlPanel4.Controls.Add(this.lblCount_All_Moadeyan);
            this.tabControlPanel4.Controls.Add(this.label8);
            this.tabControlPanel4.Controls.Add(this.label11);
            this.tabControlPanel4.Controls.Add(this.label12);
            this.tabControlPanel4.Controls.Add(this.PBar_Moadeyan);
            this.tabControlPanel4.Controls.Add(this.txtFileName_Moadeyan);
            this.tabControlPanel4.Controls.Add(this.btnBack_Moadeyan);
            this.tabControlPanel4.Controls.Add(this.btnImport_Data_Moadeyan);
            this.tabControlPanel4.Controls.Add(this.btnSelect_Excell_Moadeyan);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(930, 417);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 10;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // 
            // btnSample_Ecell_Shenase
            // 
            this.btnSample_Ecell_Shenase.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSample_Ecell_Shenase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSample_Ecell_Shenase.Image = ((System.Drawing.Image)(resources.GetObject("btnSample_Ecell_Shenase.Image")));
            this.btnSample_Ecell_Shenase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSample_Ecell_Shenase.Location = new System.Drawing.Point(259, 360);
            this.btnSample_Ecell_Shenase.Name = "btnSample_Ecell_Shenase";
            this.btnSample_Ecell_Shenase.Size = new System.Drawing.Size(250, 37);
            this.btnSample_Ecell_Shenase.TabIndex = 507;
            this.btnSample_Ecell_Shenase.Text = "نمونه فایل اکسل دریافتی شناسه مالیاتی";
            this.btnSample_Ecell_Shenase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSample_Ecell_Shenase.UseVisualStyleBackColor = true;
            this.btnSample_Ecell_Shenase.Click += new System.EventHandler(this.btnSample_Ecell_Shenase_Click);
            // 
            // lblCount_Fail_Moadeyan
            // 
            this.lblCount_Fail_Moadeyan.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Fail_Moadeyan.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Fail_Moadeyan.Location = new System.Drawing.Point(589, 139);
            this.lblCount_Fail_Moadeyan.Name = "lblCount_Fail_Moadeyan";
            this.lblCount_Fail_Moadeyan.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Fail_Moadeyan.TabIndex = 502;
            this.lblCount_Fail_Moadeyan.Text = "0";
            // 
            // lblCount_Success_Moadeyan
            // 
            this.lblCount_Success_Moadeyan.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_Success_Moadeyan.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_Success_Moadeyan.Location = new System.Drawing.Point(589, 111);
            this.lblCount_Success_Moadeyan.Name = "lblCount_Success_Moadeyan";
            this.lblCount_Success_Moadeyan.Size = new System.Drawing.Size(130, 14);
            this.lblCount_Success_Moadeyan.TabIndex = 501;
            this.lblCount_Success_Moadeyan.Text = "0";
            // 
            // lblCount_All_Moadeyan
            // 
            this.lblCount_All_Moadeyan.BackColor = System.Drawing.Color.Transparent;
            this.lblCount_All_Moadeyan.ForeColor = System.Drawing.Color.Maroon;
            this.lblCount_All_Moadeyan.Location = new System.Drawing.Point(589, 84);
            this.lblCount_All_Moadeyan.Name = "lblCount_All_Moadeyan";
            this.lblCount_All_Moadeyan.Size = new System.Drawing.Size(130, 14);
            this.lblCount_All_Moadeyan.TabIndex = 500;
            this.lblCount_All_Moadeyan.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Maroon;
            this.label8.Location = new System.Drawing.Point(722, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 14);
            this.label8.TabIndex = 497;
            this.label8.Text = "تعداد بروزرسانی ناموفق :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Maroon;
            this.label11.Location = new System.Drawing.Point(722, 111);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(127, 14);
            this.label11.TabIndex = 498;
            this.label11.Text = "تعداد بروزرسانی موفق :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Maroon;
            this.label12.Location = new System.Drawing.Point(722, 84);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 14);
            this.label12.TabIndex = 499;
            this.label12.Text = "تعداد کل کالا :";
            // 
            // PBar_Moadeyan
            // 
            this.PBar_Moadeyan.Location = new System.Drawing.Point(410, 179);
            this.PBar_Moadeyan.Name = "PBar_Moadeyan";
            this.PBar_Moadeyan.Size = new System.Drawing.Size(455, 19);
            this.PBar_Moadeyan.Step = 1;
            this.PBar_Moadeyan.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.PBar_Moadeyan.TabIndex = 473;
            this.PBar_Moadeyan.Value = 1;
            this.PBar_Moadeyan.Visible = false;
            // 
            // txtFileName_Moadeyan
            // 
            this.txtFileName_Moadeyan.Location = new System.Drawing.Point(410, 15);
            this.txtFileName_Moadeyan.Name = "txtFileName_Moadeyan";
            this.txtFileName_Moadeyan.ReadOnly = true;
            this.txtFileName_Moadeyan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFileName_Moadeyan.Size = new System.Drawing.Size(306, 22);
            this.txtFileName_Moadeyan.TabIndex = 469;
            // 
            // btnBack_Moadeyan
            // 
            this.btnBack_Moadeyan.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack_Moadeyan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack_Moadeyan.Image = ((System.Drawing.Image)(resources.GetObject("btnBack_Moadeyan.Image")));
            this.btnBack_Moadeyan.Location = new System.Drawing.Point(96, 360);
            this.btnBack_Moadeyan.Name = "btnBack_Moadeyan";
            this.btnBack_Moadeyan.Size = new System.Drawing.Size(157, 37);
            this.btnBack_Moadeyan.TabIndex = 471;
            this.btnBack_Moadeyan.Text = "بازگشت (Esc)    ";
            this.btnBack_Moadeyan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack_Moadeyan.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBack_Moadeyan.UseVisualStyleBackColor = true;
            this.btnBack_Moadeyan.Click += new System.EventHandler(this.btnBack_Moadeyan_Click);
            // 
            // btnImport_Data_Moadeyan
            // 
            this.btnImport_Data_Moadeyan.Enabled = false;
            this.btnImport_Data_Moadeyan.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImport_Data_Moadeyan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnImport_Data_Moadeyan.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Data_Moadeyan.Image")));
            this.btnImport_Data_Moadeyan.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport_Data_Moadeyan.Location = new System.Drawing.Point(515, 360);
            this.btnImport_Data_Moadeyan.Name = "btnImport_Data_Moadeyan";
            this.btnImport_Data_Moadeyan.Size = new System.Drawing.Size(292, 37);
            this.btnImport_Data_Moadeyan.TabIndex = 470;
            this.btnImport_Data_Moadeyan.Text = "وارد کردن اطلاعات به پایگاه داده (Ctrl+S)";
            this.btnImport_Data_Moadeyan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport_Data_Moadeyan.UseVisualStyleBackColor = true;
            this.btnImport_Data_Moadeyan.Click += new System.EventHandler(this.btnImport_Data_Moadeyan_Click);
            // 
            // btnSelect_Excell_Moadeyan
            // 
            this.btnSelect_Excell_Moadeyan.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_Excell_Moadeyan.Image")));
            this.btnSelect_Excell_Moadeyan.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect_Excell_Moadeyan.Location = new System.Drawing.Point(722, 14);
            this.btnSelect_Excell_Moadeyan.Name = "btnSelect_Excell_Moadeyan";
            this.btnSelect_Excell_Moadeyan.Size = new System.Drawing.Size(143, 24);
            this.btnSelect_Excell_Moadeyan.TabIndex = 468;
            this.btnSelect_Excell_Moadeyan.Text = "انتخاب فایل اکسل";
            this.btnSelect_Excell_Moadeyan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_Excell_Moadeyan.UseVisualStyleBackColor = true;
            this.btnSelect_Excell_Moadeyan.Click += new System.EventHandler(this.btnSelect_Excell_Moadeyan_Click);
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = " بروزرسانی شناسه مالیاتی کالا   ";
            // 
            // tabItem6
            // 
            this.tabItem6.Name = "tabItem6";
            this.tabItem6.Text = "";
            // 
            // tabControlPanel6
            // 
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.Location = new System.Drawing.Point(0, 46);
            this.tabControlPanel6.Name = "tabControlPanel6";
            this.tabControlPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel6.Size = new System.Drawing.Size(928, 397);
            this.tabControlPanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel6.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel6.Style.GradientAngle = 90;
            this.tabControlPanel6.TabIndex = 12;
            this.tabControlPanel6.TabItem = this.tabItem6;
            // 
            // frmImport_Update_Kala
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 443);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "frmImport_Update_Kala";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "وارد کردن و بروز رسانی کالاها از فایل اکسل";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImport_Update_Kala_FormClosed);
            this.Load += new System.EventHandler(this.frmImport_Update_Kala_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImport_Update_Kala_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGAnbar_Mortabet)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtFileName_Kharid;
        private System.Windows.Forms.ProgressBar PBar_Kharid;
        private System.Windows.Forms.Button btnBack_Kharid;
        private System.Windows.Forms.Button btnImport_Data_Kharid;
        private System.Windows.Forms.Button btnSelect_Excell_Kharid;
        private System.Windows.Forms.TextBox txtFileName_Forosh;
        private System.Windows.Forms.Button btnBack_Forosh;
        private System.Windows.Forms.Button btnImport_Data_Forosh;
        private System.Windows.Forms.Button btnSelect_Excell_Forosh;
        private System.Windows.Forms.ProgressBar PBar_Forosh;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private System.Windows.Forms.ProgressBar PBar_Moadeyan;
        private System.Windows.Forms.TextBox txtFileName_Moadeyan;
        private System.Windows.Forms.Button btnBack_Moadeyan;
        private System.Windows.Forms.Button btnImport_Data_Moadeyan;
        private System.Windows.Forms.Button btnSelect_Excell_Moadeyan;
        private System.Windows.Forms.Label lblCount_Fail_Kharid;
        private System.Windows.Forms.Label lblCount_Success_Kharid;
        private System.Windows.Forms.Label lblCount_All_Kharid;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblCount_Fail_Forosh;
        private System.Windows.Forms.Label lblCount_Success_Forosh;
        private System.Windows.Forms.Label lblCount_All_Forosh;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblCount_Fail_Moadeyan;
        private System.Windows.Forms.Label lblCount_Success_Moadeyan;
        private System.Windows.Forms.Label lblCount_All_Moadeyan;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TSelected_ID_tbl_G_Tee_Selected;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGAnbar_Mortabet;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSelect_Anbar;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected_Anbar_Pishfarz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Anbar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar1;
        private System.Windows.Forms.Label lblCount_Fail_Kala;
        private System.Windows.Forms.ComboBox cmbKala_Selected_Group;
        private System.Windows.Forms.Label lblCount_Success_Kala;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCount_All_Kala;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.ComboBox cmbVahedKala;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnImport_Data;
        private System.Windows.Forms.Button btnAdd_VahedKala;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ProgressBar PBar;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSelect_Excell;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private System.Windows.Forms.CheckBox chkKarmand_TarafHesab;
        private System.Windows.Forms.CheckBox chkTamin_Konande_TarafHesab;
        private System.Windows.Forms.CheckBox chkKharidar_TarafHesab;
        private System.Windows.Forms.Button btnAdd_Group_TarafHesab;
        private System.Windows.Forms.TextBox txtFileName_TarafHesab;
        private System.Windows.Forms.ComboBox cmbGroup_TarafHesab;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnSelect_Excell_TarafHesab;
        private System.Windows.Forms.Button btnBack_TarafHesab;
        private System.Windows.Forms.Button btnImport_Data_TarafHesab;
        private System.Windows.Forms.Label lblCount_Fail_TarafHesab;
        private System.Windows.Forms.Label lblCount_Success_TarafHesab;
        private System.Windows.Forms.Label lblCount_All_TarafHesab;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ProgressBar PBar_TarafHesab;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private System.Windows.Forms.Button btnSample_Ecell_FiKharid;
        private System.Windows.Forms.Button btnSample_Ecell_Kala;
        private System.Windows.Forms.Button btnSample_Ecell_FiForosh;
        private System.Windows.Forms.Button btnSample_Ecell_Shenase;
        private System.Windows.Forms.Button btnSample_Ecell_TarafHesab;
    }
}
