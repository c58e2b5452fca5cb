/*
 * Holds the state shared by the purchase-invoice form's partial-class files. This includes
 * data-layer helper objects reused for every call, scratch DataTables that each query overwrites,
 * and the invoice id passed to the constructor. String fields act as flags that record the outcome
 * of a save and whether a suspend was requested. Values set by one save, such as the linked tbl_S1
 * id, stay on the form for the next one.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Kharid : Form
    {
        /// <summary>
        /// Shared loop counter that the update method reuses for each grid and table loop in turn.
        /// Those loops therefore run one after another and never nest on it.
        /// </summary>
        int i = 0;
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Haz_Fact_Class hazine_Fact_class = new ClassLayer.Factor.tbl_Haz_Fact_Class();
        System.Data.DataTable dtSetting_Hesab = new System.Data.DataTable();
        ClassLayer.Factor.tbl_F_Kh factor_Kharid_class = new ClassLayer.Factor.tbl_F_Kh();
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        double Mablagh = 0;
        /// <summary>
        /// Id of the linked tbl_S1 record. A value of 0 makes the update create a new record and
        /// store its id here, so the value carries over to later saves.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        string Save_Final_Factor = "Is_Saved";
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        long ID_tbl_PA = 0;
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        string Close_This_Page_Without_Update = "Close_With_Update";
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        System.Data.DataTable dt_Old_S = new System.Data.DataTable();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Anbar_Class anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();
        string C_B_frm = "";
        long ID_tbl_F_Kh1 = 0;
        ClassLayer.Factor.tbl_Barname_Class Barname_Class = new ClassLayer.Factor.tbl_Barname_Class();
        /// <summary>
        /// Holds "yes" or "no". "yes" makes the update mark the invoice and its lines suspended and
        /// delete the linked tbl_S1 record instead of reposting it.
        /// </summary>
        string Save_Factor_For_Suspending = "no";
        System.Data.DataTable dtOld_Factor = new System.Data.DataTable();
        long ID_tbl_G1 = 0;
        double Old_Mablagh_Pardakht_Factor = 0;
        double Takhfif_Nagdi_Megdar = 0;
        string Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
        double Old_Takhfif_Nagdi_Megdar = 0;
        double Old_Takhfif_Nagdi_Darsad = 0;
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();
        /// <summary>
        /// Opens the purchase invoice with this ID; 0 opens a new one.
        /// </summary>
        public frmFactor_Kharid(long ID_tbl_F_Kh2)
        {
            ID_tbl_F_Kh1 = ID_tbl_F_Kh2;
            InitializeComponent();
        }
    }
}
