namespace EvlaLix.Amaliyat_Maly
{
    partial class frmImport_Excel_Riz_Asnad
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
            this.lbltxtDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lbltxtDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btnSelect_Excel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_HsMt_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bedehkar_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bestankar_S2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltxtDate
            // 
            this.lbltxtDate.AutoSize = true;
            this.lbltxtDate.Location = new System.Drawing.Point(670, 15);
            this.lbltxtDate.Name = "lbltxtDate";
            this.lbltxtDate.Text = "تاریخ سند";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(490, 12);
            this.txtDate.Size = new System.Drawing.Size(170, 22);
            this.txtDate.Name = "txtDate";
            this.txtDate.TabIndex = 0;
            // 
            // lbltxtDesc
            // 
            this.lbltxtDesc.AutoSize = true;
            this.lbltxtDesc.Location = new System.Drawing.Point(670, 45);
            this.lbltxtDesc.Name = "lbltxtDesc";
            this.lbltxtDesc.Text = "شرح سند";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(490, 42);
            this.txtDesc.Size = new System.Drawing.Size(170, 22);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.TabIndex = 1;
            // 
            // btnSelect_Excel
            // 
            this.btnSelect_Excel.Location = new System.Drawing.Point(708, 76);
            this.btnSelect_Excel.Name = "btnSelect_Excel";
            this.btnSelect_Excel.Size = new System.Drawing.Size(95, 28);
            this.btnSelect_Excel.TabIndex = 2;
            this.btnSelect_Excel.Text = "انتخاب فایل اکسل";
            this.btnSelect_Excel.UseVisualStyleBackColor = true;
            this.btnSelect_Excel.Click += new System.EventHandler(this.btnSelect_Excel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(608, 76);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "ثبت سند";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(508, 76);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "بازگشت";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.AutoGenerateColumns = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code_HsMt_S2,
            this.Code_Hst_S2,
            this.Desc_S2,
            this.Bedehkar_S2,
            this.Bestankar_S2});
            this.dg.Location = new System.Drawing.Point(12, 112);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(796, 346);
            this.dg.TabIndex = 5;
            // 
            // Code_HsMt_S2
            // 
            this.Code_HsMt_S2.DataPropertyName = "Code_HsMt_S2";
            this.Code_HsMt_S2.HeaderText = "کد معین";
            this.Code_HsMt_S2.Name = "Code_HsMt_S2";
            this.Code_HsMt_S2.ReadOnly = true;
            this.Code_HsMt_S2.Width = 110;
            // 
            // Code_Hst_S2
            // 
            this.Code_Hst_S2.DataPropertyName = "Code_Hst_S2";
            this.Code_Hst_S2.HeaderText = "کد تفصیل";
            this.Code_Hst_S2.Name = "Code_Hst_S2";
            this.Code_Hst_S2.ReadOnly = true;
            this.Code_Hst_S2.Width = 110;
            // 
            // Desc_S2
            // 
            this.Desc_S2.DataPropertyName = "Desc_S2";
            this.Desc_S2.HeaderText = "شرح";
            this.Desc_S2.Name = "Desc_S2";
            this.Desc_S2.ReadOnly = true;
            this.Desc_S2.Width = 300;
            // 
            // Bedehkar_S2
            // 
            this.Bedehkar_S2.DataPropertyName = "Bedehkar_S2";
            this.Bedehkar_S2.HeaderText = "بدهکار";
            this.Bedehkar_S2.Name = "Bedehkar_S2";
            this.Bedehkar_S2.ReadOnly = true;
            this.Bedehkar_S2.Width = 120;
            // 
            // Bestankar_S2
            // 
            this.Bestankar_S2.DataPropertyName = "Bestankar_S2";
            this.Bestankar_S2.HeaderText = "بستانکار";
            this.Bestankar_S2.Name = "Bestankar_S2";
            this.Bestankar_S2.ReadOnly = true;
            this.Bestankar_S2.Width = 120;
            // 
            // frmImport_Excel_Riz_Asnad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 470);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnSelect_Excel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.lbltxtDesc);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lbltxtDate);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmImport_Excel_Riz_Asnad";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ورود ریز اسناد از اکسل";
            this.Load += new System.EventHandler(this.frmImport_Excel_Riz_Asnad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImport_Excel_Riz_Asnad_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtDate;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label lbltxtDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Button btnSelect_Excel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_HsMt_S2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hst_S2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_S2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bedehkar_S2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bestankar_S2;
    }
}
