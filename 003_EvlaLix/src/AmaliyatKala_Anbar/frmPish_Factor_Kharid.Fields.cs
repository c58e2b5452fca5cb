using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Kharid : Form
    {
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        DevComponents.DotNetBar.Controls.DataGridViewX DG;
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSetting_Hesab = new System.Data.DataTable();
        ClassLayer.Factor.tbl_F_Kh factor_Kharid_class = new ClassLayer.Factor.tbl_F_Kh();
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        double Mablagh = 0;
        DorlaRex.Cyvivan_TexBoxs txtMbg_Arz;
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        DorlaRex.Cyvivan_TexBoxs txtTakhfif_Nagdi_Megdar_Factor;
        double[] Tedad_Radif_Str;
        DorlaRex.Cyvivan_TexBoxs TCount_Kol_Mablagh2;
        DorlaRex.Cyvivan_TexBoxs TMablagh_Avarez;
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        DevComponents.DotNetBar.Controls.TextBoxX txtDev_Code_TarafHesab;
        DorlaRex.Cyvivan_TexBoxs TMablagh_Maliyat;
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        DorlaRex.Cyvivan_TexBoxs txtMAm_Megdar;
        string Save_Final_Factor = "Is_Saved";
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        DorlaRex.Cyvivan_TexBoxs TBagimande;
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala;
        DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala;
        DorlaRex.Cyvivan_TexBoxs txtKol_Tedad_Asli;
        DorlaRex.Cyvivan_TexBoxs txtKol_Tedad_Farei;
        DorlaRex.Cyvivan_TexBoxs txtDesc_Factor;
        DorlaRex.Cyvivan_TexBoxs txtShomare_Sofaresh;
        DorlaRex.Cyvivan_TexBoxs txtShomare_Rasid_Anbar;
        DorlaRex.Cyvivan_TexBoxs txtShomare_Factor_TarafHesab;
        DorlaRex.Cyvivan_TexBoxs txtMablagh_Koll;
        private System.Windows.Forms.ComboBox cmbTarafHesab_Factor;
        private System.Windows.Forms.TextBox txtID_tbl_Arz;
        private System.Windows.Forms.CheckBox chkArz;
        private System.Windows.Forms.TextBox tID_tbl_TarafHesab;
        private System.Windows.Forms.RadioButton rdoKharid_Dakheli;
        private System.Windows.Forms.RadioButton rdoKharid_Varedaty;
        private System.Windows.Forms.ComboBox cmbNumber_Factor;
        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.Label TMablagh_Takhfif_RadifHaye_KalaHa;
        private System.Windows.Forms.TextBox T1;
        private System.Windows.Forms.TextBox T2;
        private System.Windows.Forms.TextBox T3;
        private System.Windows.Forms.TextBox T4;
        private System.Windows.Forms.TextBox T5;
        private System.Windows.Forms.TextBox T6;
        private System.Windows.Forms.TextBox T7;
        private System.Windows.Forms.TextBox TDate_Create;
        private System.Windows.Forms.CheckBox chkFactor_Controled;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave_Nesye;
        long ID_tbl_P_Kh1 = 0;
        ClassLayer.Factor.tbl_P_Kh_Class Pish_Factor = new ClassLayer.Factor.tbl_P_Kh_Class();
        private System.Windows.Forms.MaskedTextBox TDate_Factor;
        System.Data.DataTable dtOld_Factor = new System.Data.DataTable();
        private DorlaRex.Cyvivan_TexBoxs THazine_Factor;
        private System.Windows.Forms.TextBox txtNumber_Factor_Kharid;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Koly_Megdar_Factor;
        private System.Windows.Forms.Button btnConvert_To_Factor_Kharid;
        string[] arr_Vahed;
        double[] Old_Takhfif_Radif_Megdar_Kala;
        double[] Old_Takhfif_Radif_Megdar_Kala2;
        double[] Old_Takhfif_Radif_Darsad_Kala;
        double[] Old_Takhfif_Radif_Darsad_Kala2;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala2;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala2;
        private DorlaRex.Cyvivan_TexBoxs txtMaliyat;
        private DorlaRex.Cyvivan_TexBoxs txtAvarez;
        private System.Windows.Forms.ComboBox cmbTyp_Haz;
        private System.Windows.Forms.CheckBox chkHaz_Shekan;
        System.Data.DataTable dthazine = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Anbar_Class anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();
        double Takhfif_Nagdi_Megdar = 0;
        string Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
        double Old_Takhfif_Nagdi_Megdar = 0;
        double Old_Takhfif_Nagdi_Darsad = 0;
        double Old_Mablagh_Pardakht_Factor = 0;
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Nagdi_Darsad_Factor;
        private System.Windows.Forms.TextBox TCount_Kol_Mablagh3;
        private DorlaRex.Cyvivan_TexBoxs txtMablagh_Khales_Radif;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Takhfifat;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtSearch;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSearch;
        /// <summary>
        /// Opens the purchase pro-forma with this ID; 0 opens a new one.
        /// </summary>
        public frmPish_Factor_Kharid(long ID_tbl_P_Kh2)
        {
            ID_tbl_P_Kh1 = ID_tbl_P_Kh2;
            InitializeComponent();
        }
    }
}
