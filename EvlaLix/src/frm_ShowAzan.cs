using System;
using System.Windows.Forms;

namespace EvlaLix
{
    /// <summary>
    /// The small notice frmMain shows near its lower corner at each prayer time; frmMain writes the
    /// text into lblOwghat_City and places it. It closes itself after a minute or on a click.
    /// </summary>
    public partial class frm_ShowAzan : Form
    {
        public frm_ShowAzan()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            Close();
        }

        private void lblOwghat_City_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
