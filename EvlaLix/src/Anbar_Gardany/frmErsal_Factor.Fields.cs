/*
 * Holds the state of the dispatch form. This covers the ids it was opened with, the text flags
 * that track whether the dispatch is saved, the tables that hold the loaded dispatch, and one
 * reusable data-class instance per table it writes. The load, selection, save, delete and print
 * handlers in the other parts all read and write these fields. Each data-class instance has its
 * properties set just before each call, so one instance serves every row of a save loop. The
 * controls declared here are the form's inputs, lists, grids and labels.
 */
namespace EvlaLix.Anbar_Gardany
{
    public partial class frmErsal_Factor : System.Windows.Forms.Form
    {
        /// <summary>
        /// ID_tbl_Ers2 is the saved dispatch to open, or 0 for a new one, and ID_tbl_F2 is kept in
        /// ID_tbl_F_Call_This_Page. Both are stored before InitializeComponent, so they are already
        /// set when the Load handler reads ID_tbl_Ers1.
        /// </summary>
        public frmErsal_Factor(long ID_tbl_Ers2, long ID_tbl_F2, string Type_F2, string Name_Form_Call2)
        {
            ID_tbl_Ers1 = ID_tbl_Ers2;
            ID_tbl_F_Call_This_Page = ID_tbl_F2;
            InitializeComponent();
        }
        ClassLayer.Anbar_Gardany.tbl_Ers_Aglm_Class Aglma_ersal_class = new ClassLayer.Anbar_Gardany.tbl_Ers_Aglm_Class();
        /// <summary>
        /// Starts as Close_With_Update. The delete handler sets it to Close_Without_Update when the
        /// dispatch is found to be gone from the database.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        ClassLayer.Anbar_Gardany.tbl_Ers_Class Ersal_class = new ClassLayer.Anbar_Gardany.tbl_Ers_Class();
        /// <summary>
        /// Zero while the dispatch is unsaved. The Load handler loads when it is positive, the save
        /// handler chooses insert or edit by it and sets it to the new header id, and delete puts
        /// it back to 0.
        /// </summary>
        long ID_tbl_Ers1 = 0;
        long ID_tbl_F_Call_This_Page = 0;
        /// <summary>
        /// Either Not_Saved or Is_Saved. It becomes Is_Saved after a load or a successful save, and
        /// goes back to Not_Saved on any failure and after a delete.
        /// </summary>
        string Save_Final_Ersal = "Not_Saved";
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The loaded dispatch from Proc_tbl_Ers Load_Dt, one row per line with the header columns
        /// repeated. Delete walks it to unlink invoices, and the save catch block uses its row
        /// count to decide whether ID_tbl_Ers1 goes back to 0.
        /// </summary>
        System.Data.DataTable dtOld_Ersal_Factor = new System.Data.DataTable();
        /// <summary>
        /// Scratch table reused by numbering, duplicate checks, id read-backs and printing. Its
        /// content only holds until the next call replaces it.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Last-update stamp of the loaded record from Proc_Public Select_Last_Up, re-read after
        /// each load and save.
        /// </summary>
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        /// <summary>
        /// One instance per invoice table. Save sets _ID_tbl_Ers to the dispatch id, and delete
        /// sets it to 0, before Update_ID_tbl_Ers_Taransaction writes it onto each carried invoice.
        /// </summary>
        ClassLayer.Factor.tbl_BB_Class factor_Bargasht_AZ_Kharid_class = new ClassLayer.Factor.tbl_BB_Class();
        ClassLayer.Factor.tbl_FF_Class factor_Forosh_class = new ClassLayer.Factor.tbl_FF_Class();
        ClassLayer.Factor.tbl_Z_Class factor_Zayeat_class = new ClassLayer.Factor.tbl_Z_Class();
        /// <summary>
        /// kala_class runs the plain selects for the lists and the invoice rows. The values those
        /// queries name are added to its cmd.Parameters first.
        /// </summary>
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbKhodro;
        private System.Windows.Forms.ComboBox cmbNumber_Factor;
        private System.Windows.Forms.ComboBox cmbTarafHesab_TahvilDahande;
        private System.Windows.Forms.ComboBox cmbTarafHesab_TahvilGirande;
        private System.Windows.Forms.ComboBox cmbType_Factor;
        /// <summary>
        /// Dispatch lines, one per invoice goods row, addressed by column name. AutoGenerateColumns
        /// is turned off on load because rows are filled cell by cell.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        /// <summary>
        /// One summary row per invoice added to the dispatch, bound to a DataTable built from each
        /// invoice's first goods row.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgFactor;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kodro;
        private System.Windows.Forms.MaskedTextBox txtDate_Daryaft;
        private System.Windows.Forms.MaskedTextBox txtDate_Ersal;
        private DorlaRex.Cyvivan_TexBoxs txtDc_Ers;
        private System.Windows.Forms.TextBox txtDesc_Kodro;
        private DorlaRex.Cyvivan_TexBoxs txtHadaksar_Hajm_Ersal_Kodro;
        private DorlaRex.Cyvivan_TexBoxs txtHadaksar_Vazn_Ersal_Kodro;
        /// <summary>
        /// The txtID_ boxes hold ids as text, "0" when nothing is chosen. Save parses them with
        /// int.Parse or long.Parse, so they must stay numeric.
        /// </summary>
        private System.Windows.Forms.TextBox txtID_tbl_Factor;
        private System.Windows.Forms.TextBox txtID_tbl_Khod;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_TahvilDahande;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_TahvilGirande;
        private System.Windows.Forms.TextBox txtJ_Haj_Ers;
        private System.Windows.Forms.TextBox txtJ_Vz_Ers;
        private DorlaRex.Cyvivan_TexBoxs txtName_Ranande;
        private System.Windows.Forms.TextBox txtNumber_Ers;
        private DorlaRex.Cyvivan_TexBoxs txtShomare_Pelak_Kodro;
        /// <summary>
        /// Sum of Tedad_Ers over all grid rows, recomputed each time Add_Row_Ersal adds a row.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Ers;
        private System.Windows.Forms.TextBox txtTime_Daryaft;
        private System.Windows.Forms.TextBox txtTime_Ersal;
        private DorlaRex.Cyvivan_TexBoxs txtVazn_Kodro;
        private System.Windows.Forms.Label lblNumber_Ers;
        private System.Windows.Forms.Label lblType_Factor;
        private System.Windows.Forms.Label lblNumber_Factor;
        private System.Windows.Forms.Label lblDate_Ersal;
        private System.Windows.Forms.Label lblTime_Ersal;
        private System.Windows.Forms.Label lblTedad_Ers;
        private System.Windows.Forms.Label lblDate_Daryaft;
        private System.Windows.Forms.Label lblTime_Daryaft;
        private System.Windows.Forms.Label lblJ_Haj_Ers;
        private System.Windows.Forms.Label lblTarafHesab_TahvilDahande;
        private System.Windows.Forms.Label lblTarafHesab_TahvilGirande;
        private System.Windows.Forms.Label lblJ_Vz_Ers;
        private System.Windows.Forms.Label lblKhodro;
        private System.Windows.Forms.Label lblName_Ranande;
        private System.Windows.Forms.Label lblCode_Kodro;
        private System.Windows.Forms.Label lblShomare_Pelak_Kodro;
        private System.Windows.Forms.Label lblVazn_Kodro;
        private System.Windows.Forms.Label lblHadaksar_Vazn_Ersal_Kodro;
        private System.Windows.Forms.Label lblHadaksar_Hajm_Ersal_Kodro;
        private System.Windows.Forms.Label lblDesc_Kodro;
        private System.Windows.Forms.Label lblDc_Ers;
    }
}
