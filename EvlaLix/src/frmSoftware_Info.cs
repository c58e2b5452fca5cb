using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix
{
    /// <summary>
    /// The software identity card: the version, the kind of lock in force and the purchase and
    /// support dates the splash read, shown as they are.
    /// </summary>
    public partial class frmSoftware_Info : Form
    {
        public frmSoftware_Info()
        {
            InitializeComponent();
        }

        private void frmSoftware_Info_Load(object sender, EventArgs e)
        {
            lblInfo.Text = "نسخه : " + Application.ProductVersion + Environment.NewLine +
                "نوع قفل : " + GlobalVars.Software_Lock_Hardware_Software + Environment.NewLine +
                "تاریخ خرید : " + GlobalVars.Purchase_Date_Software + Environment.NewLine +
                "تاریخ پایان پشتیبانی : " + GlobalVars.Extended_Date_Software + Environment.NewLine +
                "وضعیت پشتیبانی : " + (GlobalVars.End_Support ? "پایان یافته" : "فعال") + Environment.NewLine +
                "نام سیستم : " + Environment.MachineName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSoftware_Info_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
