namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam : System.Windows.Forms.Form
    {
        private System.Windows.Forms.RadioButton rdoNot_Send;

        private System.Windows.Forms.ComboBox cmbType_Sorathesab;
        private System.Windows.Forms.ComboBox cmbSubject_Sorathesab;
        private System.Windows.Forms.ComboBox cmbSubject_Sorathesab_Khed;
        private System.Windows.Forms.ComboBox cmbType_Sorathesab_Khed;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKhed;
        private System.Windows.Forms.ComboBox cmbDel_From_Samane_Forosh_Khed;
        private System.Windows.Forms.ComboBox cmbOlgo;
        private System.Windows.Forms.ComboBox cmbOlgo_Khed;

        private System.Windows.Forms.DataGridViewTextBoxColumn inno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sstid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Samane_Moadayan;

        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_Forosh_Khed;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type_Tasviye1_Khed;

        private System.Windows.Forms.DataGridViewTextBoxColumn N_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_FF_KHed;

        private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class;
        private ClassLayer.Amaliyat_Maly_Class.tbl_Samane_Moadayan_Class Samane;
        private ClassLayer.ShamsiDate Shamsi_Date;
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class;
        private System.Data.DataTable dtompany;
        private System.Data.DataTable dtSearch;
        private System.Data.DataTable dtSearch1;
        private string Where_Querey_In_Forosh_Khed;

        private int i;
    }
}
