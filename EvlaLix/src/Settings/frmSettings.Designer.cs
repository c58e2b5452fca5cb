namespace EvlaLix.Settings
{
    partial class frmSettings
    {
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBargasht_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Bargasht_Khed;
    }
}
