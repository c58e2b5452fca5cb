/*
 * Handles btnCancel_Hesab clicks by passing all the work to Clear_Hesab_TextBoxes, ignoring sender
 * and event arguments.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmBank_Shobe_Hesab : Form
    {
        private void btnCancel_Hesab_Click(object sender, EventArgs e)
        {
            Clear_Hesab_TextBoxes();
        }
    }
}
