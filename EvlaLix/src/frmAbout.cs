using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix
{
    /// <summary>
    /// The about box: the program's name and version and the company it is working in.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            lblInfo.Text = "نرم افزار جامع حسابداری" + Environment.NewLine +
                "نسخه : " + Application.ProductVersion + Environment.NewLine +
                "شرکت : " + GlobalVars.dtCompany.Rows[0]["Name_Comp"].ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAbout_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
