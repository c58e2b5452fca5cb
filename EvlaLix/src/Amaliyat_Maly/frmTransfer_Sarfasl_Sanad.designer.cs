namespace EvlaLix.Amaliyat_Maly
{
    partial class frmTransfer_Sarfasl_Sanad
    {
        private DevComponents.DotNetBar.Controls.DataGridViewX dg2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_To_Tafsil;
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class;
        System.Data.DataTable dtSearch;
    }
}
