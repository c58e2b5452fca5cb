using System;
using System.Windows.Forms;

namespace EvlaLix
{
    /// <summary>
    /// Opened by frmSplash when the hardware lock holds no purchase date yet ("0"). Setting that
    /// date is licence data that only the lock's maker writes, so this dialog tells the user the
    /// date is not set and writes nothing; the splash goes on with its own checks.
    /// </summary>
    public partial class frmSet_Purchase_Date : Form
    {
        public frmSet_Purchase_Date()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
