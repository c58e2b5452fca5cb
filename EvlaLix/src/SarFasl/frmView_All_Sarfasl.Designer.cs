namespace EvlaLix.SarFasl
{
    partial class frmView_All_Sarfasl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmView_All_Sarfasl));
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tafsil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mahiyat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.txtKol = new System.Windows.Forms.TextBox();
            this.txtMoein = new System.Windows.Forms.TextBox();
            this.txtTafsil = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtMahyat = new System.Windows.Forms.TextBox();
            this.btnDel_Gests = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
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
            this.clmRadif,
            this.Group,
            this.Kol,
            this.Moein,
            this.Tafsil,
            this.Code,
            this.Mahiyat,
            this.ID_tbl_Sarfasl});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(0, 40);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(965, 407);
            this.dg.TabIndex = 418;
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Group
            // 
            this.Group.DataPropertyName = "Group";
            this.Group.HeaderText = "گروه";
            this.Group.Name = "Group";
            this.Group.ReadOnly = true;
            this.Group.Width = 145;
            // 
            // Kol
            // 
            this.Kol.DataPropertyName = "Kol";
            this.Kol.HeaderText = "کل";
            this.Kol.Name = "Kol";
            this.Kol.ReadOnly = true;
            this.Kol.Width = 180;
            // 
            // Moein
            // 
            this.Moein.DataPropertyName = "Moein";
            this.Moein.HeaderText = "معین";
            this.Moein.Name = "Moein";
            this.Moein.ReadOnly = true;
            this.Moein.Width = 180;
            // 
            // Tafsil
            // 
            this.Tafsil.DataPropertyName = "Tafsil";
            this.Tafsil.HeaderText = "تفصیل";
            this.Tafsil.Name = "Tafsil";
            this.Tafsil.ReadOnly = true;
            this.Tafsil.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Tafsil.Width = 185;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "کد حساب";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            this.Code.Width = 110;
            // 
            // Mahiyat
            // 
            this.Mahiyat.DataPropertyName = "Mahiyat";
            this.Mahiyat.HeaderText = "ماهیت تفصیل";
            this.Mahiyat.Name = "Mahiyat";
            this.Mahiyat.ReadOnly = true;
            // 
            // ID_tbl_Sarfasl
            // 
            this.ID_tbl_Sarfasl.DataPropertyName = "ID_tbl_Sarfasl";
            this.ID_tbl_Sarfasl.HeaderText = "کد جدول سرفصل ها";
            this.ID_tbl_Sarfasl.Name = "ID_tbl_Sarfasl";
            this.ID_tbl_Sarfasl.ReadOnly = true;
            this.ID_tbl_Sarfasl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Sarfasl.Visible = false;
            this.ID_tbl_Sarfasl.Width = 45;
            // 
            // txtGroup
            // 
            this.txtGroup.Location = new System.Drawing.Point(780, 12);
            this.txtGroup.MaxLength = 150;
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(140, 22);
            this.txtGroup.TabIndex = 416;
            this.txtGroup.TextChanged += new System.EventHandler(this.txtGroup_TextChanged);
            // 
            // txtKol
            // 
            this.txtKol.Location = new System.Drawing.Point(602, 12);
            this.txtKol.MaxLength = 150;
            this.txtKol.Name = "txtKol";
            this.txtKol.Size = new System.Drawing.Size(173, 22);
            this.txtKol.TabIndex = 422;
            this.txtKol.TextChanged += new System.EventHandler(this.txtKol_TextChanged);
            // 
            // txtMoein
            // 
            this.txtMoein.Location = new System.Drawing.Point(423, 12);
            this.txtMoein.MaxLength = 150;
            this.txtMoein.Name = "txtMoein";
            this.txtMoein.Size = new System.Drawing.Size(173, 22);
            this.txtMoein.TabIndex = 423;
            this.txtMoein.TextChanged += new System.EventHandler(this.txtMoein_TextChanged);
            // 
            // txtTafsil
            // 
            this.txtTafsil.Location = new System.Drawing.Point(237, 12);
            this.txtTafsil.MaxLength = 150;
            this.txtTafsil.Name = "txtTafsil";
            this.txtTafsil.Size = new System.Drawing.Size(179, 22);
            this.txtTafsil.TabIndex = 424;
            this.txtTafsil.TextChanged += new System.EventHandler(this.txtTafsil_TextChanged);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(127, 12);
            this.txtCode.MaxLength = 150;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(104, 22);
            this.txtCode.TabIndex = 425;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // txtMahyat
            // 
            this.txtMahyat.Location = new System.Drawing.Point(26, 12);
            this.txtMahyat.MaxLength = 150;
            this.txtMahyat.Name = "txtMahyat";
            this.txtMahyat.Size = new System.Drawing.Size(96, 22);
            this.txtMahyat.TabIndex = 426;
            this.txtMahyat.TextChanged += new System.EventHandler(this.txtMahyat_TextChanged);
            // 
            // btnDel_Gests
            // 
            this.btnDel_Gests.ForeColor = System.Drawing.Color.Black;
            this.btnDel_Gests.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Gests.Image")));
            this.btnDel_Gests.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDel_Gests.Location = new System.Drawing.Point(926, 10);
            this.btnDel_Gests.Name = "btnDel_Gests";
            this.btnDel_Gests.Size = new System.Drawing.Size(27, 24);
            this.btnDel_Gests.TabIndex = 689;
            this.btnDel_Gests.UseVisualStyleBackColor = true;
            // 
            // frmView_All_Sarfasl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 447);
            this.Controls.Add(this.btnDel_Gests);
            this.Controls.Add(this.txtMahyat);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtTafsil);
            this.Controls.Add(this.txtMoein);
            this.Controls.Add(this.txtKol);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.txtGroup);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmView_All_Sarfasl";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "نمایش کلی سرفصل های حسابداری";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmView_All_Sarfasl_FormClosed);
            this.Load += new System.EventHandler(this.frmView_All_Sarfasl_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmView_All_Sarfasl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.TextBox txtGroup;
        private System.Windows.Forms.TextBox txtKol;
        private System.Windows.Forms.TextBox txtMoein;
        private System.Windows.Forms.TextBox txtTafsil;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtMahyat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Moein;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mahiyat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sarfasl;
        private System.Windows.Forms.Button btnDel_Gests;
    }
}
