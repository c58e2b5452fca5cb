/*
 * Runs two update paths from a settings window: one fetches and installs a new program build, the
 * other fetches database scripts and runs those newer than the stored version. Both send
 * credentials decrypted from the first row of ClassLayer.GlobalVars.dtSubSystems to the update
 * server and read back a JSON ApiResult. On success its MetaData.Message is a download link; on
 * failure it is text to show the user. The archive is saved into TempFile under the startup folder
 * and unpacked with an external archiver. The button handlers start these methods, the shared Err
 * field holds message-box text, and both methods always return an empty string, so the user learns
 * the outcome only through message boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmUpdate : Form
    {
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Decrypts the stored credential and version columns, and encrypts the new version value
        /// before it is written back by the data-update path.
        /// </summary>
        Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor Encrypt_Decrypt = new Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor();
        /// <summary>
        /// Only its RunScript result is used here: true lets the data-update loop record the
        /// script's version, false stops the loop.
        /// </summary>
        ClassLayer.Settings.UpdateBackEndFiles up = new ClassLayer.Settings.UpdateBackEndFiles();
        /// <summary>
        /// Receives the new encrypted version and the row ID before Update_Vx is called, once for
        /// each script that runs successfully.
        /// </summary>
        ClassLayer.Tolid.tbl_TK_Tld1_Class TK_Tld1 = new ClassLayer.Tolid.tbl_TK_Tld1_Class();

        /// <summary>
        /// Collects the multi-line text for the final message boxes. The archiver-missing branches
        /// declare a local of the same name, which hides this field only inside those branches.
        /// </summary>
        String Err = "";

        public frmUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Program-build path. It clears TempFile, downloads the archive named by the server,
        /// unpacks it, removes the archive file, then starts the installer and exits the
        /// application. Any exception, including a missing TempFile folder or an empty dtSubSystems
        /// table, ends in the catch block, which wipes TempFile and shows connection hints.
        /// </summary>
        public async Task<string> DownloadUpdateFrontEndFiles()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                ApiQuery_CustomerViewModel ApiQuery = new ApiQuery_CustomerViewModel
                {
                    Username = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Ux"].ToString(), "DECRYPT_KEY_PLACEHOLDER"),
                    Password = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Px"].ToString(), "DECRYPT_KEY_PLACEHOLDER"),
                    NationalNumber = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["CDE_M"].ToString(), "DECRYPT_KEY_PLACEHOLDER"),
                    EnglishName = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["En"].ToString(), "DECRYPT_KEY_PLACEHOLDER"),
                };

                // Every value is decrypted from row 0 and then URI-escaped, so characters such as
                // '&', '=' or spaces inside a credential cannot split or corrupt the query.
                // dtSubSystems must hold at least one row, or Rows[0] throws into the catch.
                var queryString = new StringBuilder();
                queryString.Append("?Username=").Append(Uri.EscapeDataString(Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Ux"].ToString(), "DECRYPT_KEY_PLACEHOLDER")));
                queryString.Append("&Password=").Append(Uri.EscapeDataString(Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Px"].ToString(), "DECRYPT_KEY_PLACEHOLDER")));
                queryString.Append("&NationalNumber=").Append(Uri.EscapeDataString(Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["CDE_M"].ToString(), "DECRYPT_KEY_PLACEHOLDER")));
                queryString.Append("&EnglishName=").Append(Uri.EscapeDataString(Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["En"].ToString(), "DECRYPT_KEY_PLACEHOLDER")));

                // The base address comes from the Update_Server app setting. The fallback applies
                // only when the key is absent, not when it is present but empty.
                string requestUrl = (System.Configuration.ConfigurationManager.AppSettings["Update_Server"] ?? "http://127.0.0.1:7000") + "/Home/DownloadUpdateFrontEndFiles" + queryString.ToString();

                HttpClient _httpClient = new HttpClient();
                _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // The HTTP status code is never checked. The body is parsed whatever it is, so an
                // error page or an empty body makes deserialization throw or return null, and both
                // lead to the catch block.
                HttpResponseMessage response = await _httpClient.GetAsync(requestUrl);
                string responseBody = await response.Content.ReadAsStringAsync();

                // Deserialize response 
                var modelInJson = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiResult>(responseBody);

                // Only the IsSuccess flag chooses the branch. The same Message field holds either
                // the download link or a server message that is shown unchanged in the else
                // branch.
                if (modelInJson.IsSuccess)
                {

                    // TempFile is emptied of files and folders before downloading, so the later
                    // fixed paths (the archive name, DISK1) point only at content from this
                    // download. Directory.GetFiles throws if TempFile does not exist.
                    foreach (var item in Directory.GetFiles(Application.StartupPath + "\\TempFile"))
                    {
                        if (File.Exists(item))
                        {
                            File.Delete(item);
                        }
                    }

                    foreach (var item in Directory.GetDirectories(Application.StartupPath + "\\TempFile"))
                    {
                        if (Directory.Exists(item))
                        {
                            Directory.Delete(item, true);
                        }
                    }

                    string[] arr = modelInJson.MetaData.Message.Split('/');

                    var stream = await _httpClient.GetStreamAsync(modelInJson.MetaData.Message);
                    // FileMode.Create overwrites a file of the same name. FileShare.None keeps
                    // other processes out until the using block ends and the archive is complete
                    // on disk.
                    using (FileStream fileStream = new FileStream(Application.StartupPath + "\\TempFile\\" + arr[6], FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        await stream.CopyToAsync(fileStream);
                        await fileStream.FlushAsync();
                        fileStream.Close();
                    }

                    string source = Application.StartupPath + "\\TempFile\\" + arr[6];
                    // The destination folder is the archive path with its last extension removed.
                    // For example, "...\TempFile\pkg.rar" becomes "...\TempFile\pkg".
                    string destinationFolder = source.Remove(source.LastIndexOf('.'));
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;

                    // The archiver is looked up in order: the WinRAR app setting (or its default
                    // path when the key is absent), then the 32-bit Program Files path. If neither
                    // exists, the user is told the package is in TempFile, and the method returns
                    // with the downloaded archive left in place.
                    if (System.IO.File.Exists(System.Configuration.ConfigurationManager.AppSettings["WinRAR"] ?? "C:\\Program Files\\WinRAR\\winrar.exe"))
                    {
                        p.StartInfo.FileName = System.Configuration.ConfigurationManager.AppSettings["WinRAR"] ?? "C:\\Program Files\\WinRAR\\winrar.exe";
                    }
                    else if (System.IO.File.Exists("C:\\Program Files (x86)\\WinRAR\\winrar.exe"))
                    {
                        p.StartInfo.FileName = "C:\\Program Files (x86)\\WinRAR\\winrar.exe";
                    }
                    else
                    {
                        String Err = "فایل بروز رسانی با موفقیت دانلود شد" + Environment.NewLine;
                        Err += "در مسیر زیر : " + Environment.NewLine;
                        Err += Application.StartupPath + "\\TempFile\\" + Environment.NewLine;
                        Err += "اما جهت اجرا برنامه Winrar" + Environment.NewLine;
                        Err += "در رایانه شما نصب نمی باشد" + Environment.NewLine;
                        this.Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, Err, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return "";
                    }

                    // "x" extracts every entry ("*.*") of the source archive into the destination
                    // folder. Both paths are quoted so that spaces in the startup path survive.
                    p.StartInfo.Arguments = string.Format("x -s \"{0}\" *.* \"{1}\\\\\"", source, destinationFolder);
                    p.Start();
                    // Blocks the calling UI thread until the archiver exits, so the cleanup below
                    // never runs while files are still being written.
                    p.WaitForExit();

                    // Only top-level files, meaning the downloaded archive, are deleted here.
                    // Subfolders stay, because the installer launched below runs from
                    // TempFile\DISK1.
                    foreach (var item in Directory.GetFiles(Application.StartupPath + "\\TempFile"))
                    {
                        if (File.Exists(item))
                        {
                            File.Delete(item);
                        }
                    }

                    Err = "برای اعمال تغییرات نسخه جدید" + Environment.NewLine;
                    Err += "نرم افزار مجدد راه اندازی می شود" + Environment.NewLine;

                    FarsiMessageBox.MsgBox.ShowMessage(0, Err, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // The cursor is not reset on this path because the application exits straight
                    // after starting the installer.
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\TempFile\\DISK1\\setup.exe");
                    Application.Exit();

                }
                else
                    FarsiMessageBox.MsgBox.ShowMessage(0, modelInJson.MetaData.Message, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Reached only when the server reported failure. The success path has already
                // exited the application.
                this.Cursor = Cursors.Default;
                return "";

            }
            catch (Exception ex)
            {

                // Wipes TempFile completely on any failure, so a partial download or extraction is
                // never picked up by a later run. If TempFile itself is missing, these calls throw
                // again from inside the catch.
                foreach (var item in Directory.GetFiles(Application.StartupPath + "\\TempFile"))
               {
                   if (File.Exists(item))
                   {
                       File.Delete(item);
                   }
               }

               foreach (var item in Directory.GetDirectories(Application.StartupPath + "\\TempFile"))
               {
                   if (Directory.Exists(item))
                   {
                       Directory.Delete(item, true);
                   }
               }

                // The exception text is placed ahead of fixed connection hints. The same hints
                // appear for every failure, including parse and file errors that have nothing to
                // do with the network.
                Err = ex.Message + Environment.NewLine;
                Err += "ارتباط با سرور به دلایل زیر ممکن است برقرار نباشد :" + Environment.NewLine;
                Err += "1- عدم اتصال به اینترنت" + Environment.NewLine;
                Err += "2- عدم ارتباط با سرور به دلیل ترافیک زیاد" + Environment.NewLine;
                Err += "3- فعال بودن تنظیمات امنیتی فایروال یا آنتی ویروس" + Environment.NewLine;
                Err += "موارد بالا را بررسی کرده و دوباره تلاش نمایید" + Environment.NewLine;

                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Err, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return "";
            }
        }

        /// <summary>
        /// The task returned by DownloadUpdateFrontEndFiles is not awaited, so the handler returns
        /// at the method's first await. Failures are reported by the method's own catch block, and
        /// this catch sees only what is thrown before that first await outside the method's try.
        /// </summary>
        private void btn_DownloadUpdateFrontEndFiles_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DownloadUpdateFrontEndFiles();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Data-update path. It fetches and unpacks a script archive, then runs each script in
        /// TempFile\ScriptFiles whose third dot-separated number is greater than the third part of
        /// the stored Vx version. After each successful script the stored version moves up to that
        /// script's version. On the first script failure the method stops.
        /// </summary>
        public async Task<string> DownloadUpdateBackEndFiles()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;


                ApiQuery_CustomerViewModel ApiQuery = new ApiQuery_CustomerViewModel
                {
                    Username = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Ux"].ToString(), "DECRYPT_KEY_PLACEHOLDER"),
                    Password = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Px"].ToString(), "DECRYPT_KEY_PLACEHOLDER"),
                    NationalNumber = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["CDE_M"].ToString(), "DECRYPT_KEY_PLACEHOLDER"),
                    EnglishName = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["En"].ToString(), "DECRYPT_KEY_PLACEHOLDER"),
                };

                var queryString = new StringBuilder();
                queryString.Append("?Username=").Append(Uri.EscapeDataString(Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Ux"].ToString(), "DECRYPT_KEY_PLACEHOLDER")));
                queryString.Append("&Password=").Append(Uri.EscapeDataString(Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Px"].ToString(), "DECRYPT_KEY_PLACEHOLDER")));
                queryString.Append("&NationalNumber=").Append(Uri.EscapeDataString(Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["CDE_M"].ToString(), "DECRYPT_KEY_PLACEHOLDER")));
                queryString.Append("&EnglishName=").Append(Uri.EscapeDataString(Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["En"].ToString(), "DECRYPT_KEY_PLACEHOLDER")));

                string requestUrl = (System.Configuration.ConfigurationManager.AppSettings["Update_Server"] ?? "http://127.0.0.1:7000") + "/Home/DownloadUpdateBackEndFiles" + queryString.ToString();

                HttpClient _httpClient = new HttpClient();
                _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await _httpClient.GetAsync(requestUrl);
                string responseBody = await response.Content.ReadAsStringAsync();

                // Deserialize response 
                var modelInJson = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiResult>(responseBody);

                if (modelInJson.IsSuccess)
                {

                    foreach (var item in Directory.GetFiles(Application.StartupPath + "\\TempFile"))
                    {
                        if (File.Exists(item))
                        {
                            File.Delete(item);
                        }
                    }

                    foreach (var item in Directory.GetDirectories(Application.StartupPath + "\\TempFile"))
                    {
                        if (Directory.Exists(item))
                        {
                            Directory.Delete(item, true);
                        }
                    }

                    string[] arr = modelInJson.MetaData.Message.Split('/');

                    var stream = await _httpClient.GetStreamAsync(modelInJson.MetaData.Message);
                    using (FileStream fileStream = new FileStream(Application.StartupPath + "\\TempFile\\" + arr[6], FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        await stream.CopyToAsync(fileStream);
                        await fileStream.FlushAsync();
                        fileStream.Close();
                    }

                    string source = Application.StartupPath + "\\TempFile\\" + arr[6];
                    string destinationFolder = source.Remove(source.LastIndexOf('.'));
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;

                    if (System.IO.File.Exists(System.Configuration.ConfigurationManager.AppSettings["WinRAR"] ?? "C:\\Program Files\\WinRAR\\winrar.exe"))
                    {
                        p.StartInfo.FileName = System.Configuration.ConfigurationManager.AppSettings["WinRAR"] ?? "C:\\Program Files\\WinRAR\\winrar.exe";
                    }
                    else if (System.IO.File.Exists("C:\\Program Files (x86)\\WinRAR\\winrar.exe"))
                    {
                        p.StartInfo.FileName = "C:\\Program Files (x86)\\WinRAR\\winrar.exe";
                    }
                    else
                    {
                        String Err = "فایل بروز رسانی با موفقیت دانلود شد" + Environment.NewLine;
                        Err += "در مسیر زیر : " + Environment.NewLine;
                        Err += Application.StartupPath + "\\TempFile\\" + Environment.NewLine;
                        Err += "اما جهت اجرا برنامه Winrar" + Environment.NewLine;
                        Err += "در رایانه شما نصب نمی باشد" + Environment.NewLine;
                        this.Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, Err, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return "";
                    }

                    p.StartInfo.Arguments = string.Format("x -s \"{0}\" *.* \"{1}\\\\\"", source, destinationFolder);
                    p.Start();
                    p.WaitForExit();


                    // The stored version is decrypted from the Vx column and split on '.'. Only
                    // arr[2] is compared later. For example, "1.4.12" gives 12. A value with fewer
                    // than three parts throws into the catch.
                    arr = Encrypt_Decrypt.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Vx"].ToString(), "DECRYPT_KEY_PLACEHOLDER").Split('.');
                    string[] Split_SciptFile_Name = null;

                    bool ExistFileToUpdate = false;

                    // TempFile\ScriptFiles must exist after extraction, or GetFiles throws into
                    // the catch.
                    var files = Directory.GetFiles(Application.StartupPath + "\\TempFile\\ScriptFiles");
                    // Orders the scripts ascending by the integer third part of the file name,
                    // with the full name breaking ties. For example, x.y.10.sql runs after
                    // x.y.9.sql, which a plain text sort would reverse. A name whose third part is
                    // not an integer throws.
                    var sortedDescending = files.OrderBy(f => int.Parse(Path.GetFileName(f).Split('.')[2])).ThenBy(f => Path.GetFileName(f)).ToArray();


                    foreach (var item in sortedDescending)
                    {
                        if (File.Exists(item))
                        {
                            Split_SciptFile_Name = new FileInfo(item).Name.Split('.');

                            // The comparison always uses the version read before the loop. With a
                            // stored version of 1.4.12, scripts numbered 13, 14 and higher run in
                            // order, while 12 and lower are skipped.
                            if (int.Parse(arr[2]) < int.Parse(Split_SciptFile_Name[2]))
                            {
                                ExistFileToUpdate = true;
                                // On success the stored version becomes the script's first three
                                // name parts, encrypted, for example "1.4.13" from "1.4.13.sql". A
                                // failure at script 14 therefore leaves 13 recorded.
                                if (up.RunScript(item))
                                {
                                    TK_Tld1._Vx = Encrypt_Decrypt.Encryption_Text(Split_SciptFile_Name[0] + "." + Split_SciptFile_Name[1] + "." + Split_SciptFile_Name[2], "DECRYPT_KEY_PLACEHOLDER");
                                    TK_Tld1._ID_tbl_TK_Tld1 = int.Parse(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["ID_tbl_TK_Tld1"].ToString());
                                    TK_Tld1.Update_Vx();
                                }
                                else
                                {
                                    this.Cursor = Cursors.Default;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "خطا در اجرای اسکریپت بروز رسانی دیتا", "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // Returns at the first failing script. Later scripts are not
                                    // attempted and TempFile keeps the unpacked files.
                                    return "";
                                }
                            }
                        }
                    }

                    // TempFile is cleared only when at least one script ran. When nothing was
                    // newer, the extracted files remain until the next run clears them at its
                    // start.
                    if (ExistFileToUpdate)
                    {
                        foreach (var item in Directory.GetFiles(Application.StartupPath + "\\TempFile"))
                        {
                            if (File.Exists(item))
                            {
                                File.Delete(item);
                            }
                        }

                        foreach (var item in Directory.GetDirectories(Application.StartupPath + "\\TempFile"))
                        {
                            if (Directory.Exists(item))
                            {
                                Directory.Delete(item, true);
                            }
                        }


                        // Tells the user the data is updated and asks them to run the
                        // program-build update as well.
                        Err = "دیتا نرم افزار با موفقیت بروز رسانی گردید" + Environment.NewLine;
                        Err += "برای اعمال تغییرات نسخه جدید" + Environment.NewLine;
                        Err += "بروزرسانی ظاهر برنامه را هم انجام دهید" + Environment.NewLine;

                        FarsiMessageBox.MsgBox.ShowMessage(0, Err, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    }
                    else
                    {
                        // Shown when no script number was above the stored one, meaning the data
                        // is already current.
                        Err = "شما از آخرین نسخه دیتای سایسان استفاده میکنید" + Environment.NewLine;
                        Err += "فایلی جهت بروزرسانی وجود ندارد" + Environment.NewLine;

                        FarsiMessageBox.MsgBox.ShowMessage(0, Err, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    }

                }
                else
                    FarsiMessageBox.MsgBox.ShowMessage(0, modelInJson.MetaData.Message, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                this.Cursor = Cursors.Default;
                return "";

            }
            catch (Exception ex)
            {
                // Same full cleanup as the program-build path, so scripts from a failed run are
                // removed. Scripts that already ran, and their recorded versions, are not rolled
                // back.
                foreach (var item in Directory.GetFiles(Application.StartupPath + "\\TempFile"))
                {
                    if (File.Exists(item))
                    {
                        File.Delete(item);
                    }
                }

                foreach (var item in Directory.GetDirectories(Application.StartupPath + "\\TempFile"))
                {
                    if (Directory.Exists(item))
                    {
                        Directory.Delete(item, true);
                    }
                }


                Err = ex.Message + Environment.NewLine;
                Err += "ارتباط با سرور به دلایل زیر ممکن است برقرار نباشد :" + Environment.NewLine;
                Err += "1- عدم اتصال به اینترنت" + Environment.NewLine;
                Err += "2- عدم ارتباط با سرور به دلیل ترافیک زیاد" + Environment.NewLine;
                Err += "3- فعال بودن تنظیمات امنیتی فایروال یا آنتی ویروس" + Environment.NewLine;
                Err += "موارد بالا را بررسی کرده و دوباره تلاش نمایید" + Environment.NewLine;

                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Err, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return "";
            }
        }

        /// <summary>
        /// Same pattern as the other button handler: the task is not awaited, and the method
        /// reports its own failures.
        /// </summary>
        private void btn_DownloadUpdateBackEndFiles_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DownloadUpdateBackEndFiles();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "https://updates.example وب سرویس نرم افزار سایسان", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// KeyPreview is enabled on the form, so Escape closes it even while one of the buttons has
        /// focus.
        /// </summary>
        private void frmUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// The JSON shape expected from both server endpoints. Newtonsoft matches these property
        /// names to the response fields.
        /// </summary>
        public class ApiResult
        {
            public bool IsSuccess { get; set; }

            public MetaData MetaData { get; set; }
        }

        public class MetaData
        {
            public string Message { get; set; }


            /// <summary>
            /// Deserialized from the response but not read anywhere in this form.
            /// </summary>
            public int ApiResultStatus { get; set; }

        }

        /// <summary>
        /// Holds the same four decrypted values that are also sent in the request query string.
        /// </summary>
        public class ApiQuery_CustomerViewModel
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public string NationalNumber { get; set; }
            public string EnglishName { get; set; }
        }
    }
}
