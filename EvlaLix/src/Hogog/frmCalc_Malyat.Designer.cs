namespace EvlaLix.Hogog
{
    partial class frmCalc_Malyat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalc_Malyat));
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label29 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AzM_Calc_Malyat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaM_Calc_Malyat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mal1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mal2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Calc_Malyat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label28 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtAzM_Calc_Malyat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTaM_Calc_Malyat = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMal2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMal1 = new DorlaRex.Cyvivan_TexBoxs();
            this.rdoMal1 = new System.Windows.Forms.RadioButton();
            this.rdoMal2 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)3;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)3;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(12, 353);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(656, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 865;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(577, 366);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(47, 14);
            this.label29.TabIndex = 862;
            this.label29.Text = "از مبلغ :";
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(335, 316);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 29);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.Padding = new System.Windows.Forms.Padding(2);
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.AzM_Calc_Malyat,
            this.TaM_Calc_Malyat,
            this.Mal1,
            this.Mal2,
            this.clmDel,
            this.ID_tbl_Calc_Malyat});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = cellStyle;
            this.dg.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dg.Location = new System.Drawing.Point(12, 12);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(662, 295);
            this.dg.TabIndex = 9;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 35;
            // 
            // AzM_Calc_Malyat
            // 
            this.AzM_Calc_Malyat.DataPropertyName = "AzM_Calc_Malyat";
            this.AzM_Calc_Malyat.HeaderText = "از مبلغ";
            this.AzM_Calc_Malyat.Name = "AzM_Calc_Malyat";
            this.AzM_Calc_Malyat.ReadOnly = true;
            this.AzM_Calc_Malyat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AzM_Calc_Malyat.Width = 160;
            // 
            // TaM_Calc_Malyat
            // 
            this.TaM_Calc_Malyat.DataPropertyName = "TaM_Calc_Malyat";
            this.TaM_Calc_Malyat.HeaderText = "تا مبلغ";
            this.TaM_Calc_Malyat.Name = "TaM_Calc_Malyat";
            this.TaM_Calc_Malyat.ReadOnly = true;
            this.TaM_Calc_Malyat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TaM_Calc_Malyat.Width = 160;
            // 
            // Mal1
            // 
            this.Mal1.DataPropertyName = "Mal1";
            this.Mal1.HeaderText = "مالیات";
            this.Mal1.Name = "Mal1";
            this.Mal1.ReadOnly = true;
            this.Mal1.Width = 150;
            // 
            // Mal2
            // 
            this.Mal2.DataPropertyName = "Mal2";
            this.Mal2.HeaderText = "درصد";
            this.Mal2.Name = "Mal2";
            this.Mal2.ReadOnly = true;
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
            // ID_tbl_Calc_Malyat
            // 
            this.ID_tbl_Calc_Malyat.DataPropertyName = "ID_tbl_Calc_Malyat";
            this.ID_tbl_Calc_Malyat.HeaderText = "کد جدول";
            this.ID_tbl_Calc_Malyat.MaxInputLength = 200;
            this.ID_tbl_Calc_Malyat.Name = "ID_tbl_Calc_Malyat";
            this.ID_tbl_Calc_Malyat.ReadOnly = true;
            this.ID_tbl_Calc_Malyat.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(624, 366);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 858;
            this.label28.Text = "*";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(567, 316);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 30);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(447, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(116, 29);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "جدید (Ctrl+N)";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtAzM_Calc_Malyat
            // 
            this.txtAzM_Calc_Malyat.Location = new System.Drawing.Point(367, 364);
            this.txtAzM_Calc_Malyat.MaxLength = 20;
            this.txtAzM_Calc_Malyat.Name = "txtAzM_Calc_Malyat";
            this.txtAzM_Calc_Malyat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtAzM_Calc_Malyat.Cyvivan_TexBoxs_IsDigit = true;
            this.txtAzM_Calc_Malyat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtAzM_Calc_Malyat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtAzM_Calc_Malyat.Size = new System.Drawing.Size(208, 22);
            this.txtAzM_Calc_Malyat.TabIndex = 0;
            this.txtAzM_Calc_Malyat.Text = "0";
            // 
            // txtTaM_Calc_Malyat
            // 
            this.txtTaM_Calc_Malyat.Location = new System.Drawing.Point(82, 364);
            this.txtTaM_Calc_Malyat.MaxLength = 20;
            this.txtTaM_Calc_Malyat.Name = "txtTaM_Calc_Malyat";
            this.txtTaM_Calc_Malyat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTaM_Calc_Malyat.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTaM_Calc_Malyat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTaM_Calc_Malyat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTaM_Calc_Malyat.Size = new System.Drawing.Size(208, 22);
            this.txtTaM_Calc_Malyat.TabIndex = 1;
            this.txtTaM_Calc_Malyat.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(292, 366);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 14);
            this.label1.TabIndex = 868;
            this.label1.Text = "تا مبلغ :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(338, 366);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 867;
            this.label2.Text = "*";
            // 
            // txtMal2
            // 
            this.txtMal2.Enabled = false;
            this.txtMal2.Location = new System.Drawing.Point(82, 395);
            this.txtMal2.MaxLength = 5;
            this.txtMal2.Name = "txtMal2";
            this.txtMal2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMal2.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMal2.Cyvivan_TexBoxs_IsDigit_Float = true;
            this.txtMal2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtMal2.Size = new System.Drawing.Size(208, 22);
            this.txtMal2.TabIndex = 5;
            this.txtMal2.Text = "0";
            // 
            // txtMal1
            // 
            this.txtMal1.Enabled = false;
            this.txtMal1.Location = new System.Drawing.Point(367, 395);
            this.txtMal1.MaxLength = 20;
            this.txtMal1.Name = "txtMal1";
            this.txtMal1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMal1.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMal1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMal1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMal1.Size = new System.Drawing.Size(208, 22);
            this.txtMal1.TabIndex = 3;
            this.txtMal1.Text = "0";
            // 
            // rdoMal1
            // 
            this.rdoMal1.AutoSize = true;
            this.rdoMal1.Location = new System.Drawing.Point(577, 397);
            this.rdoMal1.Name = "rdoMal1";
            this.rdoMal1.Size = new System.Drawing.Size(54, 18);
            this.rdoMal1.TabIndex = 2;
            this.rdoMal1.TabStop = true;
            this.rdoMal1.Text = "مبلغ :";
            this.rdoMal1.UseVisualStyleBackColor = true;
            this.rdoMal1.CheckedChanged += new System.EventHandler(this.rdoMal1_CheckedChanged);
            // 
            // rdoMal2
            // 
            this.rdoMal2.AutoSize = true;
            this.rdoMal2.Location = new System.Drawing.Point(292, 397);
            this.rdoMal2.Name = "rdoMal2";
            this.rdoMal2.Size = new System.Drawing.Size(59, 18);
            this.rdoMal2.TabIndex = 4;
            this.rdoMal2.TabStop = true;
            this.rdoMal2.Text = "درصد :";
            this.rdoMal2.UseVisualStyleBackColor = true;
            this.rdoMal2.CheckedChanged += new System.EventHandler(this.rdoMal2_CheckedChanged);
            // 
            // frmCalc_Malyat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 425);
            this.Controls.Add(this.rdoMal2);
            this.Controls.Add(this.rdoMal1);
            this.Controls.Add(this.txtMal2);
            this.Controls.Add(this.txtMal1);
            this.Controls.Add(this.txtTaM_Calc_Malyat);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAzM_Calc_Malyat);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCalc_Malyat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "جدول محاسبه مالیات (طبق ماده 84 ق.م.م)";
            this.Load += new System.EventHandler(this.frmCalc_Malyat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCalc_Malyat_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private DorlaRex.Cyvivan_TexBoxs txtAzM_Calc_Malyat;
        private DorlaRex.Cyvivan_TexBoxs txtTaM_Calc_Malyat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DorlaRex.Cyvivan_TexBoxs txtMal2;
        private DorlaRex.Cyvivan_TexBoxs txtMal1;
        private System.Windows.Forms.RadioButton rdoMal1;
        private System.Windows.Forms.RadioButton rdoMal2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn AzM_Calc_Malyat;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaM_Calc_Malyat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mal1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mal2;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Calc_Malyat;
    }
}
