namespace EvlaLix.SarFasl
{
    partial class frmBase_Global_Group1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBase_Global_Group1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnNew = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.TName_Hesab = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TCode_Hesab = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbMahiyate_Hesab = new System.Windows.Forms.ComboBox();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnGardesh_Hesab = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.dgSarfasl = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mahiyat_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.User_Allow_ToDelete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Parent_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Level_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label28 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TSerach_Name_Hesab = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgSarfasl)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(528, 359);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(117, 29);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 395);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(633, 1);
            this.label1.TabIndex = 70;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(405, 359);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 29);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "ذخیره (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(284, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 29);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "بازگشت (Esc)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TName_Hesab
            // 
            this.TName_Hesab.Location = new System.Drawing.Point(204, 436);
            this.TName_Hesab.MaxLength = 150;
            this.TName_Hesab.Name = "TName_Hesab";
            this.TName_Hesab.Size = new System.Drawing.Size(342, 22);
            this.TName_Hesab.TabIndex = 1;
            this.TName_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TName_Hesab_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(549, 439);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 14);
            this.label2.TabIndex = 71;
            this.label2.Text = "نام حساب :";
            // 
            // TCode_Hesab
            // 
            this.TCode_Hesab.Location = new System.Drawing.Point(204, 408);
            this.TCode_Hesab.MaxLength = 2;
            this.TCode_Hesab.Name = "TCode_Hesab";
            this.TCode_Hesab.Size = new System.Drawing.Size(342, 22);
            this.TCode_Hesab.TabIndex = 0;
            this.TCode_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TCode_Hesab_KeyDown);
            this.TCode_Hesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TCode_Hesab_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(549, 411);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 14);
            this.label3.TabIndex = 74;
            this.label3.Text = "کد حساب :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(549, 467);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 14);
            this.label4.TabIndex = 76;
            this.label4.Text = "ماهیت حساب :";
            // 
            // cmbMahiyate_Hesab
            // 
            this.cmbMahiyate_Hesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMahiyate_Hesab.FormattingEnabled = true;
            this.cmbMahiyate_Hesab.Items.AddRange(new object[] {
            "ترازنامه ای",
            "سود و زیانی",
            "انتظامی"});
            this.cmbMahiyate_Hesab.Location = new System.Drawing.Point(204, 465);
            this.cmbMahiyate_Hesab.Name = "cmbMahiyate_Hesab";
            this.cmbMahiyate_Hesab.Size = new System.Drawing.Size(342, 22);
            this.cmbMahiyate_Hesab.TabIndex = 2;
            this.cmbMahiyate_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMahiyate_Hesab_KeyDown);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(46, 359);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(32, 29);
            this.btnPrint_List.TabIndex = 8;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Enabled = false;
            this.btnGardesh_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnGardesh_Hesab.Image")));
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(12, 359);
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(32, 29);
            this.btnGardesh_Hesab.TabIndex = 9;
            this.btnGardesh_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGardesh_Hesab.UseVisualStyleBackColor = true;
            this.btnGardesh_Hesab.Click += new System.EventHandler(this.btnGardesh_Hesab_Click);
            this.btnGardesh_Hesab.MouseHover += new System.EventHandler(this.btnGardesh_Hesab_MouseHover);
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
            this.btnExport_Excel.Location = new System.Drawing.Point(80, 359);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(30, 29);
            this.btnExport_Excel.TabIndex = 7;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // dgSarfasl
            // 
            this.dgSarfasl.AllowUserToAddRows = false;
            this.dgSarfasl.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSarfasl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSarfasl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSarfasl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Hesab_Sarfasl,
            this.Name_Hesab_Sarfasl,
            this.Mahiyat_Hesab_Sarfasl,
            this.ClmDel,
            this.User_Allow_ToDelete,
            this.Code_Parent_Sarfasl,
            this.Code_Level_Sarfasl,
            this.ID_tbl_Sarfasl});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSarfasl.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgSarfasl.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgSarfasl.Location = new System.Drawing.Point(12, 12);
            this.dgSarfasl.MultiSelect = false;
            this.dgSarfasl.Name = "dgSarfasl";
            this.dgSarfasl.ReadOnly = true;
            this.dgSarfasl.RowHeadersVisible = false;
            this.dgSarfasl.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgSarfasl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSarfasl.Size = new System.Drawing.Size(633, 341);
            this.dgSarfasl.TabIndex = 7;
            this.dgSarfasl.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSarfasl_CellClick);
            this.dgSarfasl.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSarfasl_CellDoubleClick);
            this.dgSarfasl.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSarfasl_CellFormatting);
            this.dgSarfasl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgSarfasl_KeyDown);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 50;
            // 
            // Code_Hesab_Sarfasl
            // 
            this.Code_Hesab_Sarfasl.DataPropertyName = "Code_Hesab_Sarfasl";
            this.Code_Hesab_Sarfasl.HeaderText = "کد حساب";
            this.Code_Hesab_Sarfasl.MaxInputLength = 300;
            this.Code_Hesab_Sarfasl.Name = "Code_Hesab_Sarfasl";
            this.Code_Hesab_Sarfasl.ReadOnly = true;
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = "نام حساب";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.Width = 295;
            // 
            // Mahiyat_Hesab_Sarfasl
            // 
            this.Mahiyat_Hesab_Sarfasl.DataPropertyName = "Mahiyat_Hesab_Sarfasl";
            this.Mahiyat_Hesab_Sarfasl.HeaderText = "ماهیت حساب";
            this.Mahiyat_Hesab_Sarfasl.Name = "Mahiyat_Hesab_Sarfasl";
            this.Mahiyat_Hesab_Sarfasl.ReadOnly = true;
            this.Mahiyat_Hesab_Sarfasl.Width = 120;
            // 
            // ClmDel
            // 
            this.ClmDel.HeaderText = "حذف";
            this.ClmDel.Image = ((System.Drawing.Image)(resources.GetObject("ClmDel.Image")));
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.ReadOnly = true;
            this.ClmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ClmDel.Width = 40;
            // 
            // User_Allow_ToDelete
            // 
            this.User_Allow_ToDelete.DataPropertyName = "User_Allow_ToDelete";
            this.User_Allow_ToDelete.HeaderText = "اجازه کاربر برای حذف";
            this.User_Allow_ToDelete.Name = "User_Allow_ToDelete";
            this.User_Allow_ToDelete.ReadOnly = true;
            this.User_Allow_ToDelete.Visible = false;
            // 
            // Code_Parent_Sarfasl
            // 
            this.Code_Parent_Sarfasl.DataPropertyName = "Code_Parent_Sarfasl";
            this.Code_Parent_Sarfasl.HeaderText = "کد والد سرفصل";
            this.Code_Parent_Sarfasl.Name = "Code_Parent_Sarfasl";
            this.Code_Parent_Sarfasl.ReadOnly = true;
            this.Code_Parent_Sarfasl.Visible = false;
            // 
            // Code_Level_Sarfasl
            // 
            this.Code_Level_Sarfasl.DataPropertyName = "Code_Level_Sarfasl";
            this.Code_Level_Sarfasl.HeaderText = "کد سطح سرفصل";
            this.Code_Level_Sarfasl.Name = "Code_Level_Sarfasl";
            this.Code_Level_Sarfasl.ReadOnly = true;
            this.Code_Level_Sarfasl.Visible = false;
            // 
            // ID_tbl_Sarfasl
            // 
            this.ID_tbl_Sarfasl.DataPropertyName = "ID_tbl_Sarfasl";
            this.ID_tbl_Sarfasl.HeaderText = "کد جدول سرفصل های گروه";
            this.ID_tbl_Sarfasl.Name = "ID_tbl_Sarfasl";
            this.ID_tbl_Sarfasl.ReadOnly = true;
            this.ID_tbl_Sarfasl.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(615, 410);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 378;
            this.label28.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(615, 438);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 379;
            this.label5.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(634, 467);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 380;
            this.label6.Text = "*";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.TSerach_Name_Hesab);
            this.groupPanel1.Location = new System.Drawing.Point(12, 408);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(186, 79);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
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
            this.groupPanel1.TabIndex = 6;
            this.groupPanel1.Text = "جستجو با نام حساب";
            // 
            // TSerach_Name_Hesab
            // 
            this.TSerach_Name_Hesab.ForeColor = System.Drawing.Color.Black;
            this.TSerach_Name_Hesab.Location = new System.Drawing.Point(20, 13);
            this.TSerach_Name_Hesab.MaxLength = 150;
            this.TSerach_Name_Hesab.Name = "TSerach_Name_Hesab";
            this.TSerach_Name_Hesab.Size = new System.Drawing.Size(143, 22);
            this.TSerach_Name_Hesab.TabIndex = 0;
            this.TSerach_Name_Hesab.TextChanged += new System.EventHandler(this.TSerach_Name_Hesab_TextChanged);
            // 
            // frmBase_Global_Group1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 496);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.dgSarfasl);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnGardesh_Hesab);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.cmbMahiyate_Hesab);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TCode_Hesab);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TName_Hesab);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBase_Global_Group1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سرفصل های حسابداری /  معرفی حساب های گروه";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBase_Global_Group_FormClosed);
            this.Load += new System.EventHandler(this.frmBase_Global_Group_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBase_Global_Group_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgSarfasl)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox TName_Hesab;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TCode_Hesab;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbMahiyate_Hesab;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnGardesh_Hesab;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExport_Excel;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgSarfasl;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox TSerach_Name_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mahiyat_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewImageColumn ClmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn User_Allow_ToDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Parent_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Level_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sarfasl;
    }
}
