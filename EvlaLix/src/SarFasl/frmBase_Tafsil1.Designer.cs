namespace EvlaLix.SarFasl
{
    partial class frmBase_Tafsil1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBase_Tafsil1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnNew = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LblName = new System.Windows.Forms.Label();
            this.TName_Hesab = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.TCode_Hesab = new System.Windows.Forms.TextBox();
            this.LblMahiyat = new System.Windows.Forms.Label();
            this.LblCode = new System.Windows.Forms.Label();
            this.cmbMahiyate_Hesab = new System.Windows.Forms.ComboBox();
            this.lblSarfasl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnGardesh_Hesab = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.LblDesc = new System.Windows.Forms.Label();
            this.btnAdd_Tafsil1 = new System.Windows.Forms.Button();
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
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TSerach_Name_Hesab = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgSarfasl)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNew
            // 
            this.btnNew.Enabled = false;
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(530, 379);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(117, 29);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 415);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(637, 1);
            this.label1.TabIndex = 113;
            // 
            // LblName
            // 
            this.LblName.AutoSize = true;
            this.LblName.Location = new System.Drawing.Point(563, 459);
            this.LblName.Name = "LblName";
            this.LblName.Size = new System.Drawing.Size(68, 14);
            this.LblName.TabIndex = 114;
            this.LblName.Text = "نام حساب :";
            // 
            // TName_Hesab
            // 
            this.TName_Hesab.Location = new System.Drawing.Point(204, 456);
            this.TName_Hesab.MaxLength = 150;
            this.TName_Hesab.Name = "TName_Hesab";
            this.TName_Hesab.Size = new System.Drawing.Size(356, 22);
            this.TName_Hesab.TabIndex = 0;
            this.TName_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TName_Hesab_KeyDown);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(407, 379);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 29);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "ذخیره (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(287, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "بازگشت (Esc)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TCode_Hesab
            // 
            this.TCode_Hesab.Location = new System.Drawing.Point(204, 428);
            this.TCode_Hesab.MaxLength = 150;
            this.TCode_Hesab.Name = "TCode_Hesab";
            this.TCode_Hesab.ReadOnly = true;
            this.TCode_Hesab.Size = new System.Drawing.Size(356, 22);
            this.TCode_Hesab.TabIndex = 4;
            // 
            // LblMahiyat
            // 
            this.LblMahiyat.AutoSize = true;
            this.LblMahiyat.Location = new System.Drawing.Point(563, 487);
            this.LblMahiyat.Name = "LblMahiyat";
            this.LblMahiyat.Size = new System.Drawing.Size(87, 14);
            this.LblMahiyat.TabIndex = 118;
            this.LblMahiyat.Text = "ماهیت حساب :";
            // 
            // LblCode
            // 
            this.LblCode.AutoSize = true;
            this.LblCode.Location = new System.Drawing.Point(563, 431);
            this.LblCode.Name = "LblCode";
            this.LblCode.Size = new System.Drawing.Size(67, 14);
            this.LblCode.TabIndex = 117;
            this.LblCode.Text = "کد حساب :";
            // 
            // cmbMahiyate_Hesab
            // 
            this.cmbMahiyate_Hesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMahiyate_Hesab.FormattingEnabled = true;
            this.cmbMahiyate_Hesab.Items.AddRange(new object[] {
            "بدهکار",
            "بستانکار",
            "مهم نیست"});
            this.cmbMahiyate_Hesab.Location = new System.Drawing.Point(204, 486);
            this.cmbMahiyate_Hesab.Name = "cmbMahiyate_Hesab";
            this.cmbMahiyate_Hesab.Size = new System.Drawing.Size(356, 22);
            this.cmbMahiyate_Hesab.TabIndex = 6;
            // 
            // lblSarfasl
            // 
            this.lblSarfasl.Location = new System.Drawing.Point(6, 9);
            this.lblSarfasl.Name = "lblSarfasl";
            this.lblSarfasl.Size = new System.Drawing.Size(641, 14);
            this.lblSarfasl.TabIndex = 121;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(698, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 14);
            this.label5.TabIndex = 120;
            this.label5.Text = "زیر شاخه :";
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(46, 379);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(32, 29);
            this.btnPrint_List.TabIndex = 7;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Enabled = false;
            this.btnGardesh_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnGardesh_Hesab.Image")));
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(12, 379);
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(32, 29);
            this.btnGardesh_Hesab.TabIndex = 8;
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
            this.btnExport_Excel.Location = new System.Drawing.Point(81, 379);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(30, 29);
            this.btnExport_Excel.TabIndex = 6;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // LblDesc
            // 
            this.LblDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LblDesc.ForeColor = System.Drawing.Color.DarkBlue;
            this.LblDesc.Location = new System.Drawing.Point(162, 425);
            this.LblDesc.Name = "LblDesc";
            this.LblDesc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LblDesc.Size = new System.Drawing.Size(468, 54);
            this.LblDesc.TabIndex = 249;
            // 
            // btnAdd_Tafsil1
            // 
            this.btnAdd_Tafsil1.ForeColor = System.Drawing.Color.Maroon;
            this.btnAdd_Tafsil1.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Tafsil1.Image")));
            this.btnAdd_Tafsil1.Location = new System.Drawing.Point(284, 485);
            this.btnAdd_Tafsil1.Name = "btnAdd_Tafsil1";
            this.btnAdd_Tafsil1.Size = new System.Drawing.Size(178, 29);
            this.btnAdd_Tafsil1.TabIndex = 11;
            this.btnAdd_Tafsil1.Text = "افزودن بانک";
            this.btnAdd_Tafsil1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Tafsil1.UseVisualStyleBackColor = true;
            this.btnAdd_Tafsil1.Click += new System.EventHandler(this.btnAdd_Tafsil1_Click);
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
            this.dgSarfasl.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgSarfasl.Location = new System.Drawing.Point(11, 32);
            this.dgSarfasl.MultiSelect = false;
            this.dgSarfasl.Name = "dgSarfasl";
            this.dgSarfasl.ReadOnly = true;
            this.dgSarfasl.RowHeadersVisible = false;
            this.dgSarfasl.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgSarfasl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSarfasl.Size = new System.Drawing.Size(636, 341);
            this.dgSarfasl.TabIndex = 5;
            this.dgSarfasl.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSarfasl_CellClick);
            this.dgSarfasl.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgSarfasl_CellFormatting);
            this.dgSarfasl.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgSarfasl_CellPainting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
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
            this.Mahiyat_Hesab_Sarfasl.Width = 125;
            // 
            // ClmDel
            // 
            this.ClmDel.HeaderText = "حذف";
            this.ClmDel.Image = ((System.Drawing.Image)(resources.GetObject("ClmDel.Image")));
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.ReadOnly = true;
            this.ClmDel.Width = 45;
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
            this.ID_tbl_Sarfasl.HeaderText = "کد جدول سرفصل";
            this.ID_tbl_Sarfasl.Name = "ID_tbl_Sarfasl";
            this.ID_tbl_Sarfasl.ReadOnly = true;
            this.ID_tbl_Sarfasl.Visible = false;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.TSerach_Name_Hesab);
            this.groupPanel1.Location = new System.Drawing.Point(6, 425);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(150, 80);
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
            this.groupPanel1.TabIndex = 4;
            this.groupPanel1.Text = "جستجو با نام حساب";
            // 
            // TSerach_Name_Hesab
            // 
            this.TSerach_Name_Hesab.ForeColor = System.Drawing.Color.Black;
            this.TSerach_Name_Hesab.Location = new System.Drawing.Point(12, 13);
            this.TSerach_Name_Hesab.MaxLength = 150;
            this.TSerach_Name_Hesab.Name = "TSerach_Name_Hesab";
            this.TSerach_Name_Hesab.Size = new System.Drawing.Size(121, 22);
            this.TSerach_Name_Hesab.TabIndex = 0;
            this.TSerach_Name_Hesab.TextChanged += new System.EventHandler(this.TSerach_Name_Hesab_TextChanged);
            // 
            // frmBase_Tafsil1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 517);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.dgSarfasl);
            this.Controls.Add(this.btnAdd_Tafsil1);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnGardesh_Hesab);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.lblSarfasl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LblName);
            this.Controls.Add(this.TName_Hesab);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.TCode_Hesab);
            this.Controls.Add(this.LblMahiyat);
            this.Controls.Add(this.LblCode);
            this.Controls.Add(this.cmbMahiyate_Hesab);
            this.Controls.Add(this.LblDesc);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBase_Tafsil1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سرفصل های حسابداری /  معرفی حساب های تفصیل 1 ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBase_Tafsil1_FormClosed);
            this.Load += new System.EventHandler(this.frmBase_Tafsil1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBase_Tafsil1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgSarfasl)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LblName;
        private System.Windows.Forms.TextBox TName_Hesab;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox TCode_Hesab;
        private System.Windows.Forms.Label LblMahiyat;
        private System.Windows.Forms.Label LblCode;
        private System.Windows.Forms.ComboBox cmbMahiyate_Hesab;
        private System.Windows.Forms.Label lblSarfasl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnGardesh_Hesab;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Label LblDesc;
        private System.Windows.Forms.Button btnAdd_Tafsil1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgSarfasl;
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
