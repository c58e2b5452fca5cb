using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani : Form
    {
        string Type_AM1 = "";
        string[] arr_Vahed;
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();

        /// <summary>
        /// Opens the consignment document with this ID (0 for a new one) of the given table:
        /// "tbl_Am_D_Nz_Ma" (goods of others held by us) or "tbl_BAm_D_Nz_Ma" (their return).
        /// </summary>
        public frmFactor_Amani(long ID_tbl_AM2, string Type_AM2)
        {
            ID_tbl_AM1 = ID_tbl_AM2;
            Type_AM1 = Type_AM2;
            InitializeComponent();
        }
    }
}
