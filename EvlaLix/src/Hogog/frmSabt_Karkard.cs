/*
 * Sets up a data-entry form whose grid gets its designer columns plus columns generated at load
 * time from the rows of tbl_Morakhasi and tbl_Nbt. The form opens either a new entry or, when the
 * constructor receives a positive id, an existing one. Load fills the date box from the current
 * date through ShamsiDate and proposes the next sequence number for the global fiscal year. It
 * then adds the generated columns and checks the fiscal year for closing documents, locking the
 * tools if any exist. The constructor id, the reused dtSearch table and the Fisrt_Page_Load flag
 * carry state between these steps, and Change_Enable_Tools does the locking.
 */
using ClassLayer;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmSabt_Karkard : Form
    {
        #region *** *** *** Controls *** *** ***
        /// <summary>
        /// Grid for the entry rows; besides the designer columns declared below, Load appends up to
        /// two columns per tbl_Morakhasi row and two per tbl_Nbt row.
        /// </summary>
        private DataGridViewX dg;
        private Button btnCopy;
        private Button btnDel_Row;
        private Button btnAdd_Row;
        private Button btnPrint_List;
        private Button btnExport_Excel;
        private Button btnSave;
        private PictureBox pictureDel;
        private ToolTip toolTip1;
        private Button btnDel;
        private GroupPanel Group_Mah;
        private RadioButton rdo12;
        private RadioButton rdo11;
        private RadioButton rdo10;
        private RadioButton rdo1;
        private RadioButton rdo8;
        private RadioButton rdo4;
        private RadioButton rdo9;
        private RadioButton rdo2;
        private RadioButton rdo5;
        private RadioButton rdo6;
        private RadioButton rdo7;
        private RadioButton rdo3;
        private Button btnBack;
        private GroupPanel Group_Search;
        private RadioButton rdoMohasebe_TarafHesab;
        private RadioButton rdoNo_Mohasebe_TarafHesab;
        private RadioButton rdoAll_TarafHesab;
        private DorlaRex.Cyvivan_TexBoxs txtN_Sabt_Karkard;
        private Label label36;
        private Label label37;
        private Label label28;
        private MaskedTextBox txtDt;
        private Label label15;
        private DorlaRex.Cyvivan_TexBoxs txtN_Sabt_Karkard1;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Code_TarafHesab;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private DataGridViewTextBoxColumn ID_tbl_Sdr_Hkm;
        private DataGridViewTextBoxColumn Nam_VSzman;
        private DataGridViewTextBoxColumn ID_tbl_VSzman;
        private DataGridViewTextBoxColumn Karkard_Roz;
        private DataGridViewMaskedTextBoxAdvColumn Karkard_Sat;
        private DataGridViewTextBoxColumn Karkard;
        private DataGridViewTextBoxColumn Karkard_K_Rz;
        private DataGridViewTextBoxColumn Karkard_Roz_Bim;
        private DataGridViewMaskedTextBoxAdvColumn EzefKar_Sat_Sat;
        private DataGridViewMaskedTextBoxAdvColumn EzefKar_Tatil_Sat;
        private DataGridViewMaskedTextBoxAdvColumn Kar_Tatil_Sat;
        private DataGridViewMaskedTextBoxAdvColumn Ezef_Tld_Sat;
        private DataGridViewTextBoxColumn Mamor_Roz;
        private DataGridViewMaskedTextBoxAdvColumn Mamor_Sat;
        private DataGridViewTextBoxColumn Morkhs_Roz;
        private DataGridViewMaskedTextBoxAdvColumn Morkhs_Sat;
        private DataGridViewTextBoxColumn M_R_S;
        private DataGridViewTextBoxColumn M_R_S1;
        private DataGridViewTextBoxColumn Zkh_Morkhs;
        private DataGridViewTextBoxColumn Ghibt_Roz;
        private DataGridViewTextBoxColumn Bimary_Roz;
        private DataGridViewMaskedTextBoxAdvColumn Takhir_Sat;
        private DataGridViewMaskedTextBoxAdvColumn Kasr_Kar_Sat;
        private DataGridViewMaskedTextBoxAdvColumn Kasr_Kar_Sat_Bedon_Tamas;
        private DataGridViewTextBoxColumn Baz_Kh_Morkhs_Roz;
        private DataGridViewMaskedTextBoxAdvColumn Sat_Baz_Kh_Morkhs;
        private DataGridViewTextBoxColumn ID_tbl_Aglm_Sabt_Karkard;
        #endregion

        /// <summary>
        /// Id passed to the constructor; zero or less means a new entry. It decides whether Load
        /// takes the edit path and whether Load ends by calling the search radio handler.
        /// </summary>
        long ID_tbl_Sabt_Karkard1 = 0;
        ClassLayer.Hogog.tbl_Sabt_Karkard_Class Sabt_Karkard_Class = new ClassLayer.Hogog.tbl_Sabt_Karkard_Class();
        ClassLayer.Hogog.tbl_Aglm_Sabt_Karkard_Class aglam_Sabt_Karkard_Class = new ClassLayer.Hogog.tbl_Aglm_Sabt_Karkard_Class();
        ClassLayer.Hogog.tbl_Aglm_NobatKar_Sabt_Karkard_Class NobatKar_Sabt_Karkard_Class = new ClassLayer.Hogog.tbl_Aglm_NobatKar_Sabt_Karkard_Class();
        ClassLayer.Hogog.tbl_Aglm_Morakhasi_Sabt_Karkard_Class Morakhasi_Sabt_Karkard = new ClassLayer.Hogog.tbl_Aglm_Morakhasi_Sabt_Karkard_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class S1_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        #region *** *** *** DataTable *** *** ***
        /// <summary>
        /// Reused scratch table. create_Number_Mohasebe, the tbl_Nbt column loop and both
        /// closed-year checks each overwrite it, so its contents are only valid right after the
        /// query that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dt = new DataTable();
        DataTable dt_Old_Update = new DataTable();
        DataTable dtsodor_Hokm = new DataTable();
        DataTable dtHokm = new DataTable();
        DataTable dtMorakhasi = new DataTable();
        #endregion

        #region ** ** ** Value ** ** **
        int Current_Index_Mah = 0;
        string Current_Text_Mah = "";
        int i = 0;
        string Error = "";
        /// <summary>
        /// Stays true while Load runs. It is cleared before Load's early return and at its normal
        /// end, but stays true if Load throws and the catch runs.
        /// </summary>
        bool Fisrt_Page_Load = true;
        bool is_Save_Final = true;
        #endregion

        public frmSabt_Karkard(long ID_tbl_Sabt_Karkard2)
        {
            // Kept in a field because the Load handler, not the constructor, uses it to choose
            // between new and edit modes.
            this.ID_tbl_Sabt_Karkard1 = ID_tbl_Sabt_Karkard2;
            InitializeComponent();
        }

        private void frmSabt_Karkard_Load(object sender, EventArgs e)
        {
            try
            {

                // The wait cursor is reset on every exit: the early return, the normal end and the
                // catch.
                this.Cursor = Cursors.WaitCursor;

                //----------------------عملیاتProc---------------------
                txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                //----------------------عملیات---------------------
                create_Number_Mohasebe();
                // Handler called directly with null sender and args, so it must not read them; it
                // runs before any generated columns are added.
                rdo1_CheckedChanged(null, null);
                //------------------------مرخصی-------------------------
                dtMorakhasi = S1_Class.select("select * from tbl_Morakhasi");
                // Each tbl_Morakhasi row names its columns from its id, so id 7 gives Morakhasi7
                // and ID_tbl_Morakhasi7. Name and DataPropertyName are equal, so a bound DataTable
                // with those column names fills them.
                for (i = 0; i < dtMorakhasi.Rows.Count; i++)
                {
                    // ستون دقیقه
                    if (dtMorakhasi.Rows[i]["Type_Morakhasi"].ToString() == "0")
                    {
                        DataGridViewTextBoxColumn clm_Morakhasi_Daghighe = new DataGridViewTextBoxColumn();
                        clm_Morakhasi_Daghighe.Name = "Morakhasi" + dtMorakhasi.Rows[i]["ID_tbl_Morakhasi"].ToString();
                        clm_Morakhasi_Daghighe.DataPropertyName = "Morakhasi" + dtMorakhasi.Rows[i]["ID_tbl_Morakhasi"].ToString();
                        clm_Morakhasi_Daghighe.HeaderText = dtMorakhasi.Rows[i]["Nam_Morakhasi"].ToString();

                        dg.Columns.Add(clm_Morakhasi_Daghighe);
                    }
                    // ستون روز
                    if (dtMorakhasi.Rows[i]["Type_Morakhasi"].ToString() == "1")
                    {
                        DataGridViewMaskedTextBoxAdvColumn clm_Morakhasi_Roz = new DataGridViewMaskedTextBoxAdvColumn();
                        clm_Morakhasi_Roz.Name = "Morakhasi" + dtMorakhasi.Rows[i]["ID_tbl_Morakhasi"].ToString();
                        clm_Morakhasi_Roz.DataPropertyName = "Morakhasi" + dtMorakhasi.Rows[i]["ID_tbl_Morakhasi"].ToString();
                        clm_Morakhasi_Roz.HeaderText = dtMorakhasi.Rows[i]["Nam_Morakhasi"].ToString();
                        clm_Morakhasi_Roz.Mask = "###:##";

                        dg.Columns.Add(clm_Morakhasi_Roz);
                    }

                    // ستون آیدی جدول مرخصی
                    DataGridViewTextBoxColumn clm_ID_tbl_Morakhasi = new DataGridViewTextBoxColumn();
                    clm_ID_tbl_Morakhasi.Name = "ID_tbl_Morakhasi" + dtMorakhasi.Rows[i]["ID_tbl_Morakhasi"].ToString();
                    clm_ID_tbl_Morakhasi.DataPropertyName = "ID_tbl_Morakhasi" + dtMorakhasi.Rows[i]["ID_tbl_Morakhasi"].ToString();
                    clm_ID_tbl_Morakhasi.HeaderText = "آیدی جدول مرخصی";
                    clm_ID_tbl_Morakhasi.Visible = false;

                    dg.Columns.Add(clm_ID_tbl_Morakhasi);
                }
                //------------------------نوبت-------------------------
                dtSearch = S1_Class.select("select * from tbl_Nbt");
                // Same naming rule as above: each tbl_Nbt row gives one visible and one hidden
                // column, so id 3 gives Nobat3 and ID_tbl_Nbt3.
                for (i = 0; i < dtSearch.Rows.Count; i++)
                {
                    DataGridViewTextBoxColumn clm_Nobat = new DataGridViewTextBoxColumn();
                    clm_Nobat.Name = "Nobat" + dtSearch.Rows[i]["ID_tbl_Nbt"].ToString();
                    clm_Nobat.DataPropertyName = "Nobat" + dtSearch.Rows[i]["ID_tbl_Nbt"].ToString();
                    clm_Nobat.HeaderText = dtSearch.Rows[i]["Nam_Nbt"].ToString();

                    dg.Columns.Add(clm_Nobat);

                    // ستون آیدی جدول نوبت
                    DataGridViewTextBoxColumn clm_ID_tbl_Nbt = new DataGridViewTextBoxColumn();
                    clm_ID_tbl_Nbt.Name = "ID_tbl_Nbt" + dtSearch.Rows[i]["ID_tbl_Nbt"].ToString();
                    clm_ID_tbl_Nbt.DataPropertyName = "ID_tbl_Nbt" + dtSearch.Rows[i]["ID_tbl_Nbt"].ToString();
                    clm_ID_tbl_Nbt.HeaderText = "آیدی جدول نوبت";
                    clm_ID_tbl_Nbt.Visible = false;

                    dg.Columns.Add(clm_ID_tbl_Nbt);
                }
                //------------------------ویرایش-------------------------
                if (ID_tbl_Sabt_Karkard1 > 0)
                {
                    // Change_Enable_Tools(false) also makes the grid read-only, so the next lines
                    // turn editing back on and re-enable the row, save, delete, export and print
                    // buttons. For an existing record the date box, the month and search groups
                    // and btnCopy stay disabled.
                    Change_Enable_Tools(false);

                    dg.ReadOnly = false;

                    btnAdd_Row.Enabled = true;
                    btnDel_Row.Enabled = true;
                    btnSave.Enabled = true;
                    btnDel.Enabled = true;
                    btnExport_Excel.Enabled = true;
                    btnPrint_List.Enabled = true;

                    // Runs only after every generated column has been added to dg.
                    Load_Information();
                }

                //----------------------بررسی سال مالی بسته شده-------------------
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSabt_Karkard");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    this.Cursor = Cursors.Default;
                    Fisrt_Page_Load = false;
                    return;
                }
                // A Bastan_HesabHaye_Sod_Zyany row also locks the form and warns, but Load
                // continues, so for a new entry the handler below still runs.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSabt_Karkard");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }

                Fisrt_Page_Load = false;

                // Runs only for a new entry and only after Fisrt_Page_Load is false; like
                // rdo1_CheckedChanged, it is called with null arguments.
                if (ID_tbl_Sabt_Karkard1 <= 0)
                    rdoNo_Mohasebe_TarafHesab_CheckedChanged(null, null);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above lands here: the message is shown and the cursor
                // reset, while columns and state set before the failure remain.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Proposes the next sequence number as one more than the stored maximum for the global
        /// fiscal year, so a maximum of 41 gives 42. With no records, max returns a null, ToString
        /// gives an empty string and the box gets 1.
        /// </summary>
        private void create_Number_Mohasebe()
        {
            try
            {
                dtSearch = S1_Class.select("select max(N_Sabt_Karkard) as Last_N_Sabt_Karkard from tbl_Sabt_Karkard where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Sabt_Karkard"].ToString() != "")
                    txtN_Sabt_Karkard.Text = (int.Parse(dtSearch.Rows[0]["Last_N_Sabt_Karkard"].ToString()) + 1).ToString();
                else
                    txtN_Sabt_Karkard.Text = "1";
            }
            catch (Exception ex)
            {
                // Errors, including a stored maximum that int.Parse cannot read or that overflows
                // int, are reported here and leave the box's text unchanged.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sets the date box, the month and search groups and seven buttons to var, but always
        /// makes dg read-only. A caller that wants an editable grid must set dg.ReadOnly after this
        /// call, as Load's edit path does.
        /// </summary>
        private void Change_Enable_Tools(bool var)
        {
            txtDt.Enabled = var;
            Group_Mah.Enabled = var;
            Group_Search.Enabled = var;
            dg.ReadOnly = true;

            btnSave.Enabled = var;
            btnDel.Enabled = var;
            btnCopy.Enabled = var;
            btnAdd_Row.Enabled = var;
            btnDel_Row.Enabled = var;
            btnExport_Excel.Enabled = var;
            btnPrint_List.Enabled = var;
        }
    }
}
