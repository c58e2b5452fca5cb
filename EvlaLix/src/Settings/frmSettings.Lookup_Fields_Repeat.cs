/*
 * Declares two fields shared across the partial frmSettings code: a settings-class instance whose
 * select method runs queries, and a reused result table.
 */
using Classes;
using ClassLayer;
using ClassLayer.Settings;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using DorlaRex;
using System.Data;
using System.Windows.Forms;
using static ToolBox.Class1;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        ClassLayer.Settings.tbl_Settings_Class setting_class;
        DataTable dtSearch;
    }
}
