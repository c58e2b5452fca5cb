/*
 * Lets the user list, add, edit and delete SMS web service records stored in tbl_WebService.
 * Clear_TextBoxes reloads the grid from the database and puts the form in new-record mode.
 * Clicking a grid row either deletes that record or loads it into the edit boxes and locks the
 * grid. btnSave_Click then inserts or updates according to tbl_WebService1, which is 0 for a new
 * record and holds the edited record's ID otherwise. Each path reports errors through
 * FarsiMessageBox.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
namespace EvlaLix.SmsEmail
{
    public partial class frmDefine_WebService : Form
    {
        /// <summary>
        /// A single shared data-access instance: its underscore fields are set just before insert,
        /// update or delete and act as that call's parameters, so values left from an earlier call
        /// stay on it until overwritten.
        /// </summary>
        ClassLayer.SmsEmail.tbl_WebService_Class WebService_class = new ClassLayer.SmsEmail.tbl_WebService_Class();
        public frmDefine_WebService()
        {
            InitializeComponent();
        }
        /// <summary>
        /// dtWebService is the grid's data source; dtSearch is scratch space that each lookup query
        /// overwrites.
        /// </summary>
        DataTable dtWebService = new DataTable();
        DataTable dtSearch = new DataTable();
        Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor Encript_Decript = new Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor();
        /// <summary>
        /// Edit-mode marker: 0 means Save inserts a new row, and any other value is the ID of the
        /// record loaded from the grid, which Save updates.
        /// </summary>
        int tbl_WebService1 = 0;

        private void frmDefine_Project_Load(object sender, EventArgs e)
        {
            try
            {
                dg.AutoGenerateColumns = false;
                Clear_TextBoxes();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Resets the form to new-record mode: it re-queries the whole table so the grid reflects
        /// the database, zeroes tbl_WebService1 and re-enables the grid that a row click disabled.
        /// </summary>
        private void Clear_TextBoxes()
        {
            dtWebService = WebService_class.select("select * from tbl_WebService");
            dg.DataSource = dtWebService;
            tbl_WebService1 = 0;
            txtName_WebService.Text = "";
            txtName_WebService.Focus();
            txtUsername_WebService.Text = "";
            txtPassword_WebService.Text = "";
            txtNumber_WebService.Text = "";
            chkDefault_WebService.Checked = false;
            dg.Enabled = true;
        }

        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks have RowIndex -1 and an empty grid has no current row, so both
                // exit before any cell is read.
                if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;

                // Re-checks that the clicked record still exists in the database, since the grid
                // may be stale after another form deleted it.
                dtSearch = WebService_class.select("select ID_tbl_WebService from tbl_WebService where ID_tbl_WebService=" + dg["ID_tbl_WebService", dg.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0
                        , ".وب سرویس توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف"
                        , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (dg["clmDel", dg.CurrentRow.Index].Selected)
                {
                    DialogResult f = FarsiMessageBox.MsgBox.ShowMessage(0
                        , "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟"
                        , "پرســـش؟", "خیر", "بله", "انصراف"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The delete steps run only on the DialogResult.No branch; any other result
                    // leaves the record in place.
                    if (f == DialogResult.No)
                    {
                        // Refuses deletion while any tbl_SendSms row refers to this web service,
                        // and quotes the Dt value of the first such row in the message.
                        dtSearch = WebService_class.select("select Dt from tbl_SendSms where ID_tbl_WebService=" + dg["ID_tbl_WebService", dg.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0
                                , " امکان حذف وب سرویس وجود ندارد. از این وب سرویس در ارسال پیامک در تاریخ " + dtSearch.Rows[0]["Dt"].ToString() + " استفاده شده است ", "خطا", "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The record with ID 1 can never be deleted from this form.
                        if (long.Parse(dg["ID_tbl_WebService", dg.CurrentRow.Index].Value.ToString()) == 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف این وب سرویس وجود ندارد", "خطا", "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        WebService_class._ID_tbl_WebService = long.Parse(dg["ID_tbl_WebService", dg.CurrentRow.Index].Value.ToString());
                        WebService_class.delete();

                        // The row is removed from the grid before Clear_TextBoxes reloads the
                        // whole table anyway.
                        DataGridViewRow R = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(R);
                        Clear_TextBoxes();
                    }
                }
                else
                {
                    // Storing the ID switches Save into update mode for this record.
                    tbl_WebService1 = int.Parse(dg["ID_tbl_WebService", dg.CurrentRow.Index].Value.ToString());
                    dtSearch = WebService_class.select("select * from tbl_WebService where ID_tbl_WebService=" + dg["ID_tbl_WebService", dg.CurrentRow.Index].Value.ToString());
                    txtName_WebService.Text = dtSearch.Rows[0]["Name_WebService"].ToString();
                    txtUsername_WebService.Text = dtSearch.Rows[0]["Username_WebService"].ToString();
                    txtPassword_WebService.Text = "";
                    // An empty stored password is shown as empty without calling Decryption_Text;
                    // otherwise the stored text is decrypted with the same key string that Save
                    // encrypts with, so both sides must change together.
                    if (dtSearch.Rows[0]["Password_WebService"].ToString() != "") txtPassword_WebService.Text = Encript_Decript.Decryption_Text(dtSearch.Rows[0]["Password_WebService"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
                    txtNumber_WebService.Text = dtSearch.Rows[0]["Number_WebService"].ToString();
                    // Convert.ToBoolean accepts "True" or "False" in any case; other text throws
                    // and reaches the catch below.
                    chkDefault_WebService.Checked = Convert.ToBoolean(dtSearch.Rows[0]["Default_WebService"].ToString());
                    // Disabling the grid keeps CurrentRow on the loaded record, which Save reads
                    // again to get the ID it updates.
                    dg.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Fills the first (row number) column on each formatting pass, so row index 0 shows 1
            // and index 4 shows 5, and numbers stay sequential after rows are removed.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is required in both modes; the check trims, so a name of only spaces is
                // rejected.
                if (txtName_WebService.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وب سرویس را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف"
                        , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.txtName_WebService.Focus();
                    txtName_WebService.SelectAll();
                    return;
                }
                // Insert branch: the name must not match any existing record.
                if (tbl_WebService1 == 0)
                {
                    // Single quotes are doubled so a name like O'Neil becomes O''Neil inside the
                    // literal, and the N prefix keeps Persian text as Unicode.
                    dtSearch = WebService_class.select("select Name_WebService from tbl_WebService where Name_WebService=N'" + this.txtName_WebService.Text.Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وب سرویس تکراری می باشد", "خطا", "تایید", "بله", "انصراف"
                            , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtName_WebService.SelectAll();
                        return;
                    }
                    WebService_class._Name_WebService = this.txtName_WebService.Text.Trim();
                    WebService_class._Username_WebService = this.txtUsername_WebService.Text.Trim();
                    // The password is reset first so a blank box saves an empty string and not
                    // whatever the shared instance last held; a non-empty password is stored only
                    // in encrypted form.
                    WebService_class._Password_WebService = "";
                    if (this.txtPassword_WebService.Text.Trim() != "") WebService_class._Password_WebService = Encript_Decript.Encryption_Text(this.txtPassword_WebService.Text.Trim(), "ENCRYPTION_KEY_PLACEHOLDER");
                    WebService_class._Number_WebService = this.txtNumber_WebService.Text.Trim();
                    WebService_class._Default_WebService = this.chkDefault_WebService.Checked;
                    WebService_class.insert();
                    Clear_TextBoxes();
                    // After the reload the selection moves from the first row to the last row of
                    // the grid.
                    dg.Rows[0].Selected = false;
                    dg.Rows[dg.Rows.Count - 1].Selected = true;
                }
                else if (tbl_WebService1 != 0)
                {
                    // Update branch: fails with a message if the record being edited was deleted
                    // elsewhere since it was loaded.
                    dtSearch = WebService_class.select("select ID_tbl_WebService from tbl_WebService where ID_tbl_WebService=" + this.dg["ID_tbl_WebService", this.dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0
                            , ".وب سرویس توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف"
                            , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Name uniqueness for an update: more than one match is a duplicate, and a
                    // single match is a duplicate only when it is a different record. For example,
                    // while editing ID 5, a match on ID 5 passes and a match on ID 7 is rejected;
                    // no match passes.
                    dtSearch = WebService_class.select("select ID_tbl_WebService from tbl_WebService where Name_WebService=N'" + this.txtName_WebService.Text.Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وب سرویس تکراری می باشد", "خطا", "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtName_WebService.Focus();
                            txtName_WebService.SelectAll();
                            return;
                        }
                        if (int.Parse(dtSearch.Rows[0]["ID_tbl_WebService"].ToString()) != long.Parse(this.dg["ID_tbl_WebService", this.dg.CurrentRow.Index].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وب سرویس تکراری می باشد", "خطا", "تایید", "بله", "انصراف"
                                , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtName_WebService.Focus();
                            txtName_WebService.SelectAll();
                            return;
                        }
                    }

                    WebService_class._Name_WebService = this.txtName_WebService.Text.Trim();
                    WebService_class._Username_WebService = this.txtUsername_WebService.Text.Trim();
                    WebService_class._Password_WebService = "";
                    if (this.txtPassword_WebService.Text.Trim() != "") WebService_class._Password_WebService = Encript_Decript.Encryption_Text(this.txtPassword_WebService.Text.Trim(), "ENCRYPTION_KEY_PLACEHOLDER");
                    WebService_class._Number_WebService = this.txtNumber_WebService.Text.Trim();
                    WebService_class._Default_WebService = this.chkDefault_WebService.Checked;
                    // The ID comes from the grid's current row, which stays fixed because the grid
                    // is disabled while a record is loaded.
                    WebService_class._ID_tbl_WebService = long.Parse(this.dg["ID_tbl_WebService", this.dg.CurrentRow.Index].Value.ToString());
                    WebService_class.update();
                    // Reloading also returns the form to insert mode and unlocks the grid.
                    Clear_TextBoxes();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void frmDefine_Project_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control exactly, so Ctrl+S saves but Ctrl+Shift+S does not,
            // and saving is skipped while btnSave is disabled. The form's KeyPreview setting lets
            // these keys reach the form while a text box has focus.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && this.btnSave.Enabled)
                btnSave_Click(null, null);
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnNew_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Releases both tables when the form closes; the form is not reused after this.
        /// </summary>
        private void frmDefine_Project_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtWebService.Dispose();
            dtSearch.Dispose();
        }
    }
}
