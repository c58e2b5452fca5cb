/*
 * Handles the form's save click by calling Create_Bahaye_All when chkAll_Kala is checked and
 * Create_Bahaye_One otherwise, and reports any exception's message in a warning dialog.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmReCreate_Bah_Kala : Form
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkAll_Kala.Checked==true)
                {
                    Create_Bahaye_All();
                }
                else
                {
                    Create_Bahaye_One();
                }
               
            }
            catch (Exception ex)
            {
                // The exception is caught here rather than rethrown, so a failure leaves the form
                // open and shows only ex.Message, right-aligned, with a single OK button.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK,
                       MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);

            }
        }

        
    }
}
