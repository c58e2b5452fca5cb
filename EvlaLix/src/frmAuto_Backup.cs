using System;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Settings;
using DataLayer;

namespace EvlaLix
{
    /// <summary>
    /// Shown by frmMain when the program is left: on the server it backs the company database up
    /// with Proc_Backup (into the settings' default backup folder) and records the date, then ends
    /// the program, whose hidden splash form would otherwise keep it running.
    /// </summary>
    public partial class frmAuto_Backup : Form
    {
        tbl_Settings_Class setting_class = new tbl_Settings_Class();
        ShamsiDate Tarikh_Shamsi = new ShamsiDate();

        public frmAuto_Backup()
        {
            InitializeComponent();
        }

        private void frmAuto_Backup_Shown(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                if (GlobalVars.Is_Client_Server == "Server")
                {
                    DataAccessLayer.connect();
                    if (setting_class.docommand("exec Proc_Backup"))
                    {
                        setting_class._Last_Backup_Date = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        setting_class.Update_Last_Backup_Date();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            Application.Exit();
        }
    }
}
