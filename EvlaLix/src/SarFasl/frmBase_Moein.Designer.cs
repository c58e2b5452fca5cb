namespace EvlaLix.SarFasl
{
    partial class frmBase_Moein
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmbMahiyate_Hesab = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TCode_Hesab = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TName_Hesab = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSarfasl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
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
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.TSerach_Name_Hesab = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgSarfasl)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.cmbMahiyate_Hesab.Size = new System.Drawing.Size(357, 22);
            this.cmbMahiyate_Hesab.TabIndex = 1;
            this.cmbMahiyate_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMahiyate_Hesab_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(561, 487);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 14);
            this.label4.TabIndex = 90;
            this.label4.Text = "ماهیت حساب :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(561, 431);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 14);
            this.label3.TabIndex = 89;
            this.label3.Text = "کد حساب :";
            // 
            // TCode_Hesab
            // 
            this.TCode_Hesab.Location = new System.Drawing.Point(204, 428);
            this.TCode_Hesab.MaxLength = 150;
            this.TCode_Hesab.Name = "TCode_Hesab";
            this.TCode_Hesab.ReadOnly = true;
            this.TCode_Hesab.Size = new System.Drawing.Size(357, 22);
            this.TCode_Hesab.TabIndex = 4;
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnNew.Location = new System.Drawing.Point(529, 379);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(117, 29);
            this.btnNew.TabIndex = 2;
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
            this.label1.Size = new System.Drawing.Size(635, 1);
            this.label1.TabIndex = 85;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(561, 459);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 14);
            this.label2.TabIndex = 86;
            this.label2.Text = "نام حساب :";
            // 
            // TName_Hesab
            // 
            this.TName_Hesab.Location = new System.Drawing.Point(204, 456);
            this.TName_Hesab.MaxLength = 150;
            this.TName_Hesab.Name = "TName_Hesab";
            this.TName_Hesab.Size = new System.Drawing.Size(357, 22);
            this.TName_Hesab.TabIndex = 0;
            this.TName_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TName_Hesab_KeyDown);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Location = new System.Drawing.Point(406, 379);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 29);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "ذخیره (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnCancel.Location = new System.Drawing.Point(287, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 29);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "بازگشت (Esc)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSarfasl
            // 
            this.lblSarfasl.Location = new System.Drawing.Point(5, 9);
            this.lblSarfasl.Name = "lblSarfasl";
            this.lblSarfasl.Size = new System.Drawing.Size(584, 14);
            this.lblSarfasl.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(587, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 14);
            this.label5.TabIndex = 92;
            this.label5.Text = "زیر شاخه :";
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Location = new System.Drawing.Point(106, 379);
            this.btnPrint_List.Text = "چاپ لیست";
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(82, 29);
            this.btnPrint_List.TabIndex = 8;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnGardesh_Hesab
            // 
            this.btnGardesh_Hesab.Enabled = false;
            this.btnGardesh_Hesab.Location = new System.Drawing.Point(12, 379);
            this.btnGardesh_Hesab.Text = "گردش حساب";
            this.btnGardesh_Hesab.Name = "btnGardesh_Hesab";
            this.btnGardesh_Hesab.Size = new System.Drawing.Size(90, 29);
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
            this.btnExport_Excel.Location = new System.Drawing.Point(192, 379);
            this.btnExport_Excel.Text = "خروجی اکسل";
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(90, 29);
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
            this.dgSarfasl.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgSarfasl.Location = new System.Drawing.Point(12, 32);
            this.dgSarfasl.MultiSelect = false;
            this.dgSarfasl.Name = "dgSarfasl";
            this.dgSarfasl.ReadOnly = true;
            this.dgSarfasl.RowHeadersVisible = false;
            this.dgSarfasl.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgSarfasl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSarfasl.Size = new System.Drawing.Size(634, 341);
            this.dgSarfasl.TabIndex = 6;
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
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.ReadOnly = true;
            this.ClmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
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
            this.ID_tbl_Sarfasl.HeaderText = "کد جدول سرفصل های گروه";
            this.ID_tbl_Sarfasl.Name = "ID_tbl_Sarfasl";
            this.ID_tbl_Sarfasl.ReadOnly = true;
            this.ID_tbl_Sarfasl.Visible = false;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.TSerach_Name_Hesab);
            this.groupPanel1.Location = new System.Drawing.Point(12, 428);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(186, 80);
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
            this.groupPanel1.TabIndex = 5;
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
            // frmBase_Moein
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 518);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.dgSarfasl);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnGardesh_Hesab);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.lblSarfasl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbMahiyate_Hesab);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TCode_Hesab);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TName_Hesab);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBase_Moein";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سرفصل های حسابداری /  معرفی حساب های معین";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBase_Moein_FormClosed);
            this.Load += new System.EventHandler(this.frmBase_Moein_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBase_Moein_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgSarfasl)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbMahiyate_Hesab;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TCode_Hesab;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TName_Hesab;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblSarfasl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnGardesh_Hesab;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExport_Excel;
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
