/*
 * Fills the bank combo box from tbl_Bank, then fills the branch combo box with the branches of the
 * selected bank, and refills the branches whenever the bank selection changes. The
 * First_Load_CmbBank flag is shared state: branch loading is skipped while it is set, so it must
 * be cleared before the first branch load.
 */
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : Form
    {
        private void Load_cmbBank()
        {
            try
            {
                dtBank = bank_class.select("select * from tbl_Bank");
                cmbBank_Chek.DataSource = dtBank;
                cmbBank_Chek.DisplayMember = "Name_Bank";
                cmbBank_Chek.ValueMember = "ID_tbl_Bank";
                // Cleared only after binding, so selection events raised during binding skip the
                // branch load.
                First_Load_CmbBank = false;

                Load_cmbBanch_Bank();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void Load_cmbBanch_Bank()
        {
            try
            {
                if (!First_Load_CmbBank && cmbBank_Chek.SelectedValue != null)
                {
                    // Also keeps rows with ID_tbl_Bank 1; e.g. selected value 5 loads branches of
                    // banks 1 and 5.
                    dtBanch_Bank = banchBank_class.select("select * from tbl_BanchBank where ID_tbl_Bank=1 or ID_tbl_Bank=" + int.Parse(cmbBank_Chek.SelectedValue.ToString()));
                    cmbBanch_Bank_Chek.DataSource = dtBanch_Bank;
                    cmbBanch_Bank_Chek.DisplayMember = "Name_BanchBank";
                    cmbBanch_Bank_Chek.ValueMember = "ID_tbl_BanchBank";
                }
            }
            catch (Exception ex)
            {
                // A parse or query failure is shown as a warning and the branch list stays
                // unchanged.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void cmbBank_Chek_SelectedIndexChanged(object sender, EventArgs e)
        {
            Load_cmbBanch_Bank();
        }
    }
}
