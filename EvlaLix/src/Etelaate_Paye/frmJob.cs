/*
 * Keeps the tbl_Job list on screen and edits one job at a time. frmJob_Load reads all jobs, sorted
 * by title, into dg and resets the editor. dg_CellClick copies a row's ID and title into
 * ID_tbl_Job1 and the text box, and Save and Delete hand that ID to tbl_Job_Class. Every write is
 * followed by End_Transaction and then a full reload, so ID_tbl_Job1 is back to 0 after each
 * change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Etelaate_Paye
{
    /// <summary>
    /// Defines the jobs (tbl_Job) that a counterparty can hold: a click on a row opens it for
    /// editing, New clears the box, Save inserts or updates and Delete removes a job no
    /// counterparty holds. Any change sets GlobalVars.Update_Action to "ok", which tells
    /// frmNew_TarafHesab to reload its job list.
    /// </summary>
    public partial class frmJob : Form
    {
        #region Variables
        /// <summary>
        /// One instance serves every read and write; its _ID_tbl_Job and _Title_Job are set just
        /// before each Insert, Update or Delete, so values from an earlier call never carry over.
        /// </summary>
        tbl_Job_Class job_class = new tbl_Job_Class();
        DataTable dtJob = new DataTable();
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// The job open for editing; 0 while a new one is typed.
        /// </summary>
        int ID_tbl_Job1 = 0;
        #endregion

        public frmJob()
        {
            InitializeComponent();
        }

        private void frmJob_Load(object sender, EventArgs e)
        {
            try
            {
                // Called again after every save and delete, so the list always reflects the table
                // rather than local edits.
                dtJob = job_class.select("select ID_tbl_Job,Title_Job from tbl_Job order by Title_Job");
                dg.DataSource = dtJob;
                // Ends every load with an empty editor and ID_tbl_Job1 = 0, so the next Save
                // inserts unless a row is clicked first.
                btnNew_Click(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Zero is what makes btnSave_Click choose Insert instead of Update.
            ID_tbl_Job1 = 0;
            txtTitle_Job.Text = "";
            // Delete stays off until a row click supplies a real ID.
            btnDel.Enabled = false;
            txtTitle_Job.Focus();
        }

        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row arrives with RowIndex -1 and is ignored.
            if (e.RowIndex < 0 || dg.CurrentRow == null)
                return;
            // The ID and title are read by column name from the current row, so they do not depend
            // on column order.
            ID_tbl_Job1 = int.Parse(dg["ID_tbl_Job", dg.CurrentRow.Index].Value.ToString());
            txtTitle_Job.Text = dg["Title_Job", dg.CurrentRow.Index].Value.ToString();
            btnDel.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only titles count as empty.
                if (txtTitle_Job.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عنوان شغل وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtTitle_Job.Focus();
                    return;
                }
                job_class._ID_tbl_Job = ID_tbl_Job1;
                job_class._Title_Job = txtTitle_Job.Text.Trim();
                // ID_tbl_Job1 = 0 inserts a new job with the trimmed title; any other value
                // updates that job's title.
                bool done = ID_tbl_Job1 == 0 ? job_class.Insert() : job_class.Update();
                // Runs before the result is acted on, so a failed write is rolled back before the
                // error message and nothing stays pending.
                End_Transaction(done);
                if (!done)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره اطلاعات انجام نشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The flag is set only after a successful write; the reload then clears the editor
                // through btnNew_Click.
                GlobalVars.Update_Action = "ok";
                frmJob_Load(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // No row has been clicked since the last reset, so there is nothing to delete.
                if (ID_tbl_Job1 == 0)
                    return;
                // One matching counterparty is enough to refuse, so only the first row is fetched.
                dtSearch = job_class.select("select top 1 ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_Job=" + ID_tbl_Job1);
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شغل انتخاب شده برای طرفحساب ثبت شده است و قابل حذف نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                DialogResult dlgRslt = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // As on the neighbouring screens, the button captioned "بله" answers DialogResult.No.
                if (dlgRslt != DialogResult.No)
                    return;
                job_class._ID_tbl_Job = ID_tbl_Job1;
                bool deleted = job_class.Delete();
                // The transaction is ended whether or not the delete succeeded; the list is
                // reloaded in both cases, but the flag is raised only on success.
                End_Transaction(deleted);
                if (deleted)
                    GlobalVars.Update_Action = "ok";
                frmJob_Load(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// tbl_Job_Class writes through the shared transaction (docommand1), which it opens and
        /// never ends: a done change is committed, a failed one rolled back, so the job list and
        /// every later save read the table again.
        /// </summary>
        private static void End_Transaction(bool done)
        {
            // With no open transaction there is nothing to commit or roll back.
            if (DataLayer.DataAccessLayer.objTrans == null)
                return;
            if (done)
                DataLayer.DataAccessLayer.objTrans.Commit();
            else
                DataLayer.DataAccessLayer.objTrans.Rollback();
            DataLayer.DataAccessLayer.objTrans.Dispose();
            // Clearing the reference makes a second call a no-op and leaves no disposed
            // transaction behind for later writes.
            DataLayer.DataAccessLayer.objTrans = null;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmJob_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 saves, F5 starts a new job and Escape closes, each by calling the matching button
            // handler with null arguments.
            if (e.KeyCode == Keys.F2)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
