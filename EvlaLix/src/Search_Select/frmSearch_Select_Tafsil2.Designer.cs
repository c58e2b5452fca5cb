namespace EvlaLix.Search_Select
{
    partial class frmSearch_Select_Tafsil2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearch_Select_Tafsil2));
            this.DG = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_PHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_EHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mahiyat_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T1 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnBlank = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.T3 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // DG
            // 
            this.DG.AllowUserToAddRows = false;
            this.DG.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code_Hesab,
            this.Name_Hesab,
            this.Type_PHesab,
            this.Type_EHesab,
            this.Mahiyat_Hesab,
            this.ID_tbl});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DG.DefaultCellStyle = dataGridViewCellStyle2;
            this.DG.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DG.Location = new System.Drawing.Point(3, 29);
            this.DG.MultiSelect = false;
            this.DG.Name = "DG";
            this.DG.ReadOnly = true;
            this.DG.RowHeadersVisible = false;
            this.DG.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DG.Size = new System.Drawing.Size(616, 162);
            this.DG.TabIndex = 2;
            this.DG.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellDoubleClick);
            this.DG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DG_KeyDown);
            // 
            // Code_Hesab
            // 
            this.Code_Hesab.DataPropertyName = "Code_Hesab";
            this.Code_Hesab.HeaderText = "کد حساب";
            this.Code_Hesab.Name = "Code_Hesab";
            this.Code_Hesab.ReadOnly = true;
            this.Code_Hesab.Width = 210;
            // 
            // Name_Hesab
            // 
            this.Name_Hesab.DataPropertyName = "Name_Hesab";
            this.Name_Hesab.HeaderText = "نام حساب";
            this.Name_Hesab.Name = "Name_Hesab";
            this.Name_Hesab.ReadOnly = true;
            this.Name_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Hesab.Width = 260;
            // 
            // Type_PHesab
            // 
            this.Type_PHesab.DataPropertyName = "Type_PHesab";
            this.Type_PHesab.HeaderText = "نوع حساب";
            this.Type_PHesab.Name = "Type_PHesab";
            this.Type_PHesab.ReadOnly = true;
            this.Type_PHesab.Width = 125;
            // 
            // Type_EHesab
            // 
            this.Type_EHesab.DataPropertyName = "Type_EHesab";
            this.Type_EHesab.HeaderText = "نوع حساب به انگلیسی";
            this.Type_EHesab.Name = "Type_EHesab";
            this.Type_EHesab.ReadOnly = true;
            this.Type_EHesab.Visible = false;
            // 
            // Mahiyat_Hesab
            // 
            this.Mahiyat_Hesab.DataPropertyName = "Mahiyat_Hesab";
            this.Mahiyat_Hesab.HeaderText = "ماهیت حساب";
            this.Mahiyat_Hesab.Name = "Mahiyat_Hesab";
            this.Mahiyat_Hesab.ReadOnly = true;
            this.Mahiyat_Hesab.Visible = false;
            // 
            // ID_tbl
            // 
            this.ID_tbl.DataPropertyName = "ID_tbl";
            this.ID_tbl.HeaderText = "کد جدول سرفصل ها";
            this.ID_tbl.Name = "ID_tbl";
            this.ID_tbl.ReadOnly = true;
            this.ID_tbl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl.Visible = false;
            this.ID_tbl.Width = 45;
            // 
            // T1
            // 
            this.T1.Location = new System.Drawing.Point(149, 4);
            this.T1.MaxLength = 150;
            this.T1.Name = "T1";
            this.T1.Size = new System.Drawing.Size(469, 22);
            this.T1.TabIndex = 0;
            this.T1.TextChanged += new System.EventHandler(this.T1_TextChanged);
            this.T1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.T1_KeyDown);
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
            this.panel3.Controls.Add(this.btnNew);
            this.panel3.Controls.Add(this.btnEdit);
            this.panel3.Controls.Add(this.btnBlank);
            this.panel3.Controls.Add(this.btnBack);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 194);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(620, 57);
            this.panel3.TabIndex = 3;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(187, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(96, 48);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "جدید (F5)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(288, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(86, 51);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "ویرایش (f6)";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnBlank
            // 
            this.btnBlank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBlank.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnBlank.FlatAppearance.BorderSize = 0;
            this.btnBlank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlank.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBlank.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBlank.Image = ((System.Drawing.Image)(resources.GetObject("btnBlank.Image")));
            this.btnBlank.Location = new System.Drawing.Point(386, 5);
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Size = new System.Drawing.Size(124, 48);
            this.btnBlank.TabIndex = 1;
            this.btnBlank.Text = "انتخاب خالی (Ctrl+B)";
            this.btnBlank.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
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
            this.btnBack.Location = new System.Drawing.Point(110, 1);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(57, 53);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "بازگشت";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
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
            this.btnSave.Location = new System.Drawing.Point(512, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(101, 53);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "انتخاب (F2)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            // T3
            // 
            this.T3.Location = new System.Drawing.Point(3, 4);
            this.T3.MaxLength = 150;
            this.T3.Name = "T3";
            this.T3.Size = new System.Drawing.Size(140, 22);
            this.T3.TabIndex = 1;
            this.T3.TextChanged += new System.EventHandler(this.T3_TextChanged);
            this.T3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.T3_KeyDown);
            // 
            // frmSearch_Select_Tafsil2
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(620, 251);
            this.ControlBox = false;
            this.Controls.Add(this.T3);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.DG);
            this.Controls.Add(this.T1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(630, 261);
            this.MinimumSize = new System.Drawing.Size(630, 261);
            this.Name = "frmSearch_Select_Tafsil2";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSearch_Select_Sarfasl_FormClosed);
            this.Load += new System.EventHandler(this.frmSearch_Select_Sarfasl_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearch_Select_Sarfasl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX DG;
        private System.Windows.Forms.TextBox T1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TextBox T3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_PHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_EHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mahiyat_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl;
    }
}
