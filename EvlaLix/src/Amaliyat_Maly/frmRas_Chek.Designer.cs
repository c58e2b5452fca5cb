namespace EvlaLix.Amaliyat_Maly
{
    partial class frmRas_Chek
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
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Name_Ras = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_Ras = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount_Ras = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRas = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dg
            // 
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_Ras,
            this.Date_Ras,
            this.Amount_Ras});
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(560, 300);
            this.dg.TabIndex = 0;
            // 
            // Name_Ras
            // 
            this.Name_Ras.HeaderText = "طرفحساب";
            this.Name_Ras.Name = "Name_Ras";
            this.Name_Ras.Width = 220;
            // 
            // Date_Ras
            // 
            this.Date_Ras.HeaderText = "تاریخ";
            this.Date_Ras.Name = "Date_Ras";
            this.Date_Ras.Width = 120;
            // 
            // Amount_Ras
            // 
            this.Amount_Ras.HeaderText = "مبلغ";
            this.Amount_Ras.Name = "Amount_Ras";
            this.Amount_Ras.Width = 160;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCalculate);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtSum);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtRas);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 44);
            this.panel1.TabIndex = 1;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(12, 8);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(100, 28);
            this.btnCalculate.TabIndex = 0;
            this.btnCalculate.Text = "محاسبه راس";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(490, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "جمع :";
            // 
            // txtSum
            // 
            this.txtSum.Location = new System.Drawing.Point(340, 10);
            this.txtSum.Name = "txtSum";
            this.txtSum.ReadOnly = true;
            this.txtSum.Size = new System.Drawing.Size(140, 22);
            this.txtSum.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "تاریخ راس :";
            // 
            // txtRas
            // 
            this.txtRas.Location = new System.Drawing.Point(140, 10);
            this.txtRas.Name = "txtRas";
            this.txtRas.ReadOnly = true;
            this.txtRas.Size = new System.Drawing.Size(110, 22);
            this.txtRas.TabIndex = 4;
            // 
            // frmRas_Chek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 344);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmRas_Chek";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "محاسبه راس چک";
            this.Load += new System.EventHandler(this.frmRas_Chek_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRas_Chek_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ras;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_Ras;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount_Ras;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRas;
    }
}
