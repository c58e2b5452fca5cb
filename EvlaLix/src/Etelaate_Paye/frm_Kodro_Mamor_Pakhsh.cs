using System;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frm_Kodro_Mamor_Pakhsh : Form
    {
        /// <summary>
        /// One shared data-access object. Its underscore properties are filled just before Insert,
        /// Update or Delete, so any property not set for a call keeps its value from the previous
        /// call. Its select returns a DataTable for the SQL text given.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Khod_Class khodro_class = new ClassLayer.Amaliyat_Paye.tbl_Khod_Class();
        /// <summary>
        /// Shared log writer. _Log_Description is rebuilt from scratch (first line assigned with =)
        /// before every insert, so earlier text never carries over.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Grid data. Clear_TextBoxes and txtSearch_TextChanged replace this reference with a new
        /// table, so the grid keeps showing the old table until DataSource is set again.
        /// </summary>
        System.Data.DataTable dtKhodro = new System.Data.DataTable();
        /// <summary>
        /// Snapshot of the record picked by a grid click. The edit path reads row 0 from it for the
        /// record's ID and its old driver name, so it must be filled before Action becomes "edit".
        /// </summary>
        System.Data.DataTable dtOld_Khodro = new System.Data.DataTable();
        /// <summary>
        /// Scratch table reused by every lookup query; each query overwrites it.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Either "new" or "edit". btnSave_Click branches on it, and any other value makes a save
        /// do nothing.
        /// </summary>
        string Action = "new";

        public frm_Kodro_Mamor_Pakhsh()
        {
            InitializeComponent();
        }

        private void frm_Kodro_Mamor_Pakhsh_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the designer columns are shown; they match table fields by
                // DataPropertyName, so extra fields such as Vz_Khod or DC_Khod stay in the table
                // without getting a column.
                dgKhodro.AutoGenerateColumns = false;
                // Index 0 searches by vehicle name, 1 by code and 2 by driver name, matching the
                // order of the combo items.
                cmbType_Search.SelectedIndex = 0; //==============================================نام خودرو
                // Loads dtKhodro and resets the entry panel. The binding on the next lines needs
                // the table loaded here.
                Clear_TextBoxes();
                // Runs after the reset so the proposed code is based on the rows that were just
                // read.
                Determin_Last_Code_Khedmat();
                dgKhodro.DataSource = dtKhodro;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Resets the panel to "new" mode. It re-reads all tbl_Khod rows newest first into
        /// dtKhodro, but rebinding is left to the caller. Weight and maximum weight go back to "0"
        /// and not to empty text, because the save path runs long.Parse on them. The permission
        /// check only ever disables btnSave; nothing in this form turns it back on.
        /// </summary>
        void Clear_TextBoxes()
        {
            //----------------------------------------------------------------------------------داده های جدول خودرو
            dtKhodro = khodro_class.select("select * from tbl_Khod order by ID_tbl_Khod desc");
            //----------------------------------------------------------------------------------
            txtName_Kodro.Focus();
            txtName_Kodro.Text = "";
            txtShomare_Pelak_Kodro.Text = "";
            txtVazn_Kodro.Text = "0";
            txtHadaksar_Vazn_Ersal_Kodro.Text = "0";
            txtHadaksar_Hajm_Ersal_Kodro.Text = "";
            txtDesc_Kodro.Text = "";
            txtName_Ranande.Text = "";
            txtNationalid_Ranande.Text = "";
            txtTell_Ranande.Text = "";
            txtAddress_Ranande.Text = "";
            chkControl_VKodro.Checked = false;
            rdoActive.Checked = true;
            rdoPassive.Checked = false;
            // Grid and search were disabled while a record was being edited; enabling them here
            // lets the user pick another row.
            dgKhodro.Enabled = true;
            txtSearch.Enabled = true;
            Action = "new";
            // A null row means the user lacks the save/edit permission.
            System.Data.DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhodro_Save_Edit");
            if (dr == null) btnSave.Enabled = false;
        }

        /// <summary>
        /// این فانکشن برای تعیین آخرین مقدار کد (اتوماتیک) در تعریف خودرو استفاده می شود
        /// </summary>
        void Determin_Last_Code_Khedmat()
        {
            // Takes the Cod_Khod of the row with the highest ID_tbl_Khod, which is not necessarily
            // the largest code, and adds one. For example, a newest row with code 1005 gives 1006,
            // and an empty table gives 1000. A non-integer code makes int.Parse throw; the message
            // is shown and the text box keeps its old value.
            try
            {
                dtSearch = khodro_class.select("select Cod_Khod from tbl_Khod order by ID_tbl_Khod desc");
                if (dtSearch.Rows.Count > 0)
                    txtCode_Kodro.Text = (int.Parse(dtSearch.Rows[0]["Cod_Khod"].ToString()) + 1).ToString();
                else txtCode_Kodro.Text = "1000";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Validates the panel and then inserts or updates depending on Action. Every parse or
        /// data-access failure ends in the catch below, which shows the exception message and
        /// leaves the form in its current mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {  //=================================================================اطلاعات موجود در جعبه های متن را بررسی می کند
                // Vehicle name, driver name and plate number are required; the other fields may be
                // empty.
                if (txtName_Kodro.Text.Trim() == "" || txtName_Ranande.Text.Trim() == "" || txtShomare_Pelak_Kodro.Text.Trim() == "")
                {//---------------------نام خودرو و راننده و شماره پلاک خالی نباشد
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                        ".موارد ستاره دار را تکمیل نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Kodro.Focus(); txtName_Kodro.SelectAll();
                    return;
                }
                //-----------------کد تولید شده بیشتر از حداکثر عدد تعریف شده در سیستم نباشد
                if (int.Parse(txtCode_Kodro.Text.Trim()) > 999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                        ".تعداد کد تعریف شده برای خودرو به حداکثر رسیده است ", "هشدار جهت حداکثر کد تعریف شده", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                 //=================================================================اطلاعات ثبت جدید
                if (Action == "new")
                {
                    //-----------------------------------اگر مقدار خودرو و راننده منحصر بفرد نباشند، پیغام مناسب به کاربر داده می شود
                    dtSearch = khodro_class.select("select * from tbl_Khod where Nm_Khod=N'" + txtName_Kodro.Text.Trim().Replace("'", "''") + "' AND Name_Ranande=N'" + txtName_Ranande.Text.Trim().Replace("'", "''") + "'");
                    // The pair of vehicle name and driver name must be unique. The same vehicle
                    // with another driver, or the same driver with another vehicle, is allowed.
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".برای خودروی وارد شده و راننده انتخاب شده قبلا رکوردی ثبت شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtName_Kodro.Focus();
                        return;
                    }
                    //----------------------------------------در صورت ایجاد کد تکراری به صورت اتومانتیک کد مناسب را تولید می نماید
                    int Is_It_Exist_Code = 1;
                    while (Is_It_Exist_Code == 1)
                    {
                        dtSearch = khodro_class.select("select Cod_Khod from tbl_Khod where Cod_Khod=" + txtCode_Kodro.Text.Trim());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Is_It_Exist_Code = 1;
                            dtSearch = khodro_class.select("select Cod_Khod from tbl_Khod order by ID_tbl_Khod desc");
                            if (dtSearch.Rows.Count > 0)
                                txtCode_Kodro.Text = (int.Parse(dtSearch.Rows[0]["Cod_Khod"].ToString()) + 1).ToString();
                            else txtCode_Kodro.Text = "1000";
                        }
                        else Is_It_Exist_Code = 0;
                    }
                    //------------------------------------------------------------------------داده های فرم را به متغیرهای سمت لایه دسترسی انتقال می دهد
                    khodro_class._Cod_Khod = int.Parse(txtCode_Kodro.Text.Trim());
                    khodro_class._Nm_Khod = txtName_Kodro.Text.Trim();
                    khodro_class._SH_P_Khod = txtShomare_Pelak_Kodro.Text.Trim();
                    khodro_class._Vz_Khod = long.Parse(txtVazn_Kodro.Text.Trim());
                    khodro_class._Had_Vz_Er_Khod = long.Parse(txtHadaksar_Vazn_Ersal_Kodro.Text.Trim());
                    khodro_class._Had_Haj_Er_Khod = txtHadaksar_Hajm_Ersal_Kodro.Text.Trim();
                    khodro_class._DC_Khod = txtDesc_Kodro.Text.Trim();
                    khodro_class._Name_Ranande = txtName_Ranande.Text;
                    khodro_class._Nationalid_Ranande = txtNationalid_Ranande.Text;
                    khodro_class._Tell_Ranande = txtTell_Ranande.Text;
                    khodro_class._Address_Ranande = txtAddress_Ranande.Text;
                    // Both flags default to false/true and are then overridden from the check box
                    // and radio buttons, so each is always assigned before the insert.
                    khodro_class._Control_VKodro = false;
                    if (chkControl_VKodro.Checked) khodro_class._Control_VKodro = true;

                    khodro_class._State_Khod = true;
                    if (rdoPassive.Checked) khodro_class._State_Khod = false;

                    // The log entry is written only after the insert returned, so a failed insert
                    // leaves no log line.
                    khodro_class.Insert();
                    //------------برای کاربر لاگ ثبت می شود
                    log_class._Log_Description = "*تعریف خودرو*" + Environment.NewLine; //---------------------------عنوان---
                    log_class._Log_Description += "نام خودرو : " + txtName_Kodro.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره پلاک : " + txtShomare_Pelak_Kodro.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "راننده خودرو : " + txtName_Ranande.Text.Trim();
                    log_class._Form_Name = "فرم تعریف خودرو";
                    log_class.insert();
                    //--------------------
                    Clear_TextBoxes();
                    dgKhodro.DataSource = dtKhodro;
                    Determin_Last_Code_Khedmat();
                }
                else if (Action == "edit")//=================================================================اطلاعات ویرایش
                {
                    //--------------------------------------در صورت ویرایش بررسی می شود که حساب در سمت سرور حذف نشده باشد
                    dtSearch = khodro_class.select("select ID_tbl_Khod from tbl_Khod where ID_tbl_Khod=" +
                        dgKhodro["ID_tbl_Khod", dgKhodro.CurrentRow.Index].Value.ToString());
                    // The row being edited is looked up again by the ID in the grid's current row.
                    // The grid was disabled when editing began, so the current row is still the
                    // record that was clicked. If no row comes back, the record is gone and the
                    // save stops.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".خودرو توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //-------------------------------------برای ویرایش بررسی می شود که اطلاعات تغییر نام پس از ویرایش تکراری نباشد
                    dtSearch = khodro_class.select("select * from tbl_Khod where Nm_Khod=N'" + txtName_Kodro.Text.Trim().Replace("'", "''") +
                        "' AND Name_Ranande=N'" + txtName_Ranande.Text.Trim().Replace("'", "''") + "'");
                    // Same uniqueness rule as for a new record, but the record being edited may
                    // match itself. More than one match is always refused. A single match is
                    // refused only when its ID differs from dtOld_Khodro's: keeping the same name
                    // and driver on record 7 matches record 7 and is accepted, while matching
                    // record 9 is refused.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".برای خودروی وارد شده و راننده انتخاب شده قبلا رکوردی ثبت شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (int.Parse(dtSearch.Rows[0]["ID_tbl_Khod"].ToString()) != int.Parse(dtOld_Khodro.Rows[0]["ID_tbl_Khod"].ToString()))
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".برای خودروی وارد شده و راننده انتخاب شده قبلا رکوردی ثبت شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    //---------------------------------------------
                    dgKhodro["Nm_Khod", dgKhodro.CurrentRow.Index].Value = txtName_Kodro.Text.Trim();
                    dgKhodro["Name_Ranande", dgKhodro.CurrentRow.Index].Value = txtName_Ranande.Text.Trim();
                    dgKhodro["Cod_Khod", dgKhodro.CurrentRow.Index].Value = txtCode_Kodro.Text.Trim().Replace(",", "");
                    dgKhodro["SH_P_Khod", dgKhodro.CurrentRow.Index].Value = txtShomare_Pelak_Kodro.Text.Trim().Replace(",", "");
                    dgKhodro["Had_Vz_Er_Khod", dgKhodro.CurrentRow.Index].Value = txtHadaksar_Vazn_Ersal_Kodro.Text.Trim().Replace(",", "");
                    dgKhodro["Had_Haj_Er_Khod", dgKhodro.CurrentRow.Index].Value = txtHadaksar_Hajm_Ersal_Kodro.Text.Trim().Replace(",", "");
                    //-------------------------------------------------------------------------داده های فرم را به متغیرهای سمت لایه دسترسی انتقال می دهد
                    khodro_class._Cod_Khod = int.Parse(txtCode_Kodro.Text.Trim());
                    khodro_class._Nm_Khod = txtName_Kodro.Text.Trim();
                    khodro_class._SH_P_Khod = txtShomare_Pelak_Kodro.Text.Trim();
                    khodro_class._Vz_Khod = long.Parse(txtVazn_Kodro.Text.Trim());
                    khodro_class._Had_Vz_Er_Khod = long.Parse(txtHadaksar_Vazn_Ersal_Kodro.Text.Trim());
                    khodro_class._Had_Haj_Er_Khod = txtHadaksar_Hajm_Ersal_Kodro.Text.Trim();
                    khodro_class._DC_Khod = txtDesc_Kodro.Text.Trim();
                    khodro_class._Name_Ranande = txtName_Ranande.Text;
                    khodro_class._Nationalid_Ranande = txtNationalid_Ranande.Text;
                    khodro_class._Tell_Ranande = txtTell_Ranande.Text;
                    khodro_class._Address_Ranande = txtAddress_Ranande.Text;
                    khodro_class._Control_VKodro = false;
                    if (chkControl_VKodro.Checked) khodro_class._Control_VKodro = true;

                    khodro_class._State_Khod = true;
                    if (rdoPassive.Checked) khodro_class._State_Khod = false;

                    // The update is keyed on the ID captured when the row was clicked, not on the
                    // grid's current cell values.
                    khodro_class._ID_tbl_Khod = int.Parse(dtOld_Khodro.Rows[0]["ID_tbl_Khod"].ToString());
                    khodro_class.Update();
                    //------------برای کاربر لاگ ثبت می شود
                    log_class._Log_Description = "*ویرایش خودرو*" + Environment.NewLine; //---------------------------عنوان---
                    // The previous driver comes from the snapshot taken at click time, so the log
                    // shows the before and after driver names.
                    log_class._Log_Description += "راننده قبلی خودرو  : " + dtOld_Khodro.Rows[0]["Name_Ranande"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "راننده جدید خودرو  : " + txtName_Ranande.Text + Environment.NewLine;
                    log_class._Log_Description += "نام خودرو  : " + txtName_Kodro.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره پلاک : " + txtShomare_Pelak_Kodro.Text.Trim();
                    log_class._Form_Name = "فرم تعریف خودرو";
                    log_class.insert();
                    // Resetting returns Action to "new" and re-enables the grid and search. The
                    // following rebind and code recomputation bring the panel back to the same
                    // state as after an insert.
                    Clear_TextBoxes();
                    txtSearch.Enabled = true;
                    //--------------------
                    Clear_TextBoxes();
                    dgKhodro.DataSource = dtKhodro;
                    Determin_Last_Code_Khedmat();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Drops any pending edit by resetting the panel to "new" mode. The grid is not rebound
        /// here, so it keeps showing the table it already had.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// One click handler covers two actions: clicking the delete column deletes the record, and
        /// clicking any other cell loads it for editing. The row is always read through CurrentRow
        /// rather than e.RowIndex.
        /// </summary>
        private void dgKhodro_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {//-------در صورت مقدار نداشتن جدول فوراً عملیات را خاتمه می دهد
                // Header clicks have a row index of -1 and are ignored, as are clicks on an empty
                // grid.
                if (dgKhodro.Rows.Count <= 0 || e.RowIndex < 0) return;
                //-----------------------------بررسی جهت عدم وجود و حذف خود حساب
                dtSearch = khodro_class.select("select ID_tbl_Khod from tbl_Khod where ID_tbl_Khod=" + dgKhodro["ID_tbl_Khod", dgKhodro.CurrentRow.Index].Value.ToString());
                // If another form removed the record, the click does nothing beyond telling the
                // user.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                        ".خودرو توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //-----------------------------------------------------------------اگر کاربر رکورد را از طریق کلیک بر روی ستون حذف انتخاب می کند
                if (dgKhodro["clmDel", dgKhodro.CurrentRow.Index].Selected)
                {
                    // Deleting needs a separate permission from saving; a null row blocks it.
                    System.Data.DataRow perr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhodro_Del");
                    if (perr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".کاربر مجوز دسترسی حذف خودرو را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //--------------------
                    DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0,
                        "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The delete branch runs only when the dialog returns DialogResult.No; any
                    // other result leaves the record untouched.
                    if (dr == DialogResult.No)
                    {
                        // Deletion is refused while the record's ID is referenced by tbl_Barname,
                        // tbl_Ers or tbl_Rsd, checked in that order. The first blocking table ends
                        // the check, and for tbl_Barname the message includes the N_Barname of the
                        // first referencing row.
                        dtSearch = khodro_class.select("select N_Barname from tbl_Barname where ID_tbl_Khod=" + dgKhodro["ID_tbl_Khod", dgKhodro.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                " مجاز به حذف این گزینه نمی باشید، از این گزینه در بارنامه " + dtSearch.Rows[0]["N_Barname"].ToString() + " برای فاکتور استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        dtSearch = khodro_class.select("select ID_tbl_Khod from tbl_Ers where ID_tbl_Khod=" + dgKhodro["ID_tbl_Khod", dgKhodro.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "مجاز به حذف این گزینه نمی باشید، از این گزینه در ارسال فاکتور استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        dtSearch = khodro_class.select("select ID_tbl_Khod_Hml_Konande from tbl_Rsd where ID_tbl_Khod_Hml_Konande=" + dgKhodro["ID_tbl_Khod", dgKhodro.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "مجاز به حذف این گزینه نمی باشید، از این گزینه در رسید انبار استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        //-----------------برای کاربر لاگ ثبت می شود
                        log_class._Log_Description = "*حذف خودرو*" + Environment.NewLine; //---------------------------عنوان---
                        log_class._Log_Description += "نام خودرو : " + dgKhodro["Nm_Khod", dgKhodro.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "شماره پلاک : " + dgKhodro["SH_P_Khod", dgKhodro.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "راننده خودرو : " + dgKhodro["Name_Ranande", dgKhodro.CurrentRow.Index].Value.ToString();
                        log_class._Form_Name = "فرم تعریف خودرو";
                        log_class.insert();
                        //--------------------
                        khodro_class._ID_tbl_Khod = int.Parse(dgKhodro["ID_tbl_Khod", dgKhodro.CurrentRow.Index].Value.ToString());
                        khodro_class.Delete();
                        // The row is removed from the grid directly instead of reloading the grid,
                        // and the code is then recomputed from the remaining database rows.
                        System.Windows.Forms.DataGridViewRow dgvr = dgKhodro.Rows[dgKhodro.CurrentRow.Index];
                        dgKhodro.Rows.Remove(dgvr);
                        Clear_TextBoxes();
                        Determin_Last_Code_Khedmat();
                    }
                }
                else//=====================================در صورتی که نام خودرو و راننده بر روی سطر انتخاب شده کلیک گردد
                {
                    //-----------قرار دادن مقادیر خودرو در منابع جستجو
                    dtOld_Khodro = khodro_class.select("select * from tbl_Khod where ID_tbl_Khod=" + dgKhodro["ID_tbl_Khod", dgKhodro.CurrentRow.Index].Value.ToString());
                    //----------------قرار دادن اطلاعات رکورد کاربران در جعبه های مربوطه
                    txtName_Kodro.Text = dtOld_Khodro.Rows[0]["Nm_Khod"].ToString();
                    txtCode_Kodro.Text = dtOld_Khodro.Rows[0]["Cod_Khod"].ToString();
                    txtShomare_Pelak_Kodro.Text = dtOld_Khodro.Rows[0]["SH_P_Khod"].ToString();
                    txtVazn_Kodro.Text = dtOld_Khodro.Rows[0]["Vz_Khod"].ToString();
                    txtHadaksar_Vazn_Ersal_Kodro.Text = dtOld_Khodro.Rows[0]["Had_Vz_Er_Khod"].ToString();
                    txtHadaksar_Hajm_Ersal_Kodro.Text = dtOld_Khodro.Rows[0]["Had_Haj_Er_Khod"].ToString();
                    txtDesc_Kodro.Text = dtOld_Khodro.Rows[0]["DC_Khod"].ToString();
                    txtName_Ranande.Text = dtOld_Khodro.Rows[0]["Name_Ranande"].ToString();
                    txtNationalid_Ranande.Text = dtOld_Khodro.Rows[0]["Nationalid_Ranande"].ToString();
                    txtTell_Ranande.Text = dtOld_Khodro.Rows[0]["Tell_Ranande"].ToString();
                    txtAddress_Ranande.Text = dtOld_Khodro.Rows[0]["Address_Ranande"].ToString();
                    chkControl_VKodro.Checked = false;
                    // The boolean fields go through ToString and Convert.ToBoolean, so "True" and
                    // "False" parse. A null field becomes empty text, which throws and is reported
                    // by the catch.
                    if (Convert.ToBoolean(dtOld_Khodro.Rows[0]["Control_VKodro"].ToString())) chkControl_VKodro.Checked = true;

                    // Active is checked first and Passive only when State_Khod is false. Both
                    // radio buttons sit in the same group panel, so checking one clears the other.
                    rdoActive.Checked = true;
                    if (!Convert.ToBoolean(dtOld_Khodro.Rows[0]["State_Khod"].ToString())) rdoPassive.Checked = true;
                    //----------------
                    dgKhodro.Enabled = false;
                    txtSearch.Enabled = false;
                    txtName_Kodro.Focus();
                    Action = "edit";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Column 0 is the row-number column. It shows the display position plus one, e.g. 3 on the
        /// third row, whatever value the table holds, and the number is recomputed each time the
        /// cell is drawn.
        /// </summary>
        private void dgKhodro_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0) e.Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Runs a query on every text change. Empty text lists all records, and otherwise the combo
        /// index chooses which field gets a substring LIKE match. Single quotes are doubled before
        /// being placed in the SQL. A code search is a substring match too, so "10" finds both 1010
        /// and 2100.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch.Text.Trim() == "")
                {
                    dtKhodro = khodro_class.select("select * from tbl_Khod order by ID_tbl_Khod desc");
                }
                else
                {
                    if (cmbType_Search.SelectedIndex == 0)
                    {//-------------------------------------------------------------------------------جستجو بر مبنای نام
                        dtKhodro = khodro_class.select("select * from tbl_Khod where Nm_Khod LIKE N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%' order by ID_tbl_Khod desc");
                    }
                    else if (cmbType_Search.SelectedIndex == 1)
                    {//-------------------------------------------------------------------------------جستجو بر مبنای کد
                        dtKhodro = khodro_class.select("select * from tbl_Khod where Cod_Khod LIKE N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%' order by ID_tbl_Khod desc");
                    }
                    else if (cmbType_Search.SelectedIndex == 2)
                    {//------------------------------------------------------------------------------جستجو بر مبنای راننده
                        dtKhodro = khodro_class.select("select * from tbl_Khod where Name_Ranande LIKE N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%' order by ID_tbl_Khod desc");
                    }
                }
                // The new table is bound right away, so the grid always reflects the latest search
                // text. The permission check is repeated here in the same one-way fashion as in
                // Clear_TextBoxes.
                dgKhodro.DataSource = dtKhodro;
                System.Data.DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhodro_Save_Edit");
                if (dr == null) btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Disposes the three tables the form owns when it closes.
        /// </summary>
        private void frm_Kodro_Mamor_Pakhsh_FormClosed(object sender, FormClosedEventArgs e)
        {
            //------آزاد سازی منابع
            dtKhodro.Dispose();
            dtOld_Khodro.Dispose();
            dtSearch.Dispose();
        }

        #region رویداد های کلیدی فرم
        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever control has focus. The comparison
        /// needs Ctrl alone to be held: Ctrl+Shift+S does not match. Ctrl+S also checks
        /// btnSave.Enabled, so a user without the save permission cannot save through the shortcut.
        /// </summary>
        private void frm_Kodro_Mamor_Pakhsh_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            // Ctrl+N resets the panel the same way as the New button, including dropping an edit
            // in progress.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnCancel_Click(null, null);
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// The Enter handlers below move focus through the panel in a fixed order: code, name,
        /// plate, weight, maximum weight, maximum volume, then the driver fields, the description
        /// and finally the save button.
        /// </summary>
        private void txtCode_Kodro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtName_Kodro.Focus();
            }
        }

        private void txtName_Kodro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtShomare_Pelak_Kodro.Focus();
            }
        }

        private void txtShomare_Pelak_Kodro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtVazn_Kodro.Focus();
            }
        }

        private void txtVazn_Kodro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtHadaksar_Vazn_Ersal_Kodro.Focus();
            }
        }

        private void txtHadaksar_Vazn_Ersal_Kodro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtHadaksar_Hajm_Ersal_Kodro.Focus();
            }
        }

        /// <summary>
        /// After the last vehicle field, Enter jumps to the driver section, which sits in the other
        /// column of the panel.
        /// </summary>
        private void txtHadaksar_Hajm_Ersal_Kodro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtName_Ranande.Focus();
            }
        }

        private void txtName_Ranande_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtNationalid_Ranande.Focus();
            }
        }

        private void txtNationalid_Ranande_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtTell_Ranande.Focus();
            }
        }

        private void txtTell_Ranande_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtAddress_Ranande.Focus();
            }
        }

        private void txtAddress_Ranande_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtDesc_Kodro.Focus();
            }
        }

        /// <summary>
        /// Enter on the description ends the chain by focusing the save button; it does not save.
        /// </summary>
        private void txtDesc_Kodro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSave.Focus();
            }
        }
        #endregion
    }
}
