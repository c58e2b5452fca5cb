/*
 * Maintains the tbl_Khedmat services on one screen: a grid of all services with their unit name, a
 * search box, and an editor for a new or selected service. Action and dgIndex carry the mode, and
 * dtOld_Khedmat holds the clicked row as read from the database, which the edit path uses for its
 * ID checks. Clear_TextBoxes is the common reset after load, save, cancel and delete: it reloads
 * the list, proposes a code, empties the editor and reapplies the user's permissions. Saves and
 * deletes first query the database again, so rows removed or names taken in the meantime are
 * caught, and each successful change writes a tbl_Log entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarsiMessageBox;
using System.Data;
using System.Linq;
using EvlaLix.Reports;
using DorlaRex;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmKhedmat : Form
    {
        #region "Class Section"

        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class khedmat_class = new ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.Anbar_Gardany.tblVahede_Kala_Class vahedekhedmat_class = new ClassLayer.Anbar_Gardany.tblVahede_Kala_Class();

        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();

        #endregion

        #region "DataTable Section"

        DataTable dtKhedmat = new DataTable();
        DataTable dtOld_Khedmat = new DataTable();
        DataTable dtSearch = new DataTable();

        DataTable dtVahede_Kala = new DataTable();

        #endregion

        #region "Variable Section"

        /// <summary>
        /// "New" makes Save insert, and "Edit" makes it update the row held in dtOld_Khedmat. Only
        /// Clear_TextBoxes sets it back to "New", and only dgKhedmat_CellClick sets "Edit".
        /// </summary>
        string Action = "New";
        /// <summary>
        /// Grid row index of the service being edited, or -1 when none is selected. Save's edit
        /// branch also runs when this is not -1, and it indexes dgKhedmat with it.
        /// </summary>
        int dgIndex = -1;

        /// <summary>
        /// Describes the active search for the printed list; it stays empty until something is
        /// typed into the search box.
        /// </summary>
        string Report_Query_Persian_Conditions_Khedmat = "";

        #endregion

        public frmKhedmat()
        {
            InitializeComponent();
        }

        private void frmKhedmat_Load(object sender, EventArgs e)
        {
            try
            {
                // With automatic columns off, only the designer's columns appear, so the extra
                // columns returned by tbl_Khedmat.* show only where a column binds them.
                dgKhedmat.AutoGenerateColumns = false;
                // Index 0 is the name search in TSearch_Name_Khedmat_TextChanged.
                cmbType_Search_Khedmat.SelectedIndex = 0;
                // Loads the list and fills the editor defaults before the grid is bound below.
                Clear_TextBoxes();
                dgKhedmat.DataSource = dtKhedmat;

                // Fills the unit list; Save refuses to run while no unit is selected.
                Load_CmbVahed_Kala();

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        #region "Method and Procedure Section"

        /// <summary>
        /// پاک کردن تکست باکس های صفحه
        /// </summary>
        private void  Clear_TextBoxes()
        {
            try
            {

                // Proposes the code first, so the code box is filled before the list query runs.
                Determin_Last_Code_Khedmat();

                // Inner joins drop any service whose unit or user row is missing. Newest IDs come
                // first.
                dtKhedmat = khedmat_class.select(@"select tbl_Khedmat.*,Vahede_Name,
                                               tbl_Users.Username
                                               from tbl_Khedmat
                                               INNER JOIN tblVahede_Kala ON tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               INNER JOIN tbl_Users ON tbl_Khedmat.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                               order by ID_tbl_Khedmat desc");
                dgKhedmat.DataSource = dtKhedmat;
                // Buttons are enabled by row count here, and the permission checks below can only
                // switch them off again, so this order must be kept.
                if (dtKhedmat.Rows.Count > 0)
                {
                    btnDel.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnGardesh_Hesab.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnDel.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnGardesh_Hesab.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }

                // Setting chkTld_Cd_Khed true means the code is generated and read-only; false
                // lets the user type it. This is the same rule Determin_Last_Code_Khedmat applies.
                if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkTld_Cd_Khed"].ToString())) TCode_Khedmat.ReadOnly = false; else TCode_Khedmat.ReadOnly = true;

                TName_Khedmat.Focus();

                TName_Khedmat.Text = "";
                TShenase_Khedmat.Text = "";
                TDesc_Shenase_Khedmat.Text = "";
                // Numeric boxes start at "0" so the parses in Save succeed on fields the user
                // never touched.
                TPrice_Kharid_Khedmat.Text = "0";
                TPrice_Forosh_Khedmat.Text = "0";
                chkIS_Avarez_Malyat.Checked = false;
                TDesc_Khedmat.Text = "";
                TDarsad_Malyat_Takhfifi.Text = "0";
                TAvarez_Khedmat.Text = "0";
                TMaliyat_Khedmat.Text = "0";


                TSearch_Name_Khedmat.Text = "";
                // Re-enables the search box, which a row click disables for the duration of an
                // edit.
                TSearch_Name_Khedmat.Enabled = true;


                rdoActive.Checked = true;
                rdoPassive.Checked = false;

                // Resetting both Action and dgIndex keeps Save's edit branch from running against
                // a stale row.
                Action = "New";

                dgIndex = -1;

                // The snapshot is dropped, so the edit path can only work after a fresh row click
                // has reloaded it.
                if (dtOld_Khedmat != null) { dtOld_Khedmat.Dispose(); dtOld_Khedmat = null; }


                // GetUserPermission returns null when the user lacks the right; each check here
                // only disables a button.
                DataRow rview = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhedmat_Save_Edit");
                if (rview == null) btnSave.Enabled = false;

                rview = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhedmat_Print");
                if (rview == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }

                rview = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (rview == null) btnGardesh_Hesab.Enabled = false;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// استخراج کد آخرین خدمت برای نمایش به کاربر به صورت پیش فرض
        /// </summary>
        private void Determin_Last_Code_Khedmat()
        {
            try
            {

                // Manual mode clears the box for the user to type a code; generated mode proposes
                // the next code.
                if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkTld_Cd_Khed"].ToString()))
                {
                    TCode_Khedmat.ReadOnly = false;
                    TCode_Khedmat.Text = "";

                }
                else
                {
                    TCode_Khedmat.ReadOnly = true;

                    // Takes the code of the most recently added row (highest ID), not the largest
                    // code. Example: if the last added row has code 57, the box shows "58"; with
                    // no rows or an empty code it shows "1".
                    dtSearch = khedmat_class.select("select top(1)Cde_Khedmat as Last_Cde_Khedmat from tbl_Khedmat order by ID_tbl_Khedmat desc");
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cde_Khedmat"].ToString() != "")
                        TCode_Khedmat.Text = (long.Parse(dtSearch.Rows[0]["Last_Cde_Khedmat"].ToString()) + 1).ToString();
                    else
                        TCode_Khedmat.Text = "1";
                }

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// تابع لود واحد کالا در کمبوباکس
        /// </summary>
        private void Load_CmbVahed_Kala()
        {
            // Reloaded from the table each time, so units added in fmKala appear in the list.
            dtVahede_Kala = vahedekhedmat_class.select("select * from tblVahede_Kala");
            cmbVahed_Kala.DataSource = dtVahede_Kala;
            cmbVahed_Kala.DisplayMember = "Vahede_Name";
            cmbVahed_Kala.ValueMember = "ID_tblVahede_Kala";
        }

        #endregion

        private void btnVahed_Kala_Click(object sender, EventArgs e)
        {
            // Modal, so the combo is refilled only after that form closes.
            fmKala fkala = new fmKala("Vahed_Kala");
            fkala.ShowDialog();
            Load_CmbVahed_Kala();
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // SelectedValue stays null when the typed text matches no unit in the list.
                if (TName_Khedmat.Text.Trim() == "" || cmbVahed_Kala.Text == "" || cmbVahed_Kala.SelectedValue == null)
                {
                    MsgBox.ShowMessage(0, ".موارد ستاره دار را تکمیل نمایید",
                                    "هشدار ",
                                    "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                    TName_Khedmat.Focus();
                    TName_Khedmat.SelectAll();
                    return;
                }
                // The unit may have been removed since the combo was filled, so its ID is checked
                // against the table.
                dtSearch = khedmat_class.select("select ID_tblVahede_Kala from tblVahede_Kala where ID_tblVahede_Kala=" + cmbVahed_Kala.SelectedValue.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در سیستم موجود نمی باشد",
                                 "خطا",
                                "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);

                    cmbVahed_Kala.Focus();
                    return;
                }


                if (Action == "New")
                {
                    // Exact match on the trimmed name; doubling quotes keeps names containing an
                    // apostrophe intact inside the SQL literal.
                    dtSearch = khedmat_class.select("select Cde_Khedmat from tbl_Khedmat where Name_Khedmat=N'" + TName_Khedmat.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".نام وارد شده برای خدمت تکراری می باشد",
                                 "خطا",
                                "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        TName_Khedmat.Focus();

                        return;
                    }

                    // Text that is not numeric makes double.Parse throw, which ends in the catch
                    // message; zero and negative codes are refused here.
                    if (TCode_Khedmat.Text.Trim() == "" || double.Parse(TCode_Khedmat.Text.Trim()) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".کد خدمت وارد شده نامعتبر می باشد",
                                 "خطا",
                                "تاييد", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        TCode_Khedmat.Focus();
                        TCode_Khedmat.SelectAll();
                        return;
                    }

                    // long.Parse throws for decimals or values beyond long's range; codes above
                    // the constant in this comparison stop the insert.
                    if (long.Parse(TCode_Khedmat.Text.Trim()) > 99999999999999999)
                    {
                        MsgBox.ShowMessage(0, ".تعداد کد تولید شده برای کالا به حداکثر رسیده است",
                                 "خطا",
                                "تاييد", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        return;
                    }

                    // In manual mode a code that already exists is refused, and the user must
                    // change it.
                    if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkTld_Cd_Khed"].ToString()))
                    {
                        dtSearch = khedmat_class.select("select Cde_Khedmat from tbl_Khedmat where Cde_Khedmat=" + TCode_Khedmat.Text.Trim());
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".کد خدمت وارد شده تکراری می باشد",
                                     "خطا",
                                    "تاييد", "بله", "انصراف",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            TCode_Khedmat.Focus();
                            TCode_Khedmat.SelectAll();
                            return;
                        }
                    }
                    else
                    {
                        // In generated mode the proposed code may have been taken since it was
                        // shown, so it is raised until free. Example: the box holds 58, 58 exists
                        // and the last added row has 60, so it becomes Max(61, 59) = 61 and is
                        // checked again. Each round raises the code by at least one, so the loop
                        // stops at the first unused code.
                        int IsExit_Handler = 1;
                        while (IsExit_Handler == 1)
                        {
                            dtSearch = khedmat_class.select("select Cde_Khedmat from tbl_Khedmat where Cde_Khedmat=" + TCode_Khedmat.Text.Trim());
                            if (dtSearch.Rows.Count > 0)
                            {
                                IsExit_Handler = 1;

                                dtSearch = khedmat_class.select("select top(1)Cde_Khedmat as Last_Cde_Khedmat from tbl_Khedmat order by ID_tbl_Khedmat desc");
                                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cde_Khedmat"].ToString() != "")
                                    TCode_Khedmat.Text = Math.Max(long.Parse(dtSearch.Rows[0]["Last_Cde_Khedmat"].ToString()) + 1, long.Parse(TCode_Khedmat.Text.Trim()) + 1).ToString();
                                else
                                    TCode_Khedmat.Text = "1";
                            }
                            else IsExit_Handler = 0;

                        }
                    }

                    // Commas are stripped from the prices because the grid and boxes show
                    // thousands separators.
                    khedmat_class._Name_Khedmat = TName_Khedmat.Text.Trim();
                    khedmat_class._Cde_Khedmat = long.Parse(TCode_Khedmat.Text.Trim());
                    khedmat_class._Shenase_Khedmat = TShenase_Khedmat.Text.Trim();
                    khedmat_class._Desc_Shenase_Khedmat = TDesc_Shenase_Khedmat.Text.Trim();
                    // Every service inserted here gets _Darayi_Khedmat = 11.
                    khedmat_class._Darayi_Khedmat = 11;
                    khedmat_class._ID_tblVahede_Kala = int.Parse(cmbVahed_Kala.SelectedValue.ToString());
                    khedmat_class._P_K_Khedmat = Convert.ToDouble(TPrice_Kharid_Khedmat.Text.Trim().Replace(",",""));
                    khedmat_class._P_F_Khedmat = Convert.ToDouble(TPrice_Forosh_Khedmat.Text.Trim().Replace(",", ""));
                    khedmat_class._IS_A_M_Khedmat = chkIS_Avarez_Malyat.Checked;
                    // These int.Parse calls depend on the TextChanged handlers below, which keep
                    // these boxes to digits and put "0" in an emptied box.
                    khedmat_class._A_Khedmat = int.Parse(TAvarez_Khedmat.Text.Trim());
                    khedmat_class._M_Khedmat = int.Parse(TMaliyat_Khedmat.Text.Trim());
                    khedmat_class._D_M_T_Khedmat = int.Parse(TDarsad_Malyat_Takhfifi.Text.Trim());
                    khedmat_class._Des_Khedmat = TDesc_Khedmat.Text.Trim();

                    // The active/passive radio pair maps to _State true/false.
                    if (rdoActive.Checked) khedmat_class._State = true; else khedmat_class._State = false;

                    // The creating user is taken from the first row of dtPermissionUser.
                    khedmat_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    khedmat_class.Insert();

                    // The log is built after the insert, so it records the final code, including
                    // any raise made by the loop above.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف خدمت*" + Environment.NewLine;
                    log_class._Log_Description += "نام خدمت  : " + TName_Khedmat.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد خدمت : " + TCode_Khedmat.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "عوارض : " + TAvarez_Khedmat.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "مالیات : " + TMaliyat_Khedmat.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف خدمت";
                    log_class.insert();

                    // The reload shows the new service at the top of the list and returns the
                    // editor to New mode.
                    Clear_TextBoxes();

                    dgKhedmat.DataSource = dtKhedmat;

                    // Raises the same shared GlobalVars.Update_Action flag that frmJob sets.
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else if (Action == "Edit" || dgIndex != -1)
                {

                    // The ID in the grid row at dgIndex is queried again, so a service deleted
                    // elsewhere stops the update.
                    dtSearch = khedmat_class.select("select ID_tbl_Khedmat from tbl_Khedmat where ID_tbl_Khedmat=" + dgKhedmat["ID_tbl_Khedmat", dgIndex].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".خدمت توسط فرم دیگری حذف شده است",
                                    "خطا",
                                   "تاييد", "بله", "انصراف",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning,
                                   MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The name check must exclude the row being edited: more than one match is
                    // always a duplicate, and a single match is a duplicate only when its ID
                    // differs from dtOld_Khedmat's. Example: saving row 5 under its own name finds
                    // only row 5 and passes.
                    dtSearch = khedmat_class.select("select * from tbl_Khedmat where Name_Khedmat=N'" + TName_Khedmat.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, ".نام وارد شده برای خدمت تکراری می باشد",
                                     "خطا",
                                    "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            TName_Khedmat.Focus();

                            return;
                        }
                        else if (int.Parse(dtSearch.Rows[0]["ID_tbl_Khedmat"].ToString()) != int.Parse(dtOld_Khedmat.Rows[0]["ID_tbl_Khedmat"].ToString()))
                        {
                            MsgBox.ShowMessage(0, ".نام وارد شده برای خدمت تکراری می باشد",
                                     "خطا",
                                    "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            TName_Khedmat.Focus();

                            return;
                        }
                    }

                    // The grid cells are updated for immediate display; Clear_TextBoxes reloads
                    // the list from the table afterwards anyway.
                    dgKhedmat["Name_Khedmat", dgIndex].Value = TName_Khedmat.Text.Trim();
                    dgKhedmat["Shenase_Khedmat", dgIndex].Value = TShenase_Khedmat.Text.Trim();
                    dgKhedmat["P_K_Khedmat", dgIndex].Value = TPrice_Kharid_Khedmat.Text.Trim().Replace(",","");
                    dgKhedmat["P_F_Khedmat", dgIndex].Value = TPrice_Forosh_Khedmat.Text.Trim().Replace(",", "");
                    dgKhedmat["Vahede_Name", dgIndex].Value = cmbVahed_Kala.Text.Trim();

                    // _Cde_Khedmat is not assigned here; the code box is read-only after a row
                    // click.
                    khedmat_class._Name_Khedmat = TName_Khedmat.Text.Trim(); 
                    khedmat_class._Shenase_Khedmat = TShenase_Khedmat.Text.Trim();
                    khedmat_class._Desc_Shenase_Khedmat = TDesc_Shenase_Khedmat.Text.Trim();
                    khedmat_class._ID_tblVahede_Kala = int.Parse(cmbVahed_Kala.SelectedValue.ToString());
                    khedmat_class._P_K_Khedmat = Convert.ToDouble(TPrice_Kharid_Khedmat.Text.Trim().Replace(",", ""));
                    khedmat_class._P_F_Khedmat = Convert.ToDouble(TPrice_Forosh_Khedmat.Text.Trim().Replace(",", ""));
                    khedmat_class._IS_A_M_Khedmat = chkIS_Avarez_Malyat.Checked;
                    khedmat_class._A_Khedmat = int.Parse(TAvarez_Khedmat.Text.Trim());
                    khedmat_class._M_Khedmat = int.Parse(TMaliyat_Khedmat.Text.Trim());
                    khedmat_class._D_M_T_Khedmat = int.Parse(TDarsad_Malyat_Takhfifi.Text.Trim());
                    khedmat_class._Des_Khedmat = TDesc_Khedmat.Text.Trim();

                    if (rdoActive.Checked) khedmat_class._State = true; else khedmat_class._State = false;

                    // The target ID comes from the snapshot taken at the row click, not from the
                    // grid.
                    khedmat_class._ID_tbl_Khedmat = int.Parse(dtOld_Khedmat.Rows[0]["ID_tbl_Khedmat"].ToString());


                    khedmat_class.Update();



                    // The description records the name and code as they are at save time.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف خدمت قبل از ویرایش*" + Environment.NewLine;
                    log_class._Log_Description += "نام خدمت  : " + TName_Khedmat.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد خدمت : " + TCode_Khedmat.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف خدمت";
                    log_class.insert();

                    Clear_TextBoxes();


                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
            }
            catch(Exception ex)
            {  MsgBox.ShowMessage(0, ex.Message, "خطا"); }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {

                // An empty grid or no current row leaves nothing to delete.
                if (dgKhedmat.Rows.Count <= 0 || dgKhedmat.CurrentRow.Index < 0)
                {
                    dgIndex = -1;
                    return;
                }
                // Delete permission is checked at click time, independent of the button's enabled
                // state.
                DataRow rview = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhedmat_Del");
                if (rview == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف خدمت را ندارد",
                               "!خطا",
                              "تایید", "بله", "انصراف",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Warning,
                              MessageBoxDefaultButton.Button1,
                              MessageBoxOptions.RightAlign);
                    dgIndex = -1;
                    return;
                }


                // Stops if another form has already deleted the service.
                dtSearch = khedmat_class.select("select ID_tbl_Khedmat from tbl_Khedmat where ID_tbl_Khedmat=" + dgKhedmat["ID_tbl_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".خدمت توسط فرم دیگری حذف شده است",
                                "خطا",
                               "تاييد", "بله", "انصراف",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1,
                               MessageBoxOptions.RightAlign);

                    dgIndex = -1;
                    return;
                }

                // Button2 is the default button, so Enter alone does not pick the first button.
                DialogResult dr = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟",
                               "پرســـش؟",
                               "خیر", "بله", "انصراف",
                               MessageBoxButtons.YesNo,
                               MessageBoxIcon.Question,
                               MessageBoxDefaultButton.Button2,
                               MessageBoxOptions.RightAlign);
                if (dr == DialogResult.No)
                {
                    // msg starts with the common refusal line, and each check below appends its
                    // own reason. The first table that still refers to this service ID stops the
                    // delete.
                    string msg = " ،مجاز به حذف این خدمت نمی باشید " + Environment.NewLine;

                    // Only the financial year of the first matching tbl_F_Aglm_Khed row is
                    // reported.
                    dtSearch = khedmat_class.select(@"select Type_tbl_F,Title_SalMaly from tbl_F_Aglm_Khed
                                                     inner join tbl_SalMaly on tbl_F_Aglm_Khed.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                     where ID_tbl_Khedmat=" + dgKhedmat["ID_tbl_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        msg += " از این خدمت در فاکتور خدمت، در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        msg += " .استفاده شده است " + Environment.NewLine;

                        MsgBox.ShowMessage(0, msg, "!خطا");
                        return;
                    }

                    // The Type_Kala_Khedmat filter keeps only rows whose ID refers to tbl_Khedmat,
                    // since this ID column serves other item types too.
                    dtSearch = khedmat_class.select("select ID_tbl_Aglm_Tkhfif_Dor from tbl_Aglm_Tkhfif_Dor where Type_Kala_Khedmat=N'tbl_Khedmat' and ID_tbl_Kala_Khedmat=" + dgKhedmat["ID_tbl_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        msg += " از این خدمت در اقلام تخفیف " + Environment.NewLine;
                        msg += " .استفاده شده است " + Environment.NewLine;
                        MsgBox.ShowMessage(0, msg, "!خطا");
                        return;
                    }

                    dtSearch = khedmat_class.select("select ID_tbl_Aglm_Pricing from tbl_Aglm_Pricing where Type_tbl=N'tbl_Khedmat' and ID_tbl_F=" + dgKhedmat["ID_tbl_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        msg += " از این خدمت در اقلام قیمت گذاری " + Environment.NewLine;
                        msg += " .استفاده شده است " + Environment.NewLine;
                        MsgBox.ShowMessage(0, msg, "!خطا");
                        return;
                    }

                    // Reports the NuPorsant of the first tbl_Porsant setting that lists this
                    // service.
                    dtSearch = khedmat_class.select(@"select NuPorsant from tbl_Porsant 
                                                        inner join tbl_KalaPorsant on tbl_Porsant.ID_tbl_Porsant=tbl_KalaPorsant.ID_tbl_Porsant 
                                                        where Type_Kala_Khedmat=N'tbl_Khedmat' and ID_tbl_Kala_Khedmat=" + dgKhedmat["ID_tbl_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        msg += " از این کالا در تنظیمات محاسبه پورسانت " + Environment.NewLine;
                        msg += " به شماره " + dtSearch.Rows[0]["NuPorsant"].ToString() + Environment.NewLine;
                        msg += " .استفاده شده است " + Environment.NewLine;
                        MsgBox.ShowMessage(0, msg, "!خطا");
                        return;
                    }

                    // Reports the NuTargetForosh of the first tbl_TargetForosh that lists this
                    // service.
                    dtSearch = khedmat_class.select(@"select NuTargetForosh from tbl_TargetForosh
                                                        inner join tbl_Aglm_TargetForosh on tbl_TargetForosh.ID_tbl_TargetForosh=tbl_Aglm_TargetForosh.ID_tbl_TargetForosh 
                                                        where Type_Kala_Khedmat=N'tbl_Khedmat' and ID_tbl_Kala_Khedmat=" + dgKhedmat["ID_tbl_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        msg += " از این خدمت در تارگت فروش " + Environment.NewLine;
                        msg += " به شماره " + dtSearch.Rows[0]["NuTargetForosh"].ToString() + Environment.NewLine;
                        msg += " .استفاده شده است " + Environment.NewLine;
                        MsgBox.ShowMessage(0, msg, "!خطا");
                        return;
                    }

                    // The log is written before the delete, while the grid row still holds the
                    // name and code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف خدمت*" + Environment.NewLine;
                    log_class._Log_Description += "نام خدمت  : " + dgKhedmat["Name_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "کد خدمت : " + dgKhedmat["Cde_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                    log_class._Form_Name = "فرم تعریف خدمت";
                    log_class.insert();

                    khedmat_class._ID_tbl_Khedmat = int.Parse(dgKhedmat["ID_tbl_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString());
                    khedmat_class.Delete();

                    // The row is removed from the grid at once; Clear_TextBoxes then reloads the
                    // list from the table.
                    DataGridViewRow row = dgKhedmat.Rows[dgKhedmat.CurrentRow.Index];
                    dgKhedmat.Rows.Remove(row);
                    Clear_TextBoxes();
                }
            }
            catch (Exception ex)
            {
                // Leaves no edit pointer behind when the delete fails partway.
                dgIndex = -1;
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TSearch_Name_Khedmat_TextChanged(object sender, EventArgs e)
        {
            // Rebinding the grid invalidates any remembered row index, so it is cleared first.
            dgIndex = -1;

            try
            {
                if (TSearch_Name_Khedmat.Text.Trim() == "")
                {
                    // This empty-search query has no tbl_Users join: the Username column is
                    // absent, and services without a matching user row are still listed.
                    dtKhedmat = khedmat_class.select(@"select tbl_Khedmat.*,Vahede_Name
                                               from tbl_Khedmat
                                               INNER JOIN tblVahede_Kala ON tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               order by ID_tbl_Khedmat desc");
                }
                else
                {
                    // The combo index picks the column searched: 0 name, 1 code, 2
                    // Shenase_Khedmat, 3 purchase price, 4 sale price. All are LIKE substring
                    // matches, so numbers match as text; for example, "12" finds 120 and 3125.
                    if (cmbType_Search_Khedmat.SelectedIndex == 0)
                    {
                        dtKhedmat = khedmat_class.select(@"select tbl_Khedmat.*,Vahede_Name
                                               from tbl_Khedmat
                                               INNER JOIN tblVahede_Kala ON tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               where tbl_Khedmat.Name_Khedmat LIKE N'%" + TSearch_Name_Khedmat.Text.Trim().Replace("'", "''") + "%' order by ID_tbl_Khedmat desc");

                        Report_Query_Persian_Conditions_Khedmat = "جستجو با نام خدمت: " + TSearch_Name_Khedmat.Text.Trim();
                    }
                    else if (cmbType_Search_Khedmat.SelectedIndex == 1)
                    {
                        dtKhedmat = khedmat_class.select(@"select tbl_Khedmat.*,Vahede_Name
                                               from tbl_Khedmat
                                               INNER JOIN tblVahede_Kala ON tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               where tbl_Khedmat.Cde_Khedmat LIKE N'%" + TSearch_Name_Khedmat.Text.Trim().Replace("'", "''") + "%' order by ID_tbl_Khedmat desc");

                        Report_Query_Persian_Conditions_Khedmat = "جستجو با اساس کد خدمت: " + TSearch_Name_Khedmat.Text.Trim();

                    }
                    else if (cmbType_Search_Khedmat.SelectedIndex == 2)
                    {
                        dtKhedmat = khedmat_class.select(@"select tbl_Khedmat.*,Vahede_Name
                                               from tbl_Khedmat
                                               INNER JOIN tblVahede_Kala ON tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               where tbl_Khedmat.Shenase_Khedmat LIKE N'%" + TSearch_Name_Khedmat.Text.Trim().Replace("'", "''") + "%' order by ID_tbl_Khedmat desc");

                        Report_Query_Persian_Conditions_Khedmat = "جستجو بر اساس شناسه مالیاتی: " + TSearch_Name_Khedmat.Text.Trim();

                    }
                    else if (cmbType_Search_Khedmat.SelectedIndex == 3)
                    {
                        dtKhedmat = khedmat_class.select(@"select tbl_Khedmat.*,Vahede_Name
                                               from tbl_Khedmat
                                               INNER JOIN tblVahede_Kala ON tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               where tbl_Khedmat.P_K_Khedmat LIKE N'%" + TSearch_Name_Khedmat.Text.Trim().Replace("'", "''") + "%' order by ID_tbl_Khedmat desc");
                        Report_Query_Persian_Conditions_Khedmat = "جستجو با اساس قیمت خرید خدمت: " + TSearch_Name_Khedmat.Text.Trim();

                    }
                    else if (cmbType_Search_Khedmat.SelectedIndex == 4)
                    {
                        dtKhedmat = khedmat_class.select(@"select tbl_Khedmat.*,Vahede_Name
                                               from tbl_Khedmat
                                               INNER JOIN tblVahede_Kala ON tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               where tbl_Khedmat.P_F_Khedmat LIKE N'%" + TSearch_Name_Khedmat.Text.Trim().Replace("'", "''") + "%' order by ID_tbl_Khedmat desc");

                        Report_Query_Persian_Conditions_Khedmat = "جستجو با اساس قیمت فروش خدمت: " + TSearch_Name_Khedmat.Text.Trim();

                    }
                }
                dgKhedmat.DataSource = dtKhedmat;
                // As in Clear_TextBoxes, buttons follow the row count first and are then narrowed
                // by permissions.
                if (dtKhedmat.Rows.Count > 0)
                {
                    btnDel.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnGardesh_Hesab.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                   btnDel.Enabled = true;
                    btnPrint_List.Enabled = false;
                    btnGardesh_Hesab.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }


                DataRow rview = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhedmat_Save_Edit");
                if (rview == null) btnSave.Enabled = false;

                rview = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhedmat_Print");
                if (rview == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }

                rview = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (rview == null) btnGardesh_Hesab.Enabled = false;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا");
            }
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            // The report receives the list currently shown, with the caption of the last search.
            if (dtKhedmat.Rows.Count > 0)
                new EvlaLix.Reports.frmReport_Factor(dtKhedmat, "چاپ ليست خدمت", Report_Query_Persian_Conditions_Khedmat, "", "frmKhedmat").ShowDialog();
        }

        private void dgKhedmat_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click arrives with RowIndex -1 and is ignored.
                if (dgKhedmat.Rows.Count <= 0 || e.RowIndex < 0) return;

                // Remembered so Save can check and refresh this grid row.
                dgIndex = dgKhedmat.CurrentRow.Index;

                // The snapshot is read from the table, not the grid, so the editor shows stored
                // values and the edit branch has a current ID.
                dtOld_Khedmat = khedmat_class.select(@"select tbl_Khedmat.*,Vahede_Name
                                               from tbl_Khedmat
                                               INNER JOIN tblVahede_Kala ON tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               where tbl_Khedmat.ID_tbl_Khedmat=" + int.Parse(dgKhedmat["ID_tbl_Khedmat", dgKhedmat.CurrentRow.Index].Value.ToString()));

                if (dtOld_Khedmat.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".خدمت توسط فرم دیگری حذف شده است",
                                "خطا",
                                "تاييد", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);

                    dgIndex = -1;
                    return;
                }

                TName_Khedmat.Text = dtOld_Khedmat.Rows[0]["Name_Khedmat"].ToString();
                TCode_Khedmat.Text = dtOld_Khedmat.Rows[0]["Cde_Khedmat"].ToString();
                TShenase_Khedmat.Text = dtOld_Khedmat.Rows[0]["Shenase_Khedmat"].ToString();
                TDesc_Shenase_Khedmat.Text = dtOld_Khedmat.Rows[0]["Desc_Shenase_Khedmat"].ToString();
                cmbVahed_Kala.SelectedValue = int.Parse(dtOld_Khedmat.Rows[0]["ID_tblVahede_Kala"].ToString());
                TPrice_Kharid_Khedmat.Text = dtOld_Khedmat.Rows[0]["P_K_Khedmat"].ToString();
                TPrice_Forosh_Khedmat.Text = dtOld_Khedmat.Rows[0]["P_F_Khedmat"].ToString();
                // The casts require non-NULL bit values; a NULL throws, and the catch then clears
                // dgIndex.
                chkIS_Avarez_Malyat.Checked = (bool)dtOld_Khedmat.Rows[0]["IS_A_M_Khedmat"];
                TMaliyat_Khedmat.Text = dtOld_Khedmat.Rows[0]["M_Khedmat"].ToString();
                TAvarez_Khedmat.Text = dtOld_Khedmat.Rows[0]["A_Khedmat"].ToString();
                TDarsad_Malyat_Takhfifi.Text = dtOld_Khedmat.Rows[0]["D_M_T_Khedmat"].ToString();
                TDesc_Khedmat.Text = dtOld_Khedmat.Rows[0]["Des_Khedmat"].ToString();
                if ((bool)dtOld_Khedmat.Rows[0]["State"])
                { rdoActive.Checked = true; rdoPassive.Checked = false; }
                else
                { rdoActive.Checked = false; rdoPassive.Checked = true; }



                // While editing, the code cannot change, and the search stays off so the grid rows
                // under dgIndex are not rebound.
                TCode_Khedmat.ReadOnly = true;
                TSearch_Name_Khedmat.Enabled = false;

               TName_Khedmat.Focus();

                Action = "Edit";
            }
            catch (Exception ex)
            {
                dgIndex = -1;
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }

        }

        private void dgKhedmat_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes the running row number into column 0 on every formatting pass.
            dgKhedmat.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
            if (e.ColumnIndex == dgKhedmat["P_K_Khedmat", e.RowIndex].ColumnIndex
                || e.ColumnIndex == dgKhedmat["P_F_Khedmat", e.RowIndex].ColumnIndex)
            {
                // Shows prices with thousands separators and no decimals; for example, 1234567 is
                // shown as "1,234,567".
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست خدمت Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست خدمت Ctrl+P", btnPrint_List);
        }

        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("گردش حساب", btnGardesh_Hesab);
        }

        private void frmKhedmat_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the form's tables; dtOld_Khedmat may already be null after a reset.
            dtKhedmat.Dispose();
            dtSearch.Dispose();
            if (dtOld_Khedmat != null) { dtOld_Khedmat.Dispose(); dtOld_Khedmat = null; }
        }

        private void frmKhedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys equal to Control means Ctrl alone, so Ctrl+Shift+S does nothing. A
            // disabled button also blocks its shortcut.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true) btnSave_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnCancel_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel.Enabled == true) btnDel_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled == true) btnPrint_List_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true) btnExport_Excel_Click(null, null);
            // Escape closes whatever else is pressed.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void TName_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves through the editor in a fixed order: name, purchase price, sale price,
            // Shenase_Khedmat, unit, Desc_Shenase_Khedmat, description, then the tax fields or
            // Save.
            if (e.KeyCode == Keys.Enter)
            {
                TPrice_Kharid_Khedmat.Focus();
            }
        }

        private void TPrice_Kharid_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V and Ctrl+X are swallowed in this box; Enter moves on to the sale price.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
            {
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Enter)
            {
                TPrice_Forosh_Khedmat.Focus();
            }
        }

        private void TPrice_Forosh_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V and Ctrl+X are swallowed here as well; Enter moves to TShenase_Khedmat.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
            {
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Enter)
            {
                TShenase_Khedmat.Focus();
            }
        }

        private void TShenase_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbVahed_Kala.Focus();
            }
        }

        private void cmbVahed_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TDesc_Shenase_Khedmat.Focus();
            }
        }

        private void TDesc_Shenase_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TDesc_Khedmat.Focus();
            }
        }

        private void TDesc_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The three percentage boxes are reached by Enter only when chkIS_Avarez_Malyat is
                // ticked; otherwise focus jumps to Save.
                if (chkIS_Avarez_Malyat.Checked) TDarsad_Malyat_Takhfifi.Focus(); else btnSave.Focus();
            }
        }

     
        private void TDarsad_Malyat_Takhfifi_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocking paste and cut keeps the box to typed digits.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
            {
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Enter)
            {
                TAvarez_Khedmat.Focus();
            }
        }

        private void TDarsad_Malyat_Takhfifi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only '0' to '9' (48 to 57) and Backspace (8).
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8) e.Handled = false; else e.Handled = true;
        }

        private void TDarsad_Malyat_Takhfifi_TextChanged(object sender, EventArgs e)
        {
            if (TDarsad_Malyat_Takhfifi.Text != string.Empty)
            {
                // Reformats through int.Parse to drop leading zeros, turning "05" into "5", then
                // puts the caret at the end. An emptied box becomes "0".
                TDarsad_Malyat_Takhfifi.Text = string.Format("{0:0}", int.Parse(TDarsad_Malyat_Takhfifi.Text.Trim()));
                TDarsad_Malyat_Takhfifi.Select(TDarsad_Malyat_Takhfifi.TextLength, 0);
            }
            else TDarsad_Malyat_Takhfifi.Text = "0";
        }

        private void TAvarez_Khedmat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-and-Backspace filter as the discount percentage box.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8) e.Handled = false; else e.Handled = true;
        }

        private void TAvarez_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
            {
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Enter)
            {
                TMaliyat_Khedmat.Focus();
            }

        }

        private void TAvarez_Khedmat_TextChanged(object sender, EventArgs e)
        {
            if (TAvarez_Khedmat.Text != string.Empty)
            {
                // Same normalisation as TDarsad_Malyat_Takhfifi_TextChanged: leading zeros
                // dropped, and "0" when empty.
                TAvarez_Khedmat.Text = string.Format("{0:0}", int.Parse(TAvarez_Khedmat.Text.Trim()));
                TAvarez_Khedmat.Select(TAvarez_Khedmat.TextLength, 0);
            }
            else TAvarez_Khedmat.Text = "0";
        }

        private void TMaliyat_Khedmat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit-and-Backspace filter as the other percentage boxes.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8) e.Handled = false; else e.Handled = true;
        }

        private void TMaliyat_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
            {
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Last field in the Enter chain; focus goes to Save.
                btnSave.Focus();
            }
        }

        private void TMaliyat_Khedmat_TextChanged(object sender, EventArgs e)
        {
            if (TMaliyat_Khedmat.Text != string.Empty)
            {
                // Same normalisation as the other percentage boxes, so the int.Parse in Save
                // receives digits only.
                TMaliyat_Khedmat.Text = string.Format("{0:0}", int.Parse(TMaliyat_Khedmat.Text.Trim()));
                TMaliyat_Khedmat.Select(TMaliyat_Khedmat.TextLength, 0);
            }
            else TMaliyat_Khedmat.Text = "0";

        }
    }
}
