namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmKart_Khan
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
            this.lbltxtNumber_Factor = new System.Windows.Forms.Label();
            this.txtNumber_Factor = new System.Windows.Forms.TextBox();
            this.lbltxtBagimande = new System.Windows.Forms.Label();
            this.txtBagimande = new System.Windows.Forms.TextBox();
            this.btnDaryaft = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbltxtNumber_Factor
            // 
            this.lbltxtNumber_Factor.AutoSize = true;
            this.lbltxtNumber_Factor.Location = new System.Drawing.Point(310, 15);
            this.lbltxtNumber_Factor.Name = "lbltxtNumber_Factor";
            this.lbltxtNumber_Factor.Text = "شماره فاکتور";
            // 
            // txtNumber_Factor
            // 
            this.txtNumber_Factor.Location = new System.Drawing.Point(130, 12);
            this.txtNumber_Factor.Size = new System.Drawing.Size(170, 22);
            this.txtNumber_Factor.Name = "txtNumber_Factor";
            this.txtNumber_Factor.TabIndex = 0;
            // 
            // lbltxtBagimande
            // 
            this.lbltxtBagimande.AutoSize = true;
            this.lbltxtBagimande.Location = new System.Drawing.Point(310, 45);
            this.lbltxtBagimande.Name = "lbltxtBagimande";
            this.lbltxtBagimande.Text = "مانده فاکتور";
            // 
            // txtBagimande
            // 
            this.txtBagimande.Location = new System.Drawing.Point(130, 42);
            this.txtBagimande.Size = new System.Drawing.Size(170, 22);
            this.txtBagimande.Name = "txtBagimande";
            this.txtBagimande.TabIndex = 1;
            // 
            // btnDaryaft
            // 
            this.btnDaryaft.Location = new System.Drawing.Point(348, 76);
            this.btnDaryaft.Name = "btnDaryaft";
            this.btnDaryaft.Size = new System.Drawing.Size(95, 28);
            this.btnDaryaft.TabIndex = 2;
            this.btnDaryaft.Text = "ثبت دریافت";
            this.btnDaryaft.UseVisualStyleBackColor = true;
            this.btnDaryaft.Click += new System.EventHandler(this.btnDaryaft_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(248, 76);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "بازگشت";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmKart_Khan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 112);
            this.Controls.Add(this.btnDaryaft);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtBagimande);
            this.Controls.Add(this.lbltxtBagimande);
            this.Controls.Add(this.txtNumber_Factor);
            this.Controls.Add(this.lbltxtNumber_Factor);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmKart_Khan";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دریافت با کارتخوان";
            this.Load += new System.EventHandler(this.frmKart_Khan_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmKart_Khan_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtNumber_Factor;
        private System.Windows.Forms.TextBox txtNumber_Factor;
        private System.Windows.Forms.Label lbltxtBagimande;
        private System.Windows.Forms.TextBox txtBagimande;
        private System.Windows.Forms.Button btnDaryaft;
        private System.Windows.Forms.Button btnBack;
    }
}
