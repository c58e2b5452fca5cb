namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmTakhfifat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTakhfifat));
            this.txtDarsad = new DorlaRex.Cyvivan_TexBoxs();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMablagh = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnDel1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.btnSarshekan1 = new System.Windows.Forms.Button();
            this.btnSarshekan2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDarsad
            // 
            this.txtDarsad.Location = new System.Drawing.Point(183, 24);
            this.txtDarsad.MaxLength = 2;
            this.txtDarsad.Name = "txtDarsad";
            this.txtDarsad.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDarsad.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDarsad.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDarsad.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtDarsad.Size = new System.Drawing.Size(227, 22);
            this.txtDarsad.TabIndex = 0;
            this.txtDarsad.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label9.Location = new System.Drawing.Point(412, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 14);
            this.label9.TabIndex = 1019;
            this.label9.Text = "درصد :";
            // 
            // txtMablagh
            // 
            this.txtMablagh.Location = new System.Drawing.Point(183, 56);
            this.txtMablagh.MaxLength = 17;
            this.txtMablagh.Name = "txtMablagh";
            this.txtMablagh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMablagh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMablagh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMablagh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMablagh.Size = new System.Drawing.Size(227, 22);
            this.txtMablagh.TabIndex = 1;
            this.txtMablagh.Text = "0";
            this.txtMablagh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMablagh_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(412, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 14);
            this.label1.TabIndex = 1021;
            this.label1.Text = "مبلغ  :";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(297, 88);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(269, 48);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = " اعمال تخفیف 1 به همه ردیف ها ";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(22, 313);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(544, 48);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(297, 197);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(269, 48);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = " حذف تخفیف همه ردیف ها ";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDel1
            // 
            this.btnDel1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel1.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnDel1.Image = ((System.Drawing.Image)(resources.GetObject("btnDel1.Image")));
            this.btnDel1.Location = new System.Drawing.Point(297, 252);
            this.btnDel1.Name = "btnDel1";
            this.btnDel1.Size = new System.Drawing.Size(269, 48);
            this.btnDel1.TabIndex = 5;
            this.btnDel1.Text = " حذف تخفیف 2 همه ردیف ها ";
            this.btnDel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel1.UseVisualStyleBackColor = true;
            this.btnDel1.Click += new System.EventHandler(this.btnDel1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave1.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave1.Image = ((System.Drawing.Image)(resources.GetObject("btnSave1.Image")));
            this.btnSave1.Location = new System.Drawing.Point(297, 142);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(269, 48);
            this.btnSave1.TabIndex = 3;
            this.btnSave1.Text = " اعمال تخفیف 2 به همه ردیف ها ";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // btnSarshekan1
            // 
            this.btnSarshekan1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSarshekan1.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSarshekan1.Image = ((System.Drawing.Image)(resources.GetObject("btnSarshekan1.Image")));
            this.btnSarshekan1.Location = new System.Drawing.Point(22, 88);
            this.btnSarshekan1.Name = "btnSarshekan1";
            this.btnSarshekan1.Size = new System.Drawing.Size(269, 102);
            this.btnSarshekan1.TabIndex = 6;
            this.btnSarshekan1.Text = "سرشکن کردن مبلغ وارد شده برو روی تخفیف 1 همه ردیف ها";
            this.btnSarshekan1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSarshekan1.UseVisualStyleBackColor = true;
            this.btnSarshekan1.Click += new System.EventHandler(this.btnSarshekan1_Click);
            // 
            // btnSarshekan2
            // 
            this.btnSarshekan2.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSarshekan2.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSarshekan2.Image = ((System.Drawing.Image)(resources.GetObject("btnSarshekan2.Image")));
            this.btnSarshekan2.Location = new System.Drawing.Point(22, 196);
            this.btnSarshekan2.Name = "btnSarshekan2";
            this.btnSarshekan2.Size = new System.Drawing.Size(269, 104);
            this.btnSarshekan2.TabIndex = 7;
            this.btnSarshekan2.Text = "سرشکن کردن مبلغ وارد شده برو روی تخفیف 2 همه ردیف ها";
            this.btnSarshekan2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSarshekan2.UseVisualStyleBackColor = true;
            this.btnSarshekan2.Click += new System.EventHandler(this.btnSarshekan2_Click);
            // 
            // frmTakhfifat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 376);
            this.Controls.Add(this.btnSarshekan2);
            this.Controls.Add(this.btnSarshekan1);
            this.Controls.Add(this.btnSave1);
            this.Controls.Add(this.btnDel1);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtMablagh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDarsad);
            this.Controls.Add(this.label9);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTakhfifat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "اعمال تخفیف ردیف به تمامی ردیف های فاکتور";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTakhfifat_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DorlaRex.Cyvivan_TexBoxs txtDarsad;
        private System.Windows.Forms.Label label9;
        private DorlaRex.Cyvivan_TexBoxs txtMablagh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnDel1;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.Button btnSarshekan1;
        private System.Windows.Forms.Button btnSarshekan2;
    }
}
