namespace EvlaLix.Forosh_Bzy
{
    partial class frmTakhfif_Dore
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
            this.lbltxtTitle_Tkhfif_Dor = new System.Windows.Forms.Label();
            this.txtTitle_Tkhfif_Dor = new System.Windows.Forms.TextBox();
            this.lbltxtFrm_Dt_Tkhfif_Dor = new System.Windows.Forms.Label();
            this.txtFrm_Dt_Tkhfif_Dor = new System.Windows.Forms.TextBox();
            this.lbltxtEnd_Dt_Tkhfif_Dor = new System.Windows.Forms.Label();
            this.txtEnd_Dt_Tkhfif_Dor = new System.Windows.Forms.TextBox();
            this.lblcmbTyp_Tkhfif_Dor = new System.Windows.Forms.Label();
            this.cmbTyp_Tkhfif_Dor = new System.Windows.Forms.ComboBox();
            this.lbltxtMgdar_Tkhfif_Dor = new System.Windows.Forms.Label();
            this.txtMgdar_Tkhfif_Dor = new System.Windows.Forms.TextBox();
            this.lblcmbG_Tee = new System.Windows.Forms.Label();
            this.cmbG_Tee = new System.Windows.Forms.ComboBox();
            this.chkKhadamat = new System.Windows.Forms.CheckBox();
            this.chkSt_Tkhfif_Dor = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbltxtTitle_Tkhfif_Dor
            // 
            this.lbltxtTitle_Tkhfif_Dor.AutoSize = true;
            this.lbltxtTitle_Tkhfif_Dor.Location = new System.Drawing.Point(370, 15);
            this.lbltxtTitle_Tkhfif_Dor.Name = "lbltxtTitle_Tkhfif_Dor";
            this.lbltxtTitle_Tkhfif_Dor.Text = "عنوان تخفیف :";
            // 
            // txtTitle_Tkhfif_Dor
            // 
            this.txtTitle_Tkhfif_Dor.Location = new System.Drawing.Point(190, 12);
            this.txtTitle_Tkhfif_Dor.Size = new System.Drawing.Size(170, 22);
            this.txtTitle_Tkhfif_Dor.Name = "txtTitle_Tkhfif_Dor";
            this.txtTitle_Tkhfif_Dor.TabIndex = 0;
            // 
            // lbltxtFrm_Dt_Tkhfif_Dor
            // 
            this.lbltxtFrm_Dt_Tkhfif_Dor.AutoSize = true;
            this.lbltxtFrm_Dt_Tkhfif_Dor.Location = new System.Drawing.Point(370, 45);
            this.lbltxtFrm_Dt_Tkhfif_Dor.Name = "lbltxtFrm_Dt_Tkhfif_Dor";
            this.lbltxtFrm_Dt_Tkhfif_Dor.Text = "از تاریخ :";
            // 
            // txtFrm_Dt_Tkhfif_Dor
            // 
            this.txtFrm_Dt_Tkhfif_Dor.Location = new System.Drawing.Point(190, 42);
            this.txtFrm_Dt_Tkhfif_Dor.Size = new System.Drawing.Size(170, 22);
            this.txtFrm_Dt_Tkhfif_Dor.Name = "txtFrm_Dt_Tkhfif_Dor";
            this.txtFrm_Dt_Tkhfif_Dor.TabIndex = 1;
            // 
            // lbltxtEnd_Dt_Tkhfif_Dor
            // 
            this.lbltxtEnd_Dt_Tkhfif_Dor.AutoSize = true;
            this.lbltxtEnd_Dt_Tkhfif_Dor.Location = new System.Drawing.Point(370, 75);
            this.lbltxtEnd_Dt_Tkhfif_Dor.Name = "lbltxtEnd_Dt_Tkhfif_Dor";
            this.lbltxtEnd_Dt_Tkhfif_Dor.Text = "تا تاریخ :";
            // 
            // txtEnd_Dt_Tkhfif_Dor
            // 
            this.txtEnd_Dt_Tkhfif_Dor.Location = new System.Drawing.Point(190, 72);
            this.txtEnd_Dt_Tkhfif_Dor.Size = new System.Drawing.Size(170, 22);
            this.txtEnd_Dt_Tkhfif_Dor.Name = "txtEnd_Dt_Tkhfif_Dor";
            this.txtEnd_Dt_Tkhfif_Dor.TabIndex = 2;
            // 
            // lblcmbTyp_Tkhfif_Dor
            // 
            this.lblcmbTyp_Tkhfif_Dor.AutoSize = true;
            this.lblcmbTyp_Tkhfif_Dor.Location = new System.Drawing.Point(370, 105);
            this.lblcmbTyp_Tkhfif_Dor.Name = "lblcmbTyp_Tkhfif_Dor";
            this.lblcmbTyp_Tkhfif_Dor.Text = "نوع تخفیف :";
            // 
            // cmbTyp_Tkhfif_Dor
            // 
            this.cmbTyp_Tkhfif_Dor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp_Tkhfif_Dor.Location = new System.Drawing.Point(190, 102);
            this.cmbTyp_Tkhfif_Dor.Size = new System.Drawing.Size(170, 22);
            this.cmbTyp_Tkhfif_Dor.Name = "cmbTyp_Tkhfif_Dor";
            this.cmbTyp_Tkhfif_Dor.TabIndex = 3;
            // 
            // lbltxtMgdar_Tkhfif_Dor
            // 
            this.lbltxtMgdar_Tkhfif_Dor.AutoSize = true;
            this.lbltxtMgdar_Tkhfif_Dor.Location = new System.Drawing.Point(370, 135);
            this.lbltxtMgdar_Tkhfif_Dor.Name = "lbltxtMgdar_Tkhfif_Dor";
            this.lbltxtMgdar_Tkhfif_Dor.Text = "مقدار تخفیف :";
            // 
            // txtMgdar_Tkhfif_Dor
            // 
            this.txtMgdar_Tkhfif_Dor.Location = new System.Drawing.Point(190, 132);
            this.txtMgdar_Tkhfif_Dor.Size = new System.Drawing.Size(170, 22);
            this.txtMgdar_Tkhfif_Dor.Name = "txtMgdar_Tkhfif_Dor";
            this.txtMgdar_Tkhfif_Dor.TabIndex = 4;
            // 
            // lblcmbG_Tee
            // 
            this.lblcmbG_Tee.AutoSize = true;
            this.lblcmbG_Tee.Location = new System.Drawing.Point(370, 165);
            this.lblcmbG_Tee.Name = "lblcmbG_Tee";
            this.lblcmbG_Tee.Text = "گروه کالا :";
            // 
            // cmbG_Tee
            // 
            this.cmbG_Tee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbG_Tee.Location = new System.Drawing.Point(190, 162);
            this.cmbG_Tee.Size = new System.Drawing.Size(170, 22);
            this.cmbG_Tee.Name = "cmbG_Tee";
            this.cmbG_Tee.TabIndex = 5;
            // 
            // chkKhadamat
            // 
            this.chkKhadamat.AutoSize = true;
            this.chkKhadamat.Location = new System.Drawing.Point(190, 192);
            this.chkKhadamat.Text = "شامل همه خدمات";
            this.chkKhadamat.UseVisualStyleBackColor = true;
            this.chkKhadamat.Name = "chkKhadamat";
            this.chkKhadamat.TabIndex = 6;
            // 
            // chkSt_Tkhfif_Dor
            // 
            this.chkSt_Tkhfif_Dor.AutoSize = true;
            this.chkSt_Tkhfif_Dor.Location = new System.Drawing.Point(190, 222);
            this.chkSt_Tkhfif_Dor.Text = "فعال";
            this.chkSt_Tkhfif_Dor.UseVisualStyleBackColor = true;
            this.chkSt_Tkhfif_Dor.Name = "chkSt_Tkhfif_Dor";
            this.chkSt_Tkhfif_Dor.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(408, 256);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "ذخیره (F2)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(308, 256);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 9;
            this.btnBack.Text = "بازگشت";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmTakhfif_Dore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 292);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.chkSt_Tkhfif_Dor);
            this.Controls.Add(this.chkKhadamat);
            this.Controls.Add(this.cmbG_Tee);
            this.Controls.Add(this.lblcmbG_Tee);
            this.Controls.Add(this.txtMgdar_Tkhfif_Dor);
            this.Controls.Add(this.lbltxtMgdar_Tkhfif_Dor);
            this.Controls.Add(this.cmbTyp_Tkhfif_Dor);
            this.Controls.Add(this.lblcmbTyp_Tkhfif_Dor);
            this.Controls.Add(this.txtEnd_Dt_Tkhfif_Dor);
            this.Controls.Add(this.lbltxtEnd_Dt_Tkhfif_Dor);
            this.Controls.Add(this.txtFrm_Dt_Tkhfif_Dor);
            this.Controls.Add(this.lbltxtFrm_Dt_Tkhfif_Dor);
            this.Controls.Add(this.txtTitle_Tkhfif_Dor);
            this.Controls.Add(this.lbltxtTitle_Tkhfif_Dor);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmTakhfif_Dore";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تخفیف دوره ای";
            this.Load += new System.EventHandler(this.frmTakhfif_Dore_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTakhfif_Dore_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtTitle_Tkhfif_Dor;
        private System.Windows.Forms.TextBox txtTitle_Tkhfif_Dor;
        private System.Windows.Forms.Label lbltxtFrm_Dt_Tkhfif_Dor;
        private System.Windows.Forms.TextBox txtFrm_Dt_Tkhfif_Dor;
        private System.Windows.Forms.Label lbltxtEnd_Dt_Tkhfif_Dor;
        private System.Windows.Forms.TextBox txtEnd_Dt_Tkhfif_Dor;
        private System.Windows.Forms.Label lblcmbTyp_Tkhfif_Dor;
        private System.Windows.Forms.ComboBox cmbTyp_Tkhfif_Dor;
        private System.Windows.Forms.Label lbltxtMgdar_Tkhfif_Dor;
        private System.Windows.Forms.TextBox txtMgdar_Tkhfif_Dor;
        private System.Windows.Forms.Label lblcmbG_Tee;
        private System.Windows.Forms.ComboBox cmbG_Tee;
        private System.Windows.Forms.CheckBox chkKhadamat;
        private System.Windows.Forms.CheckBox chkSt_Tkhfif_Dor;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
    }
}
