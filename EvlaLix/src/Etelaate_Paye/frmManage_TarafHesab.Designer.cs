namespace EvlaLix.Etelaate_Paye
{
    partial class frmManage_TarafHesab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManage_TarafHesab));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbFind = new System.Windows.Forms.ComboBox();
            this.TFind = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnGardesh_Hesab = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.dgTarafHesab = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_TarafHesab1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeMelli_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeEgtesad_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChelPhone_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tell_MahaleKar_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address_Home_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnDetail = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnReport_TarafHesab = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTarafHesab)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbFind);
            this.groupBox1.Controls.Add(this.TFind);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1039, 66);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجوی طرف حساب";
            // 
            // cmbFind
            // 
            this.cmbFind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFind.ForeColor = System.Drawing.Color.Black;
            this.cmbFind.FormattingEnabled = true;
            this.cmbFind.Items.AddRange(new object[] {
            "جستجو بر اساس نام طرف حساب",
            "جستجو بر اساس کد ملی طرف حساب",
            "جستجو بر اساس کد اقتصادی طرف حساب",
            "جستجو بر اساس تلفن همراه طرف حساب",
            "جستجو بر اساس نوع حقیقی/حقوقی طرف حساب",
            "جستجو بر اساس وضعیت طرف حساب",
            "جستجو بر اساس استان محل سکونت طرف حساب",
            "جستجو بر اساس شهرستان محل سکونت  طرف حساب",
            "جستجو بر اساس شغل طرف حساب",
            "جستجو بر اساس گروه طرف حساب",
            "جستجو بر اساس نوع طرف حساب"});
            this.cmbFind.Location = new System.Drawing.Point(704, 30);
            this.cmbFind.Name = "cmbFind";
            this.cmbFind.Size = new System.Drawing.Size(327, 22);
            this.cmbFind.TabIndex = 0;
            // 
            // TFind
            // 
            this.TFind.ForeColor = System.Drawing.Color.Black;
            this.TFind.Location = new System.Drawing.Point(456, 30);
            this.TFind.Name = "TFind";
            this.TFind.Size = new System.Drawing.Size(242, 22);
            this.TFind.TabIndex = 1;
            this.TFind.TextChanged += new System.EventHandler(this.TFind_TextChanged);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(931, 516);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(121, 33);
            this.btnNew.TabIndex = 13;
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
            this.btnEdit.Location = new System.Drawing.Point(814, 516);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(111, 33);
            this.btnEdit.TabIndex = 14;
            this.btnEdit.Text = "ویرایش (F6)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Enabled = false;
            this.btnGardesh_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnGardesh_Hesab.Image")));
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(12, 514);
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(29, 29);
            this.btnGardesh_Hesab.TabIndex = 118;
            this.btnGardesh_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGardesh_Hesab.UseVisualStyleBackColor = true;
            this.btnGardesh_Hesab.Click += new System.EventHandler(this.btnGardesh_Hesab_Click);
            this.btnGardesh_Hesab.MouseHover += new System.EventHandler(this.btnGardesh_Hesab_MouseHover);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(44, 514);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(29, 29);
            this.btnPrint_List.TabIndex = 117;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(76, 514);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(29, 29);
            this.btnExport_Excel.TabIndex = 138;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // dgTarafHesab
            // 
            this.dgTarafHesab.AllowUserToAddRows = false;
            this.dgTarafHesab.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTarafHesab.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTarafHesab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTarafHesab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Name_TarafHesab,
            this.Code_TarafHesab,
            this.Name_Group,
            this.Type_TarafHesab1,
            this.CodeMelli_TarafHesab,
            this.CodeEgtesad_TarafHesab,
            this.ChelPhone_TarafHesab,
            this.Tell_MahaleKar_TarafHesab,
            this.Address_Home_TarafHesab,
            this.Type_TarafHesab,
            this.State_TarafHesab,
            this.ID_tbl_TarafHesab});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTarafHesab.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgTarafHesab.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTarafHesab.Location = new System.Drawing.Point(12, 82);
            this.dgTarafHesab.MultiSelect = false;
            this.dgTarafHesab.Name = "dgTarafHesab";
            this.dgTarafHesab.ReadOnly = true;
            this.dgTarafHesab.RowHeadersVisible = false;
            this.dgTarafHesab.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTarafHesab.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dgTarafHesab.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTarafHesab.Size = new System.Drawing.Size(1039, 423);
            this.dgTarafHesab.TabIndex = 401;
            this.dgTarafHesab.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTarafHesab_CellDoubleClick);
            this.dgTarafHesab.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgTarafHesab_CellFormatting);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "clmRadif";
            this.dataGridViewTextBoxColumn1.HeaderText = "ردیف";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 45;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام طرف حساب";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab.Width = 140;
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد طرفحساب";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.Width = 85;
            // 
            // Name_Group
            // 
            this.Name_Group.DataPropertyName = "Name_Group";
            this.Name_Group.HeaderText = "گروه";
            this.Name_Group.Name = "Name_Group";
            this.Name_Group.ReadOnly = true;
            this.Name_Group.Width = 120;
            // 
            // Type_TarafHesab1
            // 
            this.Type_TarafHesab1.DataPropertyName = "Type_TarafHesab1";
            this.Type_TarafHesab1.HeaderText = "نوع طرفحساب";
            this.Type_TarafHesab1.Name = "Type_TarafHesab1";
            this.Type_TarafHesab1.ReadOnly = true;
            this.Type_TarafHesab1.Width = 150;
            // 
            // CodeMelli_TarafHesab
            // 
            this.CodeMelli_TarafHesab.DataPropertyName = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab.HeaderText = "کد ملی/شناسه ملی";
            this.CodeMelli_TarafHesab.Name = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab.ReadOnly = true;
            this.CodeMelli_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CodeMelli_TarafHesab.Width = 90;
            // 
            // CodeEgtesad_TarafHesab
            // 
            this.CodeEgtesad_TarafHesab.DataPropertyName = "CodeEgtesad_TarafHesab";
            this.CodeEgtesad_TarafHesab.HeaderText = "کد اقتصادی";
            this.CodeEgtesad_TarafHesab.Name = "CodeEgtesad_TarafHesab";
            this.CodeEgtesad_TarafHesab.ReadOnly = true;
            this.CodeEgtesad_TarafHesab.Width = 90;
            // 
            // ChelPhone_TarafHesab
            // 
            this.ChelPhone_TarafHesab.DataPropertyName = "ChelPhone_TarafHesab";
            this.ChelPhone_TarafHesab.HeaderText = "تلفن همراه";
            this.ChelPhone_TarafHesab.Name = "ChelPhone_TarafHesab";
            this.ChelPhone_TarafHesab.ReadOnly = true;
            this.ChelPhone_TarafHesab.Width = 80;
            // 
            // Tell_MahaleKar_TarafHesab
            // 
            this.Tell_MahaleKar_TarafHesab.DataPropertyName = "Tell_MahaleKar_TarafHesab";
            this.Tell_MahaleKar_TarafHesab.HeaderText = "تلفن کار";
            this.Tell_MahaleKar_TarafHesab.Name = "Tell_MahaleKar_TarafHesab";
            this.Tell_MahaleKar_TarafHesab.ReadOnly = true;
            this.Tell_MahaleKar_TarafHesab.Width = 85;
            // 
            // Address_Home_TarafHesab
            // 
            this.Address_Home_TarafHesab.DataPropertyName = "Address_Home_TarafHesab";
            this.Address_Home_TarafHesab.HeaderText = "آدرس";
            this.Address_Home_TarafHesab.Name = "Address_Home_TarafHesab";
            this.Address_Home_TarafHesab.ReadOnly = true;
            this.Address_Home_TarafHesab.Width = 150;
            // 
            // Type_TarafHesab
            // 
            this.Type_TarafHesab.DataPropertyName = "Type_TarafHesab";
            this.Type_TarafHesab.HeaderText = "نوع حقیقی/حقوقی";
            this.Type_TarafHesab.Name = "Type_TarafHesab";
            this.Type_TarafHesab.ReadOnly = true;
            this.Type_TarafHesab.Width = 85;
            // 
            // State_TarafHesab
            // 
            this.State_TarafHesab.DataPropertyName = "State_TarafHesab";
            this.State_TarafHesab.HeaderText = "وضعیت";
            this.State_TarafHesab.Name = "State_TarafHesab";
            this.State_TarafHesab.ReadOnly = true;
            this.State_TarafHesab.Width = 70;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "کد جدول طرف حساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(108, 514);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 30);
            this.btnRefresh.TabIndex = 598;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // btnImport
            // 
            this.btnImport.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.Location = new System.Drawing.Point(143, 508);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(34, 36);
            this.btnImport.TabIndex = 599;
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnImport.MouseHover += new System.EventHandler(this.btnImport_MouseHover);
            // 
            // btnDetail
            // 
            this.btnDetail.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnDetail.Image")));
            this.btnDetail.Location = new System.Drawing.Point(530, 516);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(149, 33);
            this.btnDetail.TabIndex = 600;
            this.btnDetail.Text = "جزئیات مالی طرفحساب";
            this.btnDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDetail.UseVisualStyleBackColor = true;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(685, 516);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(123, 33);
            this.btnDel.TabIndex = 1230;
            this.btnDel.Text = "حذف  (Ctrl+D)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnReport_TarafHesab
            // 
            this.btnReport_TarafHesab.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnReport_TarafHesab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnReport_TarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("btnReport_TarafHesab.Image")));
            this.btnReport_TarafHesab.Location = new System.Drawing.Point(276, 516);
            this.btnReport_TarafHesab.Name = "btnReport_TarafHesab";
            this.btnReport_TarafHesab.Size = new System.Drawing.Size(229, 33);
            this.btnReport_TarafHesab.TabIndex = 1231;
            this.btnReport_TarafHesab.Text = "گزارش صورتحساب طرفحساب";
            this.btnReport_TarafHesab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReport_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReport_TarafHesab.UseVisualStyleBackColor = true;
            this.btnReport_TarafHesab.Click += new System.EventHandler(this.btnReport_TarafHesab_Click);
            // 
            // frmManage_TarafHesab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1063, 557);
            this.Controls.Add(this.btnReport_TarafHesab);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.dgTarafHesab);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnGardesh_Hesab);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmManage_TarafHesab";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مدیریت طرف حساب ها";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmManage_TarafHesab_FormClosed);
            this.Load += new System.EventHandler(this.frmManage_TarafHesab_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmManage_TarafHesab_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTarafHesab)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbFind;
        private System.Windows.Forms.TextBox TFind;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnGardesh_Hesab;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExport_Excel;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTarafHesab;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_TarafHesab1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeMelli_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeEgtesad_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChelPhone_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tell_MahaleKar_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address_Home_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn State_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.Button btnReport_TarafHesab;
    }
}
