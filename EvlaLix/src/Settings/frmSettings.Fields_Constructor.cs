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
    }
}
