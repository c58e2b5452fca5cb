/*
 * Loads a company row into the text boxes when a nonzero ID is given, and copies the columns the
 * form does not show into the tbl_Comp_Class instance. On save, the shown fields go into that same
 * instance, and Insert is called for ID 0 or Update otherwise. For an existing row the hidden
 * columns live only in company_class between Load and Save, so Load must have filled them before
 * Save sends them. Errors while reading or writing are shown in a message box and leave the form
 * open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    /// <summary>
    /// Edits one company row of tbl_Comp (ID 0 adds a new one). Only the identity, contact and
    /// address fields are on this form; an existing row keeps every other column (logo, tax
    /// system keys, province, ...) as it was read. The English name is set only when the row is
    /// added, as tbl_Comp_Class.Update leaves it.
    /// </summary>
    public partial class frmCompanyy : Form
    {
        #region Variables
        /// <summary>
        /// 0 means a new company; any other value is the tbl_Comp key to load and update.
        /// </summary>
        int ID_tbl_Comp1 = 0;
        /// <summary>
        /// Lives as long as the form: Load fills the hidden fields, Save fills the shown ones, and
        /// Insert or Update sends them all together.
        /// </summary>
        tbl_Comp_Class company_class = new tbl_Comp_Class();
        DataTable dtSearch = new DataTable();
        #endregion

        public frmCompanyy(int ID_tbl_Comp2)
        {
            ID_tbl_Comp1 = ID_tbl_Comp2;
            InitializeComponent();
        }

        private void frmCompanyy_Load(object sender, EventArgs e)
        {
            try
            {
                // A new company has nothing to load, so every box starts empty and the English
                // name stays editable.
                if (ID_tbl_Comp1 == 0)
                    return;
                // The key is an int, so only digits are concatenated into the SQL; ID 7 gives "...
                // where ID_tbl_Comp=7".
                dtSearch = company_class.select("select * from tbl_Comp where ID_tbl_Comp=" + ID_tbl_Comp1.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    // A missing row closes the form before anything is copied into company_class.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شرکت انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }
                DataRow row = dtSearch.Rows[0];
                txtName_Comp.Text = row["Name_Comp"].ToString();
                txtName_EComp.Text = row["Name_EComp"].ToString();
                // An existing company's English name cannot be edited here; Save still sends it,
                // unchanged.
                txtName_EComp.ReadOnly = true;
                txtDate_Comp.Text = row["Date_Comp"].ToString();
                txtNSabt_Comp.Text = row["NSabt_Comp"].ToString();
                txtCode_E_Comp.Text = row["Code_E_Comp"].ToString();
                txtShenase_Comp.Text = row["Shenase_Comp"].ToString();
                txtType_Faaliyat.Text = row["Type_Faaliyat"].ToString();
                txtTell1_Comp.Text = row["Tell1_Comp"].ToString();
                txtTell2_Comp.Text = row["Tell2_Comp"].ToString();
                txtFax_Comp.Text = row["Fax_Comp"].ToString();
                txtCode_P_Comp.Text = row["Code_P_Comp"].ToString();
                txtEmail_Comp.Text = row["Email_Comp"].ToString();
                txtSite_Comp.Text = row["Site_Comp"].ToString();
                txtName_Boss.Text = row["Name_Boss"].ToString();
                txtCode_Melli_Boss.Text = row["Code_Melli_Boss"].ToString();
                txtAddress1_Comp.Text = row["Address1_Comp"].ToString();

                // The columns this form does not show are carried over unchanged.
                company_class._Type_Comp = Int_Of(row["Type_Comp"]);
                company_class._Majzi1 = row["Majzi1"].ToString();
                company_class._Majzi2 = row["Majzi2"].ToString();
                // NULL integer columns become 0 through Int_Of rather than throwing.
                company_class._ID_tbl_Ostan = Int_Of(row["ID_tbl_Ostan"]);
                company_class._ID_tbl_SharOstan = Int_Of(row["ID_tbl_SharOstan"]);
                company_class._Address2_Comp = row["Address2_Comp"].ToString();
                // A NULL logo stays null, because casting DBNull.Value to byte[] would throw
                // InvalidCastException.
                company_class._Pic_Comp = row["Pic_Comp"] == DBNull.Value ? null : (byte[])row["Pic_Comp"];
                company_class._Set_To_Start_Software = row["Set_To_Start_Software"].ToString();
                company_class._Type_Boss = Int_Of(row["Type_Boss"]);
                company_class._Type_Boss1 = Int_Of(row["Type_Boss1"]);
                company_class._Name_Edre_Mal_Boss = row["Name_Edre_Mal_Boss"].ToString();
                company_class._Code_Edre_Mal_Boss = row["Code_Edre_Mal_Boss"].ToString();
                company_class._Band_Boss = Int_Of(row["Band_Boss"]);
                company_class._Sabt_Nam_Boss = Int_Of(row["Sabt_Nam_Boss"]);
                company_class._Karbary_Rahgiry_Boss = row["Karbary_Rahgiry_Boss"].ToString();
                company_class._WebService_Moadayan = row["WebService_Moadayan"].ToString();
                company_class._Shenase_Yekta_Hafeze_Malyati_Moadayan = row["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString();
                company_class._Private_Key_Moadayan = row["Private_Key_Moadayan"].ToString();
                company_class._Sam_Api = row["Sam_Api"].ToString();
                company_class._Sam_UserName = row["Sam_UserName"].ToString();
                company_class._Sam_Password = row["Sam_Password"].ToString();
                company_class._Sam_Tocken = row["Sam_Tocken"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Maps database NULL to 0 and converts anything else with Convert.ToInt32; a value that
        /// cannot convert throws and is reported by the Load catch.
        /// </summary>
        private static int Int_Of(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the company name is required; every other box may be empty and is saved as
                // an empty string.
                if (txtName_Comp.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Comp.Focus();
                    return;
                }
                // For a new company this sets the ID to 0, and the same value chooses Insert
                // below.
                company_class._ID_tbl_Comp = ID_tbl_Comp1;
                company_class._Name_Comp = txtName_Comp.Text.Trim();
                company_class._Name_EComp = txtName_EComp.Text.Trim();
                company_class._Date_Comp = txtDate_Comp.Text.Trim();
                company_class._NSabt_Comp = txtNSabt_Comp.Text.Trim();
                company_class._Code_E_Comp = txtCode_E_Comp.Text.Trim();
                company_class._Shenase_Comp = txtShenase_Comp.Text.Trim();
                company_class._Type_Faaliyat = txtType_Faaliyat.Text.Trim();
                company_class._Tell1_Comp = txtTell1_Comp.Text.Trim();
                company_class._Tell2_Comp = txtTell2_Comp.Text.Trim();
                company_class._Fax_Comp = txtFax_Comp.Text.Trim();
                company_class._Code_P_Comp = txtCode_P_Comp.Text.Trim();
                company_class._Email_Comp = txtEmail_Comp.Text.Trim();
                company_class._Site_Comp = txtSite_Comp.Text.Trim();
                company_class._Name_Boss = txtName_Boss.Text.Trim();
                company_class._Code_Melli_Boss = txtCode_Melli_Boss.Text.Trim();
                company_class._Address1_Comp = txtAddress1_Comp.Text.Trim();
                if (ID_tbl_Comp1 == 0)
                    company_class.Insert();
                else
                    company_class.Update();
                // Reached only after a successful write; a throw skips it and keeps the user's
                // input on screen.
                Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so F2 and Escape arrive here whichever box has focus; the button
        /// handlers ignore their arguments, so null is passed.
        /// </summary>
        private void frmCompanyy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
