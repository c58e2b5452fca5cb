/*
 * Launches the Crystal Reports designer on the .rpt file matching the current page, found under
 * the application's Report folder, and closes the form on Escape.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {
        #region Find_RPTFile_Crystal_Report

        private void tolBtn_Edit_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank result means no designer location is known, so nothing launches.
                string address = GetPathForExe_CrystalReport("win32_x86");

                if (address == null || address.Trim() == "")
                    return;

                string path2 = "";
                ProcessStartInfo ss = new ProcessStartInfo(address + "\\crw32.exe");
                // Recursive search; a missing Report folder throws into the catch below.
                string[] files = System.IO.Directory.GetFileSystemEntries(Application.StartupPath + "\\" + "Report", "*", System.IO.SearchOption.AllDirectories);
                string search = this.Type_Call_This_Page + ".rpt";

                foreach (var item in files)
                {
                    // Substring match: the first entry in enumeration order containing the name
                    // wins; with no match the designer starts without a file.
                    if (item.Contains(search))
                    {
                        path2 = "\"" + item;
                        break;
                    }
                }

                ss.Arguments = path2;
                System.Diagnostics.Process.Start(ss);
            }
            catch (Exception ex)
            {
                // Any failure, including a failed launch, is shown to the user rather than
                // propagated.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion Find_RPTFile_Crystal_Report

        private void frmTaminKonandegan_Anbar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
