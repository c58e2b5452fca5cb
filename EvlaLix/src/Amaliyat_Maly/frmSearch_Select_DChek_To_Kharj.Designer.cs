namespace EvlaLix.Search_Select
{
    public partial class frmSearch_Select_DChek_To_Kharj
    {
        /// <summary>
        /// Creates the controls that the form's code uses, their grid columns and event hookups, laid out plainly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.DG = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.Shomare_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoPersian_V_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Daryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSearch = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(720, 15);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "جستجو :";
            this.txtSearch.Location = new System.Drawing.Point(414, 12);
            this.txtSearch.Size = new System.Drawing.Size(300, 24);
            this.txtSearch.Name = "txtSearch";
            this.DG.AutoGenerateColumns = false;
            this.DG.AllowUserToAddRows = false;
            this.DG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Shomare_Chek, this.Mablagh_Chek, this.Dt_S_Chek, this.Name_TarafHesab, this.Code_TarafHesab, this.rdoPersian_V_Ch, this.Desc_Chek, this.ID_tbl_Daryaft_Chek });
            this.Shomare_Chek.DataPropertyName = "Shomare_Chek";
            this.Shomare_Chek.HeaderText = "شماره چک";
            this.Shomare_Chek.Name = "Shomare_Chek";
            this.Mablagh_Chek.DataPropertyName = "Mablagh_Chek";
            this.Mablagh_Chek.HeaderText = "مبلغ چک";
            this.Mablagh_Chek.Name = "Mablagh_Chek";
            this.Dt_S_Chek.DataPropertyName = "Dt_S_Chek";
            this.Dt_S_Chek.HeaderText = "تاریخ سررسید";
            this.Dt_S_Chek.Name = "Dt_S_Chek";
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "پرداخت کننده";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرداخت کننده";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.rdoPersian_V_Ch.DataPropertyName = "rdoPersian_V_Ch";
            this.rdoPersian_V_Ch.HeaderText = "وضعیت";
            this.rdoPersian_V_Ch.Name = "rdoPersian_V_Ch";
            this.Desc_Chek.DataPropertyName = "Desc_Chek";
            this.Desc_Chek.HeaderText = "شرح چک";
            this.Desc_Chek.Name = "Desc_Chek";
            this.ID_tbl_Daryaft_Chek.DataPropertyName = "ID_tbl_Daryaft_Chek";
            this.ID_tbl_Daryaft_Chek.HeaderText = "کد جدول چک دریافتی";
            this.ID_tbl_Daryaft_Chek.Name = "ID_tbl_Daryaft_Chek";
            this.ID_tbl_Daryaft_Chek.Visible = false;
            this.DG.Location = new System.Drawing.Point(12, 42);
            this.DG.Size = new System.Drawing.Size(760, 180);
            this.DG.Name = "DG";
            this.btnSave.Location = new System.Drawing.Point(652, 232);
            this.btnSave.Size = new System.Drawing.Size(120, 28);
            this.btnSave.Text = "انتخاب (Enter)";
            this.btnSave.Name = "btnSave";
            this.btnBack.Location = new System.Drawing.Point(526, 232);
            this.btnBack.Size = new System.Drawing.Size(120, 28);
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.Name = "btnBack";
            this.Load += new System.EventHandler(this.frmSearch_Select_DChek_To_Kharj_Load);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.DG.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellDoubleClick);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearch_Select_DChek_To_Kharj_KeyDown);
            this.KeyPreview = true;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(784, 274);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.DG);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblSearch);
            this.Name = "frmSearch_Select_DChek_To_Kharj";
            this.Text = "انتخاب چک دریافتی جهت خرج";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
