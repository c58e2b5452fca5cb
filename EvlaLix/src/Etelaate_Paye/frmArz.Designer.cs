namespace EvlaLix.Etelaate_Paye
{
    partial class frmArz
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
            this.lbltxtName_Arz = new System.Windows.Forms.Label();
            this.txtName_Arz = new System.Windows.Forms.TextBox();
            this.lbltxtCode_Arz = new System.Windows.Forms.Label();
            this.txtCode_Arz = new System.Windows.Forms.TextBox();
            this.lbltxtAshar_Arz = new System.Windows.Forms.Label();
            this.txtAshar_Arz = new System.Windows.Forms.TextBox();
            this.lbltxtGerd_Arz = new System.Windows.Forms.Label();
            this.txtGerd_Arz = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Name_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ashar_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gerd_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltxtName_Arz
            // 
            this.lbltxtName_Arz.AutoSize = true;
            this.lbltxtName_Arz.Location = new System.Drawing.Point(410, 15);
            this.lbltxtName_Arz.Name = "lbltxtName_Arz";
            this.lbltxtName_Arz.Text = "نام ارز";
            // 
            // txtName_Arz
            // 
            this.txtName_Arz.Location = new System.Drawing.Point(230, 12);
            this.txtName_Arz.Size = new System.Drawing.Size(170, 22);
            this.txtName_Arz.Name = "txtName_Arz";
            this.txtName_Arz.TabIndex = 0;
            // 
            // lbltxtCode_Arz
            // 
            this.lbltxtCode_Arz.AutoSize = true;
            this.lbltxtCode_Arz.Location = new System.Drawing.Point(410, 45);
            this.lbltxtCode_Arz.Name = "lbltxtCode_Arz";
            this.lbltxtCode_Arz.Text = "کد ایزو";
            // 
            // txtCode_Arz
            // 
            this.txtCode_Arz.Location = new System.Drawing.Point(230, 42);
            this.txtCode_Arz.Size = new System.Drawing.Size(170, 22);
            this.txtCode_Arz.Name = "txtCode_Arz";
            this.txtCode_Arz.TabIndex = 1;
            // 
            // lbltxtAshar_Arz
            // 
            this.lbltxtAshar_Arz.AutoSize = true;
            this.lbltxtAshar_Arz.Location = new System.Drawing.Point(410, 75);
            this.lbltxtAshar_Arz.Name = "lbltxtAshar_Arz";
            this.lbltxtAshar_Arz.Text = "تعداد اعشار";
            // 
            // txtAshar_Arz
            // 
            this.txtAshar_Arz.Location = new System.Drawing.Point(230, 72);
            this.txtAshar_Arz.Size = new System.Drawing.Size(170, 22);
            this.txtAshar_Arz.Name = "txtAshar_Arz";
            this.txtAshar_Arz.TabIndex = 2;
            // 
            // lbltxtGerd_Arz
            // 
            this.lbltxtGerd_Arz.AutoSize = true;
            this.lbltxtGerd_Arz.Location = new System.Drawing.Point(410, 105);
            this.lbltxtGerd_Arz.Name = "lbltxtGerd_Arz";
            this.lbltxtGerd_Arz.Text = "نوع گرد کردن";
            // 
            // txtGerd_Arz
            // 
            this.txtGerd_Arz.Location = new System.Drawing.Point(230, 102);
            this.txtGerd_Arz.Size = new System.Drawing.Size(170, 22);
            this.txtGerd_Arz.Name = "txtGerd_Arz";
            this.txtGerd_Arz.TabIndex = 3;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(448, 136);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(95, 28);
            this.btnNew.TabIndex = 4;
            this.btnNew.Text = "جدید";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(348, 136);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(248, 136);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(95, 28);
            this.btnDel.TabIndex = 6;
            this.btnDel.Text = "حذف";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(148, 136);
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
            this.Name_Arz,
            this.Code_Arz,
            this.Ashar_Arz,
            this.Gerd_Arz,
            this.ID_tbl_Arz});
            this.dg.Location = new System.Drawing.Point(12, 172);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(536, 220);
            this.dg.TabIndex = 8;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            // 
            // Name_Arz
            // 
            this.Name_Arz.DataPropertyName = "Name_Arz";
            this.Name_Arz.HeaderText = "نام ارز";
            this.Name_Arz.Name = "Name_Arz";
            this.Name_Arz.ReadOnly = true;
            this.Name_Arz.Width = 180;
            // 
            // Code_Arz
            // 
            this.Code_Arz.DataPropertyName = "Code_Arz";
            this.Code_Arz.HeaderText = "کد ایزو";
            this.Code_Arz.Name = "Code_Arz";
            this.Code_Arz.ReadOnly = true;
            this.Code_Arz.Width = 100;
            // 
            // Ashar_Arz
            // 
            this.Ashar_Arz.DataPropertyName = "Ashar_Arz";
            this.Ashar_Arz.HeaderText = "تعداد اعشار";
            this.Ashar_Arz.Name = "Ashar_Arz";
            this.Ashar_Arz.ReadOnly = true;
            this.Ashar_Arz.Width = 100;
            // 
            // Gerd_Arz
            // 
            this.Gerd_Arz.DataPropertyName = "Gerd_Arz";
            this.Gerd_Arz.HeaderText = "نوع گرد کردن";
            this.Gerd_Arz.Name = "Gerd_Arz";
            this.Gerd_Arz.ReadOnly = true;
            this.Gerd_Arz.Width = 130;
            // 
            // ID_tbl_Arz
            // 
            this.ID_tbl_Arz.DataPropertyName = "ID_tbl_Arz";
            this.ID_tbl_Arz.HeaderText = "کد جدول ارز";
            this.ID_tbl_Arz.Name = "ID_tbl_Arz";
            this.ID_tbl_Arz.ReadOnly = true;
            this.ID_tbl_Arz.Visible = false;
            // 
            // frmArz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 404);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtGerd_Arz);
            this.Controls.Add(this.lbltxtGerd_Arz);
            this.Controls.Add(this.txtAshar_Arz);
            this.Controls.Add(this.lbltxtAshar_Arz);
            this.Controls.Add(this.txtCode_Arz);
            this.Controls.Add(this.lbltxtCode_Arz);
            this.Controls.Add(this.txtName_Arz);
            this.Controls.Add(this.lbltxtName_Arz);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmArz";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف ارز";
            this.Load += new System.EventHandler(this.frmArz_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmArz_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtName_Arz;
        private System.Windows.Forms.TextBox txtName_Arz;
        private System.Windows.Forms.Label lbltxtCode_Arz;
        private System.Windows.Forms.TextBox txtCode_Arz;
        private System.Windows.Forms.Label lbltxtAshar_Arz;
        private System.Windows.Forms.TextBox txtAshar_Arz;
        private System.Windows.Forms.Label lbltxtGerd_Arz;
        private System.Windows.Forms.TextBox txtGerd_Arz;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ashar_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gerd_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Arz;
    }
}
