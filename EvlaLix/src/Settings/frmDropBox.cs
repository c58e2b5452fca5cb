/*
 * Lets the user upload a compressed backup file to a Dropbox folder, list the files in that
 * folder, and download or delete them from a grid. Each action first reads a three-line settings
 * file from the application's Database\CloudSpace folder into the three credential fields. An
 * async method then builds a new DropboxClient from the third line and calls the Files API under
 * the fixed "/CyvivanFolder" path. The click handlers start these async methods without awaiting
 * them, so each async method resets the cursor and reports its own errors. Rows added by the
 * listing supply the file names that the download and delete actions use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Sql;
using ClassLayer;
using DataLayer;
using System.Net.Http;
using Dropbox.Api;
using Dropbox.Api.Files;
using Dropbox.Api.Stone;
using System.Threading.Tasks;
using System.IO;
using System.IO.Compression;
namespace EvlaLix.Settings
{
    public class frmDropBox : System.Windows.Forms.Form
    {
        #region Constructor and Definitions

        string FoldeInDropBox = "/CyvivanFolder";
        /// <summary>
        /// The click handlers overwrite these three fields from the settings file's lines, in
        /// order, before every Dropbox call, so edits to the file take effect without reopening the
        /// form.
        /// </summary>
        string ApiKey = "";
        string ApiSecret = "";
        string AccessTocken = "";
        public frmDropBox()
        {
            InitializeComponent();
        }
        #endregion

        #region Events & Methods

        // انتخاب فایل بکاپ
        private void btnSelect_PathBK_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter accepts .rar or .zip files. txtPathBK is read-only, so this dialog is
                // the only way the path is set.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "انتخاب فایل بکاپ فشرده شده";
                dlg.Multiselect = false;
                dlg.Filter = "Excel File|*.rar;*.zip";
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtPathBK.Text = dlg.FileName;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        // آپلود فایل بکاپ
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings file must exist before the selected path is checked at all. If it
                // is missing, the upload stops with an error message.
                if (!File.Exists(Application.StartupPath + "\\Database\\CloudSpace\\CyvivanFolderDropBox.txt"))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل تنظیمات دراپ باکس پیدا نشد", "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (txtPathBK.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل انتخاب نشده است", "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (!File.Exists(txtPathBK.Text.Trim()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل انتخاب شده وجود ندارد", "خطا", "تایید", "بله", "انصراف",
                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                string[] TocarrayString;
                TocarrayString = File.ReadAllLines(Application.StartupPath + "\\Database\\CloudSpace\\CyvivanFolderDropBox.txt");
                if (TocarrayString.Length != 3)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل تنظیمات دراپ باکس نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                ApiKey = TocarrayString[0];
                ApiSecret = TocarrayString[1];
                AccessTocken = TocarrayString[2];
                // Upload1 is started without await, so this handler returns when Upload1 reaches
                // its first await. Exceptions thrown after that point are caught inside Upload1,
                // not by the catch below.
                Upload1();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
        /// <summary>
        /// Opens the selected file for reading and streams it to Dropbox. The stream stays open
        /// until UploadAsync completes, and the success message appears only after the server
        /// returns metadata.
        /// </summary>
        private async Task Upload1()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DropboxCertHelper.InitializeCertPinning();

                var httpHandler = new WebRequestHandler();
                // ReadWriteTimeout is 10000 ms, so a single stalled read or write fails after 10
                // seconds. The HttpClient Timeout of 20 minutes caps the whole request, which
                // allows large backups to upload.
                httpHandler.ReadWriteTimeout = 10000;
                HttpClient httpClient = new HttpClient(httpHandler)
                {
                    Timeout = TimeSpan.FromMinutes(20)
                };
                var config = new DropboxClientConfig
                {
                    HttpClient = httpClient
                };
                // Only the access token from the settings file's third line is passed to the
                // client.
                var client = new DropboxClient(AccessTocken, config);
                
                using (var fileStream = new FileStream(txtPathBK.Text.Trim(), FileMode.Open, FileAccess.Read))
                {
                    // The remote path is "/CyvivanFolder/" plus the local file name, for example
                    // "C:\Bk\db.zip" becomes "/CyvivanFolder/db.zip". WriteMode.Overwrite replaces
                    // any remote file with the same name.
                    FileMetadata response = await client.Files.UploadAsync(
                    "/CyvivanFolder/" + Path.GetFileName(txtPathBK.Text.Trim()), Dropbox.Api.Files.WriteMode.Overwrite.Instance, false, null, false, null, false, null, fileStream);
                    var uploadedFileId = response.Id;
                    var uploadedFileId1 = response.Rev;
                    // The cursor is reset before the modal message, so the user does not see a
                    // wait cursor while the message is open.
                    this.Cursor = Cursors.Default;
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل با موفقیت ارسال گردید", "ارسال موفق", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // Any failure here, such as a locked local file, a network error or a Dropbox API
                // error, is shown with its exception message, and the cursor is restored.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        // مشاهده لیست فایل های آپلود شده
        private void btnList_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the same settings checks as the upload, but no local file needs to be
                // selected.
                if (!File.Exists(Application.StartupPath + "\\Database\\CloudSpace\\CyvivanFolderDropBox.txt"))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل تنظیمات دراپ باکس پیدا نشد", "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                string[] TocarrayString;
                TocarrayString = File.ReadAllLines(Application.StartupPath + "\\Database\\CloudSpace\\CyvivanFolderDropBox.txt");
                if (TocarrayString.Length != 3)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل تنظیمات دراپ باکس نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                ApiKey = TocarrayString[0];
                ApiSecret = TocarrayString[1];
                AccessTocken = TocarrayString[2];
                // ListFiles is started without await and reports its own errors, as Upload1 does.
                ListFiles();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
        private async Task ListFiles()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DropboxCertHelper.InitializeCertPinning();

                var httpHandler = new WebRequestHandler();
                httpHandler.ReadWriteTimeout = 10000;
                HttpClient httpClient = new HttpClient(httpHandler)
                {
                    Timeout = TimeSpan.FromMinutes(20)
                };
                var config = new DropboxClientConfig
                {
                    HttpClient = httpClient
                };
                var client = new DropboxClient(AccessTocken, config);
                // The first argument is false, so only the direct children of /CyvivanFolder are
                // listed, not the contents of subfolders.
                var list = await client.Files.ListFolderAsync("/CyvivanFolder", false, false, false, false, true);
                // The grid is cleared only after the listing call succeeds, so a failed call
                // leaves the earlier rows in place.
                dg.Rows.Clear();

                // Folder entries are skipped. Each file adds one row, filled in the designer's
                // column order: an empty number cell, the name, two null image cells and "0" in
                // the hidden FileID column.
                for (int i = 0; i < list.Entries.Count; i++)
                {
                    if (list.Entries[i].IsFile)
                    {
                        dg.Rows.Add("", list.Entries[i].Name, null, null, "0");
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The number cell is rewritten on every formatting pass, so numbering follows the
                // current row order. For example, after the second row is removed, the former
                // third row shows 2.
                dg.Rows[e.RowIndex].Cells["clmRadif"].Value = e.RowIndex + 1;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored, as are clicks on an empty
                // grid.
                if (dg.Rows.Count <= 0)
                    return;
                if (e.RowIndex < 0)
                    return;
                // The credentials are reloaded on every cell click, even when the clicked column
                // starts no action.
                if (!File.Exists(Application.StartupPath + "\\Database\\CloudSpace\\CyvivanFolderDropBox.txt"))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل تنظیمات دراپ باکس پیدا نشد", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                string[] TocarrayString;
                TocarrayString = File.ReadAllLines(Application.StartupPath + "\\Database\\CloudSpace\\CyvivanFolderDropBox.txt");
                if (TocarrayString.Length != 3)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فایل تنظیمات دراپ باکس نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                ApiKey = TocarrayString[0];
                ApiSecret = TocarrayString[1];
                AccessTocken = TocarrayString[2];

                // With CellSelect mode and MultiSelect off, the clicked cell is the only selected
                // cell, so its column picks the action. Clicks on the number or name columns do
                // nothing further.
                if (dg["clmDel", dg.CurrentRow.Index].Selected)
                {
                    DialogResult res1 = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟"
                               , "پرســـش؟", "خیر", "بله", "انصراف",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // Deletion proceeds only when ShowMessage returns DialogResult.No. How the
                    // labelled buttons map to results is decided inside FarsiMessageBox.
                    if (res1 == DialogResult.No)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // DeleteFiles is started without await, and the row is removed right
                        // after. Removal therefore does not depend on the remote result, and a
                        // remote failure is reported only by DeleteFiles' own message.
                        DeleteFiles(dg["FileName", dg.CurrentRow.Index].Value.ToString());
                        DataGridViewRow dgRow = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(dgRow);
                    }
                }
                else if (dg["clmDownload", dg.CurrentRow.Index].Selected)
                {
                    DialogResult res1 = FarsiMessageBox.MsgBox.ShowMessage(0, "فایل مورد نظر دانلود می شود آیا مطمئن هستید؟"
                               , "پرســـش؟", "خیر", "بله", "انصراف",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The download proceeds under the same DialogResult.No rule as deletion.
                    if (res1 == DialogResult.No)
                    {
                        string FolderName1 = "";
                        this.Cursor = Cursors.WaitCursor;
                        FolderBrowserDialog FolderPath = new FolderBrowserDialog();
                        FolderPath.ShowNewFolderButton = true;
                        FolderPath.Description = "انتخاب مسیر دانلود";
                        if (FolderPath.ShowDialog() == DialogResult.OK)
                        {
                            // The path is normalised to end in one backslash. For example, "C:\Bk"
                            // becomes "C:\Bk\", while a drive root such as "D:\" is kept as it is.
                            int LastIndex = FolderPath.SelectedPath.Length - 1;
                            if (FolderPath.SelectedPath.Substring(LastIndex, 1) == "\\")
                                FolderName1 = FolderPath.SelectedPath;
                            else
                                FolderName1 = FolderPath.SelectedPath + @"\";
                        }
                        // FolderName1 stays empty when the folder dialog is cancelled, so the
                        // method restores the cursor and stops.
                        if (FolderName1 == "")
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        // The local target is the chosen folder plus the grid's file name. For
                        // example, "C:\Bk\" and "db.zip" give "C:\Bk\db.zip".
                        FolderName1 = FolderName1 + dg["FileName", dg.CurrentRow.Index].Value.ToString();
                        ExportFileTozip(FolderName1, dg["FileName", dg.CurrentRow.Index].Value.ToString());
                    }
                }
                // This line runs as soon as the async call yields, so it does not mean the
                // download or delete has finished.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        /// <summary>
        /// Deletes "/CyvivanFolder/" plus the given name from Dropbox. The HTTP and timeout setup
        /// is the same as for the upload.
        /// </summary>
        private async Task DeleteFiles(string FileName)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DropboxCertHelper.InitializeCertPinning();

                var httpHandler = new WebRequestHandler();
                httpHandler.ReadWriteTimeout = 10000;
                HttpClient httpClient = new HttpClient(httpHandler)
                {
                    Timeout = TimeSpan.FromMinutes(20)
                };
                var config = new DropboxClientConfig
                {
                    HttpClient = httpClient
                };
                var client = new DropboxClient(AccessTocken, config);
                var deletefile = await client.Files.DeleteAsync("/CyvivanFolder/" + FileName);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        /// <summary>
        /// FolderPath1 is the full local file path, and newFileName is the name under
        /// /CyvivanFolder. The response is awaited first, and its content stream is then copied
        /// synchronously into the file.
        /// </summary>
        private async Task ExportFileTozip(string FolderPath1, string newFileName)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DropboxCertHelper.InitializeCertPinning();

                var httpHandler = new WebRequestHandler();
                httpHandler.ReadWriteTimeout = 10000;
                HttpClient httpClient = new HttpClient(httpHandler)
                {
                    Timeout = TimeSpan.FromMinutes(20)
                };
                var config = new DropboxClientConfig
                {
                    HttpClient = httpClient
                };
                var client = new DropboxClient(AccessTocken, config);
                using (var response = await client.Files.DownloadAsync("/CyvivanFolder/" + newFileName, null))
                {
                    // File.Create replaces any existing file at the target path, so an earlier
                    // download with the same name is overwritten.
                    using (var fileStream = File.Create(FolderPath1))
                    {
                        (await response.GetContentAsStreamAsync()).CopyTo(fileStream);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases the designer's component container when the form is disposed, then the base
        /// form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the form's controls. The order of the grid's five columns must match the five
        /// values that ListFiles passes to Rows.Add.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDropBox));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            label17 = new System.Windows.Forms.Label();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            btnUpload = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            btnSelect_PathBK = new System.Windows.Forms.Button();
            txtPathBK = new System.Windows.Forms.TextBox();
            btnList = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDownload = new System.Windows.Forms.DataGridViewImageColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.FileID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label17.Location = new System.Drawing.Point(215, 19);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(255, 17);
            label17.TabIndex = 3;
            label17.Text = "از متصل بودن اینترنت اطمینان حاصل نمایید.";
            // 
            // pictureBox3
            // 
            pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            pictureBox3.Location = new System.Drawing.Point(475, 15);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(20, 23);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 1040;
            pictureBox3.TabStop = false;
            // 
            // btnUpload
            // 
            btnUpload.Font = new System.Drawing.Font("B Yekan", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            btnUpload.ForeColor = System.Drawing.Color.Black;
            btnUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnUpload.Image")));
            btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnUpload.Location = new System.Drawing.Point(12, 120);
            btnUpload.Name = "btnUpload";
            btnUpload.Size = new System.Drawing.Size(483, 122);
            btnUpload.TabIndex = 2;
            btnUpload.Text = "آپلود فایل بکاپ به دراپ باکس";
            btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnUpload.UseVisualStyleBackColor = true;
            btnUpload.Click += new System.EventHandler(btnUpload_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label1.Location = new System.Drawing.Point(139, 50);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(331, 17);
            label1.TabIndex = 4;
            label1.Text = "فایل بکاپ را قبل از ارسال با برنامه Winrar فشرده نمایید.";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(475, 44);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(20, 23);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 1043;
            pictureBox1.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label2.Location = new System.Drawing.Point(425, 88);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(82, 17);
            label2.TabIndex = 1044;
            label2.Text = "انتخاب فایل :";
            // 
            // btnSelect_PathBK
            // 
            btnSelect_PathBK.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_PathBK.Image")));
            btnSelect_PathBK.Location = new System.Drawing.Point(9, 87);
            btnSelect_PathBK.Name = "btnSelect_PathBK";
            btnSelect_PathBK.Size = new System.Drawing.Size(24, 22);
            btnSelect_PathBK.TabIndex = 1;
            btnSelect_PathBK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSelect_PathBK.UseVisualStyleBackColor = true;
            btnSelect_PathBK.Click += new System.EventHandler(btnSelect_PathBK_Click);
            // 
            // txtPathBK
            // 
            txtPathBK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            txtPathBK.Location = new System.Drawing.Point(39, 88);
            txtPathBK.MaxLength = 500;
            txtPathBK.Name = "txtPathBK";
            txtPathBK.ReadOnly = true;
            txtPathBK.Size = new System.Drawing.Size(384, 20);
            txtPathBK.TabIndex = 0;
            // 
            // btnList
            // 
            btnList.Font = new System.Drawing.Font("B Yekan", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            btnList.ForeColor = System.Drawing.Color.Black;
            btnList.Image = ((System.Drawing.Image)(resources.GetObject("btnList.Image")));
            btnList.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnList.Location = new System.Drawing.Point(12, 249);
            btnList.Name = "btnList";
            btnList.Size = new System.Drawing.Size(483, 54);
            btnList.TabIndex = 1045;
            btnList.Text = "مشاده لیست فایل های آپلود شده";
            btnList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnList.UseVisualStyleBackColor = true;
            btnList.Click += new System.EventHandler(btnList_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.FileName,
            this.clmDownload,
            this.clmDel,
            this.FileID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(12, 307);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(483, 318);
            this.dg.TabIndex = 1046;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 50;
            // 
            // FileName
            // 
            this.FileName.DataPropertyName = "FileName";
            this.FileName.HeaderText = "نام فایل";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FileName.Width = 325;
            // 
            // clmDownload
            // 
            this.clmDownload.DataPropertyName = "clmDownload";
            this.clmDownload.HeaderText = "دانلود";
            this.clmDownload.Image = ((System.Drawing.Image)(resources.GetObject("clmDownload.Image")));
            this.clmDownload.Name = "clmDownload";
            this.clmDownload.ReadOnly = true;
            this.clmDownload.Width = 45;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmDel.Width = 45;
            // 
            // FileID
            // 
            this.FileID.DataPropertyName = "FileID";
            this.FileID.HeaderText = "آیدی فایل";
            this.FileID.MaxInputLength = 200;
            this.FileID.Name = "FileID";
            this.FileID.ReadOnly = true;
            this.FileID.Visible = false;
            // 
            // frmDropBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 635);
            this.Controls.Add(this.dg);
            this.Controls.Add(btnList);
            this.Controls.Add(txtPathBK);
            this.Controls.Add(btnSelect_PathBK);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(pictureBox1);
            this.Controls.Add(btnUpload);
            this.Controls.Add(label17);
            this.Controls.Add(pictureBox3);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "frmDropBox";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال فایل بکاپ به فضای ابری دراپ باکس";
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSelect_PathBK;
        private System.Windows.Forms.TextBox txtPathBK;
        private System.Windows.Forms.Button btnList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        /// <summary>
        /// dg_CellClick reads this column's name, "FileName", to get the remote file name for
        /// download and delete.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewImageColumn clmDownload;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        /// <summary>
        /// This column is hidden, and ListFiles stores "0" in it for every row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FileID;
        #endregion
    }
}
