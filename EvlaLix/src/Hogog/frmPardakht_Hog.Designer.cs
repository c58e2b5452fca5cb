namespace EvlaLix.Hogog
{
    partial class frmPardakht_Hog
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
            this.lbltxtN_Pardakht_Hog = new System.Windows.Forms.Label();
            this.txtN_Pardakht_Hog = new System.Windows.Forms.TextBox();
            this.lblcmbMh = new System.Windows.Forms.Label();
            this.cmbMh = new System.Windows.Forms.ComboBox();
            this.lbltxtDt = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.TextBox();
            this.lbltxtDC = new System.Windows.Forms.Label();
            this.txtDC = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnPardakht = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltxtN_Pardakht_Hog
            // 
            this.lbltxtN_Pardakht_Hog.AutoSize = true;
            this.lbltxtN_Pardakht_Hog.Location = new System.Drawing.Point(550, 15);
            this.lbltxtN_Pardakht_Hog.Name = "lbltxtN_Pardakht_Hog";
            this.lbltxtN_Pardakht_Hog.Text = "شماره پرداخت :";
            // 
            // txtN_Pardakht_Hog
            // 
            this.txtN_Pardakht_Hog.Location = new System.Drawing.Point(370, 12);
            this.txtN_Pardakht_Hog.Size = new System.Drawing.Size(170, 22);
            this.txtN_Pardakht_Hog.Name = "txtN_Pardakht_Hog";
            this.txtN_Pardakht_Hog.TabIndex = 0;
            // 
            // lblcmbMh
            // 
            this.lblcmbMh.AutoSize = true;
            this.lblcmbMh.Location = new System.Drawing.Point(550, 45);
            this.lblcmbMh.Name = "lblcmbMh";
            this.lblcmbMh.Text = "ماه :";
            // 
            // cmbMh
            // 
            this.cmbMh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMh.Location = new System.Drawing.Point(370, 42);
            this.cmbMh.Size = new System.Drawing.Size(170, 22);
            this.cmbMh.Name = "cmbMh";
            this.cmbMh.TabIndex = 1;
            // 
            // lbltxtDt
            // 
            this.lbltxtDt.AutoSize = true;
            this.lbltxtDt.Location = new System.Drawing.Point(550, 75);
            this.lbltxtDt.Name = "lbltxtDt";
            this.lbltxtDt.Text = "تاریخ :";
            // 
            // txtDt
            // 
            this.txtDt.Location = new System.Drawing.Point(370, 72);
            this.txtDt.Size = new System.Drawing.Size(170, 22);
            this.txtDt.Name = "txtDt";
            this.txtDt.TabIndex = 2;
            // 
            // lbltxtDC
            // 
            this.lbltxtDC.AutoSize = true;
            this.lbltxtDC.Location = new System.Drawing.Point(550, 105);
            this.lbltxtDC.Name = "lbltxtDC";
            this.lbltxtDC.Text = "شرح :";
            // 
            // txtDC
            // 
            this.txtDC.Location = new System.Drawing.Point(370, 102);
            this.txtDC.Size = new System.Drawing.Size(170, 22);
            this.txtDC.Name = "txtDC";
            this.txtDC.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(588, 136);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "ذخیره (F2)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(488, 136);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(95, 28);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "حذف";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnPardakht
            // 
            this.btnPardakht.Location = new System.Drawing.Point(388, 136);
            this.btnPardakht.Name = "btnPardakht";
            this.btnPardakht.Size = new System.Drawing.Size(95, 28);
            this.btnPardakht.TabIndex = 6;
            this.btnPardakht.Text = "پرداخت";
            this.btnPardakht.UseVisualStyleBackColor = true;
            this.btnPardakht.Click += new System.EventHandler(this.btnPardakht_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(288, 136);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 7;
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
            this.Code_TarafHesab,
            this.Name_TarafHesab,
            this.Mbg,
            this.ID_tbl_TarafHesab,
            this.ID_tbl_VSzman});
            this.dg.Location = new System.Drawing.Point(12, 172);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(676, 360);
            this.dg.TabIndex = 8;
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.Width = 110;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام پرسنل";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Width = 300;
            // 
            // Mbg
            // 
            this.Mbg.DataPropertyName = "Mbg";
            this.Mbg.HeaderText = "مبلغ پرداختی";
            this.Mbg.Name = "Mbg";
            this.Mbg.ReadOnly = true;
            this.Mbg.Width = 150;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // ID_tbl_VSzman
            // 
            this.ID_tbl_VSzman.DataPropertyName = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.HeaderText = "آیدی واحد سازمان";
            this.ID_tbl_VSzman.Name = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.ReadOnly = true;
            this.ID_tbl_VSzman.Visible = false;
            // 
            // frmPardakht_Hog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 550);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnPardakht);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtDC);
            this.Controls.Add(this.lbltxtDC);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.lbltxtDt);
            this.Controls.Add(this.cmbMh);
            this.Controls.Add(this.lblcmbMh);
            this.Controls.Add(this.txtN_Pardakht_Hog);
            this.Controls.Add(this.lbltxtN_Pardakht_Hog);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPardakht_Hog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پرداخت حقوق";
            this.Load += new System.EventHandler(this.frmPardakht_Hog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPardakht_Hog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtN_Pardakht_Hog;
        private System.Windows.Forms.TextBox txtN_Pardakht_Hog;
        private System.Windows.Forms.Label lblcmbMh;
        private System.Windows.Forms.ComboBox cmbMh;
        private System.Windows.Forms.Label lbltxtDt;
        private System.Windows.Forms.TextBox txtDt;
        private System.Windows.Forms.Label lbltxtDC;
        private System.Windows.Forms.TextBox txtDC;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnPardakht;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_VSzman;
    }
}
