using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        /// <summary>
        /// An existing plan (ID_tbl_G11 not 0) is shown read-only with its schedule; a new plan
        /// starts with the next plan number.
        /// </summary>
        private void frmGest_Load(object sender, EventArgs e)
        {
            if (ID_tbl_G11 != 0)
                Load_Tagsit_Information();
            else
                Create_Number_Gest();
        }
    }
}
