namespace EvlaLix.Settings
{
    partial class frmSettings
    {
        private DevComponents.DotNetBar.Controls.DataGridViewX dgJayeze_F_V;

        #region Windows Form Designer generated code
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Jayeze_F_V;
        #endregion
    }
}
