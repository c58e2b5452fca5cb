/*
 * Loads an existing custom-production send record into the form, locks the form for editing when
 * business rules forbid changes, assigns a new record number, and fills the production-line,
 * product and project pickers. Load_Dt reads the record, its linked accounting document, its Haz
 * items and its stored attachments into class-level tables, then calls Check_After_Load.
 * Check_After_Load reads dtOld_Send and dt_Old_S from that load. The class shares dtSearch as a
 * scratch table across these methods, so each query overwrites the previous result. The pickers
 * pass the chosen id to and from the search dialog through the shared Global_ID_tbl_Kala variable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using DorlaRex;
using static ClassLayer.GlobalVars;

using ClassLayer.Tolid;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld_Sofaresh : Form
    {
        /// <summary>
        /// Reads every table for the record whose id is in ID_tbl_Send_Tld_Sofaresh1, in the
        /// current fiscal year Global_ID_tbl_SalMaly, and then runs the edit-lock checks. Any
        /// exception is shown in a message box, and the form stays open with whatever was loaded
        /// before the failure.
        /// </summary>
        private void Load_Dt()
        {
            try
            {
                #region Is_Someone_Is_Editing

                // The Select_Last_Up result for this record is kept in dt_Old_Update. It is
                // fetched before the record itself, and this method does not read it further.
                dt_Old_Update = Exec_Proc_Func_Sql_class.Factors(
                                    "Proc_Public", "Select_Last_Up",
                                    ID_tbl_Send_Tld_Sofaresh1, Global_ID_tbl_SalMaly,
                                    "tbl_Send_Tld_Sofaresh",
                                    "frmSend_Tld_Sofaresh");

                #endregion Is_Someone_Is_Editing

                // The extra filter string narrows the procedure's result to the single record
                // being edited, so at most one row is expected and later code reads only Rows[0].
                dtOld_Send = Exec_Proc_Func_Sql_class.Factors(
                                "Proc_tbl_Send_Tld_Sofaresh",
                                "Load_Dt_Sofaresh",
                                ID_tbl_Send_Tld_Sofaresh1, Global_ID_tbl_SalMaly,
                                " and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + ID_tbl_Send_Tld_Sofaresh1.ToString(),
                                "frmSend_Tld_Sofaresh");

                // An empty result means the record no longer exists. The method warns, flags the
                // form to close without writing, closes it and returns before any dependent query
                // can run against a missing row.
                if (dtOld_Send.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".ارسال به تولید سفارشی توسط فرم دیگری حذف شده است"
                        , "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // The closing logic reads this flag, so it must be set before Close() is
                    // called.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }

                // The record's ID_tbl_S1 links it to its accounting document. long.Parse throws on
                // an empty or non-numeric value, and the catch below reports that.
                Variable_ID_tbl_S1 = long.Parse(dtOld_Send.Rows[0]["ID_tbl_S1"].ToString());

                // The document row goes into dt_Old_S, and Check_After_Load reads its Vazyat_S1 to
                // decide whether the document is permanent.
                dt_Old_S = Exec_Proc_Func_Sql_class.Factors(
                            "Proc_Asnad",
                            "Select_S11",
                            Variable_ID_tbl_S1, Global_ID_tbl_SalMaly,
                            "",
                            "frmSend_Tld_Sofaresh");

                // The Haz items attached to this record are loaded into dtOld_Haz.
                dtOld_Haz = Exec_Proc_Func_Sql_class.Factors(
                                                        "Proc_tbl_Haz_STld_Sofaresh",
                                                        "Load_Aglam_Haz",
                                                        ID_tbl_Send_Tld_Sofaresh1, Global_ID_tbl_SalMaly,
                                                        "",
                                                        "frmSend_Tld_Sofaresh");

                // The attachment table is rebuilt from scratch on every load. The loop below
                // writes cells by position, so these six columns must stay in this exact order.
                dtPeyvast_Factors = null;
                dtPeyvast_Factors = new DataTable();
                dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                // Stored attachments for the record are read into the scratch dtSearch and then
                // copied row by row into dtPeyvast_Factors.
                dtSearch = Exec_Proc_Func_Sql_class.Factors(
                            "Proc_tbl_Send_Tld_Sofaresh",
                            "Load_Files_Send_Tld",
                            ID_tbl_Send_Tld_Sofaresh1, Global_ID_tbl_SalMaly,
                            "",
                            "frmSend_Tld_Sofaresh");
                DataRow row;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // The table was just created empty, so the row added on iteration i is always
                    // Rows[i]. That lets the cell writes below index by i.
                    row = dtPeyvast_Factors.NewRow();
                    dtPeyvast_Factors.Rows.Add(row);

                    dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // The direct byte[] cast throws if the database value is DBNull, and the outer
                    // catch would then stop the copy part-way.
                    dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    // "Yes" in ExistFile marks a file that already exists in the database.
                    // Path_Files_F is left empty because the content is already held in
                    // Byte_Files_F.
                    dtPeyvast_Factors.Rows[i][4] = "Yes";
                    dtPeyvast_Factors.Rows[i][5] = "";
                }

                // This runs last because the lock checks read dtOld_Send and dt_Old_S, which are
                // filled above.
                Check_After_Load();
            }
            catch (Exception ex)
            {
                // Errors from any query or parse above end up here. The partly filled tables are
                // left as they are.
                MsgBox.ShowMessage(0, ex.Message
                    , "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Decides whether the form stays editable, running checks in a fixed order: fiscal-year
        /// closing, profit-and-loss closing, then, for an existing record only, permanent document,
        /// last cost calculation and last inventory count, then user permission. The first check
        /// that fails disables every input, marks the record as saved and non-updatable, shows the
        /// reason in LState and returns false. A later receipt check only partly locks the form and
        /// still returns true. On an exception it returns false without changing the controls.
        /// </summary>
        private bool Check_After_Load()
        {
            try
            {
                #region Check_SalMaly_Is_Ekhtetam_Or_No

                // Any document of type Ekhtetamye in the current fiscal year means the year is
                // closed, and the form becomes fully read-only.
                dtSearch = Exec_Proc_Func_Sql_class.Factors(
                            "Proc_Asnad",
                            "Call_Sanad_By_Type1",
                            0, Global_ID_tbl_SalMaly,
                            "AND(Type_ES1=N'Ekhtetamye')",
                            "frmDaryaft");

                // Every editing control is disabled here, and the same set is disabled in each
                // lock branch below.
                if (dtSearch.Rows.Count > 0)
                {
                    txtDt_Begin.Enabled = false;
                    txtDt_End.Enabled = false;
                    txtDc_Send_Tld_Sofaresh.Enabled = false;
                    txtTedad_Send_Tld_Sofaresh.Enabled = false;
                    cmbKhat_Tld.Enabled = false;
                    btnAdd_Khat_Tld.Enabled = false;
                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;

                    cmbName_Tld_Prj.Enabled = false;
                    cmbName_Kala_Product.Enabled = false;
                    cmbAnbar_Mavad.Enabled = false;
                    dgMavad.Enabled = false;
                    btnAdd_Mavad.Enabled = false;
                    btnDel_Mavad.Enabled = false;
                    dgHaz.Enabled = false;
                    btnAdd_Haz.Enabled = false;
                    btnDell_Factor.Enabled = false;

                    // Setting Save_Final_Factor to "Is_Saved" together with the close flag lets
                    // the form close without attempting a save.
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_Without_Update";

                    LState.Text = "سال مالی بسته شده است.";

                    return false;
                }
                #endregion Check_SalMaly_Is_Ekhtetam_Or_No
                #region Check_SalMaly_Is_Bastan_HSZ_Or_No

                // The same lock applies when a Bastan_HesabHaye_Sod_Zyany document exists in the
                // current fiscal year.
                dtSearch = Exec_Proc_Func_Sql_class.Factors(
                            "Proc_Asnad",
                            "Call_Sanad_By_Type1",
                            0, Global_ID_tbl_SalMaly,
                            "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                            "frmDaryaft");

                if (dtSearch.Rows.Count > 0)
                {
                    txtDt_Begin.Enabled = false;
                    txtDt_End.Enabled = false;
                    txtDc_Send_Tld_Sofaresh.Enabled = false;
                    txtTedad_Send_Tld_Sofaresh.Enabled = false;
                    cmbKhat_Tld.Enabled = false;
                    btnAdd_Khat_Tld.Enabled = false;
                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;

                    cmbName_Tld_Prj.Enabled = false;
                    cmbName_Kala_Product.Enabled = false;
                    cmbAnbar_Mavad.Enabled = false;
                    dgMavad.Enabled = false;
                    btnAdd_Mavad.Enabled = false;
                    btnDel_Mavad.Enabled = false;
                    dgHaz.Enabled = false;
                    btnAdd_Haz.Enabled = false;
                    btnDell_Factor.Enabled = false;

                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_Without_Update";

                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";

                    return false;
                }
                #endregion Check_SalMaly_Is_Bastan_HSZ_Or_No

                // The checks inside this block read dt_Old_S and dtOld_Send, so they only apply to
                // an existing record that Load_Dt has loaded. A new record with id 0 skips
                // straight to the permission check.
                if (ID_tbl_Send_Tld_Sofaresh1 != 0)
                {
                    #region Is_Dayemi
                    // The Rows.Count guard covers a record whose linked document was not found. In
                    // that case the record is not treated as permanent.
                    if (dt_Old_S.Rows.Count > 0 && dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        txtDt_Begin.Enabled = false;
                        txtDt_End.Enabled = false;
                        txtDc_Send_Tld_Sofaresh.Enabled = false;
                        txtTedad_Send_Tld_Sofaresh.Enabled = false;
                        cmbKhat_Tld.Enabled = false;
                        btnAdd_Khat_Tld.Enabled = false;
                        btnSave.Enabled = false;
                        btnPeyvast.Enabled = false;

                        cmbName_Tld_Prj.Enabled = false;
                        cmbName_Kala_Product.Enabled = false;
                        cmbAnbar_Mavad.Enabled = false;
                        dgMavad.Enabled = false;
                        btnAdd_Mavad.Enabled = false;
                        btnDel_Mavad.Enabled = false;
                        dgHaz.Enabled = false;
                        btnAdd_Haz.Enabled = false;
                        btnDell_Factor.Enabled = false;

                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_Without_Update";

                        LState.Text = ".سند ارسال به تولید سفارشی دائمی شده است، امکان ویرایش وجود ندارد";

                        return false;
                    }
                    #endregion Is_Dayemi

                    #region Next_After_Last_BBT
                    // Ordering by ID_tbl_ReC_Bah descending makes Rows[0] the most recently
                    // inserted cost calculation for this fiscal year. With no rows, this check is
                    // skipped.
                    dtSearch = s1_class.select(
                                                        "select End_Date" +
                                                        " from tbl_ReC_Bah" +
                                                        " where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() +
                                                        " order by ID_tbl_ReC_Bah desc");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // The form locks whenever tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No
                        // returns false for the pair (record's Dt_Begin, calculation's End_Date),
                        // with the arguments in that order.
                        if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_Send.Rows[0]["Dt_Begin"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                        {
                            txtDt_Begin.Enabled = false;
                            txtDt_End.Enabled = false;
                            txtDc_Send_Tld_Sofaresh.Enabled = false;
                            txtTedad_Send_Tld_Sofaresh.Enabled = false;
                            cmbKhat_Tld.Enabled = false;
                            btnAdd_Khat_Tld.Enabled = false;
                            btnSave.Enabled = false;
                            btnPeyvast.Enabled = false;

                            cmbName_Tld_Prj.Enabled = false;
                            cmbName_Kala_Product.Enabled = false;
                            cmbAnbar_Mavad.Enabled = false;
                            dgMavad.Enabled = false;
                            btnAdd_Mavad.Enabled = false;
                            btnDel_Mavad.Enabled = false;
                            dgHaz.Enabled = false;
                            btnAdd_Haz.Enabled = false;
                            btnDell_Factor.Enabled = false;

                            Save_Final_Factor = "Is_Saved";
                            Close_This_Page_Without_Update = "Close_Without_Update";

                            LState.Text = "ارسال به تولید سفارشی قبل از محاسبه بهای تمام شده ایجاد شده، امکان ویرایش وجود ندارد.";

                            return false;
                        }
                    }
                    #endregion Next_After_Last_BBT

                    #region Next_After_Last_Anbargardani
                    // This takes the newest inventory-count row, by highest ID_tbl_Anb_G, that
                    // produced a shortage or surplus document. The query has no fiscal-year
                    // filter. With no such row, the check is skipped.
                    dtSearch = s1_class.select(
                                                        "select top(1) Dt" +
                                                        " from tbl_Anb_G" +
                                                        " where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0" +
                                                        " order by ID_tbl_Anb_G desc");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // This uses the same date helper and argument order as the
                        // cost-calculation check, comparing against the inventory count's Dt.
                        if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_Send.Rows[0]["Dt_Begin"].ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                        {
                            txtDt_Begin.Enabled = false;
                            txtDt_End.Enabled = false;
                            txtDc_Send_Tld_Sofaresh.Enabled = false;
                            txtTedad_Send_Tld_Sofaresh.Enabled = false;
                            cmbKhat_Tld.Enabled = false;
                            btnAdd_Khat_Tld.Enabled = false;
                            btnSave.Enabled = false;
                            btnPeyvast.Enabled = false;

                            cmbName_Tld_Prj.Enabled = false;
                            cmbName_Kala_Product.Enabled = false;
                            cmbAnbar_Mavad.Enabled = false;
                            dgMavad.Enabled = false;
                            btnAdd_Mavad.Enabled = false;
                            btnDel_Mavad.Enabled = false;
                            dgHaz.Enabled = false;
                            btnAdd_Haz.Enabled = false;
                            btnDell_Factor.Enabled = false;

                            Save_Final_Factor = "Is_Saved";
                            Close_This_Page_Without_Update = "Close_Without_Update";

                            LState.Text = "ارسال به تولید سفارشی قبل از آخرین انبار گردانی ایجاد شده، امکان ویرایش وجود ندارد.";

                            return false;
                        }
                    }
                    #endregion Next_After_Last_Anbargardani
                }
                #region Permission_User
                // A null row means the current user lacks the save and edit permission item.
                // Because this sits outside the id check, it applies to new records too.
                DataRow User_tbl_Dastgah = userr_class.GetUserPermission("itmSend_Tld_Sofaresh_Save_Edit");

                if (User_tbl_Dastgah == null)
                {
                    txtDt_Begin.Enabled = false;
                    txtDt_End.Enabled = false;
                    txtDc_Send_Tld_Sofaresh.Enabled = false;
                    txtTedad_Send_Tld_Sofaresh.Enabled = false;
                    cmbKhat_Tld.Enabled = false;
                    btnAdd_Khat_Tld.Enabled = false;
                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;

                    cmbName_Tld_Prj.Enabled = false;
                    cmbName_Kala_Product.Enabled = false;
                    cmbAnbar_Mavad.Enabled = false;
                    dgMavad.Enabled = false;
                    btnAdd_Mavad.Enabled = false;
                    btnDel_Mavad.Enabled = false;
                    dgHaz.Enabled = false;
                    btnAdd_Haz.Enabled = false;
                    btnDell_Factor.Enabled = false;

                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_Without_Update";

                    LState.Text = "کاربر مجوز ثبت و ویرایش ارسال به تولید سفارشی را ندارد.";

                    return false;
                }
                #endregion Permission_User
                #region Check_Daryaft
                // This finds any receipt in any fiscal year that references this send record. The
                // join adds the year title for the warning message.
                dtSearch = Send_sofaresh_class.select(
                        "select Number_Daryaft_Tld_Sofaresh,Title_SalMaly" +
                        " from tbl_Daryaft_Tld_Sofaresh " +
                        " inner join tbl_SalMaly on tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly" +
                        " where ID_tbl_Send_Tld_Sofaresh=" + ID_tbl_Send_Tld_Sofaresh1.ToString());

                // A receipt only partly locks the form. Header fields, the product and project
                // pickers, the warehouse and adding materials are disabled, but save, attachments,
                // the grids, Haz addition and delete stay enabled. No close flags are set, and
                // execution continues to return true.
                if (dtSearch.Rows.Count > 0)
                {
                    txtDt_Begin.Enabled = false;
                    txtDt_End.Enabled = false;
                    txtDc_Send_Tld_Sofaresh.Enabled = false;
                    txtTedad_Send_Tld_Sofaresh.Enabled = false;
                    cmbKhat_Tld.Enabled = false;
                    btnAdd_Khat_Tld.Enabled = false;
                    cmbName_Tld_Prj.Enabled = false;
                    cmbName_Kala_Product.Enabled = false;
                    cmbAnbar_Mavad.Enabled = false;
                    btnAdd_Mavad.Enabled = false;

                    LState.Text = "ارسال به تولید سفارشی، دریافت شده است.";

                    // The warning text is assembled from the first matching receipt's number and
                    // fiscal-year title. Any further matches are not mentioned.
                    string aa = " از این ارسال به تولید سفارشی در دریافت از تولید سفارشی به شماره " + dtSearch.Rows[0]["Number_Daryaft_Tld_Sofaresh"].ToString() + Environment.NewLine;
                    aa = aa + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                    aa = aa + " .استفاده شده است " + Environment.NewLine;

                    MsgBox.ShowMessage(0, aa, "!هشدار", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                #endregion Check_Daryaft
                // Reaching here means no check fully locked the form, including when the receipt
                // check only partly disabled it.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Proposes the next record number as one more than the highest number already used in the
        /// current fiscal year, so numbering restarts for each year.
        /// </summary>
        private void Create_Number()
        {
            try
            {
                // MAX over no rows returns a single row holding NULL, and ToString gives "" for
                // that value. The check below relies on this.
                dtSearch = Send_sofaresh_class.select(
                        "select MAX(Number_Send_Tld_Sofaresh) AS Last_Num" +
                        " from tbl_Send_Tld_Sofaresh" +
                        " where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                // Example: a largest number of 41 gives "42", and an empty year gives "1".
                // int.Parse throws on a value outside the int range, and the catch shows that
                // error.
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Num"].ToString() == "")
                    txtNumber_Send_Tld_Sofaresh.Text = "1";
                else
                    txtNumber_Send_Tld_Sofaresh.Text = (
                        int.Parse(dtSearch.Rows[0]["Last_Num"].ToString()) + 1).ToString();

                this.txtNumber_Send_Tld_Sofaresh.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message
                    , "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Binds the production-line combo to the union of active lines and any line already used
        /// by a send record in this fiscal year. This way an existing record still finds its line
        /// even after that line is deactivated. UNION also removes duplicates.
        /// </summary>
        private void Load_CmbKhat()
        {
            try
            {
                // Only the fiscal-year id is concatenated into this query, and it is a numeric
                // value.
                dtKhat = Send_sofaresh_class.select(
                    "SELECT ID_tbl_Khat_Tld,Name_Khat_Tld from tbl_Khat_Tld where State=N'True'" +
                    "\r\n                                                     union" +
                    "\r\n                                                     SELECT tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld,Name_Khat_Tld from tbl_Khat_Tld " +
                    "\r\n                                                     inner join tbl_Send_Tld_Sofaresh on tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld=tbl_Khat_Tld.ID_tbl_Khat_Tld" +
                    "\r\n                                                     where tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                cmbKhat_Tld.DataSource = dtKhat;
                cmbKhat_Tld.DisplayMember = "Name_Khat_Tld";
                cmbKhat_Tld.ValueMember = "ID_tbl_Khat_Tld";
                // Selecting index 0 only when rows exist avoids an out-of-range error on an empty
                // list.
                if (dtKhat.Rows.Count > 0)
                    cmbKhat_Tld.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message
                                        , "خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Exclamation, 
                                        MessageBoxDefaultButton.Button1, 
                                        MessageBoxOptions.RightAlign);
            }
        }

        private void btnAdd_Khat_Tld_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The product name can only be set through the search dialog, because Space opens it and
        /// direct edits are blocked. Return moves focus on to the quantity box.
        /// </summary>
        private void cmbName_Kala_Product_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Global_ID_tbl_Kala is seeded with the current product id before the dialog opens
                // and read back after it closes. A value of 0 means nothing is selected.
                // long.Parse requires txtID_tbl_Kala_Product to hold a number, such as "0" when
                // empty.
                if (e.KeyCode == Keys.Space)
                {
                    Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
                    Global_Search_Str = "";

                    // This places the dialog 432 px left of the combo's right edge and 32 px below
                    // its bottom, in form coordinates that are then converted to screen
                    // coordinates.
                    Point point_Search = new Point(cmbName_Kala_Product.Right
                                                - 432, cmbName_Kala_Product.Bottom
                                                + 32);

                    Point screenPoint_Search = PointToScreen(point_Search);

                    EvlaLix.Search_Select.frmSearch_Select_Kala frm = new EvlaLix.Search_Select.frmSearch_Select_Kala("tbl_Kala");
                    frm.Location = screenPoint_Search;

                    // The call blocks until the dialog closes, so the id read on the next line is
                    // the one the dialog left in Global_ID_tbl_Kala.
                    frm.ShowDialog();

                    txtID_tbl_Kala_Product.Text = Global_ID_tbl_Kala.ToString();
                    // A result of 0 clears the name and code. Otherwise the name and code are
                    // looked up by id, and Rows[0] assumes the product row exists.
                    if (Global_ID_tbl_Kala == 0)
                    {
                        cmbName_Kala_Product.Text = "";
                        txtCode_Kala_Product.Text = "";
                    }
                    else
                    {
                        dtSearch = Send_sofaresh_class.select(
                            "select Name_Kala,Code_Kala" +
                            " from tbl_Kala " +
                            " where ID_tbl_Kala=" + Global_ID_tbl_Kala.ToString());

                        cmbName_Kala_Product.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                        txtCode_Kala_Product.Text = dtSearch.Rows[0]["Code_Kala"].ToString();
                    }

                    this.cmbName_Kala_Product.SelectAll();
                }

                // Return only moves focus to the quantity box and selects its text. It does not
                // confirm a selection.
                if (e.KeyCode == Keys.Return)
                {
                    this.txtTedad_Send_Tld_Sofaresh.SelectAll();
                    this.txtTedad_Send_Tld_Sofaresh.Focus();
                }

                // Backspace, Delete, Ctrl+V and Ctrl+X are suppressed, so the displayed name stays
                // in step with txtID_tbl_Kala_Product.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message
                                        , "خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opening the drop-down runs the same dialog sequence as pressing Space in the KeyDown
        /// handler, with the same position and the same result handling. Unlike that handler, it
        /// has no try/catch.
        /// </summary>
        private void cmbName_Kala_Product_DropDown(object sender, EventArgs e)
        {
            Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
            Global_Search_Str = "";

            Point point_Search = new Point(cmbName_Kala_Product.Right
                                        - 432, cmbName_Kala_Product.Bottom
                                        + 32);

            Point screenPoint_Search = PointToScreen(point_Search);

            EvlaLix.Search_Select.frmSearch_Select_Kala frm = new EvlaLix.Search_Select.frmSearch_Select_Kala("tbl_Kala");
            frm.Location = screenPoint_Search;

            frm.ShowDialog();
            txtID_tbl_Kala_Product.Text = Global_ID_tbl_Kala.ToString();
            if (Global_ID_tbl_Kala == 0)
            {
                cmbName_Kala_Product.Text = "";
                txtCode_Kala_Product.Text = "";
            }
            else
            {
                dtSearch = Send_sofaresh_class.select(
                    "select Name_Kala,Code_Kala" +
                    " from tbl_Kala " +
                    " where ID_tbl_Kala=" + Global_ID_tbl_Kala.ToString());

                cmbName_Kala_Product.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                txtCode_Kala_Product.Text = dtSearch.Rows[0]["Code_Kala"].ToString();
            }

            this.cmbName_Kala_Product.SelectAll();
        }
        /// <summary>
        /// Marks the key as handled for digits, control characters, letters, punctuation,
        /// separators, surrogates and symbols, so nearly every typed character is swallowed. Only
        /// characters in none of these categories reach the combo. The #region lines sit between
        /// else and if and do not change the chain.
        /// </summary>
        private void cmbName_Kala_Product_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
                e.Handled = true;
            else
                #region IsControl
                if (char.IsControl(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsControl
                #region IsLetter
                if (char.IsLetter(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsLetter
                #region IsPunctuation
                if (char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsPunctuation
                #region IsSeparator
                if (char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsSeparator
                #region IsSurrogate
                if (char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsSurrogate
                #region IsSymbol
                if (char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
            #endregion IsSymbol
        }
        /// <summary>
        /// Project picker that mirrors the product picker. It opens the shared search dialog for
        /// tbl_Tld_Prj and reuses Global_ID_tbl_Kala to carry the project id in and out.
        /// </summary>
        private void cmbName_Tld_Prj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region Select
                if (e.KeyCode == Keys.Space)
                {
                    // The dialog is constructed before positioning so that its Width can be used
                    // to align its right edge with the combo's right edge, 2 px below it.
                    Global_ID_tbl_Kala = long.Parse(txtID_tbl_Tld_Prj.Text);
                    Global_Search_Str = "";

                    EvlaLix.Search_Select.frmSearch_Select_Kala frm = new EvlaLix.Search_Select.frmSearch_Select_Kala("tbl_Tld_Prj");

                    Point point_Search = new Point(cmbName_Tld_Prj.Right - frm.Width
                                            , cmbName_Tld_Prj.Bottom
                                            + 2);

                    Point screenPoint_Search = PointToScreen(point_Search);
                    frm.Location = screenPoint_Search;

                    frm.ShowDialog();

                    // A non-zero id fills the project name and code from tbl_Tld_Prj, with Rows[0]
                    // assuming the row exists. An id of 0 writes "0" back to the id box and clears
                    // the name and code.
                    if (Global_ID_tbl_Kala != 0)
                    {
                        txtID_tbl_Tld_Prj.Text = Global_ID_tbl_Kala.ToString();
                        dtSearch = s1_class.select(
                                                                "select * from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + Global_ID_tbl_Kala.ToString());

                        cmbName_Tld_Prj.Text = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                        txtCode_Tld_Prj.Text = dtSearch.Rows[0]["Code_Tld_Prj"].ToString();
                    }
                    else
                    {
                        txtID_tbl_Tld_Prj.Text = Global_ID_tbl_Kala.ToString();
                        cmbName_Tld_Prj.Text = "";
                        txtCode_Tld_Prj.Text = "";
                    }
                }
                #endregion Select
                // Return moves focus to the production-line combo, the next field in entry order.
                if (e.KeyCode == Keys.Return)
                    cmbKhat_Tld.Focus();

                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message
                    , "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same dialog flow as pressing Space in the project KeyDown handler, without a try/catch.
        /// </summary>
        private void cmbName_Tld_Prj_DropDown(object sender, EventArgs e)
        {

            Global_ID_tbl_Kala = long.Parse(txtID_tbl_Tld_Prj.Text);
            Global_Search_Str = "";

            EvlaLix.Search_Select.frmSearch_Select_Kala frm = new EvlaLix.Search_Select.frmSearch_Select_Kala("tbl_Tld_Prj");

            Point point_Search = new Point(cmbName_Tld_Prj.Right - frm.Width
                            , cmbName_Tld_Prj.Bottom
                            + 2);

            Point screenPoint_Search = PointToScreen(point_Search);
            frm.Location = screenPoint_Search;

            frm.ShowDialog();

            if (Global_ID_tbl_Kala != 0)
            {
                txtID_tbl_Tld_Prj.Text = Global_ID_tbl_Kala.ToString();
                dtSearch = s1_class.select(
                                                        "select * from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + Global_ID_tbl_Kala.ToString());

                cmbName_Tld_Prj.Text = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                txtCode_Tld_Prj.Text = dtSearch.Rows[0]["Code_Tld_Prj"].ToString();
            }
            else
            {
                txtID_tbl_Tld_Prj.Text = Global_ID_tbl_Kala.ToString();
                cmbName_Tld_Prj.Text = "";
                txtCode_Tld_Prj.Text = "";
            }
        }
        /// <summary>
        /// Same character filter as the product combo. Every character in the listed categories is
        /// swallowed, so project text only comes from the dialog.
        /// </summary>
        private void cmbName_Tld_Prj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
                e.Handled = true;
            else
                #region IsControl
                if (char.IsControl(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsControl
                #region IsLetter
                if (char.IsLetter(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsLetter
                #region IsPunctuation
                if (char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsPunctuation
                #region IsSeparator
                if (char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsSeparator
                #region IsSurrogate
                if (char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else
                #endregion IsSurrogate
                #region IsSymbol
                if (char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
            #endregion IsSymbol
        }
    }
}
