namespace EvlaLix.Etelaate_Paye
{
    partial class frmJob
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
            this.lbltxtTitle_Job = new System.Windows.Forms.Label();
            this.txtTitle_Job = new System.Windows.Forms.TextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Title_Job = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Job = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltxtTitle_Job
            // 
            this.lbltxtTitle_Job.AutoSize = true;
            this.lbltxtTitle_Job.Location = new System.Drawing.Point(310, 15);
            this.lbltxtTitle_Job.Name = "lbltxtTitle_Job";
            this.lbltxtTitle_Job.Text = "عنوان شغل";
            // 
            // txtTitle_Job
            // 
            this.txtTitle_Job.Location = new System.Drawing.Point(130, 12);
            this.txtTitle_Job.Size = new System.Drawing.Size(170, 22);
            this.txtTitle_Job.Name = "txtTitle_Job";
            this.txtTitle_Job.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(348, 46);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(95, 28);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "جدید";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(248, 46);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(148, 46);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(95, 28);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "حذف";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(48, 46);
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
            this.Title_Job,
            this.ID_tbl_Job});
            this.dg.Location = new System.Drawing.Point(12, 82);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(436, 220);
            this.dg.TabIndex = 5;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            // 
            // Title_Job
            // 
            this.Title_Job.DataPropertyName = "Title_Job";
            this.Title_Job.HeaderText = "عنوان شغل";
            this.Title_Job.Name = "Title_Job";
            this.Title_Job.ReadOnly = true;
            this.Title_Job.Width = 400;
            // 
            // ID_tbl_Job
            // 
            this.ID_tbl_Job.DataPropertyName = "ID_tbl_Job";
            this.ID_tbl_Job.HeaderText = "کد جدول شغل";
            this.ID_tbl_Job.Name = "ID_tbl_Job";
            this.ID_tbl_Job.ReadOnly = true;
            this.ID_tbl_Job.Visible = false;
            // 
            // frmJob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 314);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtTitle_Job);
            this.Controls.Add(this.lbltxtTitle_Job);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmJob";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف شغل";
            this.Load += new System.EventHandler(this.frmJob_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmJob_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtTitle_Job;
        private System.Windows.Forms.TextBox txtTitle_Job;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title_Job;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Job;
    }
}
