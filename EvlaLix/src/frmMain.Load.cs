/*
 * Sets up the main window when it loads. It registers the form globally and fills the title and
 * status bar from the shared company, settings and user tables. It applies an optional background
 * image and fills in backup settings that are unset. It then warns when the last backup is older
 * than the configured number of days. All steps share one try block, so the first exception skips
 * every later step and its message is shown to the user.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix
{
    public partial class frmMain : Form
    {
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Registered first so other code that reads Open_Forms.main_frm finds this form even if a
            // later step throws.
            Open_Forms.main_frm = this;

            try
            {
                dtTiny = tiny_class.select("select * from tbl_Tiny_Locker where ID_tbl_Tiny_Locker=1");
                string[] date_sh = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now).Split('/');
                toolLbl_Company.Text = ClassLayer.GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString();

                Text = "نرم افزار جامع حسابداری نمونه _ " + ClassLayer.GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString();

                Menu_Permistions();

                Sale_Maly();
                Load_Date();

                // The image is loaded only when the flag is set, the path is non-empty and the
                // file exists; otherwise the form keeps its current picture.
                if ((bool)(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkChange_Background_Image"]) && ClassLayer.GlobalVars.dtSettings.Rows[0]["Background_Image_Path"].ToString() != "")
                {
                    if (System.IO.File.Exists((ClassLayer.GlobalVars.dtSettings.Rows[0]["Background_Image_Path"].ToString())))
                        pic_Main.Load(ClassLayer.GlobalVars.dtSettings.Rows[0]["Background_Image_Path"].ToString());
                }

                dtOwgat_Setting = salMaly_class.select("SELECT ID_Select_City FROM tbl_City_Owghat where ID_tbl_City_Owghat=1");
                // int.Parse throws on a non-numeric value, which ends setup through the catch
                // block.
                ClassLayer.GlobalVars.ID_Select_City = int.Parse(dtOwgat_Setting.Rows[0]["ID_Select_City"].ToString());


                // Shows the time this form loaded, not a stored login time.
                toolLblLogin.Text = DateTime.Now.ToString("HH:mm:ss");
                toolLblUser_Name.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                toolLblUser_Permision.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Permission"].ToString();

                toolLblMachine_Name.Text = Environment.MachineName;

                if (ClassLayer.GlobalVars.dtSettings.Rows[0]["Default_Backup_Path"].ToString() == "")
                {
                    // An empty backup path is replaced with a Database\Backup folder under the
                    // startup directory and saved through setting_class.
                    setting_class._Default_Backup_Path = Application.StartupPath + "\\Database\\Backup\\";
                    setting_class.Update_Default_Backup_Path();
                }

                // A stored value of "0" is treated as no backup date yet, and today's Shamsi date
                // is saved in its place.
                if (ClassLayer.GlobalVars.dtSettings.Rows[0]["Last_Backup_Date"].ToString() == "0")
                {
                    setting_class._Last_Backup_Date = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    setting_class.Update_Last_Backup_Date();
                }

                if ((bool)(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkBackup_Warining"]))
                {
                    System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                    string[] Shamsi_Now_date = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now).Split('/');
                    // The Shamsi year/month/day parts are turned back into a DateTime at midnight,
                    // so the difference below counts whole days.
                    DateTime dtm = pc.ToDateTime(Convert.ToInt32(Shamsi_Now_date[0]), Convert.ToInt32(Shamsi_Now_date[1]), Convert.ToInt32(Shamsi_Now_date[2]), 0, 0, 0, 0);

                    string[] Last_Shamsi_Now_date = ClassLayer.GlobalVars.dtSettings.Rows[0]["Last_Backup_Date"].ToString().Split('/');
                    DateTime dtm1 = pc.ToDateTime(Convert.ToInt32(Last_Shamsi_Now_date[0]), Convert.ToInt32(Last_Shamsi_Now_date[1]), Convert.ToInt32(Last_Shamsi_Now_date[2]), 0, 0, 0, 0);

                    TimeSpan ts = dtm.Subtract(dtm1);
                    // Example: last backup 1402/01/01 and today 1402/01/15 give 14 days; with
                    // Backup_Warning_Day set to 10, the warning appears.
                    double _days = ts.Days;

                    if (_days > int.Parse(ClassLayer.GlobalVars.dtSettings.Rows[0]["Backup_Warning_Day"].ToString()))
                    {
                        DialogResult dg = FarsiMessageBox.MsgBox.ShowMessage(0, "!آخرین مدت پشتیبان گیری شما بیشتر از  '" + ClassLayer.GlobalVars.dtSettings.Rows[0]["Backup_Warning_Day"].ToString() + "'  روز شده است", "!هشدار", "انصراف", "پشتیبان گیری", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                        // Only a No result starts a backup; any other result closes the warning
                        // and does nothing more.
                        if (dg == DialogResult.No)
                        {
                            // A backup runs only when Is_Client_Server is exactly "Server"; any
                            // other value shows an error dialog instead.
                            if (ClassLayer.GlobalVars.Is_Client_Server == "Server")
                            {
                                // Reuses the backup menu handler and passes null for sender and
                                // event args.
                                itmBackup_Click(null, null);
                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".پشتیبان گیری از طریق سیستم کلاینت امکان پذیر نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
            }
            catch (Exception ff)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
