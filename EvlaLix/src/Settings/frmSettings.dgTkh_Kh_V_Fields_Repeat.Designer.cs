namespace EvlaLix.Settings
{
    public partial class frmSettings
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_Kh_V;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTkh_Kh_V;
    }
}
