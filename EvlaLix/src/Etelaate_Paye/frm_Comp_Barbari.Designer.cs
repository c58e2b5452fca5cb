namespace EvlaLix.Etelaate_Paye
{
    partial class frm_Comp_Barbari
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Comp_Barbari));
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dgKhodro = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Comp_Barbari = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tell1_Comp_Barbari = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address1_Comp_Barbari = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Comp_Barbari = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label28 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNam_Comp_Barbari = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTell1_Comp_Barbari = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTell2_Comp_Barbari = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAddress1_Comp_Barbari = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAddress2_Comp_Barbari = new DorlaRex.Cyvivan_TexBoxs();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoPassive = new System.Windows.Forms.RadioButton();
            this.rdoActive = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgKhodro)).BeginInit();
            this.groupPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(535, 416);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 14);
            this.label12.TabIndex = 462;
            this.label12.Text = "آدرس 1 :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(536, 354);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 14);
            this.label14.TabIndex = 459;
            this.label14.Text = "تلفن 1 :";
            // 
            // dgKhodro
            // 
            this.dgKhodro.AllowUserToAddRows = false;
            this.dgKhodro.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgKhodro.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgKhodro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKhodro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Nam_Comp_Barbari,
            this.Tell1_Comp_Barbari,
            this.Address1_Comp_Barbari,
            this.clmDel,
            this.ID_tbl_Comp_Barbari});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKhodro.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgKhodro.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgKhodro.Location = new System.Drawing.Point(12, 12);
            this.dgKhodro.MultiSelect = false;
            this.dgKhodro.Name = "dgKhodro";
            this.dgKhodro.ReadOnly = true;
            this.dgKhodro.RowHeadersVisible = false;
            this.dgKhodro.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgKhodro.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgKhodro.Size = new System.Drawing.Size(609, 252);
            this.dgKhodro.TabIndex = 9;
            this.dgKhodro.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKhodro_CellClick);
            this.dgKhodro.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgKhodro_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 35;
            // 
            // Nam_Comp_Barbari
            // 
            this.Nam_Comp_Barbari.DataPropertyName = "Nam_Comp_Barbari";
            this.Nam_Comp_Barbari.HeaderText = "نام شرکت";
            this.Nam_Comp_Barbari.Name = "Nam_Comp_Barbari";
            this.Nam_Comp_Barbari.ReadOnly = true;
            this.Nam_Comp_Barbari.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Nam_Comp_Barbari.Width = 150;
            // 
            // Tell1_Comp_Barbari
            // 
            this.Tell1_Comp_Barbari.DataPropertyName = "Tell1_Comp_Barbari";
            this.Tell1_Comp_Barbari.HeaderText = "تلفن 1";
            this.Tell1_Comp_Barbari.Name = "Tell1_Comp_Barbari";
            this.Tell1_Comp_Barbari.ReadOnly = true;
            // 
            // Address1_Comp_Barbari
            // 
            this.Address1_Comp_Barbari.DataPropertyName = "Address1_Comp_Barbari";
            this.Address1_Comp_Barbari.HeaderText = "آدرس1";
            this.Address1_Comp_Barbari.Name = "Address1_Comp_Barbari";
            this.Address1_Comp_Barbari.ReadOnly = true;
            this.Address1_Comp_Barbari.Width = 270;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmDel.Width = 40;
            // 
            // ID_tbl_Comp_Barbari
            // 
            this.ID_tbl_Comp_Barbari.DataPropertyName = "ID_tbl_Comp_Barbari";
            this.ID_tbl_Comp_Barbari.HeaderText = "آیدی شرکت باربری";
            this.ID_tbl_Comp_Barbari.MaxInputLength = 200;
            this.ID_tbl_Comp_Barbari.Name = "ID_tbl_Comp_Barbari";
            this.ID_tbl_Comp_Barbari.ReadOnly = true;
            this.ID_tbl_Comp_Barbari.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(607, 325);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 443;
            this.label28.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(536, 325);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 439;
            this.label2.Text = "نام شرکت :";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(536, 386);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 14);
            this.label7.TabIndex = 467;
            this.label7.Text = "تلفن 2 :";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX1.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX1.Location = new System.Drawing.Point(12, 308);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.Color.Red;
            this.labelX1.Size = new System.Drawing.Size(602, 1);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 836;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "clmDel";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(263, 270);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(121, 29);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(511, 270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(390, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 29);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "جدید (Ctrl+N)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(535, 446);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 14);
            this.label1.TabIndex = 838;
            this.label1.Text = "آدرس 2 :";
            // 
            // txtNam_Comp_Barbari
            // 
            this.txtNam_Comp_Barbari.Location = new System.Drawing.Point(12, 322);
            this.txtNam_Comp_Barbari.MaxLength = 300;
            this.txtNam_Comp_Barbari.Name = "txtNam_Comp_Barbari";
            this.txtNam_Comp_Barbari.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_Comp_Barbari.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_Comp_Barbari.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_Comp_Barbari.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtNam_Comp_Barbari.Size = new System.Drawing.Size(520, 22);
            this.txtNam_Comp_Barbari.TabIndex = 0;
            this.txtNam_Comp_Barbari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNam_Comp_Barbari_KeyDown);
            // 
            // txtTell1_Comp_Barbari
            // 
            this.txtTell1_Comp_Barbari.Location = new System.Drawing.Point(12, 354);
            this.txtTell1_Comp_Barbari.MaxLength = 300;
            this.txtTell1_Comp_Barbari.Name = "txtTell1_Comp_Barbari";
            this.txtTell1_Comp_Barbari.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTell1_Comp_Barbari.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTell1_Comp_Barbari.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTell1_Comp_Barbari.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTell1_Comp_Barbari.Size = new System.Drawing.Size(520, 22);
            this.txtTell1_Comp_Barbari.TabIndex = 1;
            this.txtTell1_Comp_Barbari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTell1_Comp_Barbari_KeyDown);
            // 
            // txtTell2_Comp_Barbari
            // 
            this.txtTell2_Comp_Barbari.Location = new System.Drawing.Point(12, 386);
            this.txtTell2_Comp_Barbari.MaxLength = 300;
            this.txtTell2_Comp_Barbari.Name = "txtTell2_Comp_Barbari";
            this.txtTell2_Comp_Barbari.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTell2_Comp_Barbari.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTell2_Comp_Barbari.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTell2_Comp_Barbari.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTell2_Comp_Barbari.Size = new System.Drawing.Size(520, 22);
            this.txtTell2_Comp_Barbari.TabIndex = 2;
            this.txtTell2_Comp_Barbari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTell2_Comp_Barbari_KeyDown);
            // 
            // txtAddress1_Comp_Barbari
            // 
            this.txtAddress1_Comp_Barbari.Location = new System.Drawing.Point(12, 416);
            this.txtAddress1_Comp_Barbari.MaxLength = 300;
            this.txtAddress1_Comp_Barbari.Name = "txtAddress1_Comp_Barbari";
            this.txtAddress1_Comp_Barbari.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtAddress1_Comp_Barbari.Cyvivan_TexBoxs_IsDigit = false;
            this.txtAddress1_Comp_Barbari.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtAddress1_Comp_Barbari.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtAddress1_Comp_Barbari.Size = new System.Drawing.Size(520, 22);
            this.txtAddress1_Comp_Barbari.TabIndex = 3;
            this.txtAddress1_Comp_Barbari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress1_Comp_Barbari_KeyDown);
            // 
            // txtAddress2_Comp_Barbari
            // 
            this.txtAddress2_Comp_Barbari.Location = new System.Drawing.Point(12, 446);
            this.txtAddress2_Comp_Barbari.MaxLength = 300;
            this.txtAddress2_Comp_Barbari.Name = "txtAddress2_Comp_Barbari";
            this.txtAddress2_Comp_Barbari.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtAddress2_Comp_Barbari.Cyvivan_TexBoxs_IsDigit = false;
            this.txtAddress2_Comp_Barbari.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtAddress2_Comp_Barbari.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtAddress2_Comp_Barbari.Size = new System.Drawing.Size(520, 22);
            this.txtAddress2_Comp_Barbari.TabIndex = 4;
            this.txtAddress2_Comp_Barbari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress2_Comp_Barbari_KeyDown);
            // 
            // groupPanel11
            // 
            this.groupPanel11.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel11.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel11.Style.BackColorGradientAngle = 90;
            this.groupPanel11.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderBottomWidth = 1;
            this.groupPanel11.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel11.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel11.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderLeftWidth = 1;
            this.groupPanel11.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderRightWidth = 1;
            this.groupPanel11.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderTopWidth = 1;
            this.groupPanel11.Style.CornerDiameter = 4;
            this.groupPanel11.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel11.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel11.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel11.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel11.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel11.Controls.Add(this.rdoPassive);
            this.groupPanel11.Controls.Add(this.rdoActive);
            this.groupPanel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel11.Location = new System.Drawing.Point(12, 474);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(520, 46);
            this.groupPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.TabIndex = 5;
            this.groupPanel11.Text = "وضعیت";
            // 
            // rdoPassive
            // 
            this.rdoPassive.AutoSize = true;
            this.rdoPassive.BackColor = System.Drawing.Color.Transparent;
            this.rdoPassive.ForeColor = System.Drawing.Color.Black;
            this.rdoPassive.Location = new System.Drawing.Point(174, 5);
            this.rdoPassive.Name = "rdoPassive";
            this.rdoPassive.Size = new System.Drawing.Size(65, 17);
            this.rdoPassive.TabIndex = 1;
            this.rdoPassive.TabStop = true;
            this.rdoPassive.Text = "غیر فعال";
            this.rdoPassive.UseVisualStyleBackColor = false;
            // 
            // rdoActive
            // 
            this.rdoActive.AutoSize = true;
            this.rdoActive.BackColor = System.Drawing.Color.Transparent;
            this.rdoActive.Checked = true;
            this.rdoActive.ForeColor = System.Drawing.Color.Black;
            this.rdoActive.Location = new System.Drawing.Point(264, 5);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Size = new System.Drawing.Size(46, 17);
            this.rdoActive.TabIndex = 0;
            this.rdoActive.TabStop = true;
            this.rdoActive.Text = "فعال";
            this.rdoActive.UseVisualStyleBackColor = false;
            // 
            // frm_Comp_Barbari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 527);
            this.Controls.Add(this.groupPanel11);
            this.Controls.Add(this.txtAddress2_Comp_Barbari);
            this.Controls.Add(this.txtAddress1_Comp_Barbari);
            this.Controls.Add(this.txtTell2_Comp_Barbari);
            this.Controls.Add(this.txtTell1_Comp_Barbari);
            this.Controls.Add(this.txtNam_Comp_Barbari);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dgKhodro);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frm_Comp_Barbari";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف شرکت باربری و حمل و نقل";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_Comp_Barbari_FormClosed);
            this.Load += new System.EventHandler(this.frm_Comp_Barbari_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_Comp_Barbari_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgKhodro)).EndInit();
            this.groupPanel11.ResumeLayout(false);
            this.groupPanel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKhodro;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.RadioButton rdoPassive;
        private System.Windows.Forms.RadioButton rdoActive;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Comp_Barbari;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tell1_Comp_Barbari;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address1_Comp_Barbari;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Comp_Barbari;
        #region MyTextBoxs
        private DorlaRex.Cyvivan_TexBoxs txtNam_Comp_Barbari;
        private DorlaRex.Cyvivan_TexBoxs txtTell1_Comp_Barbari;
        private DorlaRex.Cyvivan_TexBoxs txtTell2_Comp_Barbari;
        private DorlaRex.Cyvivan_TexBoxs txtAddress1_Comp_Barbari;
        private DorlaRex.Cyvivan_TexBoxs txtAddress2_Comp_Barbari;
        #endregion
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
    }
}
