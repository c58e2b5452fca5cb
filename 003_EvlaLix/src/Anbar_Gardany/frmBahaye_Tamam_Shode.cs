using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Anbar_Gardany
{
    /// <summary>
    /// The goods with their opening stock and unit cost (Avl_Td_Kala, Avl_Fi_Kala of tbl_Kala), the
    /// first line of the cost of goods sold table.
    /// </summary>
    public partial class frmBahaye_Tamam_Shode : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmBahaye_Tamam_Shode()
        {
            InitializeComponent();
        }

        private void frmBahaye_Tamam_Shode_Load(object sender, EventArgs e)
        {
            try
            {
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reads the rows again from the database and shows them in the grid.
        /// </summary>
        private void Load_List()
        {
            DataAccessLayer.connect();
            dtList = dal.dataselect("select ID_tbl_Kala,Code_Kala,Name_Kala,Avl_Td_Kala,Avl_Fi_Kala,Price_Kharid_Kala,Price_Forosh_Kala from tbl_Kala order by ID_tbl_Kala");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_Kala")) dg.Columns["ID_tbl_Kala"].ReadOnly = true;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmBahaye_Tamam_Shode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmBahaye_Tamam_Shode_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
