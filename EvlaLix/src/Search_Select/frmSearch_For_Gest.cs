/*
 * A search window that binds a DataTable to a grid and, on load, sets which controls are visible
 * and enabled from two strings passed to its constructor. The first string names a record table
 * and the second names the calling context. Load calls Load_DT, binds dt to DG, shows the two
 * radio buttons for one context only, then looks up the current user's Save and Edit permissions
 * for the record kind that the pair selects. A missing permission disables btnNew or btnEdit. An
 * exception anywhere in load is shown in a right-aligned message box instead of propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_For_Gest : Form
    {
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.TextBox txtBagimande;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.DataGridViewX DG;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtMablagh;
        private System.Windows.Forms.Button btnEdit;
        /// <summary>
        /// These six designer columns are the only ones the grid shows, because Load turns off
        /// column auto-generation.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn N_F_Kh;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_F_Kh;
        private System.Windows.Forms.DataGridViewTextBoxColumn BAG_F_Kh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_F_Kh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Kh;
        private System.Windows.Forms.TextBox txtTarafHesab;
        /// <summary>
        /// Both radio buttons are visible only when the calling context is
        /// Called_For_Send_Tld_Sofaresh; Load hides them in every other context.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoFactor_ErsalShode_BeTolid;
        private System.Windows.Forms.RadioButton rdoFactor_ErsalNaShode_BeTolid;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Field initializers run before this body, so the empty-string defaults are replaced here
        /// before InitializeComponent builds the controls. If either argument is null, every ==
        /// test in Load is false, so no permission branch runs and the radio buttons are hidden.
        /// </summary>
        public frmSearch_For_Gest(string Type_Page_To_Show1, string Type_Page_To_Called1)
        {
            Type_Page_To_Show = Type_Page_To_Show1;
            Type_Page_To_Called = Type_Page_To_Called1;

            InitializeComponent();
        }

        /// <summary>
        /// Every branch in Load compares these with string ==, which is exact and case-sensitive,
        /// so "TBL_FF" matches nothing.
        /// </summary>
        string Type_Page_To_Show = "";
        string Type_Page_To_Called = "";

        ClassLayer.Factor.tbl_F_Kh factors_class = new ClassLayer.Factor.tbl_F_Kh();

        DataTable dt       = new DataTable();
        DataTable dtSearch = new DataTable();

        private void frmSearch_For_Gest_Load(object sender, EventArgs e)
        {
            try
            {

                // With auto-generation off, extra columns in dt stay hidden and the grid keeps the
                // designer's column order.
                DG.AutoGenerateColumns = false;
                // The grid is bound after Load_DT returns, so it shows whatever dt refers to once
                // the fill is done.
                Load_DT();
                DG.DataSource = dt;

                if (Type_Page_To_Called == "Called_For_Send_Tld_Sofaresh")
                {
                    rdoFactor_ErsalShode_BeTolid.Visible   = true;
                    rdoFactor_ErsalNaShode_BeTolid.Visible = true;
                }
                else
                {
                    rdoFactor_ErsalShode_BeTolid.Visible   = false;
                    rdoFactor_ErsalNaShode_BeTolid.Visible = false;
                }

                DataRow dr;

                // The branches are tested in order and the first matching pair wins. For example,
                // Show "tbl_FF_Khareji" with Called "Called_For_Select_Rasid_Anbar_Frm" fails the
                // first two branches and reaches the third, which checks the itmFactor_Forosh_Save
                // and itmFactor_Forosh_Edit permissions. A pair not listed in any branch, such as
                // "tbl_BB" with "Called_For_Select_Rasid_Anbar_Frm", skips every check, and both
                // buttons keep their designer state.
                if (  (Type_Page_To_Show == "tbl_F_Kh" && Type_Page_To_Called == "Called_For_Create_Gest")
                   || (Type_Page_To_Show == "tbl_F_Kh" && Type_Page_To_Called == "Called_For_Send_Tld_Sofaresh")
                   
                   || (Type_Page_To_Show == "tbl_F_Kh_Dakheli"  && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                   || (Type_Page_To_Show == "tbl_F_Kh_Varedati" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                   )
                {
                    // A null row means the user lacks the permission. A non-null row leaves the
                    // button as it is: this code only ever disables buttons and never enables
                    // them.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Save");
                    if (dr == null)
                    {
                        btnNew.Enabled = false;
                    }
                    // The Edit check does not depend on the Save result, so a user can be left
                    // with only New, only Edit, both or neither.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Edit");
                    if (dr == null)
                    {
                        btnEdit.Enabled = false;
                    }
                }
                else if (  (Type_Page_To_Show == "tbl_BB"   && Type_Page_To_Called == "Called_For_Create_Gest")
                        || (Type_Page_To_Show == "tbl_BB"   && Type_Page_To_Called == "Called_For_Ersal_Factor")
                        )
                {
                    // These are the same two checks as above, keyed to the permission names for
                    // this record kind.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid_Save");
                    if (dr == null)
                    {
                        btnNew.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid_Edit");
                    if (dr == null)
                    {
                        btnEdit.Enabled = false;
                    }
                }
                else if (  (Type_Page_To_Show == "tbl_FF"   && Type_Page_To_Called == "Called_For_Create_Gest")
                        || (Type_Page_To_Show == "tbl_FF"   && Type_Page_To_Called == "Called_For_Ersal_Factor")

                        || (Type_Page_To_Show == "tbl_FF_Dakheli"  && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                        || (Type_Page_To_Show == "tbl_FF_Khareji"  && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                        || (Type_Page_To_Show == "tbl_FF" && Type_Page_To_Called == "Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh")
                        )
                {
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Save");
                    if (dr == null)
                    {
                        btnNew.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                    if (dr == null)
                    {
                        btnEdit.Enabled = false;
                    }
                }
                else if  (Type_Page_To_Show == "tbl_PF"   && Type_Page_To_Called == "Called_For_Convert_Pish_Factor_Forosh_TO_Forosh")
                {
                    // Only one calling context reaches this branch for tbl_PF. With any other
                    // caller, tbl_PF gets no permission check.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Save");
                    if (dr == null)
                    {
                        btnNew.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Edit");
                    if (dr == null)
                    {
                        btnEdit.Enabled = false;
                    }
                }
                else if  (Type_Page_To_Show == "tbl_FBB"  && Type_Page_To_Called == "Called_For_Create_Gest")
                {
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Save");
                    if (dr == null)
                    {
                        btnNew.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh_Edit");
                    if (dr == null)
                    {
                        btnEdit.Enabled = false;
                    }
                }
                else if (Type_Page_To_Show == "tbl_Z"  && Type_Page_To_Called =="Called_For_Ersal_Factor")
                {
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmZayeat_Save");
                    if (dr == null)
                    {
                        btnNew.Enabled = false;
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmZayeat_Edit");
                    if (dr == null)
                    {
                        btnEdit.Enabled = false;
                    }
                }
                else if (Type_Page_To_Show == "tbl_Am_D_Nz_Ma"  && Type_Page_To_Called =="Called_Factor_For_Bargasht")
                {
                }

            }
            catch (Exception ex)
            {
                // Once an exception is thrown, the remaining steps are skipped. For example, if
                // Load_DT throws, the grid is never bound and no permission is checked. The
                // message box shows only ex.Message.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblTarafHesab;
        private System.Windows.Forms.Label lblMablagh;
        private System.Windows.Forms.Label lblBagimande;
    }
}
