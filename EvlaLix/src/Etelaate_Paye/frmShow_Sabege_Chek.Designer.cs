namespace EvlaLix.Etelaate_Paye
{
    partial class frmShow_Sabege_Chek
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGSabege_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_Daryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_Saresid_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Tafsil_Kh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoPersian_V_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DGSabege_Chek)).BeginInit();
            this.SuspendLayout();
            // 
            // DGSabege_Chek
            // 
            this.DGSabege_Chek.AllowUserToAddRows = false;
            this.DGSabege_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGSabege_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGSabege_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSabege_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Date_Daryaft_Chek,
            this.Date_Saresid_Chek,
            this.Mablagh_Chek,
            this.Shomare_Chek,
            this.Name_Hesab_Sarfasl_Tafsil_Kh_Chek,
            this.rdoPersian_V_Ch});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGSabege_Chek.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGSabege_Chek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGSabege_Chek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGSabege_Chek.Location = new System.Drawing.Point(0, 0);
            this.DGSabege_Chek.MultiSelect = false;
            this.DGSabege_Chek.Name = "DGSabege_Chek";
            this.DGSabege_Chek.ReadOnly = true;
            this.DGSabege_Chek.RowHeadersVisible = false;
            this.DGSabege_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGSabege_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGSabege_Chek.Size = new System.Drawing.Size(855, 255);
            this.DGSabege_Chek.TabIndex = 583;
            this.DGSabege_Chek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGSabege_Chek_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Date_Daryaft_Chek
            // 
            this.Date_Daryaft_Chek.DataPropertyName = "Date_Daryaft_Chek";
            this.Date_Daryaft_Chek.HeaderText = "تاریخ دریافت";
            this.Date_Daryaft_Chek.Name = "Date_Daryaft_Chek";
            this.Date_Daryaft_Chek.ReadOnly = true;
            this.Date_Daryaft_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Date_Daryaft_Chek.Width = 90;
            // 
            // Date_Saresid_Chek
            // 
            this.Date_Saresid_Chek.DataPropertyName = "Date_Saresid_Chek";
            this.Date_Saresid_Chek.HeaderText = "تاریخ سررسید";
            this.Date_Saresid_Chek.Name = "Date_Saresid_Chek";
            this.Date_Saresid_Chek.ReadOnly = true;
            this.Date_Saresid_Chek.Width = 90;
            // 
            // Mablagh_Chek
            // 
            this.Mablagh_Chek.DataPropertyName = "Mablagh_Chek";
            this.Mablagh_Chek.HeaderText = "مبلغ چک";
            this.Mablagh_Chek.Name = "Mablagh_Chek";
            this.Mablagh_Chek.ReadOnly = true;
            this.Mablagh_Chek.Width = 120;
            // 
            // Shomare_Chek
            // 
            this.Shomare_Chek.DataPropertyName = "Shomare_Chek";
            this.Shomare_Chek.HeaderText = "شماره چک";
            this.Shomare_Chek.Name = "Shomare_Chek";
            this.Shomare_Chek.ReadOnly = true;
            // 
            // Name_Hesab_Sarfasl_Tafsil_Kh_Chek
            // 
            this.Name_Hesab_Sarfasl_Tafsil_Kh_Chek.DataPropertyName = "Name_Hesab_Sarfasl_Tafsil_Kh_Chek";
            this.Name_Hesab_Sarfasl_Tafsil_Kh_Chek.HeaderText = " دریافت کننده چک / خرج چک در قسمت";
            this.Name_Hesab_Sarfasl_Tafsil_Kh_Chek.Name = "Name_Hesab_Sarfasl_Tafsil_Kh_Chek";
            this.Name_Hesab_Sarfasl_Tafsil_Kh_Chek.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Tafsil_Kh_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Hesab_Sarfasl_Tafsil_Kh_Chek.Width = 270;
            // 
            // rdoPersian_V_Ch
            // 
            this.rdoPersian_V_Ch.DataPropertyName = "rdoPersian_V_Ch";
            this.rdoPersian_V_Ch.HeaderText = "وضعیت";
            this.rdoPersian_V_Ch.Name = "rdoPersian_V_Ch";
            this.rdoPersian_V_Ch.ReadOnly = true;
            this.rdoPersian_V_Ch.Width = 120;
            // 
            // frmShow_Sabege_Chek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 255);
            this.Controls.Add(this.DGSabege_Chek);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmShow_Sabege_Chek";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مشاهده سوابق چک های دریافتی با شماره حساب فواخوانی شده";
            this.Load += new System.EventHandler(this.frmShow_Sabege_Chek_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmShow_Sabege_Chek_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DGSabege_Chek)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.DataGridViewX DGSabege_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_Daryaft_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_Saresid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shomare_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Tafsil_Kh_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdoPersian_V_Ch;
    }
}
