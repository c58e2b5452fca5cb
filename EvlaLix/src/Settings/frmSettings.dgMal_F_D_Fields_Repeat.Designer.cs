#pragma warning disable IDE1006

namespace EvlaLix.Settings
{
    partial class frmSettings
    {
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_F_D;
    }
}

#pragma warning restore IDE1006
