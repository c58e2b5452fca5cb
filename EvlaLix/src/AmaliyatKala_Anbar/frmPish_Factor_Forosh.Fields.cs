/*
 * Holds the state that the sales quote form's methods share: business objects reused for every row
 * they write, DataTables loaded during a save, running totals, status strings and the controls.
 * Objects such as s2_class and Aglam_Factor_class are reused, so a value set for one row stays
 * until it is set again or cleared with Set_Arz_Fields. The conversion handler writes
 * Save_Final_Factor, ID_tbl_S1_Factor_Forosh, Mablagh_Bahaye_Tamam_Shode and Profit_Factor, so
 * afterwards they describe the last attempt. The constructor only stores the quote ID and builds
 * the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Forosh : Form
    {
        /// <summary>
        /// Reused for every tbl_S2 row the conversion writes; each row sets its account, amount and
        /// link fields again, and Set_Arz_Fields clears the currency fields between rows.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        /// <summary>
        /// Filled from Sett_F at the start of a conversion. Every account lookup reads row 0, so an
        /// empty result makes the first lookup throw.
        /// </summary>
        System.Data.DataTable dtSetting_Hesab = new System.Data.DataTable();
        /// <summary>
        /// One header object for the invoice; its currency fields are cleared with Set_Arz_Fields
        /// before new values are set.
        /// </summary>
        ClassLayer.Factor.tbl_FF_Class factor_Forosh_class = new ClassLayer.Factor.tbl_FF_Class();
        /// <summary>
        /// One line object reused for every grid row of the invoice.
        /// </summary>
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        DorlaRex.Cyvivan_TexBoxs txtMbg_Arz;
        /// <summary>
        /// Quantities index-aligned with DG rows: entry i belongs to row i, and the conversion
        /// reads it for each row.
        /// </summary>
        double[] Tedad_Radif_Str;
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Factor.tbl_Haz_Forosh_Class hazine_class = new ClassLayer.Factor.tbl_Haz_Forosh_Class();
        DorlaRex.Cyvivan_TexBoxs TMablagh_Avarez;
        DorlaRex.Cyvivan_TexBoxs txtTakhfif_Nagdi_Megdar_Factor;
        DorlaRex.Cyvivan_TexBoxs txtMablagh_Koll;
        /// <summary>
        /// Summed over the lines during a conversion and reset to 0 at the start of the line loop.
        /// It is posted once, rounded, as the cost debit.
        /// </summary>
        double Mablagh_Bahaye_Tamam_Shode = 0;
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Holds Is_Saved or Not_Saved. The conversion reads it again after
        /// Update_Factor_And_Sanad_Function returns true.
        /// </summary>
        string Save_Final_Factor = "Is_Saved";
        DorlaRex.Cyvivan_TexBoxs TMablagh_Maliyat;
        double[] Old_Takhfif_Radif_Megdar_Kala;
        DorlaRex.Cyvivan_TexBoxs TCount_Kol_Mablagh2;
        DorlaRex.Cyvivan_TexBoxs TBagimande;
        double[] Old_Takhfif_Radif_Megdar_Kala2;
        DorlaRex.Cyvivan_TexBoxs txtPorsant_Bzy;
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        double[] Old_Takhfif_Radif_Darsad_Kala;
        double[] Old_Takhfif_Radif_Darsad_Kala2;
        DevComponents.DotNetBar.Controls.TextBoxX txtDev_Code_TarafHesab;
        ClassLayer.Factor.tbl_Anbar_Class anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();
        System.Windows.Forms.ToolStripMenuItem mnuPrint;
        DorlaRex.Cyvivan_TexBoxs txtKol_Tedad_Asli;
        DorlaRex.Cyvivan_TexBoxs txtKol_Tedad_Farei;
        DorlaRex.Cyvivan_TexBoxs txtDesc_Factor;
        DorlaRex.Cyvivan_TexBoxs txtShomare_Sofaresh;
        DorlaRex.Cyvivan_TexBoxs txtShomare_Rasid_Anbar;
        DorlaRex.Cyvivan_TexBoxs txtPf_F;
        private System.Windows.Forms.TextBox txtID_tbl_Arz;
        private System.Windows.Forms.CheckBox chkArz;
        private System.Windows.Forms.ComboBox cmbNumber_Factor;
        private System.Windows.Forms.CheckBox chkHaz_Shekan;
        private System.Windows.Forms.RadioButton rdoForosh_Khareji;
        private System.Windows.Forms.RadioButton rdoForosh_Dakheli;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_Bzy;
        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.ComboBox cmbTyp_Haz;
        private System.Windows.Forms.Label TMablagh_Takhfif_RadifHaye_KalaHa;
        private System.Windows.Forms.Button btnDetail_TarafHesab;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.TextBox txtDate_Create;
        private System.Windows.Forms.CheckBox chkFactor_Controled;
        /// <summary>
        /// Starts empty, so the tax deduction in the conversion is skipped until a load fills it;
        /// the conversion reloads it before posting the charge rows.
        /// </summary>
        System.Data.DataTable dthazine = new System.Data.DataTable();
        /// <summary>
        /// Voucher ID drawn from the year's sequence during conversion; the catch sets it back to
        /// 0.
        /// </summary>
        long ID_tbl_S1_Factor_Forosh = 0;
        private DorlaRex.Cyvivan_TexBoxs THazine_Factor;
        /// <summary>
        /// Sum of line profits from the conversion loop; it is stored, rounded, only when
        /// cost-of-goods posting is on.
        /// </summary>
        double Profit_Factor = 0;
        ClassLayer.Factor.tbl_PF_Class Pish_factor_Forosh_class = new ClassLayer.Factor.tbl_PF_Class();
        /// <summary>
        /// The quote lines as loaded. The conversion builds its log text from these rows, not from
        /// DG.
        /// </summary>
        System.Data.DataTable dtOld_Factor = new System.Data.DataTable();
        private System.Windows.Forms.TextBox txtNumber_Factor_Forosh;
        string[] arr_Vahed;
        double Takhfif_Nagdi_Megdar = 0;
        string Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
        double Old_Takhfif_Nagdi_Megdar = 0;
        double Old_Takhfif_Nagdi_Darsad = 0;
        double Old_Mablagh_Pardakht_Factor = 0;
        int i = 0;
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Nagdi_Darsad_Factor;
        private System.Windows.Forms.TextBox TCount_Kol_Mablagh3;
        private DorlaRex.Cyvivan_TexBoxs txtMablagh_Khales_Radif;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Takhfifat;
        private System.Windows.Forms.CheckBox chkIsHavale;
        string Save_Factor_For_Suspending = "no";
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();
        private System.Windows.Forms.Button btnSave_Nesye;
        private System.Windows.Forms.Button btnConvert_To_Factor_Forosh;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtSearch;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSearch;
        private System.Windows.Forms.Label lblTarafHesab_Factor;
        private System.Windows.Forms.Label lblDev_Code_TarafHesab;
        private System.Windows.Forms.Label lblNumber_Factor;
        private System.Windows.Forms.Label lblDate_Factor;
        private System.Windows.Forms.Label lblDate_Create;
        private System.Windows.Forms.Label lblMbg_Arz;
        private System.Windows.Forms.Label lblNumber_Factor_Forosh;
        private System.Windows.Forms.Label lblDesc_Factor;
        private System.Windows.Forms.Label lblShomare_Sofaresh;
        private System.Windows.Forms.Label lblShomare_Rasid_Anbar;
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
        private System.Windows.Forms.Label lblHazine_Factor;
        private System.Windows.Forms.Label lblTyp_Haz;
        private System.Windows.Forms.Label lblMablagh_Koll;
        private System.Windows.Forms.Label lblJam_Takhfifat;
        private System.Windows.Forms.Label lblMablagh_Maliyat;
        private System.Windows.Forms.Label lblCount_Kol_Mablagh2;
        private System.Windows.Forms.Label lblBagimande;
        private System.Windows.Forms.Label lblPf_F;
        private System.Windows.Forms.Label lblPorsant_Bzy;
        private System.Windows.Forms.Label lblCount_Kol_Mablagh3;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label lblT1;
        private System.Windows.Forms.Label lblT2;
        private System.Windows.Forms.Label lblT3;
        private System.Windows.Forms.Label lblT4;
        private System.Windows.Forms.Label lblT5;
        private System.Windows.Forms.Label lblT6;
        private System.Windows.Forms.Label lblT7;
        /// <summary>
        /// Opens the sales pro-forma with this ID (ID_tbl_PF, as the list passes it); 0 opens a new one.
        /// </summary>
        public frmPish_Factor_Forosh(long ID_FF2)
        {
            // Assigned before InitializeComponent runs. The conversion treats a nonzero value as a
            // saved quote and refreshes that quote first.
            ID_PF1 = ID_FF2;
            InitializeComponent();
        }
    }
}
