/*
 * Holds the state of one sales invoice form that its other partial parts share: empty DataTables,
 * helper objects, running amounts and string or bool flags. It also holds the constructor, which
 * records which invoice to open. Every field is an instance field, so each open form gets its own
 * tables and amounts, and nothing carries over from one invoice to the next. Field initializers
 * run before the constructor body, so all of these objects exist before InitializeComponent builds
 * the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        int i = 0;
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSetting_Hesab = new System.Data.DataTable();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Factor.tbl_FF_Class factor_Forosh_class = new ClassLayer.Factor.tbl_FF_Class();
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        /// <summary>
        /// This has no initializer, and the constructor sets it before anything else, so it holds
        /// the caller's value rather than the default zero.
        /// </summary>
        long ID_FF1;
        long Variable_ID_tbl_S1 = 0;
        /// <summary>
        /// The amount fields are double, so sums of them are binary floating point and can carry
        /// small rounding errors, such as 0.1 + 0.2 giving 0.30000000000000004.
        /// </summary>
        double Mablagh = 0;
        ClassLayer.Factor.tbl_Haz_Fact_Class hazine_Fact_class = new ClassLayer.Factor.tbl_Haz_Fact_Class();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        string Save_Final_Factor = "Is_Saved";
        double Mablagh_Bahaye_Tamam_Shode = 0;
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        System.Data.DataTable dt_Old_S = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        string Close_This_Page_Without_Update = "Close_With_Update";
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        System.Data.DataTable dtKhodro = new System.Data.DataTable();
        long ID_tbl_DA = 0;
        ClassLayer.Factor.tbl_Anbar_Class anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();
        bool First_Load_Page = true;
        ClassLayer.Factor.tbl_Barname_Class Barname_Class = new ClassLayer.Factor.tbl_Barname_Class();
        ClassLayer.Factor.tbl_DarAmad_Factor_Class DarAmad_Class = new ClassLayer.Factor.tbl_DarAmad_Factor_Class();
        double Profit_Factor = 0;
        System.Data.DataTable dtOld_Factor = new System.Data.DataTable();
        string Save_Factor_For_Suspending = "no";
        double Mablagh_Kala_Javayez_Jensi = 0;
        /// <summary>
        /// Unlike the other tables, this one has no initializer and stays null until it is
        /// assigned. Reading its Rows or Columns before then throws a NullReferenceException.
        /// </summary>
        System.Data.DataTable dtPartner_Branch;
        System.Data.DataTable dtComp_Barbari = new System.Data.DataTable();
        System.Data.DataTable dtDarAmad = new System.Data.DataTable();
        System.Data.DataTable dtHazine = new System.Data.DataTable();
        System.Data.DataTable dtBarname = new System.Data.DataTable();
        long ID_tbl_G1 = 0;
        double Takhfif_Nagdi_Megdar = 0;
        string Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
        double Old_Takhfif_Nagdi_Megdar = 0;
        double Old_Takhfif_Nagdi_Darsad = 0;
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();
        double Old_Mablagh_Pardakht_Factor = 0;
        /// <summary>
        /// Opens the sales invoice with this ID; 0 opens a new one. Load reads ID_FF1.
        /// </summary>
        public frmFactor_Forosh_Pro(long ID_FF2)
        {
            // This is set before InitializeComponent, so any handler that InitializeComponent
            // triggers sees the requested ID rather than zero.
            ID_FF1 = ID_FF2;
            InitializeComponent();
        }
    }
}
