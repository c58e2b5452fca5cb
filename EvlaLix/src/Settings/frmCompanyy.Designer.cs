namespace EvlaLix.Settings
{
    partial class frmCompanyy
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
            this.lbltxtName_Comp = new System.Windows.Forms.Label();
            this.txtName_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtName_EComp = new System.Windows.Forms.Label();
            this.txtName_EComp = new System.Windows.Forms.TextBox();
            this.lbltxtDate_Comp = new System.Windows.Forms.Label();
            this.txtDate_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtNSabt_Comp = new System.Windows.Forms.Label();
            this.txtNSabt_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtCode_E_Comp = new System.Windows.Forms.Label();
            this.txtCode_E_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtShenase_Comp = new System.Windows.Forms.Label();
            this.txtShenase_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtType_Faaliyat = new System.Windows.Forms.Label();
            this.txtType_Faaliyat = new System.Windows.Forms.TextBox();
            this.lbltxtTell1_Comp = new System.Windows.Forms.Label();
            this.txtTell1_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtTell2_Comp = new System.Windows.Forms.Label();
            this.txtTell2_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtFax_Comp = new System.Windows.Forms.Label();
            this.txtFax_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtCode_P_Comp = new System.Windows.Forms.Label();
            this.txtCode_P_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtEmail_Comp = new System.Windows.Forms.Label();
            this.txtEmail_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtSite_Comp = new System.Windows.Forms.Label();
            this.txtSite_Comp = new System.Windows.Forms.TextBox();
            this.lbltxtName_Boss = new System.Windows.Forms.Label();
            this.txtName_Boss = new System.Windows.Forms.TextBox();
            this.lbltxtCode_Melli_Boss = new System.Windows.Forms.Label();
            this.txtCode_Melli_Boss = new System.Windows.Forms.TextBox();
            this.lbltxtAddress1_Comp = new System.Windows.Forms.Label();
            this.txtAddress1_Comp = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbltxtName_Comp
            // 
            this.lbltxtName_Comp.AutoSize = true;
            this.lbltxtName_Comp.Location = new System.Drawing.Point(370, 15);
            this.lbltxtName_Comp.Name = "lbltxtName_Comp";
            this.lbltxtName_Comp.Text = "نام شرکت :";
            // 
            // txtName_Comp
            // 
            this.txtName_Comp.Location = new System.Drawing.Point(190, 12);
            this.txtName_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtName_Comp.Name = "txtName_Comp";
            this.txtName_Comp.TabIndex = 0;
            // 
            // lbltxtName_EComp
            // 
            this.lbltxtName_EComp.AutoSize = true;
            this.lbltxtName_EComp.Location = new System.Drawing.Point(370, 45);
            this.lbltxtName_EComp.Name = "lbltxtName_EComp";
            this.lbltxtName_EComp.Text = "نام لاتین شرکت :";
            // 
            // txtName_EComp
            // 
            this.txtName_EComp.Location = new System.Drawing.Point(190, 42);
            this.txtName_EComp.Size = new System.Drawing.Size(170, 22);
            this.txtName_EComp.Name = "txtName_EComp";
            this.txtName_EComp.TabIndex = 1;
            // 
            // lbltxtDate_Comp
            // 
            this.lbltxtDate_Comp.AutoSize = true;
            this.lbltxtDate_Comp.Location = new System.Drawing.Point(370, 75);
            this.lbltxtDate_Comp.Name = "lbltxtDate_Comp";
            this.lbltxtDate_Comp.Text = "تاریخ تاسیس :";
            // 
            // txtDate_Comp
            // 
            this.txtDate_Comp.Location = new System.Drawing.Point(190, 72);
            this.txtDate_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtDate_Comp.Name = "txtDate_Comp";
            this.txtDate_Comp.TabIndex = 2;
            // 
            // lbltxtNSabt_Comp
            // 
            this.lbltxtNSabt_Comp.AutoSize = true;
            this.lbltxtNSabt_Comp.Location = new System.Drawing.Point(370, 105);
            this.lbltxtNSabt_Comp.Name = "lbltxtNSabt_Comp";
            this.lbltxtNSabt_Comp.Text = "شماره ثبت :";
            // 
            // txtNSabt_Comp
            // 
            this.txtNSabt_Comp.Location = new System.Drawing.Point(190, 102);
            this.txtNSabt_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtNSabt_Comp.Name = "txtNSabt_Comp";
            this.txtNSabt_Comp.TabIndex = 3;
            // 
            // lbltxtCode_E_Comp
            // 
            this.lbltxtCode_E_Comp.AutoSize = true;
            this.lbltxtCode_E_Comp.Location = new System.Drawing.Point(370, 135);
            this.lbltxtCode_E_Comp.Name = "lbltxtCode_E_Comp";
            this.lbltxtCode_E_Comp.Text = "کد اقتصادی :";
            // 
            // txtCode_E_Comp
            // 
            this.txtCode_E_Comp.Location = new System.Drawing.Point(190, 132);
            this.txtCode_E_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtCode_E_Comp.Name = "txtCode_E_Comp";
            this.txtCode_E_Comp.TabIndex = 4;
            // 
            // lbltxtShenase_Comp
            // 
            this.lbltxtShenase_Comp.AutoSize = true;
            this.lbltxtShenase_Comp.Location = new System.Drawing.Point(370, 165);
            this.lbltxtShenase_Comp.Name = "lbltxtShenase_Comp";
            this.lbltxtShenase_Comp.Text = "شناسه ملی :";
            // 
            // txtShenase_Comp
            // 
            this.txtShenase_Comp.Location = new System.Drawing.Point(190, 162);
            this.txtShenase_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtShenase_Comp.Name = "txtShenase_Comp";
            this.txtShenase_Comp.TabIndex = 5;
            // 
            // lbltxtType_Faaliyat
            // 
            this.lbltxtType_Faaliyat.AutoSize = true;
            this.lbltxtType_Faaliyat.Location = new System.Drawing.Point(370, 195);
            this.lbltxtType_Faaliyat.Name = "lbltxtType_Faaliyat";
            this.lbltxtType_Faaliyat.Text = "نوع فعالیت :";
            // 
            // txtType_Faaliyat
            // 
            this.txtType_Faaliyat.Location = new System.Drawing.Point(190, 192);
            this.txtType_Faaliyat.Size = new System.Drawing.Size(170, 22);
            this.txtType_Faaliyat.Name = "txtType_Faaliyat";
            this.txtType_Faaliyat.TabIndex = 6;
            // 
            // lbltxtTell1_Comp
            // 
            this.lbltxtTell1_Comp.AutoSize = true;
            this.lbltxtTell1_Comp.Location = new System.Drawing.Point(370, 225);
            this.lbltxtTell1_Comp.Name = "lbltxtTell1_Comp";
            this.lbltxtTell1_Comp.Text = "تلفن 1 :";
            // 
            // txtTell1_Comp
            // 
            this.txtTell1_Comp.Location = new System.Drawing.Point(190, 222);
            this.txtTell1_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtTell1_Comp.Name = "txtTell1_Comp";
            this.txtTell1_Comp.TabIndex = 7;
            // 
            // lbltxtTell2_Comp
            // 
            this.lbltxtTell2_Comp.AutoSize = true;
            this.lbltxtTell2_Comp.Location = new System.Drawing.Point(370, 255);
            this.lbltxtTell2_Comp.Name = "lbltxtTell2_Comp";
            this.lbltxtTell2_Comp.Text = "تلفن 2 :";
            // 
            // txtTell2_Comp
            // 
            this.txtTell2_Comp.Location = new System.Drawing.Point(190, 252);
            this.txtTell2_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtTell2_Comp.Name = "txtTell2_Comp";
            this.txtTell2_Comp.TabIndex = 8;
            // 
            // lbltxtFax_Comp
            // 
            this.lbltxtFax_Comp.AutoSize = true;
            this.lbltxtFax_Comp.Location = new System.Drawing.Point(370, 285);
            this.lbltxtFax_Comp.Name = "lbltxtFax_Comp";
            this.lbltxtFax_Comp.Text = "فکس :";
            // 
            // txtFax_Comp
            // 
            this.txtFax_Comp.Location = new System.Drawing.Point(190, 282);
            this.txtFax_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtFax_Comp.Name = "txtFax_Comp";
            this.txtFax_Comp.TabIndex = 9;
            // 
            // lbltxtCode_P_Comp
            // 
            this.lbltxtCode_P_Comp.AutoSize = true;
            this.lbltxtCode_P_Comp.Location = new System.Drawing.Point(370, 315);
            this.lbltxtCode_P_Comp.Name = "lbltxtCode_P_Comp";
            this.lbltxtCode_P_Comp.Text = "کد پستی :";
            // 
            // txtCode_P_Comp
            // 
            this.txtCode_P_Comp.Location = new System.Drawing.Point(190, 312);
            this.txtCode_P_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtCode_P_Comp.Name = "txtCode_P_Comp";
            this.txtCode_P_Comp.TabIndex = 10;
            // 
            // lbltxtEmail_Comp
            // 
            this.lbltxtEmail_Comp.AutoSize = true;
            this.lbltxtEmail_Comp.Location = new System.Drawing.Point(370, 345);
            this.lbltxtEmail_Comp.Name = "lbltxtEmail_Comp";
            this.lbltxtEmail_Comp.Text = "ایمیل :";
            // 
            // txtEmail_Comp
            // 
            this.txtEmail_Comp.Location = new System.Drawing.Point(190, 342);
            this.txtEmail_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtEmail_Comp.Name = "txtEmail_Comp";
            this.txtEmail_Comp.TabIndex = 11;
            // 
            // lbltxtSite_Comp
            // 
            this.lbltxtSite_Comp.AutoSize = true;
            this.lbltxtSite_Comp.Location = new System.Drawing.Point(370, 375);
            this.lbltxtSite_Comp.Name = "lbltxtSite_Comp";
            this.lbltxtSite_Comp.Text = "وب سایت :";
            // 
            // txtSite_Comp
            // 
            this.txtSite_Comp.Location = new System.Drawing.Point(190, 372);
            this.txtSite_Comp.Size = new System.Drawing.Size(170, 22);
            this.txtSite_Comp.Name = "txtSite_Comp";
            this.txtSite_Comp.TabIndex = 12;
            // 
            // lbltxtName_Boss
            // 
            this.lbltxtName_Boss.AutoSize = true;
            this.lbltxtName_Boss.Location = new System.Drawing.Point(370, 405);
            this.lbltxtName_Boss.Name = "lbltxtName_Boss";
            this.lbltxtName_Boss.Text = "نام مدیر عامل :";
            // 
            // txtName_Boss
            // 
            this.txtName_Boss.Location = new System.Drawing.Point(190, 402);
            this.txtName_Boss.Size = new System.Drawing.Size(170, 22);
            this.txtName_Boss.Name = "txtName_Boss";
            this.txtName_Boss.TabIndex = 13;
            // 
            // lbltxtCode_Melli_Boss
            // 
            this.lbltxtCode_Melli_Boss.AutoSize = true;
            this.lbltxtCode_Melli_Boss.Location = new System.Drawing.Point(370, 435);
            this.lbltxtCode_Melli_Boss.Name = "lbltxtCode_Melli_Boss";
            this.lbltxtCode_Melli_Boss.Text = "کد ملی مدیر عامل :";
            // 
            // txtCode_Melli_Boss
            // 
            this.txtCode_Melli_Boss.Location = new System.Drawing.Point(190, 432);
            this.txtCode_Melli_Boss.Size = new System.Drawing.Size(170, 22);
            this.txtCode_Melli_Boss.Name = "txtCode_Melli_Boss";
            this.txtCode_Melli_Boss.TabIndex = 14;
            // 
            // lbltxtAddress1_Comp
            // 
            this.lbltxtAddress1_Comp.AutoSize = true;
            this.lbltxtAddress1_Comp.Location = new System.Drawing.Point(370, 485);
            this.lbltxtAddress1_Comp.Name = "lbltxtAddress1_Comp";
            this.lbltxtAddress1_Comp.Text = "آدرس :";
            // 
            // txtAddress1_Comp
            // 
            this.txtAddress1_Comp.Multiline = true;
            this.txtAddress1_Comp.Location = new System.Drawing.Point(12, 462);
            this.txtAddress1_Comp.Size = new System.Drawing.Size(350, 60);
            this.txtAddress1_Comp.Name = "txtAddress1_Comp";
            this.txtAddress1_Comp.TabIndex = 15;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(408, 534);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "ذخیره (F2)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(308, 534);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 17;
            this.btnBack.Text = "بازگشت";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmCompanyy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 570);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtAddress1_Comp);
            this.Controls.Add(this.lbltxtAddress1_Comp);
            this.Controls.Add(this.txtCode_Melli_Boss);
            this.Controls.Add(this.lbltxtCode_Melli_Boss);
            this.Controls.Add(this.txtName_Boss);
            this.Controls.Add(this.lbltxtName_Boss);
            this.Controls.Add(this.txtSite_Comp);
            this.Controls.Add(this.lbltxtSite_Comp);
            this.Controls.Add(this.txtEmail_Comp);
            this.Controls.Add(this.lbltxtEmail_Comp);
            this.Controls.Add(this.txtCode_P_Comp);
            this.Controls.Add(this.lbltxtCode_P_Comp);
            this.Controls.Add(this.txtFax_Comp);
            this.Controls.Add(this.lbltxtFax_Comp);
            this.Controls.Add(this.txtTell2_Comp);
            this.Controls.Add(this.lbltxtTell2_Comp);
            this.Controls.Add(this.txtTell1_Comp);
            this.Controls.Add(this.lbltxtTell1_Comp);
            this.Controls.Add(this.txtType_Faaliyat);
            this.Controls.Add(this.lbltxtType_Faaliyat);
            this.Controls.Add(this.txtShenase_Comp);
            this.Controls.Add(this.lbltxtShenase_Comp);
            this.Controls.Add(this.txtCode_E_Comp);
            this.Controls.Add(this.lbltxtCode_E_Comp);
            this.Controls.Add(this.txtNSabt_Comp);
            this.Controls.Add(this.lbltxtNSabt_Comp);
            this.Controls.Add(this.txtDate_Comp);
            this.Controls.Add(this.lbltxtDate_Comp);
            this.Controls.Add(this.txtName_EComp);
            this.Controls.Add(this.lbltxtName_EComp);
            this.Controls.Add(this.txtName_Comp);
            this.Controls.Add(this.lbltxtName_Comp);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCompanyy";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مشخصات شرکت";
            this.Load += new System.EventHandler(this.frmCompanyy_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCompanyy_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtName_Comp;
        private System.Windows.Forms.TextBox txtName_Comp;
        private System.Windows.Forms.Label lbltxtName_EComp;
        private System.Windows.Forms.TextBox txtName_EComp;
        private System.Windows.Forms.Label lbltxtDate_Comp;
        private System.Windows.Forms.TextBox txtDate_Comp;
        private System.Windows.Forms.Label lbltxtNSabt_Comp;
        private System.Windows.Forms.TextBox txtNSabt_Comp;
        private System.Windows.Forms.Label lbltxtCode_E_Comp;
        private System.Windows.Forms.TextBox txtCode_E_Comp;
        private System.Windows.Forms.Label lbltxtShenase_Comp;
        private System.Windows.Forms.TextBox txtShenase_Comp;
        private System.Windows.Forms.Label lbltxtType_Faaliyat;
        private System.Windows.Forms.TextBox txtType_Faaliyat;
        private System.Windows.Forms.Label lbltxtTell1_Comp;
        private System.Windows.Forms.TextBox txtTell1_Comp;
        private System.Windows.Forms.Label lbltxtTell2_Comp;
        private System.Windows.Forms.TextBox txtTell2_Comp;
        private System.Windows.Forms.Label lbltxtFax_Comp;
        private System.Windows.Forms.TextBox txtFax_Comp;
        private System.Windows.Forms.Label lbltxtCode_P_Comp;
        private System.Windows.Forms.TextBox txtCode_P_Comp;
        private System.Windows.Forms.Label lbltxtEmail_Comp;
        private System.Windows.Forms.TextBox txtEmail_Comp;
        private System.Windows.Forms.Label lbltxtSite_Comp;
        private System.Windows.Forms.TextBox txtSite_Comp;
        private System.Windows.Forms.Label lbltxtName_Boss;
        private System.Windows.Forms.TextBox txtName_Boss;
        private System.Windows.Forms.Label lbltxtCode_Melli_Boss;
        private System.Windows.Forms.TextBox txtCode_Melli_Boss;
        private System.Windows.Forms.Label lbltxtAddress1_Comp;
        private System.Windows.Forms.TextBox txtAddress1_Comp;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
    }
}
