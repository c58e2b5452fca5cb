/*
 * Sets up a form for one record that is keyed by ID_tbl_Bazkh_Morkhs1 and scoped to the fiscal
 * year in Global_ID_tbl_SalMaly. On load it proposes the next record number, seeds a second grid
 * with the account whose code is 510421, and, when given a positive id, loads the saved record
 * into the month radio buttons and the main grid. Load_Information and Load_Dt both read the
 * linked voucher into dt_Old_S. They lock the form through Change_Enable_Tools when that voucher's
 * status is "دائم" or when the fiscal year already has an Ekhtetamye or Bastan_HesabHaye_Sod_Zyany
 * document. The id, the voucher id and the DataTable fields are form state that these methods
 * overwrite in turn.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;

using DorlaRex;
using ClassLayer;
using ClassLayer.Hogog;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Hogog
{
    public partial class frmBazkh_Morakhasi : Form
    {
        #region Define

        char[] charr;
        string[] arr; 
        /// <summary>
        /// i is a field, not a local, and is the row index of the loop in Load_Information.
        /// </summary>
        int i = 0, kk = 0;
        double Tempp = 0;
        double d = 0;
        bool Flag_IS_Zeroo_Field = false;
        bool Flag_IS_Not_Zeroo_Field = false;




        /// <summary>
        /// Id of the record being edited, taken from the constructor; 0 means a new entry.
        /// Load_Information resets it to 0 when the record is missing or loading fails, and Load_dt
        /// resets it when the record is missing.
        /// </summary>
        long ID_tbl_Bazkh_Morkhs1 = 0;
        /// <summary>
        /// The month index starts at 1 in the Load handler and is replaced by the stored Mh value
        /// when an existing record is loaded.
        /// </summary>
        int Current_Index_Mah = 0;
        string Current_Text_Mah = "";
        tbl_Bazkh_Morkhs_Class BazKh_Morkhs_Class = new tbl_Bazkh_Morkhs_Class();
        tbl_Aglm_Zkh_BazKh_Morkhs_Class Aglm_Zkh_Class = new tbl_Aglm_Zkh_BazKh_Morkhs_Class();
        tbl_S1_Class S1_Class = new tbl_S1_Class();
        tbl_S2_Class s2_class = new tbl_S2_Class();
        tbl_Files_S1_Class files_S1_Class = new tbl_Files_S1_Class();
        tbl_PA1_Class Pa_class = new tbl_PA1_Class();
        tbl_PA_H1_Class Pa_h_class = new tbl_PA_H1_Class();
        tbl_Riz_PA1_Class Riz_PA_Class = new tbl_Riz_PA1_Class();
        tbl_P_Ch1_Class pardakht_Chek_class = new tbl_P_Ch1_Class();
        tbl_V_P_Ch1_Class v_p_ch_class = new tbl_V_P_Ch1_Class();
        tbl_D_Ch_Class chek_class = new tbl_D_Ch_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        /// <summary>
        /// Shared by the next-number query, the account lookup and every fiscal-year check, so each
        /// query replaces the previous result.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        /// <summary>
        /// Holds the loaded record as rows; row 0 supplies the month, number and voucher id, and
        /// every row becomes one line of dg.
        /// </summary>
        System.Data.DataTable dtOld = new System.Data.DataTable();
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        /// <summary>
        /// Holds the voucher linked to the record; its Vazyat_S1 column decides whether the form is
        /// locked.
        /// </summary>
        System.Data.DataTable dt_Old_S = new System.Data.DataTable();
        System.Data.DataTable dtSabt_Karkard = new System.Data.DataTable();
        System.Data.DataTable dtsodor_Hokm = new System.Data.DataTable();
        System.Data.DataTable dtHokm = new System.Data.DataTable();
        System.Data.DataTable dtJadval_Sat_Kari_Hokm = new System.Data.DataTable();
        System.Data.DataTable dtKarmand = new System.Data.DataTable();
        string a = "", aa = "";
        /// <summary>
        /// Id of the voucher linked to the loaded record, parsed from the ID_tbl_S1 column of dtOld
        /// row 0.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        /// <summary>
        /// Starts true; Change_Enable_Tools(false) and the record-not-found path in Load_dt set it
        /// back to true.
        /// </summary>
        bool is_Save_Final = true;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region General

        /// <summary>
        /// The id is stored before InitializeComponent, so it is already set when the Load handler
        /// runs; a value above 0 makes the form open an existing record.
        /// </summary>
        public frmBazkh_Morakhasi(long ID_tbl_Bazkh_Morkhs2)
        {
            ID_tbl_Bazkh_Morkhs1 = ID_tbl_Bazkh_Morkhs2;
            InitializeComponent();
        }

        private void frmBazkh_Morakhasi_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Runs first so the number box always has a value; for an existing record
                // Load_Information later overwrites it with the stored number.
                create_Number();

                // Rows are added with positional values, so columns must come from the designer in
                // the order those values expect.
                dg.AutoGenerateColumns = false;

                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;

                // The account code is a literal in the SQL. A match adds a six-cell row (code,
                // name, two blanks, the table name "tbl_Sarfasl", the id), and no match adds six
                // blank cells, so the grid always has one row.
                dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'510421'");
                if (dtSearch.Rows.Count > 0)
                {
                    dgBed_Zkh_Morkhs.Rows.Add(dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "", "", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                }
                else
                    dgBed_Zkh_Morkhs.Rows.Add("", "", "", "", "", "");
                
                // Edit mode: the month group, refresh and save are disabled, while delete, voucher
                // view and btnPardakht1 are enabled before the record is read.
                if (ID_tbl_Bazkh_Morkhs1 > 0)
                {
                    Group_Mah.Enabled = false;
                    btnRefresh.Enabled = false;
                    btnSave.Enabled = false;
                    btnDel.Enabled = true;
                    btnView_Sanad.Enabled = true;
                    btnPardakht1.Enabled = true;
                    Load_Information();
                }
                Cursor = Cursors.Default;

                #region Check Sal Maly

                // Any row returned for this filter means a document of that type exists in the
                // fiscal year; the form is locked and the Load handler stops. The Ekhtetamye check
                // runs first, so only one of the two warnings appears here.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBazkh_Morakhasi");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return;
                }

                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBazkh_Morakhasi");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return;
                }

                #endregion
            }
            catch (Exception Ex)
            {
                // The cursor is restored here because the exception may occur after the wait
                // cursor was set.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Proposes max + 1 of the numbers already used in the current fiscal year. For example, a
        /// maximum of 41 gives "42". With no rows, or a NULL maximum that turns into "", it gives
        /// "1". If the value does not parse as an int, the error is shown and the box keeps its old
        /// text.
        /// </summary>
        private void create_Number()
        {
            try
            {
                // The fiscal-year id is concatenated straight into the SQL text.
                dtSearch = S1_Class.select("select max(N_Bazkh_Morkhs) as N_Bazkh_Morkhs from tbl_Bazkh_Morkhs where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_Bazkh_Morkhs"].ToString() != "")
                {
                    txtN_Bazkh_Morkhs.Text = (int.Parse(dtSearch.Rows[0]["N_Bazkh_Morkhs"].ToString()) + 1).ToString();
                }
                else
                    txtN_Bazkh_Morkhs.Text = "1";
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enables or disables the month group and the refresh, save, delete and voucher-view
        /// buttons together; btnPardakht1 is not touched. Disabling also forces is_Save_Final to
        /// true.
        /// </summary>
        private void Change_Enable_Tools(bool var)
        {
            Group_Mah.Enabled = var;
            
            btnRefresh.Enabled = var;
            btnSave.Enabled = var;
            btnDel.Enabled = var;
            btnView_Sanad.Enabled = var;
            btnRefresh.Enabled = var;
            if (!var)
                is_Save_Final = true;
        }

        private void Load_Information()
        {
            try
            {
                // "Load" returns the record's lines for this id and fiscal year; an empty result
                // means the record does not exist.
                dtOld = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Bazkh_Morkhs", "Load", ID_tbl_Bazkh_Morkhs1, Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                if (dtOld.Rows.Count > 0)
                {
                    // Only values 1 to 12 select a radio button; any other value is kept in
                    // Current_Index_Mah but leaves the buttons as they are. Each handler is also
                    // called directly, because WinForms raises CheckedChanged only when Checked
                    // actually changes, and the button may already be checked.
                    Current_Index_Mah = int.Parse(dtOld.Rows[0]["Mh"].ToString());
                    switch (Current_Index_Mah)
                    {
                        case 1:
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


                    txtN_Bazkh_Morkhs.Text = dtOld.Rows[0]["N_Bazkh_Morkhs"].ToString();


                    // Reads the last-update entry for this id in tbl_Bazkh_Morkhs and keeps it in
                    // dt_Old_Update.
                    dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Bazkh_Morkhs1, Global_ID_tbl_SalMaly, "tbl_Bazkh_Morkhs", "frmBazkh_Morakhasi");
                    // If ID_tbl_S1 is empty, long.Parse throws and the catch block closes the
                    // form.
                    Variable_ID_tbl_S1 = long.Parse(dtOld.Rows[0]["ID_tbl_S1"].ToString());

                    // The voucher row is expected to exist; without it, Rows[0] below throws and
                    // the catch block closes the form.
                    dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");

                    for (i = 0; i < dtOld.Rows.Count; i++)
                    {
                        // Seventeen positional values per row, including a blank first cell, a
                        // fixed "0" in the sixth cell and null in the eleventh; their order must
                        // match dg's columns.
                        dg.Rows.Add("", dtOld.Rows[i]["Code_TarafHesab"].ToString(), dtOld.Rows[i]["Name_TarafHesab"].ToString(), dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString(), dtOld.Rows[i]["Ted_Mande_Morks_Str"].ToString(), "0", dtOld.Rows[i]["Ted_Morks_Str"].ToString(), dtOld.Rows[i]["Ted_Morks_Rz"].ToString(), dtOld.Rows[i]["Ted_Morks_Sat"].ToString(), dtOld.Rows[i]["Mbg"].ToString(), null, dtOld.Rows[i]["ID_tbl_Sdr_Hkm"].ToString(), dtOld.Rows[i]["ID_tbl_Hkm"].ToString(), dtOld.Rows[i]["ID_tbl_VSzman"].ToString(), dtOld.Rows[i]["Sat_Kar_Yek_Rz_Kaml"].ToString(), dtOld.Rows[i]["Hog_P_Sat"].ToString(), dtOld.Rows[i]["ID_tbl_Aglm_Zkh_BazKh_Morkhs"].ToString());
                    }

                    // A voucher with status "دائم" locks the form but re-enables voucher view so
                    // it can still be opened; the return skips the fiscal-year checks.
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند بازخرید مرخصی انتخاب شده قطعی شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }

                    #region Check Sal Maly

                    // Same two fiscal-year checks as in the Load handler, except that voucher view
                    // stays available after the lock.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBazkh_Morakhasi");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }

                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBazkh_Morakhasi");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }

                    #endregion
                }
                else
                {
                    // The record was not found: the id is cleared so nothing refers to it, then
                    // the form closes.
                    ID_tbl_Bazkh_Morkhs1 = 0;
                    Close();
                }
            }
            catch (Exception Ex)
            {
                // Any load failure disables the tools, clears the id and closes the form.
                Cursor = Cursors.Default;
                Change_Enable_Tools(false);
                ID_tbl_Bazkh_Morkhs1 = 0;
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                Close();
            }
        }

        /// <summary>
        /// Re-reads the record for the current id and sets the buttons for a saved record (save
        /// off; delete and voucher view on). Unlike Load_Information, it does not refill the grid
        /// or the month. It then applies the same voucher-status and fiscal-year locks.
        /// </summary>
        private void Load_dt()
        {
            try
            {
                dtOld = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Bazkh_Morkhs", "Load", ID_tbl_Bazkh_Morkhs1, Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                if (dtOld.Rows.Count > 0)
                {
                    btnSave.Enabled = false;
                    btnDel.Enabled = true;
                    btnView_Sanad.Enabled = true;

                    dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Bazkh_Morkhs1, Global_ID_tbl_SalMaly, "tbl_Bazkh_Morkhs", "frmBazkh_Morakhasi");

                    Variable_ID_tbl_S1 = long.Parse(dtOld.Rows[0]["ID_tbl_S1"].ToString());

                    dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");

                    // Same permanent-voucher lock as in Load_Information; the cursor is reset
                    // before the early return.
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند بازخرید مرخصی انتخاب شده قطعی شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        Cursor = Cursors.Default;
                        return;
                    }
                    #region Check Sal Maly

                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBazkh_Morakhasi");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }

                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBazkh_Morakhasi");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }

                    #endregion

                    // Reached only when no lock applied.
                    Cursor = Cursors.Default;
                }
                else
                {
                    // The record no longer exists: the id is cleared, is_Save_Final is set to true
                    // and the form closes.
                    ID_tbl_Bazkh_Morkhs1 = 0;
                    is_Save_Final = true;
                    Close();
                }
            }
            catch (Exception Ex)
            {
                // Unlike Load_Information, a failure here disables the tools but keeps the id and
                // leaves the form open.
                Cursor = Cursors.Default;
                Change_Enable_Tools(false);

                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
        #endregion
    }
}
