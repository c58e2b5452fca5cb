/*
 * A Windows form for viewing and editing a cost entry attached to a send-to-custom-production
 * record. The entry is identified by the id passed to the constructor, where zero or less means a
 * new entry. On load it stamps today's date. For an existing entry, Load_Information reads the
 * stored rows through Exec_Proc_Func_Sql_class.Factors and fills the credit grid, header fields
 * and debit grid. For a new entry, the form prefills the money account of the latest saved entry
 * and adds one blank credit row. Load_Information and Load_Dt both refresh the last-update
 * snapshots, the linked voucher lines and the attachments in the shared
 * GlobalVars.dtPeyvast_Factors; only Load_Information fills the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Tolid
{
    public partial class frmHaz_Send_Tld_Sofaresh : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Id of the entry shown, set by the constructor; only a positive value enables the delete,
        /// voucher and attachment buttons and triggers Load_Information.
        /// </summary>
        long ID_tbl_Haz_STld_Sofaresh1 = 0;
        ClassLayer.Tolid.tbl_Haz_STld_Sofaresh_Class Hazine_Class = new ClassLayer.Tolid.tbl_Haz_STld_Sofaresh_Class();
        ClassLayer.Tolid.tbl_Aglm_Haz_STld_Class aglam_Hazine_Class = new ClassLayer.Tolid.tbl_Aglm_Haz_STld_Class();
        ClassLayer.Tolid.tbl_Send_Tld_Sofaresh_Class Send_sofaresh_class = new ClassLayer.Tolid.tbl_Send_Tld_Sofaresh_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Rows from Proc_tbl_Haz_STld_Sofaresh Load_Dt, one per debit line; header and credit
        /// values are read from row 0 only.
        /// </summary>
        DataTable dtOld_Haz = new DataTable();
        /// <summary>
        /// Result of Proc_Public Select_Last_Up for this entry, refreshed by both loaders.
        /// </summary>
        DataTable dt_Old_Update_Haz = new DataTable();
        /// <summary>
        /// Same query for the linked send record, keyed by ID_tbl_Send_Tld_Sofaresh from row 0 of
        /// dtOld_Haz and the frmSend_Tld_Sofaresh form name.
        /// </summary>
        DataTable dt_Old_Update_SendTld = new DataTable();
        /// <summary>
        /// Voucher lines from Proc_Asnad Select_S11 for Variable_ID_tbl_S1.
        /// </summary>
        DataTable dt_Old_S = new DataTable();
        /// <summary>
        /// Reused scratch table: first the prefill account query, then the attachment rows.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        double Temp = 0;
        /// <summary>
        /// Voucher header id copied from row 0 of dtOld_Haz; empty text makes long.Parse throw,
        /// which ends in the catch message.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        string Save_Final_Factor = "Not_Saved";
        /// <summary>
        /// Switched to Close_Without_Update only when a loader finds the entry gone, just before it
        /// closes the form.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        string Name_tbl_Self_Hesab_S2_Bes1 = "";
        string calc_Malyat = "mablagh";
        string tbl_Haz_STld_Sofaresh_Descript_KeyDown = "";
        string tbl_Haz_STld_Sofaresh_Descript1_KeyDown = "";
        /// <summary>
        /// The id is stored before InitializeComponent; it is read later by the Load handler.
        /// </summary>
        public frmHaz_Send_Tld_Sofaresh(long ID_tbl_Haz_STld_Sofaresh2)
        {
            ID_tbl_Haz_STld_Sofaresh1 = ID_tbl_Haz_STld_Sofaresh2;
            InitializeComponent();
        }
        private void frmHaz_Send_Tld_Sofaresh_Load(object sender, EventArgs e)
        {
            try
            {

                // Today's date via miladi_to_shamsi; for an existing entry Load_Information
                // replaces it with the stored Dt.
                txtDt.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                // Columns stay as designed, so the positional Rows.Add calls below must match
                // their order.
                dgHaz.AutoGenerateColumns = false;

                // A positive id means an existing entry; anything else is a new one.
                if (ID_tbl_Haz_STld_Sofaresh1 > 0)
                {
                    btnDel.Enabled = true;
                    btnSanad.Enabled = true;
                    btnPeyvast.Enabled = true;
                    Load_Information();
                }
                else
                {
                    // Looks up the money account of the most recent entry with a nonzero
                    // ID_tbl_Sarfasl_MA; the join matches that one account for every stored entry
                    // row, and only row 0 is read.
                    dtSearch = s1_class.select(@"select tbl_Sarfasl.ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl  
                                                from tbl_Sarfasl
                                                inner join tbl_Haz_STld_Sofaresh on tbl_Sarfasl.ID_tbl_Sarfasl
                                                               =(select top(1) ID_tbl_Sarfasl_MA from tbl_Haz_STld_Sofaresh 
                                                               where ID_tbl_Sarfasl_MA!=0 order by ID_tbl_Haz_STld_Sofaresh desc)");
                    // With no earlier entry, the account fields stay as the designer left them.
                    if (dtSearch.Rows.Count > 0)
                    {
                        cmbName_Hesab_MA.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        LblCode_Hesab_MA.Text = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        txtID_tbl_Sarfasl_MA.Text = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                    }
                }

                // Runs for both cases; for an existing entry Load_Information has already called
                // it once before this point.
                Check_After_Load();

                // Adds one blank credit row whose last cell is "0", so a new record starts with a
                // single credit line. An existing record keeps only its loaded credit row.
                if (ID_tbl_Haz_STld_Sofaresh1 <= 0)
                    dgTarafHesab_Hazine.Rows.Add("", "", "", "", "", "0");
            }
            catch (Exception msg)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, msg.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Fills every control from the stored entry, then rebuilds the shared attachment table;
        /// errors are shown in a message box, not rethrown.
        /// </summary>
        private void Load_Information()
        {
            try
            {

                #region Load

                // Snapshot taken before any controls are filled, under this entry's table and form
                // name.
                dt_Old_Update_Haz = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Haz_STld_Sofaresh1, Global_ID_tbl_SalMaly, "tbl_Haz_STld_Sofaresh", "frmHaz_Send_Tld_Sofaresh");
                dtOld_Haz = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Haz_STld_Sofaresh", "Load_Dt", ID_tbl_Haz_STld_Sofaresh1, Global_ID_tbl_SalMaly, "", "frmHaz_Send_Tld_Sofaresh");

                // No rows means the entry was deleted elsewhere: the user is told, the form closes
                // and nothing further is filled.
                if (dtOld_Haz.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت هزینه ارسال به تولید سفارشی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }

                // The linked send record id comes from row 0 of dtOld_Haz, so this runs only after
                // the empty check.
                dt_Old_Update_SendTld = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up",
                    long.Parse(dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString()), Global_ID_tbl_SalMaly, "tbl_Send_Tld_Sofaresh", "frmSend_Tld_Sofaresh");

                // Voucher lines are fetched with this id; a missing or nonnumeric value throws
                // before any control is filled.
                Variable_ID_tbl_S1 = long.Parse(dtOld_Haz.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmHaz_Send_Tld_Sofaresh");

                //********************* انتخاب تامین کننده و آیتم 
                dgTarafHesab_Hazine.Rows.Add(dtOld_Haz.Rows[0]["Code_HsMt_S2_Bes"].ToString(), dtOld_Haz.Rows[0]["Name_Moein_Bes"].ToString(),
                    dtOld_Haz.Rows[0]["Code_Hst_S2_Bes"].ToString(), dtOld_Haz.Rows[0]["Name_Tafsil_Bes"].ToString(), dtOld_Haz.Rows[0]["Name_tbl_Self_Hesab_S2_Bes"].ToString(),
                    dtOld_Haz.Rows[0]["ID_tbl_Self_Hesab_S2_Bes"].ToString());

                // Like the credit row just added, these header values come from row 0 only; later
                // rows feed only the debit grid.
                cmbName_Hesab_MA.Text = dtOld_Haz.Rows[0]["Name_Hesab_Sarfasl_MA"].ToString();
                LblCode_Hesab_MA.Text = dtOld_Haz.Rows[0]["Code_Hesab_Sarfasl_MA"].ToString();
                txtID_tbl_Sarfasl_MA.Text = dtOld_Haz.Rows[0]["ID_tbl_Sarfasl_MA"].ToString();

                cmbName_Project.Text = dtOld_Haz.Rows[0]["Name_Kala"].ToString();
                txtNumber_Send_Tld_Sofaresh.Text = dtOld_Haz.Rows[0]["Number_Send_Tld_Sofaresh"].ToString();
                txtID_tbl_Send_Tld_Sofaresh.Text = dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString();
                // Account type name of the credit side, kept in a field as well as in the grid's
                // fifth cell.
                Name_tbl_Self_Hesab_S2_Bes1 = dtOld_Haz.Rows[0]["Name_tbl_Self_Hesab_S2_Bes"].ToString();

                //***************** ثبت سند
                txtDc.Text = dtOld_Haz.Rows[0]["Dc"].ToString();
                // Stored date replaces the one set in the Load handler.
                txtDt.Text = dtOld_Haz.Rows[0]["Dt"].ToString();
                txtID_tbl_S1.Text = dtOld_Haz.Rows[0]["ID_tbl_S1"].ToString();


                // Convert.ToBoolean accepts "True" or "False" in any case; any other text throws
                // and ends in the catch.
                chkMA.Checked = Convert.ToBoolean(dtOld_Haz.Rows[0]["chkMA"].ToString());
                txtMA.Text = dtOld_Haz.Rows[0]["Mblg_MA"].ToString();
                txtMblg_Haz.Text = dtOld_Haz.Rows[0]["Mblg_Bes"].ToString();

                //************************ جاری های بدهکارhaz
                for (int i = 0; i < dtOld_Haz.Rows.Count; i++)
                {
                    // One debit row per dtOld_Haz row, first cell left blank; the last value
                    // carries ID_tbl_Aglm_Haz_STld. With three rows, the grid gets three debit
                    // lines.
                    dgHaz.Rows.Add("", dtOld_Haz.Rows[i]["Code_HsMt_S2_Bed"].ToString(), dtOld_Haz.Rows[i]["Name_Hesab_Sarfasl_Moein"].ToString(),
                                        dtOld_Haz.Rows[i]["Code_Hst_S2_Bed"].ToString(), dtOld_Haz.Rows[i]["Name_Hesab_Sarfasl"].ToString(),
                                        dtOld_Haz.Rows[i]["Dc_S2_Bed"].ToString(), dtOld_Haz.Rows[i]["Mblg_Bed"].ToString(), dtOld_Haz.Rows[i]["Name_tbl_Self_Hesab_S2_Bed"].ToString(),
                                        dtOld_Haz.Rows[i]["ID_tbl_Self_Hesab_S2_Bed"].ToString(), dtOld_Haz.Rows[i]["ID_tbl_Aglm_Haz_STld"].ToString());
                }

                // The shared attachment table is rebuilt with six columns in fixed order, because
                // the loop below writes cells by index 0 to 5.
                ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                ClassLayer.GlobalVars.dtPeyvast_Factors = new DataTable();
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                //************ بارگزاری فایل های پیوست
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Haz_STld_Sofaresh", "Load_Files", ID_tbl_Haz_STld_Sofaresh1, Global_ID_tbl_SalMaly, "", "frmHaz_Send_Tld_Sofaresh");
                // Each new row is added before it is written, so Rows[i] is that row: the table
                // starts empty, and for i = 2 it is the third row added.
                DataRow row;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    row = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(row);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // The cast needs a byte array; a DBNull value throws, leaving the rows added
                    // so far in the table.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    // Every loaded file gets ExistFile "Yes" and an empty Path_Files_F.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }

                // Runs after all controls and attachments are filled.
                Check_After_Load();
                #endregion
            }
            catch (Exception msg)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, msg.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same refresh as Load_Information without touching the grids or fields: snapshots,
        /// voucher lines and attachments only.
        /// </summary>
        private void Load_Dt()
        {
            try
            {
                dt_Old_Update_Haz = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Haz_STld_Sofaresh1, Global_ID_tbl_SalMaly, "tbl_Haz_STld_Sofaresh", "frmHaz_Send_Tld_Sofaresh");
                dtOld_Haz = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Haz_STld_Sofaresh", "Load_Dt", ID_tbl_Haz_STld_Sofaresh1, Global_ID_tbl_SalMaly, "", "frmHaz_Send_Tld_Sofaresh");

                // A deleted entry closes the form here too, with the same flag set.
                if (dtOld_Haz.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت هزینه ارسال به تولید سفارشی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }

                dt_Old_Update_SendTld = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up",
                    long.Parse(dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString()), Global_ID_tbl_SalMaly, "tbl_Send_Tld_Sofaresh", "frmSend_Tld_Sofaresh");

                Variable_ID_tbl_S1 = long.Parse(dtOld_Haz.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmHaz_Send_Tld_Sofaresh");

                // The shared table is replaced, not merged, so attachments held from an earlier
                // load are discarded.
                ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                ClassLayer.GlobalVars.dtPeyvast_Factors = new DataTable();
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                //************ بارگزاری فایل های پیوست
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Haz_STld_Sofaresh", "Load_Files", ID_tbl_Haz_STld_Sofaresh1, Global_ID_tbl_SalMaly, "", "frmHaz_Send_Tld_Sofaresh");


                DataRow row;
                // Same add-then-index pattern as Load_Information, relying on the freshly created
                // table.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    row = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(row);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }

                // Called once more after the reload.
                Check_After_Load();
            }
            catch (Exception msg)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, msg.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }
}
