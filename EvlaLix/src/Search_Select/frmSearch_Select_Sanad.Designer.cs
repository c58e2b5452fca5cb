namespace EvlaLix.Search_Select
{
    partial class frmSearch_Select_Sanad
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearch_Select_Sanad));
            this.DGS1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Number_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TNumber_S1 = new System.Windows.Forms.TextBox();
            this.TDesc_S1 = new System.Windows.Forms.TextBox();
            this.TDate_S1 = new System.Windows.Forms.MaskedTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.TMablgh_S1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.DGS1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGS1
            // 
            this.DGS1.AllowUserToAddRows = false;
            this.DGS1.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGS1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGS1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGS1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number_S1,
            this.Desc_S1,
            this.J_S1,
            this.Date_S1,
            this.ID_tbl_S1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGS1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGS1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGS1.Location = new System.Drawing.Point(4, 30);
            this.DGS1.MultiSelect = false;
            this.DGS1.Name = "DGS1";
            this.DGS1.ReadOnly = true;
            this.DGS1.RowHeadersVisible = false;
            this.DGS1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGS1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGS1.Size = new System.Drawing.Size(645, 129);
            this.DGS1.TabIndex = 4;
            this.DGS1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGS1_CellDoubleClick);
            this.DGS1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGS1_CellFormatting);
            this.DGS1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGS1_KeyDown);
            // 
            // Number_S1
            // 
            this.Number_S1.DataPropertyName = "Number_S1";
            this.Number_S1.HeaderText = "شماره سند";
            this.Number_S1.Name = "Number_S1";
            this.Number_S1.ReadOnly = true;
            this.Number_S1.Width = 110;
            // 
            // Desc_S1
            // 
            this.Desc_S1.DataPropertyName = "Desc_S1";
            this.Desc_S1.HeaderText = "شرح سند";
            this.Desc_S1.Name = "Desc_S1";
            this.Desc_S1.ReadOnly = true;
            this.Desc_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Desc_S1.Width = 270;
            // 
            // J_S1
            // 
            this.J_S1.DataPropertyName = "J_S1";
            this.J_S1.HeaderText = "مبلغ";
            this.J_S1.Name = "J_S1";
            this.J_S1.ReadOnly = true;
            this.J_S1.Width = 140;
            // 
            // Date_S1
            // 
            this.Date_S1.DataPropertyName = "Date_S1";
            this.Date_S1.HeaderText = "تاریخ";
            this.Date_S1.Name = "Date_S1";
            this.Date_S1.ReadOnly = true;
            this.Date_S1.Width = 110;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "کد جدول سند یک";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.Visible = false;
            // 
            // TNumber_S1
            // 
            this.TNumber_S1.Location = new System.Drawing.Point(538, 3);
            this.TNumber_S1.MaxLength = 150;
            this.TNumber_S1.Name = "TNumber_S1";
            this.TNumber_S1.Size = new System.Drawing.Size(111, 22);
            this.TNumber_S1.TabIndex = 0;
            this.TNumber_S1.TextChanged += new System.EventHandler(this.TNumber_S1_TextChanged);
            this.TNumber_S1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TNumber_S1_KeyDown);
            // 
            // TDesc_S1
            // 
            this.TDesc_S1.Location = new System.Drawing.Point(268, 3);
            this.TDesc_S1.MaxLength = 150;
            this.TDesc_S1.Name = "TDesc_S1";
            this.TDesc_S1.Size = new System.Drawing.Size(267, 22);
            this.TDesc_S1.TabIndex = 1;
            this.TDesc_S1.TextChanged += new System.EventHandler(this.TDesc_S1_TextChanged);
            this.TDesc_S1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDesc_S1_KeyDown);
            // 
            // TDate_S1
            // 
            this.TDate_S1.ForeColor = System.Drawing.Color.Black;
            this.TDate_S1.Location = new System.Drawing.Point(4, 3);
            this.TDate_S1.Mask = "####/##/##";
            this.TDate_S1.Name = "TDate_S1";
            this.TDate_S1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_S1.Size = new System.Drawing.Size(122, 22);
            this.TDate_S1.TabIndex = 3;
            this.TDate_S1.TextChanged += new System.EventHandler(this.TDate_S1_TextChanged);
            this.TDate_S1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_S1_KeyDown);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.btnBack);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 160);
            this.panel3.MaximumSize = new System.Drawing.Size(651, 60);
            this.panel3.MinimumSize = new System.Drawing.Size(100, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(651, 50);
            this.panel3.TabIndex = 5;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(494, 1);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(57, 47);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "بازگشت";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnBack.MouseHover += new System.EventHandler(this.btnBack_MouseHover);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(557, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 47);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "انتخاب (F2)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(1078, 4);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(17, 17);
            this.button8.TabIndex = 540;
            this.button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // TMablgh_S1
            // 
            this.TMablgh_S1.Location = new System.Drawing.Point(130, 3);
            this.TMablgh_S1.MaxLength = 150;
            this.TMablgh_S1.Name = "TMablgh_S1";
            this.TMablgh_S1.Size = new System.Drawing.Size(134, 22);
            this.TMablgh_S1.TabIndex = 2;
            this.TMablgh_S1.TextChanged += new System.EventHandler(this.TMablgh_S1_TextChanged);
            this.TMablgh_S1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMablgh_S1_KeyDown);
            // 
            // frmSearch_Select_Sanad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(651, 210);
            this.ControlBox = false;
            this.Controls.Add(this.TMablgh_S1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.TDate_S1);
            this.Controls.Add(this.TDesc_S1);
            this.Controls.Add(this.TNumber_S1);
            this.Controls.Add(this.DGS1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(661, 220);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(661, 220);
            this.Name = "frmSearch_Select_Sanad";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSearch_Select_Sanad_FormClosed);
            this.Load += new System.EventHandler(this.frmSearch_Select_Sanad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearch_Select_Sanad_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DGS1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.Controls.DataGridViewX DGS1;
        private System.Windows.Forms.TextBox TNumber_S1;
        private System.Windows.Forms.TextBox TDesc_S1;
        private System.Windows.Forms.MaskedTextBox TDate_S1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TextBox TMablgh_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
    }
}
