namespace EvlaLix.Forosh_Bzy {
    partial class frmToVisit_Branch_Per_Partner_Daily {
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToVisit_Branch_Per_Partner_Daily));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtID_tbl_Bzy = new System.Windows.Forms.TextBox();
            this.cmbBazaryab = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDate1_Defenition = new System.Windows.Forms.MaskedTextBox();
            this.btnShow_Visited = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDate2_Defenition = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbOld_ToVisit_Branch = new System.Windows.Forms.ComboBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Brnach_Asli_Farei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_responsible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodePosti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Partner_Branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_ToVisit_Branch_Per_Partner_Daily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.btnExport_Excel_Visited = new System.Windows.Forms.Button();
            this.btnPrint_List_Visited = new System.Windows.Forms.Button();
            this.txtID_tbl_Bzy1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbBazaryab1 = new System.Windows.Forms.ComboBox();
            this.txtDate_Visited = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dgVisited = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_Visited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time_Visited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description_Visited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Branch_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Brnach_Asli_Farei_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_responsible_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tell_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodePosti_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fax_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Location_dgVisited = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btndelSabt_Visit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVisited)).BeginInit();
            this.SuspendLayout();
            // 
            // txtID_tbl_Bzy
            // 
            this.txtID_tbl_Bzy.ForeColor = System.Drawing.Color.Black;
            this.txtID_tbl_Bzy.Location = new System.Drawing.Point(853, 45);
            this.txtID_tbl_Bzy.MaxLength = 150;
            this.txtID_tbl_Bzy.Name = "txtID_tbl_Bzy";
            this.txtID_tbl_Bzy.ReadOnly = true;
            this.txtID_tbl_Bzy.Size = new System.Drawing.Size(17, 22);
            this.txtID_tbl_Bzy.TabIndex = 391;
            this.txtID_tbl_Bzy.Text = "0";
            this.txtID_tbl_Bzy.Visible = false;
            // 
            // cmbBazaryab
            // 
            this.cmbBazaryab.FormattingEnabled = true;
            this.cmbBazaryab.Location = new System.Drawing.Point(539, 45);
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Size = new System.Drawing.Size(451, 22);
            this.cmbBazaryab.TabIndex = 0;
            this.cmbBazaryab.DropDown += new System.EventHandler(this.cmbBazaryab_DropDown);
            this.cmbBazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBazaryab_KeyDown);
            this.cmbBazaryab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBazaryab_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(996, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 14);
            this.label2.TabIndex = 392;
            this.label2.Text = "بازاریاب :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(442, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 14);
            this.label3.TabIndex = 1188;
            this.label3.Text = " از تاریخ :";
            // 
            // txtDate1_Defenition
            // 
            this.txtDate1_Defenition.ForeColor = System.Drawing.Color.Black;
            this.txtDate1_Defenition.Location = new System.Drawing.Point(359, 45);
            this.txtDate1_Defenition.Mask = "####/##/##";
            this.txtDate1_Defenition.Name = "txtDate1_Defenition";
            this.txtDate1_Defenition.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1_Defenition.Size = new System.Drawing.Size(80, 22);
            this.txtDate1_Defenition.TabIndex = 1;
            // 
            // btnShow_Visited
            // 
            this.btnShow_Visited.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnShow_Visited.Image = ((System.Drawing.Image)(resources.GetObject("btnShow_Visited.Image")));
            this.btnShow_Visited.Location = new System.Drawing.Point(201, 11);
            this.btnShow_Visited.Name = "btnShow_Visited";
            this.btnShow_Visited.Size = new System.Drawing.Size(314, 33);
            this.btnShow_Visited.TabIndex = 2;
            this.btnShow_Visited.Text = "مشاهده وضعیت ویزیت بازاریاب از مشتریان تعیین شده ";
            this.btnShow_Visited.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShow_Visited.UseVisualStyleBackColor = true;
            this.btnShow_Visited.Click += new System.EventHandler(this.btnShow_Visited_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(483, 509);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(111, 32);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(761, 508);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(116, 32);
            this.btnNew.TabIndex = 7;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(880, 508);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 32);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Row.Image")));
            this.btnDel_Row.Location = new System.Drawing.Point(7, 40);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(34, 33);
            this.btnDel_Row.TabIndex = 4;
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Row.Image")));
            this.btnAdd_Row.Location = new System.Drawing.Point(45, 40);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(34, 33);
            this.btnAdd_Row.TabIndex = 3;
            this.btnAdd_Row.UseVisualStyleBackColor = true;
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(408, 509);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List.TabIndex = 10;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(443, 509);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel.TabIndex = 9;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(291, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 1202;
            this.label1.Text = " از تاریخ :";
            // 
            // txtDate2_Defenition
            // 
            this.txtDate2_Defenition.ForeColor = System.Drawing.Color.Black;
            this.txtDate2_Defenition.Location = new System.Drawing.Point(208, 45);
            this.txtDate2_Defenition.Mask = "####/##/##";
            this.txtDate2_Defenition.Name = "txtDate2_Defenition";
            this.txtDate2_Defenition.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2_Defenition.Size = new System.Drawing.Size(80, 22);
            this.txtDate2_Defenition.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(491, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 1203;
            this.label4.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(339, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 1204;
            this.label5.Text = "*";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 18);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1062, 573);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage7.Controls.Add(this.label9);
            this.tabPage7.Controls.Add(this.cmbOld_ToVisit_Branch);
            this.tabPage7.Controls.Add(this.btnDel);
            this.tabPage7.Controls.Add(this.txtID_tbl_Bzy);
            this.tabPage7.Controls.Add(this.btnDel_Row);
            this.tabPage7.Controls.Add(this.dg);
            this.tabPage7.Controls.Add(this.btnAdd_Row);
            this.tabPage7.Controls.Add(this.btnSave);
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.btnNew);
            this.tabPage7.Controls.Add(this.label4);
            this.tabPage7.Controls.Add(this.btnBack);
            this.tabPage7.Controls.Add(this.label1);
            this.tabPage7.Controls.Add(this.btnExport_Excel);
            this.tabPage7.Controls.Add(this.txtDate2_Defenition);
            this.tabPage7.Controls.Add(this.btnPrint_List);
            this.tabPage7.Controls.Add(this.label2);
            this.tabPage7.Controls.Add(this.cmbBazaryab);
            this.tabPage7.Controls.Add(this.txtDate1_Defenition);
            this.tabPage7.Controls.Add(this.label3);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1054, 546);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "    لیست مسیر ها جهت ویزیت بازاریاب در بازه تاریخ تعیین شده    ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(831, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(215, 14);
            this.label9.TabIndex = 1207;
            this.label9.Text = "لیست مسیربندی های قبلی انجام شده :";
            // 
            // cmbOld_ToVisit_Branch
            // 
            this.cmbOld_ToVisit_Branch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbOld_ToVisit_Branch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOld_ToVisit_Branch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOld_ToVisit_Branch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbOld_ToVisit_Branch.ForeColor = System.Drawing.Color.Black;
            this.cmbOld_ToVisit_Branch.FormattingEnabled = true;
            this.cmbOld_ToVisit_Branch.Location = new System.Drawing.Point(7, 12);
            this.cmbOld_ToVisit_Branch.Name = "cmbOld_ToVisit_Branch";
            this.cmbOld_ToVisit_Branch.Size = new System.Drawing.Size(818, 22);
            this.cmbOld_ToVisit_Branch.TabIndex = 1206;
            this.cmbOld_ToVisit_Branch.SelectedIndexChanged += new System.EventHandler(this.cmbOld_ToVisit_Branch_SelectedIndexChanged);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(602, 508);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(153, 32);
            this.btnDel.TabIndex = 1205;
            this.btnDel.Text = "حذف مسیر بندی (F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_TarafHesab,
            this.Name_Branch,
            this.Brnach_Asli_Farei,
            this.Name_responsible,
            this.Address,
            this.Tell,
            this.CodePosti,
            this.Fax,
            this.Location,
            this.ID_tbl_TarafHesab,
            this.ID_tbl_Partner_Branch,
            this.ID_tbl_ToVisit_Branch_Per_Partner_Daily});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(5, 79);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1043, 423);
            this.dg.TabIndex = 5;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام مشتری";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Width = 150;
            // 
            // Name_Branch
            // 
            this.Name_Branch.DataPropertyName = "Name_Branch";
            this.Name_Branch.HeaderText = "نام شعبه";
            this.Name_Branch.Name = "Name_Branch";
            this.Name_Branch.ReadOnly = true;
            this.Name_Branch.Width = 150;
            // 
            // Brnach_Asli_Farei
            // 
            this.Brnach_Asli_Farei.DataPropertyName = "Brnach_Asli_Farei";
            this.Brnach_Asli_Farei.HeaderText = "شعبه اصلی/فرعی";
            this.Brnach_Asli_Farei.Name = "Brnach_Asli_Farei";
            this.Brnach_Asli_Farei.ReadOnly = true;
            this.Brnach_Asli_Farei.Width = 90;
            // 
            // Name_responsible
            // 
            this.Name_responsible.DataPropertyName = "Name_responsible";
            this.Name_responsible.HeaderText = "مسئول شعبه";
            this.Name_responsible.Name = "Name_responsible";
            this.Name_responsible.ReadOnly = true;
            this.Name_responsible.Width = 150;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "آدرس";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Address.Width = 300;
            // 
            // Tell
            // 
            this.Tell.DataPropertyName = "Tell";
            this.Tell.HeaderText = "تلفن";
            this.Tell.Name = "Tell";
            this.Tell.ReadOnly = true;
            // 
            // CodePosti
            // 
            this.CodePosti.DataPropertyName = "CodePosti";
            this.CodePosti.HeaderText = "کد پستی";
            this.CodePosti.Name = "CodePosti";
            this.CodePosti.ReadOnly = true;
            // 
            // Fax
            // 
            this.Fax.DataPropertyName = "Fax";
            this.Fax.HeaderText = "فکس";
            this.Fax.Name = "Fax";
            this.Fax.ReadOnly = true;
            // 
            // Location
            // 
            this.Location.DataPropertyName = "Location";
            this.Location.HeaderText = "موقعیت مکانی";
            this.Location.Name = "Location";
            this.Location.ReadOnly = true;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // ID_tbl_Partner_Branch
            // 
            this.ID_tbl_Partner_Branch.DataPropertyName = "ID_tbl_Partner_Branch";
            this.ID_tbl_Partner_Branch.HeaderText = "آیدی جدول شعبه";
            this.ID_tbl_Partner_Branch.Name = "ID_tbl_Partner_Branch";
            this.ID_tbl_Partner_Branch.ReadOnly = true;
            this.ID_tbl_Partner_Branch.Visible = false;
            // 
            // ID_tbl_ToVisit_Branch_Per_Partner_Daily
            // 
            this.ID_tbl_ToVisit_Branch_Per_Partner_Daily.DataPropertyName = "ID_tbl_ToVisit_Branch_Per_Partner_Daily";
            this.ID_tbl_ToVisit_Branch_Per_Partner_Daily.HeaderText = "آیدی ویزیت";
            this.ID_tbl_ToVisit_Branch_Per_Partner_Daily.Name = "ID_tbl_ToVisit_Branch_Per_Partner_Daily";
            this.ID_tbl_ToVisit_Branch_Per_Partner_Daily.ReadOnly = true;
            this.ID_tbl_ToVisit_Branch_Per_Partner_Daily.Visible = false;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage8.Controls.Add(this.btndelSabt_Visit);
            this.tabPage8.Controls.Add(this.btnExport_Excel_Visited);
            this.tabPage8.Controls.Add(this.btnPrint_List_Visited);
            this.tabPage8.Controls.Add(this.txtID_tbl_Bzy1);
            this.tabPage8.Controls.Add(this.label6);
            this.tabPage8.Controls.Add(this.label7);
            this.tabPage8.Controls.Add(this.cmbBazaryab1);
            this.tabPage8.Controls.Add(this.txtDate_Visited);
            this.tabPage8.Controls.Add(this.label8);
            this.tabPage8.Controls.Add(this.dgVisited);
            this.tabPage8.Controls.Add(this.btnShow_Visited);
            this.tabPage8.Location = new System.Drawing.Point(4, 23);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1054, 546);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "     مشاهده وضعیت ویزیت بازاریاب از مشتریان تعیین شده   ";
            // 
            // btnExport_Excel_Visited
            // 
            this.btnExport_Excel_Visited.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Visited.Image")));
            this.btnExport_Excel_Visited.Location = new System.Drawing.Point(40, 11);
            this.btnExport_Excel_Visited.Name = "btnExport_Excel_Visited";
            this.btnExport_Excel_Visited.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel_Visited.TabIndex = 3;
            this.btnExport_Excel_Visited.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Visited.Click += new System.EventHandler(this.btnExport_Excel_Visited_Click);
            // 
            // btnPrint_List_Visited
            // 
            this.btnPrint_List_Visited.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List_Visited.Image")));
            this.btnPrint_List_Visited.Location = new System.Drawing.Point(7, 11);
            this.btnPrint_List_Visited.Name = "btnPrint_List_Visited";
            this.btnPrint_List_Visited.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List_Visited.TabIndex = 4;
            this.btnPrint_List_Visited.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List_Visited.UseVisualStyleBackColor = true;
            this.btnPrint_List_Visited.Click += new System.EventHandler(this.btnPrint_List_Visited_Click);
            // 
            // txtID_tbl_Bzy1
            // 
            this.txtID_tbl_Bzy1.ForeColor = System.Drawing.Color.Black;
            this.txtID_tbl_Bzy1.Location = new System.Drawing.Point(853, 14);
            this.txtID_tbl_Bzy1.MaxLength = 150;
            this.txtID_tbl_Bzy1.Name = "txtID_tbl_Bzy1";
            this.txtID_tbl_Bzy1.ReadOnly = true;
            this.txtID_tbl_Bzy1.Size = new System.Drawing.Size(17, 22);
            this.txtID_tbl_Bzy1.TabIndex = 1205;
            this.txtID_tbl_Bzy1.Text = "0";
            this.txtID_tbl_Bzy1.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(641, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 1209;
            this.label6.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(996, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 14);
            this.label7.TabIndex = 1206;
            this.label7.Text = "بازاریاب :";
            // 
            // cmbBazaryab1
            // 
            this.cmbBazaryab1.FormattingEnabled = true;
            this.cmbBazaryab1.Location = new System.Drawing.Point(662, 14);
            this.cmbBazaryab1.Name = "cmbBazaryab1";
            this.cmbBazaryab1.Size = new System.Drawing.Size(328, 22);
            this.cmbBazaryab1.TabIndex = 0;
            this.cmbBazaryab1.DropDown += new System.EventHandler(this.cmbBazaryab1_DropDown);
            this.cmbBazaryab1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBazaryab1_KeyDown);
            this.cmbBazaryab1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBazaryab1_KeyPress);
            // 
            // txtDate_Visited
            // 
            this.txtDate_Visited.ForeColor = System.Drawing.Color.Black;
            this.txtDate_Visited.Location = new System.Drawing.Point(521, 11);
            this.txtDate_Visited.Mask = "####/##/##";
            this.txtDate_Visited.Name = "txtDate_Visited";
            this.txtDate_Visited.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_Visited.Size = new System.Drawing.Size(80, 22);
            this.txtDate_Visited.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(602, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 14);
            this.label8.TabIndex = 1208;
            this.label8.Text = " تاریخ :";
            // 
            // dgVisited
            // 
            this.dgVisited.AllowUserToAddRows = false;
            this.dgVisited.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgVisited.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgVisited.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVisited.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Date_Visited,
            this.Time_Visited,
            this.Description_Visited,
            this.Name_TarafHesab_dgVisited,
            this.Name_Branch_dgVisited,
            this.Brnach_Asli_Farei_dgVisited,
            this.Name_responsible_dgVisited,
            this.Address_dgVisited,
            this.Tell_dgVisited,
            this.CodePosti_dgVisited,
            this.Fax_dgVisited,
            this.Location_dgVisited});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgVisited.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgVisited.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgVisited.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgVisited.Location = new System.Drawing.Point(3, 65);
            this.dgVisited.MultiSelect = false;
            this.dgVisited.Name = "dgVisited";
            this.dgVisited.ReadOnly = true;
            this.dgVisited.RowHeadersVisible = false;
            this.dgVisited.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgVisited.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgVisited.Size = new System.Drawing.Size(1048, 478);
            this.dgVisited.TabIndex = 5;
            this.dgVisited.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgVisited_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ClmRadif";
            this.Column1.HeaderText = "ردیف";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Date_Visited
            // 
            this.Date_Visited.DataPropertyName = "Date_Visited";
            this.Date_Visited.HeaderText = "تاریخ ویزیت";
            this.Date_Visited.Name = "Date_Visited";
            this.Date_Visited.ReadOnly = true;
            // 
            // Time_Visited
            // 
            this.Time_Visited.DataPropertyName = "Time_Visited";
            this.Time_Visited.HeaderText = "ساعت ویزیت شده";
            this.Time_Visited.MaxInputLength = 8;
            this.Time_Visited.Name = "Time_Visited";
            this.Time_Visited.ReadOnly = true;
            // 
            // Description_Visited
            // 
            this.Description_Visited.DataPropertyName = "Description_Visited";
            this.Description_Visited.HeaderText = "شرح ویزیت شده";
            this.Description_Visited.MaxInputLength = 1000;
            this.Description_Visited.Name = "Description_Visited";
            this.Description_Visited.ReadOnly = true;
            this.Description_Visited.Width = 200;
            // 
            // Name_TarafHesab_dgVisited
            // 
            this.Name_TarafHesab_dgVisited.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_dgVisited.HeaderText = "نام مشتری";
            this.Name_TarafHesab_dgVisited.Name = "Name_TarafHesab_dgVisited";
            this.Name_TarafHesab_dgVisited.ReadOnly = true;
            this.Name_TarafHesab_dgVisited.Width = 150;
            // 
            // Name_Branch_dgVisited
            // 
            this.Name_Branch_dgVisited.DataPropertyName = "Name_Branch";
            this.Name_Branch_dgVisited.HeaderText = "نام شعبه";
            this.Name_Branch_dgVisited.Name = "Name_Branch_dgVisited";
            this.Name_Branch_dgVisited.ReadOnly = true;
            this.Name_Branch_dgVisited.Width = 150;
            // 
            // Brnach_Asli_Farei_dgVisited
            // 
            this.Brnach_Asli_Farei_dgVisited.DataPropertyName = "Brnach_Asli_Farei";
            this.Brnach_Asli_Farei_dgVisited.HeaderText = "شعبه اصلی/فرعی";
            this.Brnach_Asli_Farei_dgVisited.Name = "Brnach_Asli_Farei_dgVisited";
            this.Brnach_Asli_Farei_dgVisited.ReadOnly = true;
            this.Brnach_Asli_Farei_dgVisited.Width = 90;
            // 
            // Name_responsible_dgVisited
            // 
            this.Name_responsible_dgVisited.DataPropertyName = "Name_responsible";
            this.Name_responsible_dgVisited.HeaderText = "مسئول شعبه";
            this.Name_responsible_dgVisited.Name = "Name_responsible_dgVisited";
            this.Name_responsible_dgVisited.ReadOnly = true;
            this.Name_responsible_dgVisited.Width = 150;
            // 
            // Address_dgVisited
            // 
            this.Address_dgVisited.DataPropertyName = "Address";
            this.Address_dgVisited.HeaderText = "آدرس";
            this.Address_dgVisited.Name = "Address_dgVisited";
            this.Address_dgVisited.ReadOnly = true;
            this.Address_dgVisited.Width = 300;
            // 
            // Tell_dgVisited
            // 
            this.Tell_dgVisited.DataPropertyName = "Tell";
            this.Tell_dgVisited.HeaderText = "تلفن";
            this.Tell_dgVisited.Name = "Tell_dgVisited";
            this.Tell_dgVisited.ReadOnly = true;
            // 
            // CodePosti_dgVisited
            // 
            this.CodePosti_dgVisited.DataPropertyName = "CodePosti";
            this.CodePosti_dgVisited.HeaderText = "کد پستی";
            this.CodePosti_dgVisited.Name = "CodePosti_dgVisited";
            this.CodePosti_dgVisited.ReadOnly = true;
            // 
            // Fax_dgVisited
            // 
            this.Fax_dgVisited.DataPropertyName = "Fax";
            this.Fax_dgVisited.HeaderText = "فکس";
            this.Fax_dgVisited.Name = "Fax_dgVisited";
            this.Fax_dgVisited.ReadOnly = true;
            // 
            // Location_dgVisited
            // 
            this.Location_dgVisited.DataPropertyName = "Location";
            this.Location_dgVisited.HeaderText = "موقعیت مکانی";
            this.Location_dgVisited.Name = "Location_dgVisited";
            this.Location_dgVisited.ReadOnly = true;
            // 
            // btndelSabt_Visit
            // 
            this.btndelSabt_Visit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btndelSabt_Visit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btndelSabt_Visit.Image = ((System.Drawing.Image)(resources.GetObject("btndelSabt_Visit.Image")));
            this.btndelSabt_Visit.Location = new System.Drawing.Point(77, 11);
            this.btndelSabt_Visit.Name = "btndelSabt_Visit";
            this.btndelSabt_Visit.Size = new System.Drawing.Size(116, 33);
            this.btndelSabt_Visit.TabIndex = 1230;
            this.btndelSabt_Visit.Text = "حذف (F4)";
            this.btndelSabt_Visit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btndelSabt_Visit.UseVisualStyleBackColor = true;
            this.btndelSabt_Visit.Click += new System.EventHandler(this.btndelSabt_Visit_Click);
            // 
            // frmToVisit_Branch_Per_Partner_Daily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 591);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmToVisit_Branch_Per_Partner_Daily";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " لیست مسیر ها جهت ویزیت بازاریاب در بازه تاریخ تعیین شده";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmToVisit_Branch_Per_Partner_Daily_FormClosed);
            this.Load += new System.EventHandler(this.frmToVisit_Branch_Per_Partner_Daily_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmToVisit_Branch_Per_Partner_Daily_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVisited)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtID_tbl_Bzy;
        private System.Windows.Forms.ComboBox cmbBazaryab;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtDate1_Defenition;
        private System.Windows.Forms.Button btnShow_Visited;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel_Row;
        private System.Windows.Forms.Button btnAdd_Row;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtDate2_Defenition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage7;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button btnExport_Excel_Visited;
        private System.Windows.Forms.Button btnPrint_List_Visited;
        private System.Windows.Forms.TextBox txtID_tbl_Bzy1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbBazaryab1;
        private System.Windows.Forms.MaskedTextBox txtDate_Visited;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgVisited;
        private ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        private ClassLayer.Forosh_Bzy.tbl_ToVisit_Branch_Per_Partner_Daily_Class Visit_class = new ClassLayer.Forosh_Bzy.tbl_ToVisit_Branch_Per_Partner_Daily_Class();
        private ClassLayer.Forosh_Bzy.tbl_Aglm_ToVisit_Branch_Per_Partner_Daily_Class Aglm_ToVisit_Branch_class = new ClassLayer.Forosh_Bzy.tbl_Aglm_ToVisit_Branch_Per_Partner_Daily_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        private ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbOld_ToVisit_Branch;
        private bool Load_ToVisit_Branch_Flag = false;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Branch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Brnach_Asli_Farei;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_responsible;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tell;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodePosti;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Location;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Partner_Branch;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_ToVisit_Branch_Per_Partner_Daily;
        private System.Data.DataTable dtOld_ToVisit_Branch = new System.Data.DataTable();
        private System.Data.DataTable dtList_ToVisit_Branch = new System.Data.DataTable();
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_Visited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time_Visited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description_Visited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgVisited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Branch_dgVisited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Brnach_Asli_Farei_dgVisited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_responsible_dgVisited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_dgVisited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tell_dgVisited;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodePosti_dgVisited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fax_dgVisited;
        private System.Windows.Forms.DataGridViewTextBoxColumn Location_dgVisited;
        private System.Windows.Forms.Button btndelSabt_Visit;
    }
}
