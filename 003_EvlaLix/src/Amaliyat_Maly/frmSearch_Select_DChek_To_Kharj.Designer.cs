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
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            this.txtSearch.Location = new System.Drawing.Point(12, 12);
            this.txtSearch.Size = new System.Drawing.Size(245, 24);
            this.txtSearch.Name = "txtSearch";
            this.DG.AllowUserToAddRows = false;
            this.DG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG.Location = new System.Drawing.Point(12, 42);
            this.DG.Size = new System.Drawing.Size(760, 180);
            this.DG.Name = "DG";
            this.btnSave.Location = new System.Drawing.Point(12, 232);
            this.btnSave.Size = new System.Drawing.Size(245, 24);
            this.btnSave.Text = "Save";
            this.btnSave.Name = "btnSave";
            this.btnBack.Location = new System.Drawing.Point(267, 232);
            this.btnBack.Size = new System.Drawing.Size(245, 24);
            this.btnBack.Text = "Back";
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
            this.Name = "frmSearch_Select_DChek_To_Kharj";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
