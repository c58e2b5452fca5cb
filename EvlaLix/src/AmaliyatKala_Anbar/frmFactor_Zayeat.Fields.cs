/*
 * Declares the per-form state of frmFactor_Zayeat: empty data tables and class-layer helper
 * objects made when the form is constructed, references to the text boxes, combo boxes and labels
 * the form works with, and numeric and text fields that start at 0, "" or a fixed word. The
 * constructor records which invoice to open in ID_tbl_Z1 before InitializeComponent builds the
 * controls. The Old_* fields, dt_Old_Update and dtOld_Factor sit beside their current
 * counterparts, so before and after values of a loaded invoice can be held side by side.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Zayeat : Form
    {
        /// <summary>
        /// The DataTable fields are created empty along with the form, so they are never null; a
        /// reload has to clear or replace their contents rather than allocate them.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Has no initializer, so it stays null until something assigns it; code that reaches it
        /// earlier throws a NullReferenceException.
        /// </summary>
        DevComponents.DotNetBar.Controls.DataGridViewX DG;
        /// <summary>
        /// Numeric fields like this one start at 0, so a total built from them with nothing entered
        /// comes out as 0.
        /// </summary>
        double Mablagh = 0;
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        /// <summary>
        /// This array and the Old_* arrays below are only declared, never sized here; they are null
        /// until allocated, and indexing them before that throws.
        /// </summary>
        double[] Tedad_Radif_Str;
        ClassLayer.Factor.tbl_Z_Class factor_Zayeat_class = new ClassLayer.Factor.tbl_Z_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        DorlaRex.Cyvivan_TexBoxs txtPorsant_Bzy;
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        /// <summary>
        /// Held as text rather than a bool, so any check on it compares exact strings and a
        /// misspelled value would match no branch.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        DorlaRex.Cyvivan_TexBoxs TBagimande;
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        DorlaRex.Cyvivan_TexBoxs txtMablagh_Khales_Radif;
        DorlaRex.Cyvivan_TexBoxs txtMablagh_Koll;
        /// <summary>
        /// The record IDs here and ID_tbl_G1, ID_tbl_DA and ID_tbl_Z1 start at 0; ID_tbl_Z1 is
        /// overwritten by the constructor.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        DorlaRex.Cyvivan_TexBoxs txtKol_Tedad_Farei;
        DorlaRex.Cyvivan_TexBoxs TMablagh_Maliyat;
        DorlaRex.Cyvivan_TexBoxs TMablagh_Avarez;
        DorlaRex.Cyvivan_TexBoxs TCount_Kol_Mablagh2;
        long ID_tbl_DA = 0;
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        private System.Windows.Forms.MaskedTextBox txtDate_Factor;
        private System.Windows.Forms.ComboBox cmbNumber_Factor;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_Bzy;
        private System.Windows.Forms.ComboBox cmbTarafHesab_Factor;
        private System.Windows.Forms.ComboBox cmbAnbar;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab;
        private System.Windows.Forms.ComboBox cmbBazaryab;
        private System.Windows.Forms.CheckBox chkHaz_Shekan;
        private System.Windows.Forms.Label TMablagh_Takhfif_RadifHaye_KalaHa;
        private System.Windows.Forms.TextBox TCount_Kol_Mablagh3;
        long ID_tbl_G1 = 0;
        long ID_tbl_Z1 = 0;
        /// <summary>
        /// Both error texts start empty, so an empty value means no message has been recorded.
        /// </summary>
        string Error_Fi = "";
        string Error_From_Tedad = "";
        System.Data.DataTable dtOld_Factor = new System.Data.DataTable();
        private DorlaRex.Cyvivan_TexBoxs THazine_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtDev_Code_TarafHesab;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala2;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala2;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Nagdi_Darsad_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Nagdi_Megdar_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtMaliyat;
        private DorlaRex.Cyvivan_TexBoxs txtAvarez;
        private DorlaRex.Cyvivan_TexBoxs txtKol_Tedad_Asli;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Takhfifat;
        private System.Windows.Forms.ComboBox cmbTyp_Haz;
        private System.Windows.Forms.CheckBox chkArz;
        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.Label lblNumber_Factor;
        private System.Windows.Forms.Label lblDate_Factor;
        private System.Windows.Forms.Label lblTarafHesab_Factor;
        private System.Windows.Forms.Label lblDev_Code_TarafHesab;
        private System.Windows.Forms.Label lblAnbar;
        private System.Windows.Forms.Label lblBazaryab;
        private System.Windows.Forms.Label lblTyp_Haz;
        private System.Windows.Forms.Label lblTakhfif_Radif_Darsad_Kala;
        private System.Windows.Forms.Label lblTakhfif_Radif_Megdar_Kala;
        private System.Windows.Forms.Label lblTakhfif_Radif_Darsad_Kala2;
        private System.Windows.Forms.Label lblTakhfif_Radif_Megdar_Kala2;
        private System.Windows.Forms.Label lblMaliyat;
        private System.Windows.Forms.Label lblAvarez;
        private System.Windows.Forms.Label lblKol_Tedad_Asli;
        private System.Windows.Forms.Label lblMablagh_Khales_Radif;
        private System.Windows.Forms.Label lblTakhfif_Nagdi_Darsad_Factor;
        private System.Windows.Forms.Label lblTakhfif_Nagdi_Megdar_Factor;
        private System.Windows.Forms.Label lblMablagh_Koll;
        private System.Windows.Forms.Label lblJam_Takhfifat;
        private System.Windows.Forms.Label lblHazine_Factor;
        private System.Windows.Forms.Label lblMablagh_Maliyat;
        private System.Windows.Forms.Label lblCount_Kol_Mablagh2;
        private System.Windows.Forms.Label lblBagimande;
        private System.Windows.Forms.Label lblPorsant_Bzy;
        private System.Windows.Forms.Label lblCount_Kol_Mablagh3;
        /// <summary>
        /// These arrays hold one number per line, alongside the current line values kept in the
        /// grid and boxes.
        /// </summary>
        double[] Old_Takhfif_Radif_Megdar_Kala;
        double[] Old_Takhfif_Radif_Megdar_Kala2;
        double[] Old_Takhfif_Radif_Darsad_Kala;
        double[] Old_Takhfif_Radif_Darsad_Kala2;
        double Takhfif_Nagdi_Megdar = 0;
        string Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
        double Old_Takhfif_Nagdi_Megdar = 0;
        double Old_Takhfif_Nagdi_Darsad = 0;
        double Old_Mablagh_Pardakht_Factor = 0;
        System.Data.DataTable dthazine = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Anbar_Class anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();
        /// <summary>
        /// Another text flag; its starting word is "Is_Saved", not "Not_Saved".
        /// </summary>
        string Save_Final_Factor = "Is_Saved";
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();
        /// <summary>
        /// Opens the waste invoice with this ID; 0 opens a new one.
        /// </summary>
        public frmFactor_Zayeat(long ID_tbl_Z2)
        {
            // Stored first, before InitializeComponent builds the controls, so the ID is already
            // in place for anything that runs while they are created.
            ID_tbl_Z1 = ID_tbl_Z2;
            InitializeComponent();
        }
    }
}
