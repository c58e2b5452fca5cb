using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ClassLayer.Settings;
using DataLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// One settings handler per window instance; the tables below are created empty so code
        /// using them before any load sees zero rows rather than null.
        /// </summary>
        tbl_Settings_Class setting_class = new tbl_Settings_Class();
        System.Data.DataTable dtSetting = new System.Data.DataTable();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtTolid = new System.Data.DataTable();
        public frmSettings()
        {
            // Must run first in the constructor, since the designer-built controls do not exist
            // until it returns.
            InitializeComponent();
        }

        /// <summary>
        /// The arrow keys and Tab move between the account grids' cells; every other key on a ledger or
        /// detail cell opens its picker, so each grid's KeyDown handler returns first on these keys.
        /// </summary>
        static bool Is_Grid_Move_Key(Keys key)
        {
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || key == Keys.Tab;
        }
    }
}
