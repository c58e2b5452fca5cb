/*
 * Guards keyboard input on three number boxes and the combos, fills or clears three date boxes,
 * and opens this mode's report file in the Crystal Reports designer. Each handler runs on its own
 * event and reads only the form's controls and Type_Call_This_Page, so there is no call order to
 * keep. On each number box the KeyDown and KeyPress handlers work as a pair: KeyPress filters
 * typed characters, and KeyDown stops clipboard shortcuts that would put in text KeyPress never
 * sees.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Reports
{
    /// <summary>
    /// The input handlers that frmTolid's designer hooks up and no other piece holds: number boxes
    /// take digits only, the date buttons put today's Shamsi date in or clear it, the report
    /// button opens the report file of this mode in the Crystal Reports designer, Escape closes.
    /// They work as the same handlers of frmMoshtary_Forosh do.
    /// </summary>
    public partial class frmTolid : Form
    {
        /// <summary>
        /// Ctrl+V is blocked because pasted text never passes through the digit filter in KeyPress.
        /// Ctrl+X is blocked with it, so cutting by shortcut is also refused.
        /// </summary>
        private void txtNumber_Mosavi_KeyDown(object sender, KeyEventArgs e)
        {
            //--------------------------------حذف کنترل زدن کپی پیست
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Mosavi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits 0 to 9 and character 8 (Backspace) are let through.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// The Bozorgtar and Kochektar handlers repeat the Mosavi pair line for line, so a change
        /// to the filter must be made in all three.
        /// </summary>
        private void txtNumber_Bozorgtar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Bozorgtar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void txtNumber_Kochektar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Kochektar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void btnDel_Date_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = "";
        }

        /// <summary>
        /// The box is overwritten each time, not appended to, and the three date pairs behave the
        /// same way.
        /// </summary>
        private void btnDate_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = "";
        }

        private void btnDate_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date_Kochektar_Click(object sender, EventArgs e)
        {
            txtDate_Kochektar.Text = "";
        }

        private void btnDate_Kochektar_Click(object sender, EventArgs e)
        {
            txtDate_Kochektar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void cmb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed: the combo's text is set only by the pickers.
            e.Handled = true;
        }

        private void tolBtn_Edit_Click(object sender, EventArgs e)
        {
            try
            {
                string Address = "";
                // The search is recursive and also returns folder paths. It throws if the Report
                // folder is missing, and the catch below shows that message.
                string[] files = Directory.GetFileSystemEntries(Application.StartupPath + "\\Report", "*", SearchOption.AllDirectories);
                foreach (var item in files)
                {
                    // This is a substring test, and the first hit wins. If Type_Call_This_Page
                    // were "A", a file named "BA.rpt" would also match. With no hit, Address stays
                    // empty and the designer starts with no file.
                    if (item.Contains(Type_Call_This_Page + ".rpt"))
                    {
                        Address = "\"" + item;
                        break;
                    }
                }
                // The x86 folder is tried first. If neither folder exists the method returns
                // without any message.
                string basePath = @"C:\Program Files (x86)\SAP BusinessObjects";
                if (!Directory.Exists(basePath))
                {
                    basePath = @"C:\Program Files\SAP BusinessObjects";
                    if (!Directory.Exists(basePath))
                        return;
                }
                // This takes the first executable anywhere under the folder whose path contains
                // crw32.exe, and yields an empty string when there is none.
                string crw32Path = Directory.GetFiles(basePath, "*.exe", SearchOption.AllDirectories).FirstOrDefault(x => x.Contains("crw32.exe")) ?? string.Empty;
                if (string.IsNullOrEmpty(crw32Path))
                {
                    MsgBox.ShowMessage(0, ".برنامه گزارش گیری یافت نشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo(crw32Path);
                    // With UseShellExecute off, the executable is started directly rather than
                    // through the shell.
                    startInfo.UseShellExecute = false;
                    startInfo.Arguments = Address;
                    Process.Start(startInfo);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The form gets this key ahead of a focused child control only when KeyPreview is on.
        /// </summary>
        private void frmTolid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
