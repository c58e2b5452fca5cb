using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        /// <summary>
        /// An existing plan (ID_tbl_G11 not 0) is shown read-only with its schedule; a new plan
        /// starts with the next plan number, bound to the invoice it was opened from.
        /// </summary>
        private void frmGest_Load(object sender, EventArgs e)
        {
            if (ID_tbl_G11 != 0)
                Load_Tagsit_Information();
            else
            {
                Create_Number_Gest();
                // opened from an invoice (table and id): that invoice is bound as if picked
                int Type = Array.IndexOf(new[] { "tbl_Vam_Karmand", "tbl_F_Kh", "tbl_BB", "tbl_FF", "tbl_FBB" }, Created_By_Tb_N_G1);
                if (Type > 0 && Created_By_Tb_I_G1 != 0)
                {
                    cmbType.SelectedIndex = Type;
                    ClassLayer.GlobalVars.Global_ID_tbl = Created_By_Tb_I_G1.ToString();
                    Bind_Mored(Created_By_Tb_N_G1);
                }
            }
        }
    }
}
