namespace EvlaLix.Forosh_Bzy
{
    partial class frmDefineTargetForosh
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dg = new EvlaLix.Grid_DataTable();
            this.clmID_tbl_TargetForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNuTargetForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_Bzy = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmDt1TargetForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDt2TargetForosh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_Users = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDt_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTm_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_Users_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgAglam = new EvlaLix.Grid_DataTable();
            this.clmID_tbl_Aglm_TargetForosh_dgAglam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_TargetForosh_dgAglam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_Kala_Khedmat_dgAglam = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmType_Kala_Khedmat_dgAglam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmVz_TargetForosh_dgAglam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMg_TargetForosh_dgAglam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAglam)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(118, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 28);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "بروز رسانی";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = true;
            this.dg.AllowUserToDeleteRows = true;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmID_tbl_TargetForosh,
            this.clmNuTargetForosh,
            this.clmID_tbl_Bzy,
            this.clmDt1TargetForosh,
            this.clmDt2TargetForosh,
            this.clmID_tbl_Users,
            this.clmDt_Up,
            this.clmTm_Up,
            this.clmID_tbl_Users_Up});
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
            // 
            // dgAglam: the goods of the current target with their quantity and amount
            // 
            this.dgAglam.AllowUserToAddRows = true;
            this.dgAglam.AllowUserToDeleteRows = true;
            this.dgAglam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAglam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgAglam.Location = new System.Drawing.Point(0, 250);
            this.dgAglam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmID_tbl_Aglm_TargetForosh_dgAglam,
            this.clmID_tbl_TargetForosh_dgAglam,
            this.clmID_tbl_Kala_Khedmat_dgAglam,
            this.clmType_Kala_Khedmat_dgAglam,
            this.clmVz_TargetForosh_dgAglam,
            this.clmMg_TargetForosh_dgAglam});
            this.dgAglam.Name = "dgAglam";
            this.dgAglam.Size = new System.Drawing.Size(800, 200);
            this.dgAglam.TabIndex = 2;
            // 
            // clmID_tbl_TargetForosh
            // 
            this.clmID_tbl_TargetForosh.DataPropertyName = "ID_tbl_TargetForosh";
            this.clmID_tbl_TargetForosh.HeaderText = "آیدی تارگت فروش";
            this.clmID_tbl_TargetForosh.Visible = false;
            this.clmID_tbl_TargetForosh.Name = "ID_tbl_TargetForosh";
            // 
            // clmNuTargetForosh
            // 
            this.clmNuTargetForosh.DataPropertyName = "NuTargetForosh";
            this.clmNuTargetForosh.HeaderText = "شماره تارگت";
            this.clmNuTargetForosh.Name = "NuTargetForosh";
            // 
            // clmID_tbl_Bzy
            // 
            this.clmID_tbl_Bzy.CellTemplate = new EvlaLix.Grid_DataTable.Combo_Cell();
            this.clmID_tbl_Bzy.DataPropertyName = "ID_tbl_Bzy";
            this.clmID_tbl_Bzy.DisplayMember = "Name_TarafHesab";
            this.clmID_tbl_Bzy.ValueMember = "ID_tbl_Bzy";
            this.clmID_tbl_Bzy.HeaderText = "بازاریاب";
            this.clmID_tbl_Bzy.Name = "ID_tbl_Bzy";
            // 
            // clmDt1TargetForosh
            // 
            this.clmDt1TargetForosh.DataPropertyName = "Dt1TargetForosh";
            this.clmDt1TargetForosh.HeaderText = "از تاریخ";
            this.clmDt1TargetForosh.Name = "Dt1TargetForosh";
            // 
            // clmDt2TargetForosh
            // 
            this.clmDt2TargetForosh.DataPropertyName = "Dt2TargetForosh";
            this.clmDt2TargetForosh.HeaderText = "تا تاریخ";
            this.clmDt2TargetForosh.Name = "Dt2TargetForosh";
            // 
            // clmID_tbl_Users
            // 
            this.clmID_tbl_Users.DataPropertyName = "ID_tbl_Users";
            this.clmID_tbl_Users.HeaderText = "کد جدول کاربر";
            this.clmID_tbl_Users.Visible = false;
            this.clmID_tbl_Users.Name = "ID_tbl_Users";
            // 
            // clmDt_Up
            // 
            this.clmDt_Up.DataPropertyName = "Dt_Up";
            this.clmDt_Up.HeaderText = "تاریخ آخرین ویرایش";
            this.clmDt_Up.Visible = false;
            this.clmDt_Up.Name = "Dt_Up";
            // 
            // clmTm_Up
            // 
            this.clmTm_Up.DataPropertyName = "Tm_Up";
            this.clmTm_Up.HeaderText = "ساعت آخرین ویرایش";
            this.clmTm_Up.Visible = false;
            this.clmTm_Up.Name = "Tm_Up";
            // 
            // clmID_tbl_Users_Up
            // 
            this.clmID_tbl_Users_Up.DataPropertyName = "ID_tbl_Users_Up";
            this.clmID_tbl_Users_Up.HeaderText = "کد جدول کاربر آخرین ویرایش";
            this.clmID_tbl_Users_Up.Visible = false;
            this.clmID_tbl_Users_Up.Name = "ID_tbl_Users_Up";
            // 
            // clmID_tbl_Aglm_TargetForosh_dgAglam
            // 
            this.clmID_tbl_Aglm_TargetForosh_dgAglam.DataPropertyName = "ID_tbl_Aglm_TargetForosh";
            this.clmID_tbl_Aglm_TargetForosh_dgAglam.HeaderText = "آیدی ردیف";
            this.clmID_tbl_Aglm_TargetForosh_dgAglam.Name = "ID_tbl_Aglm_TargetForosh";
            // 
            // clmID_tbl_TargetForosh_dgAglam
            // 
            this.clmID_tbl_TargetForosh_dgAglam.DataPropertyName = "ID_tbl_TargetForosh";
            this.clmID_tbl_TargetForosh_dgAglam.HeaderText = "آیدی تارگت فروش";
            this.clmID_tbl_TargetForosh_dgAglam.Name = "ID_tbl_TargetForosh";
            // 
            // clmID_tbl_Kala_Khedmat_dgAglam
            // 
            this.clmID_tbl_Kala_Khedmat_dgAglam.CellTemplate = new EvlaLix.Grid_DataTable.Combo_Cell();
            this.clmID_tbl_Kala_Khedmat_dgAglam.DataPropertyName = "ID_tbl_Kala_Khedmat";
            this.clmID_tbl_Kala_Khedmat_dgAglam.DisplayMember = "Name_Kala";
            this.clmID_tbl_Kala_Khedmat_dgAglam.ValueMember = "ID_tbl_Kala";
            this.clmID_tbl_Kala_Khedmat_dgAglam.HeaderText = "کالا / خدمت";
            this.clmID_tbl_Kala_Khedmat_dgAglam.Name = "ID_tbl_Kala_Khedmat";
            // 
            // clmType_Kala_Khedmat_dgAglam
            // 
            this.clmType_Kala_Khedmat_dgAglam.DataPropertyName = "Type_Kala_Khedmat";
            this.clmType_Kala_Khedmat_dgAglam.HeaderText = "نوع کالا / خدمت";
            this.clmType_Kala_Khedmat_dgAglam.Name = "Type_Kala_Khedmat";
            // 
            // clmVz_TargetForosh_dgAglam
            // 
            this.clmVz_TargetForosh_dgAglam.DataPropertyName = "Vz_TargetForosh";
            this.clmVz_TargetForosh_dgAglam.HeaderText = "مقدار تارگت";
            this.clmVz_TargetForosh_dgAglam.Name = "Vz_TargetForosh";
            // 
            // clmMg_TargetForosh_dgAglam
            // 
            this.clmMg_TargetForosh_dgAglam.DataPropertyName = "Mg_TargetForosh";
            this.clmMg_TargetForosh_dgAglam.HeaderText = "مبلغ تارگت";
            this.clmMg_TargetForosh_dgAglam.Name = "Mg_TargetForosh";
            // 
            // frmDefineTargetForosh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.dgAglam);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmDefineTargetForosh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعیین تارگت فروش کالا / خدمات  برای بازاریاب ها";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDefineTargetForosh_FormClosed);
            this.Load += new System.EventHandler(this.frmDefineTargetForosh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDefineTargetForosh_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAglam)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private EvlaLix.Grid_DataTable dg;
        private EvlaLix.Grid_DataTable dgAglam;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_TargetForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNuTargetForosh;
        private System.Windows.Forms.DataGridViewComboBoxColumn clmID_tbl_Bzy;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDt1TargetForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDt2TargetForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Users;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDt_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTm_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Users_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Aglm_TargetForosh_dgAglam;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_TargetForosh_dgAglam;
        private System.Windows.Forms.DataGridViewComboBoxColumn clmID_tbl_Kala_Khedmat_dgAglam;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmType_Kala_Khedmat_dgAglam;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmVz_TargetForosh_dgAglam;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMg_TargetForosh_dgAglam;
    }
}
