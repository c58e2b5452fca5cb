
namespace EvlaLix.Settings
{
    partial class frmSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkSrt_Fact;
        private System.Windows.Forms.Button btnSave;

        private DevComponents.DotNetBar.Controls.DataGridViewX dgBronSepari_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_BS_Tld;
        private System.Windows.Forms.CheckBox chkEdit_Prints;
        private ClassLayer.Settings.tbl_Settings_Class setting_class;
        private System.Data.DataTable dtSearch;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
