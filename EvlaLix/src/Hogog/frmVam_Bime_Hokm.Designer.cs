namespace EvlaLix.Hogog
{
    partial class frmVam_Bime_Hokm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dg4 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Cd_Moen_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Dar_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg4)).BeginInit();
            this.SuspendLayout();
            // 
            // dg4
            // 
            this.dg4.AllowUserToAddRows = false;
            this.dg4.AllowUserToResizeColumns = false;
            this.dg4.AllowUserToResizeRows = false;
            this.dg4.ColumnHeadersHeight = 35;
            this.dg4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Dar_Bime,
            this.Nam_Moen_Dar_Bime,
            this.Cd_Tafsl_Dar_Bime,
            this.Nam_Tafsl_Dar_Bime,
            this.Name_tbl_Hesab_Dar_Bime,
            this.ID_tbl_Hesab_Dar_Bime});
            this.dg4.EnableHeadersVisualStyles = false;
            this.dg4.Location = new System.Drawing.Point(4, 12);
            this.dg4.Name = "dg4";
            this.dg4.RowHeadersVisible = false;
            this.dg4.RowHeadersWidth = 24;
            this.dg4.RowTemplate.Height = 30;
            this.dg4.Size = new System.Drawing.Size(370, 183);
            this.dg4.TabIndex = 11;
            this.dg4.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg4_CellDoubleClick);
            // 
            // Cd_Moen_Dar_Bime
            // 
            this.Cd_Moen_Dar_Bime.HeaderText = "کد معین";
            this.Cd_Moen_Dar_Bime.Name = "Cd_Moen_Dar_Bime";
            this.Cd_Moen_Dar_Bime.ReadOnly = true;
            this.Cd_Moen_Dar_Bime.Width = 50;
            // 
            // Nam_Moen_Dar_Bime
            // 
            this.Nam_Moen_Dar_Bime.FillWeight = 200F;
            this.Nam_Moen_Dar_Bime.HeaderText = "نام معین";
            this.Nam_Moen_Dar_Bime.Name = "Nam_Moen_Dar_Bime";
            this.Nam_Moen_Dar_Bime.ReadOnly = true;
            this.Nam_Moen_Dar_Bime.Width = 70;
            // 
            // Cd_Tafsl_Dar_Bime
            // 
            this.Cd_Tafsl_Dar_Bime.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Dar_Bime.Name = "Cd_Tafsl_Dar_Bime";
            this.Cd_Tafsl_Dar_Bime.ReadOnly = true;
            this.Cd_Tafsl_Dar_Bime.Width = 50;
            // 
            // Nam_Tafsl_Dar_Bime
            // 
            this.Nam_Tafsl_Dar_Bime.FillWeight = 200F;
            this.Nam_Tafsl_Dar_Bime.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Dar_Bime.Name = "Nam_Tafsl_Dar_Bime";
            this.Nam_Tafsl_Dar_Bime.ReadOnly = true;
            this.Nam_Tafsl_Dar_Bime.Width = 70;
            // 
            // Name_tbl_Hesab_Dar_Bime
            // 
            this.Name_tbl_Hesab_Dar_Bime.HeaderText = "Name_tbl_Hesab_Dar_Bime";
            this.Name_tbl_Hesab_Dar_Bime.Name = "Name_tbl_Hesab_Dar_Bime";
            this.Name_tbl_Hesab_Dar_Bime.Visible = false;
            // 
            // ID_tbl_Hesab_Dar_Bime
            // 
            this.ID_tbl_Hesab_Dar_Bime.HeaderText = "ID_tbl_Hesab_Dar_Bime";
            this.ID_tbl_Hesab_Dar_Bime.Name = "ID_tbl_Hesab_Dar_Bime";
            this.ID_tbl_Hesab_Dar_Bime.Visible = false;
            // 
            // frmVam_Bime_Hokm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(379, 207);
            this.Controls.Add(this.dg4);
            this.Name = "frmVam_Bime_Hokm";
            this.Text = "حساب های معین و تفصیل بیمه وام و مزایای مستقیم و یا غیر مستقیم";
            ((System.ComponentModel.ISupportInitialize)(this.dg4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dg4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Dar_Bime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Dar_Bime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Dar_Bime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Dar_Bime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Dar_Bime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Dar_Bime;
    }
}
