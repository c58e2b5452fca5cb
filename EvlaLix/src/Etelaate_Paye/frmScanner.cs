using System;
using System.IO;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    /// <summary>
    /// Takes one page from the scanner through Windows Image Acquisition (WIA) and saves it as a JPEG
    /// file under TempFile. On success it sets GlobalVars.Scan_FileName to that file and
    /// GlobalVars.Update_Action to "ok"; cancelling, or a machine without WIA, leaves both as they are.
    /// </summary>
    public class frmScanner : Form
    {
        const string wiaFormatJPEG = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";

        public frmScanner()
        {
            Text = "اسکن";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Shown += frmScanner_Shown;
        }

        private void frmScanner_Shown(object sender, EventArgs e)
        {
            try
            {
                Type dialogType = Type.GetTypeFromProgID("WIA.CommonDialog");
                if (dialogType == null)
                {
                    MsgBox.ShowMessage(0, "اسکنر در این سیستم یافت نشد", "اسکن", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                object dialog = Activator.CreateInstance(dialogType);
                // ShowAcquireImage(DeviceType = scanner, Intent, Bias, FormatID, AlwaysSelectDevice,
                // UseCommonUI, CancelError): null when the user cancels.
                object image = dialogType.InvokeMember("ShowAcquireImage", System.Reflection.BindingFlags.InvokeMethod, null, dialog,
                    new object[] { 1, 0, 0, wiaFormatJPEG, false, true, false });
                if (image == null) return;

                string folder = Path.Combine(Application.StartupPath, "TempFile");
                Directory.CreateDirectory(folder);
                string path = Path.Combine(folder, "Scan_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
                image.GetType().InvokeMember("SaveFile", System.Reflection.BindingFlags.InvokeMethod, null, image, new object[] { path });

                GlobalVars.Scan_FileName = path;
                GlobalVars.Update_Action = "ok";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                Close();
            }
        }
    }
}
