/*
 * A Windows Forms screen that either prepares a new entry, when the constructor gets 0, or opens a
 * stored one by its id. On load it proposes the next number in the current fiscal year and seeds
 * two one-row account grids from tbl_Sarfasl by fixed codes. For a stored record, Load_Information
 * fills dg and selects the month radio button. Queries go through S1_Class.select or
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors into shared DataTable fields that later steps read.
 * Before editing, the code checks the linked voucher's state and whether the fiscal year has
 * Ekhtetamye or Bastan_HesabHaye_Sod_Zyany documents; a match disables the tools through
 * Change_Enable_Tools(false).
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : Form
    {
        /// <summary>
        /// Holds the month selection; it is disabled for a stored record and by
        /// Change_Enable_Tools(false), so the month cannot be changed then.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel Group_Mah;
        /// <summary>
        /// The twelve month buttons rdo1 to rdo12 match values 1 to 12 of the stored Mh column,
        /// which Load_Information maps onto them.
        /// </summary>
        private System.Windows.Forms.RadioButton rdo12;
        private System.Windows.Forms.RadioButton rdo11;
        private System.Windows.Forms.RadioButton rdo10;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.RadioButton rdo8;
        private System.Windows.Forms.RadioButton rdo4;
        private System.Windows.Forms.RadioButton rdo9;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo5;
        private System.Windows.Forms.RadioButton rdo6;
        private System.Windows.Forms.RadioButton rdo7;
        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDel;
        /// <summary>
        /// Main grid, one row per row of dtOld. Rows.Add fills cells by position, so the 17 values
        /// in Load_Information line up with the 17 column fields below only while the grid keeps
        /// that column order.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnView_Sanad;
        /// <summary>
        /// Shows the entry number: create_Number proposes it and Load_Information replaces it with
        /// the stored number.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtN_Zkh_Morkhs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Seeded in the Load handler with one row for account code 210602, or a blank row if that
        /// code is missing.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBes_Zkh_Morkhs;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The 17 column fields from here to ID_tbl_Aglm_Zkh_BazKh_Morkhs are listed in the same
        /// order as the values Load_Information passes to dg.Rows.Add.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn Ted_Mande_Morks_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ted_Mande_Morks_Sat;
        private DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn Ted_Morks_Str;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ted_Morks_Rz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ted_Morks_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sdr_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_VSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sat_Kar_Yek_Rz_Kaml;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hog_P_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Aglm_Zkh_BazKh_Morkhs;
        /// <summary>
        /// Seeded in the Load handler with one row for account code 510421, or a blank row if that
        /// code is missing.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBed_Zkh_Morkhs;
        /// <summary>
        /// Each account grid gets six values per row in this order: code, name, two blank cells,
        /// source table name and id.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Moein_Bed_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Moein_Bed_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Tafsil_Bed_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Tafsil_Bed_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Self_Bed_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Self_Bed_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Moein_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Moein_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Tafsil_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Tafsil_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Self_Zkh_Morkhs;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Self_Zkh_Morkhs;
        /// <summary>
        /// Container for designer-created components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Id of the stored record; 0 means a new entry. Both load methods reset it to 0 when the
        /// record cannot be found, and Load_Information also resets it on an error.
        /// </summary>
        long ID_tbl_Zkh_Morkhs1 = 0;

        ClassLayer.Hogog.tbl_Zkh_Morkhs_Class Zkh_Morkhs_Class = new ClassLayer.Hogog.tbl_Zkh_Morkhs_Class();
        ClassLayer.Hogog.tbl_Aglm_Zkh_BazKh_Morkhs_Class Aglm_Zkh_Class = new ClassLayer.Hogog.tbl_Aglm_Zkh_BazKh_Morkhs_Class();
        ClassLayer.Hogog.tbl_Aglm_Riz_Zkh_BazKh_Morkhs_Class Aglm_Riz_Zkh_Class = new ClassLayer.Hogog.tbl_Aglm_Riz_Zkh_BazKh_Morkhs_Class();
        /// <summary>
        /// Its select method takes a raw SQL string; here it serves the account lookups and the
        /// number query.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class S1_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Scratch table that every lookup overwrites, so its rows are valid only until the next
        /// query.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        /// <summary>
        /// Rows of the stored record, one per grid row. Its first row also supplies the shared
        /// fields Mh, N_Zkh_Morkhs and ID_tbl_S1.
        /// </summary>
        System.Data.DataTable dtOld = new System.Data.DataTable();
        /// <summary>
        /// Filled by both load methods from Proc_Public/Select_Last_Up, with the table name
        /// tbl_Zkh_Morkhs as the text argument.
        /// </summary>
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        /// <summary>
        /// The voucher linked to the record; only Rows[0] is read, and its Vazyat_S1 decides
        /// whether editing is locked.
        /// </summary>
        System.Data.DataTable dt_Old_S = new System.Data.DataTable();
        System.Data.DataTable dtSabt_Karkard = new System.Data.DataTable();
        System.Data.DataTable dtsodor_Hokm = new System.Data.DataTable();
        System.Data.DataTable dtHokm = new System.Data.DataTable();
        System.Data.DataTable dtJadval_Sat_Kari_Hokm = new System.Data.DataTable();
        System.Data.DataTable dtKarmand = new System.Data.DataTable();

        char[] charr;
        string[] arr;
        double Tempp = 0;
        double d = 0;

        bool Flag_IS_Zeroo_Field = false;
        bool Flag_IS_Not_Zeroo_Field = false;

        /// <summary>
        /// Selected month, 1 to 12. The Load handler sets it to 1, and Load_Information sets it
        /// from the stored Mh value.
        /// </summary>
        int Current_Index_Mah = 0;
        string Current_Text_Mah = "";
        /// <summary>
        /// Loop counter kept as a field, so after Load_Information's loop it holds dtOld's row
        /// count.
        /// </summary>
        int i = 0;
        int kk = 0; string a = ""; string aa = "";

        /// <summary>
        /// Id of the linked voucher, parsed from the first row of dtOld.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;

        /// <summary>
        /// Starts true and is set true again by Change_Enable_Tools(false) and by Load_dt when the
        /// record is missing.
        /// </summary>
        bool is_Save_Final = true;

        #region Fuction

        #region Constructor

        /// <summary>
        /// Only stores the id; nothing is loaded until the Load event, so the id must be final
        /// before the form is shown.
        /// </summary>
        public frmZakhire_Morakhasi(long ID_tbl_Zkh_Morkhs2)
        {
            ID_tbl_Zkh_Morkhs1 = ID_tbl_Zkh_Morkhs2;
            InitializeComponent();
        }

        #endregion

        #region Form_Load

        private void frmZakhire_Morakhasi_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Runs for stored records too; Load_Information later overwrites the proposed
                // number with the stored one.
                create_Number();
                // Keeps dg to its designed columns, which the positional Rows.Add calls depend on.
                dg.AutoGenerateColumns = false;
                // Default month for a new entry. For a stored record Load_Information replaces it
                // through the Mh switch.
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;

                //NOTE: Load_COA_Dor_Zkh_Morkhs

                dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'510421'");
                // The account is looked up by code. If it is found, its code, name and id fill the
                // row, with the table name tbl_Sarfasl as the source. If it is not found, a blank
                // row is added, so the grid always has exactly one row.
                if (dtSearch.Rows.Count > 0)
                {
                    dgBed_Zkh_Morkhs.Rows.Add(new object[]
                    { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(),dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(),"","","tbl_Sarfasl",dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString()});
                }
                else
                    dgBed_Zkh_Morkhs.Rows.Add(new object[]
                    { "", "", "", "", "", "" });


                // Same lookup as above, by code 210602, for dgBes_Zkh_Morkhs, which also always
                // ends up with exactly one row.
                dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210602'");
                if (dtSearch.Rows.Count > 0)
                {
                    dgBes_Zkh_Morkhs.Rows.Add(new object[]
                        { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(),dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(),"","","tbl_Sarfasl",dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString()});
                }
                else
                    dgBes_Zkh_Morkhs.Rows.Add(new object[]
                    { "", "", "", "", "", "" });

                // A stored record cannot be saved again or moved to another month; only delete and
                // voucher view stay usable before its rows are loaded.
                if (ID_tbl_Zkh_Morkhs1 > 0)
                {
                    Group_Mah.Enabled =
                    btnRefresh.Enabled=
                    btnSave.Enabled = false;
                    btnDel.Enabled =
                    btnView_Sanad.Enabled = true;
                    Load_Information();
                }

                // The cursor is reset before the fiscal-year checks, so the message boxes below
                // appear with the normal cursor.
                Cursor = Cursors.Default;


                //NOTE: سال مالی بسته شده است

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmZakhire_Morakhasi");
                // Any Ekhtetamye document in the current fiscal year disables every tool, and the
                // return skips the second check.
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                //NOTE: عملیات بستن حساب های سود و زیانی صورت گرفته است

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmZakhire_Morakhasi");
                // Reached only when the first check found nothing; a profit-and-loss closing
                // document locks the form the same way.
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }




            }
            catch (Exception ex)
            {
                // Clears the wait cursor so a failed query does not leave it showing.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region Create_Number

        /// <summary>
        /// Proposes the next number as the year's maximum plus one: a maximum of 41 gives 42. MAX
        /// over no rows yields one row holding DBNull, whose text is empty, so the first entry of a
        /// year gets 1.
        /// </summary>
        void create_Number()
        {
            try
            {
                dtSearch = S1_Class.select("select max(N_Zkh_Morkhs) as N_Zkh_Morkhs from tbl_Zkh_Morkhs where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A maximum that is not an integer or exceeds int range makes int.Parse throw; the
                // catch shows the error and leaves the textbox as it was.
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_Zkh_Morkhs"].ToString() != "")
                    txtN_Zkh_Morkhs.Text = (int.Parse(dtSearch.Rows[0]["N_Zkh_Morkhs"].ToString()) + 1).ToString();
                else
                    txtN_Zkh_Morkhs.Text = "1";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region Change_Enable_Tools

        /// <summary>
        /// Toggles the editing controls together. Callers that pass false and still want the
        /// voucher to be viewable set btnView_Sanad.Enabled back to true afterwards.
        /// </summary>
        void Change_Enable_Tools(bool var)
        {
            Group_Mah.Enabled =
            btnRefresh.Enabled =
            btnSave.Enabled =
            btnDel.Enabled =
            btnView_Sanad.Enabled =
            btnRefresh.Enabled = var;

            // Only disabling touches the flag; enabling leaves it as it was.
            if (!var)
                is_Save_Final = true;
        }

     #endregion

        #region Load_Information_

        /// <summary>
        /// Fills the form from the stored record: month, number and one grid row per detail row,
        /// then the voucher and fiscal-year locks. The record id must be set first, and dg is not
        /// cleared, so a second call would add duplicate rows.
        /// </summary>
        void Load_Information()
        {
            try
            {
        // Reads the record's rows for the current fiscal year; the same call appears in Load_dt.
        dtOld = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Zkh_Morkhs", "Load",ID_tbl_Zkh_Morkhs1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,"","frmZakhire_Morakhasi");

                // An id with no rows in this fiscal year resets the id and closes the form.
                if (dtOld.Rows.Count <= 0)
                {
                    ID_tbl_Zkh_Morkhs1 = 0;
                    Close();
                    return;
                }

                // Mh must parse as an integer; otherwise the catch closes the form. Values outside
                // 1 to 12 match no case, and the month buttons stay as they were.
                Current_Index_Mah =int.Parse( dtOld.Rows[0]["Mh"].ToString());
                switch (Current_Index_Mah)
                {
                    case 1:
                        // Setting Checked raises CheckedChanged only when the value changes, so
                        // each handler is also called directly to make its work run even if that
                        // button was already checked. These direct calls pass null sender and
                        // args.
                        rdo1.Checked = true;
                        rdo1_CheckedChanged(null, null);
                        break;
                    case 2:
                        rdo2.Checked = true;
                        rdo2_CheckedChanged(null, null);
                        break;
                    case 3:
                        rdo3.Checked = true;
                        rdo3_CheckedChanged(null, null);
                        break;
                    case 4:
                        rdo4.Checked = true;
                        rdo4_CheckedChanged(null, null);
                        break;
                    case 5:
                        rdo5.Checked = true;
                        rdo5_CheckedChanged(null, null);
                        break;
                    case 6:
                        rdo6.Checked = true;
                        rdo6_CheckedChanged(null, null);
                        break;
                    case 7:
                        rdo7.Checked = true;
                        rdo7_CheckedChanged(null, null);
                        break;
                    case 8:
                        rdo8.Checked = true;
                        rdo8_CheckedChanged(null, null);
                        break;
                    case 9:
                        rdo9.Checked = true;
                        rdo9_CheckedChanged(null, null);
                        break;
                    case 10:
                        rdo10.Checked = true;
                        rdo10_CheckedChanged(null, null);
                        break;
                    case 11:
                        rdo11.Checked = true;
                        rdo11_CheckedChanged(null, null);
                        break;
                    case 12:
                        rdo12.Checked = true;
                        rdo12_CheckedChanged(null, null);
                        break;
                }


                // Replaces the number proposed by create_Number.
                txtN_Zkh_Morkhs.Text = dtOld.Rows[0]["N_Zkh_Morkhs"].ToString();

                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Zkh_Morkhs1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Zkh_Morkhs", "frmZakhire_Morakhasi");

                // An empty or non-numeric ID_tbl_S1 throws here, and the catch closes the form.
                Variable_ID_tbl_S1 = long.Parse(dtOld.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmZakhire_Morakhasi");
                
                // The first cell is left blank, the sixth gets 0 and the check cell gets null; the
                // other cells come from dtOld in column order.
                for (i = 0; i < dtOld.Rows.Count; i++)
                {
                    dg.Rows.Add(new object[]
                    {"",dtOld.Rows[i]["Code_TarafHesab"].ToString(),dtOld.Rows[i]["Name_TarafHesab"].ToString()
                    ,dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString(),dtOld.Rows[i]["Ted_Mande_Morks_Str"].ToString(),"0",dtOld.Rows[i]["Ted_Morks_Str"].ToString(),
                    dtOld.Rows[i]["Ted_Morks_Rz"].ToString(),dtOld.Rows[i]["Ted_Morks_Sat"].ToString(),dtOld.Rows[i]["Mbg"].ToString(),null,dtOld.Rows[i]["ID_tbl_Sdr_Hkm"].ToString(),dtOld.Rows[i]["ID_tbl_Hkm"].ToString(),dtOld.Rows[i]["ID_tbl_VSzman"].ToString(),
                    dtOld.Rows[i]["Sat_Kar_Yek_Rz_Kaml"].ToString(),dtOld.Rows[i]["Hog_P_Sat"].ToString(),dtOld.Rows[i]["ID_tbl_Aglm_Zkh_BazKh_Morkhs"].ToString()
                    });
                }

 
                
                // Reading Rows[0] throws if no voucher row came back, which ends in the catch and
                // closes the form. If the voucher state equals the fixed value, the form locks but
                // keeps voucher view enabled.
                if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند دخیره مرخصی انتخاب شده قطعی شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    return;
                }

                //NOTE: سال مالی بسته شده است

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmZakhire_Morakhasi");
                // Same closed-year check as in the Load handler, but here voucher view stays
                // enabled so the voucher can still be opened.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    return;
                }

                //NOTE: عملیات بستن حساب های سود و زیانی صورت گرفته است

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmZakhire_Morakhasi");
                // Same profit-and-loss closing check, again keeping voucher view enabled.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading locks the controls, forgets the id and closes the
                // form, so a half-filled record is never left open.
                Cursor = Cursors.Default;
                Change_Enable_Tools(false);
                ID_tbl_Zkh_Morkhs1=0;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
        }

        #endregion

        #region Load_dt

        /// <summary>
        /// Rechecks the stored record without touching dg, the month or the number. It sets the
        /// buttons for a stored record and then applies the same three locks as Load_Information.
        /// </summary>
        void Load_dt()
        {
            try
            {
                dtOld = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Zkh_Morkhs", "Load",ID_tbl_Zkh_Morkhs1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmZakhire_Morakhasi");

         
                // If the record is gone, the id is reset, the flag is set to true and the form
                // closes.
                if (dtOld.Rows.Count <= 0)
                {
                    ID_tbl_Zkh_Morkhs1 = 0;
                    is_Save_Final = true;
                    Close();
                    return;
                }

                // With the record confirmed, saving is turned off and delete and voucher view are
                // turned on.
                btnSave.Enabled = false;
                btnDel.Enabled=
                btnView_Sanad.Enabled = true;
                
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Zkh_Morkhs1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Zkh_Morkhs", "frmZakhire_Morakhasi");

                Variable_ID_tbl_S1 = long.Parse(dtOld.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmZakhire_Morakhasi");

                // As in Load_Information, an empty voucher result throws at Rows[0]. A voucher in
                // the fixed state locks the tools but leaves voucher view enabled.
                if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند دخیره مرخصی انتخاب شده قطعی شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    Cursor = Cursors.Default;
                    return;
                }

                //NOTE: سال مالی بسته شده است

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmZakhire_Morakhasi");
                // Closed-year check; it returns before the profit-and-loss check.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    return;
                }

                //NOTE: عملیات بستن حساب های سود و زیانی صورت گرفته است

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmZakhire_Morakhasi");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    return;
                }

                // Reached only when no lock applies, leaving the buttons as set above.
                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                // Unlike Load_Information, a failure here disables the tools but keeps the form
                // open and the id unchanged.
                Cursor = Cursors.Default;

                Change_Enable_Tools(false);
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #endregion

    }
}
