/*
 * Runs a SQL Server BACKUP or RESTORE of the database named in the main connection string, chosen
 * by the Type_Action passed in. Load sets the captions and defaults for the mode, and btnPath
 * fills the folder and file boxes. btnRun joins those boxes into one path and sends the command
 * through bk_class on the shared DataAccessLayer connection. Because bk_class.cmd is reused for
 * every statement, each use adds its parameters, runs and then clears them, and the catch clears
 * them as well.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Settings;
using DataLayer;

namespace EvlaLix.Settings
{
    /// <summary>
    /// Backs up the company database to a file and lists the file in tbl_BK ("Backup"), or
    /// restores the database from a file ("Restore"): from the listed backup whose ID is given, or
    /// from a file the user picks when the ID is 0. After a restore the program has to start
    /// again, so the main form is closed.
    /// </summary>
    public partial class frmBackup_Restore : Form
    {
        #region Variables
        /// <summary>
        /// Row in tbl_BK to restore from. A value of 0 means no listed row, and the user picks a
        /// file with btnPath instead.
        /// </summary>
        long ID_tbl_BK1 = 0;
        /// <summary>
        /// "Backup" or "Restore".
        /// </summary>
        string Type_Action = "";
        frmMain main_frm;
        tbl_BK_Class bk_class = new tbl_BK_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        DataTable dtSearch = new DataTable();
        #endregion

        public frmBackup_Restore(long ID_tbl_BK2, string Type_Action1, frmMain main_frm1)
        {
            ID_tbl_BK1 = ID_tbl_BK2;
            Type_Action = Type_Action1;
            main_frm = main_frm1;
            InitializeComponent();
        }

        private void frmBackup_Restore_Load(object sender, EventArgs e)
        {
            try
            {
                if (Type_Action == "Backup")
                {
                    Text = "پشتیبان گیری";
                    btnRun.Text = "پشتیبان گیری";
                    txtTitleBK.Text = "پشتیبان " + tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    // The default name follows Backup_yyyyMMdd_HHmm.bak, so two backups made in
                    // the same minute share a name. chkOver_WritingBK then decides whether the
                    // second backup replaces or follows the first in that file.
                    txtName_FileBK.Text = "Backup_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".bak";
                    return;
                }
                Text = "بازیابی اطلاعات";
                btnRun.Text = "بازیابی";
                // The overwrite choice applies only to a backup, and the title is shown read-only
                // in restore mode.
                chkOver_WritingBK.Visible = false;
                txtTitleBK.ReadOnly = true;
                if (ID_tbl_BK1 == 0)
                    return;
                // When no row has this ID, the three boxes stay empty and the user must pick a
                // file.
                dtSearch = bk_class.select("select TitleBK,PathBK,Name_FileBK from tbl_BK where ID_tbl_BK=" + ID_tbl_BK1.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    txtTitleBK.Text = dtSearch.Rows[0]["TitleBK"].ToString();
                    txtPathBK.Text = dtSearch.Rows[0]["PathBK"].ToString();
                    txtName_FileBK.Text = dtSearch.Rows[0]["Name_FileBK"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            // A backup needs only a target folder, while a restore needs an existing file.
            if (Type_Action == "Backup")
            {
                using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                    if (folderDialog.ShowDialog() == DialogResult.OK)
                        txtPathBK.Text = folderDialog.SelectedPath;
            }
            else
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Backup File|*.bak|All Files|*.*";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen file is split into folder and name so that btnRun can rejoin
                        // them with Path.Combine, the same way as a typed path.
                        txtPathBK.Text = Path.GetDirectoryName(openFileDialog.FileName);
                        txtName_FileBK.Text = Path.GetFileName(openFileDialog.FileName);
                    }
                }
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the path and the file name are required; the title may be empty.
                if (txtPathBK.Text.Trim() == "" || txtName_FileBK.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر و نام فایل وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                string file = Path.Combine(txtPathBK.Text.Trim(), txtName_FileBK.Text.Trim());
                // The target database is the Initial Catalog of Main_ConnectionString, so both
                // statements act on the database the program is connected to. The name is written
                // in brackets in the SQL.
                string database = new System.Data.SqlClient.SqlConnectionStringBuilder(DataAccessLayer.Main_ConnectionString).InitialCatalog;
                Cursor = Cursors.WaitCursor;
                if (Type_Action == "Backup")
                {
                    // docommand shows its own error and answers false; the row is listed only
                    // for a backup that was made.
                    DataAccessLayer.connect();
                    // The file path goes in as a parameter; only the database name is written into
                    // the SQL text.
                    bk_class.cmd.Parameters.AddWithValue("_File", SqlDbType.NVarChar).Value = file;
                    // INIT overwrites the backup sets already in the file, and NOINIT appends a
                    // new set after them.
                    bool done = bk_class.docommand("BACKUP DATABASE [" + database + "] TO DISK=@_File WITH " + (chkOver_WritingBK.Checked ? "INIT" : "NOINIT"));
                    // The parameters are cleared before the early return too, so the insert below
                    // starts from an empty parameter list.
                    bk_class.cmd.Parameters.Clear();
                    if (!done)
                    {
                        DataAccessLayer.con.Close();
                        Cursor = Cursors.Default;
                        return;
                    }

                    // The user ID is taken from the first row of GlobalVars.dtPermissionUser. If
                    // that value is not a number, int.Parse throws and control lands in the catch.
                    bk_class.cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    bk_class.cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    bk_class.cmd.Parameters.AddWithValue("_TitleBK", SqlDbType.NVarChar).Value = txtTitleBK.Text.Trim();
                    // The server name comes from the open connection's DataSource, so connect()
                    // must have run first.
                    bk_class.cmd.Parameters.AddWithValue("_Name_ServerBK", SqlDbType.NVarChar).Value = DataAccessLayer.con.DataSource;
                    bk_class.cmd.Parameters.AddWithValue("_PathBK", SqlDbType.NVarChar).Value = txtPathBK.Text.Trim();
                    bk_class.cmd.Parameters.AddWithValue("_Name_FileBK", SqlDbType.NVarChar).Value = txtName_FileBK.Text.Trim();
                    // rdoNewBK and rdoOver_WritingBK always hold opposite values, since both come
                    // from chkOver_WritingBK.
                    bk_class.cmd.Parameters.AddWithValue("_rdoNewBK", SqlDbType.Bit).Value = !chkOver_WritingBK.Checked;
                    bk_class.cmd.Parameters.AddWithValue("_rdoOver_WritingBK", SqlDbType.Bit).Value = chkOver_WritingBK.Checked;
                    bk_class.cmd.Parameters.AddWithValue("_Dt_Cr", SqlDbType.NVarChar).Value = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    bk_class.cmd.Parameters.AddWithValue("_Tm_Cr", SqlDbType.NVarChar).Value = DateTime.Now.ToString("HH:mm:ss");
                    bk_class.docommand(@"insert into tbl_BK(ID_tbl_Users,ID_tbl_SalMaly,TitleBK,Name_ServerBK,PathBK,Name_FileBK,rdoNewBK,rdoOver_WritingBK,Dt_Cr,Tm_Cr)
                                         values(@_ID_tbl_Users,@_ID_tbl_SalMaly,@_TitleBK,@_Name_ServerBK,@_PathBK,@_Name_FileBK,@_rdoNewBK,@_rdoOver_WritingBK,@_Dt_Cr,@_Tm_Cr)");
                    bk_class.cmd.Parameters.Clear();
                    DataAccessLayer.con.Close();
                    Cursor = Cursors.Default;
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پشتیبان گیری با موفقیت انجام شد", "پیغام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }

                Cursor = Cursors.Default;
                DialogResult dlgRslt = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات فعلی با اطلاعات فایل پشتیبان جایگزین می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // As on the neighbouring screens, the button captioned "بله" answers DialogResult.No.
                if (dlgRslt != DialogResult.No)
                    return;
                Cursor = Cursors.WaitCursor;
                // The connection opens only after the user confirms, so declining leaves nothing
                // to close.
                DataAccessLayer.connect();
                bk_class.cmd.Parameters.AddWithValue("_File", SqlDbType.NVarChar).Value = file;
                // The batch switches to master because a database cannot be restored while this
                // session is using it. SINGLE_USER WITH ROLLBACK IMMEDIATE drops other sessions
                // and rolls back their open transactions. REPLACE lets the file overwrite the
                // existing database, and MULTI_USER reopens it to everyone.
                bool restored = bk_class.docommand("USE master; ALTER DATABASE [" + database + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; " +
                                   "RESTORE DATABASE [" + database + "] FROM DISK=@_File WITH REPLACE; " +
                                   "ALTER DATABASE [" + database + "] SET MULTI_USER");
                bk_class.cmd.Parameters.Clear();
                DataAccessLayer.con.Close();
                Cursor = Cursors.Default;
                if (!restored)
                    return;
                // This is reached only when docommand returned true; a failed restore leaves both
                // forms open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".بازیابی اطلاعات انجام شد. برنامه را دوباره اجرا نمایید", "پیغام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
                main_frm.Close();
            }
            catch (Exception ex)
            {
                // The cleanup matches the success paths: the cursor is reset, the shared command's
                // parameters are dropped so the next statement does not inherit them, and the
                // connection is closed.
                Cursor = Cursors.Default;
                bk_class.cmd.Parameters.Clear();
                DataAccessLayer.con.Close();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmBackup_Restore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
