/*
 * Holds the helpers for the account tab of the bank, branch and account form.
 * Determin_Last_Code_Hesab builds the next account code from the highest stored code and the moein
 * code textbox. The load methods bind the bank, branch and account-type combo boxes; branch
 * loading waits on the First_Load_CmbIn_TabHesab flag and reruns whenever the bank selection
 * changes. Clear_Hesab_TextBoxes resets the tab by computing a new code, reloading the grid,
 * clearing the inputs and deciding whether the opening balance stays editable. The field dtSearch
 * is reused as scratch for every lookup.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;
using DevComponents.DotNetBar;
using FarsiMessageBox;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmBank_Shobe_Hesab : Form
    {
        #region <<<<<<--------( Sub Functions )------>>>>>>

        private void Determin_Last_Code_Hesab()
        {
            try
            {
                // Ordering by CONVERT(int, ...) descending puts the numerically largest code in
                // row 0, so "100" ranks above "99" even though it sorts lower as a string.
                dtSearch = hesab_class.select(@"select Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_Hesab
                                                  order by CONVERT(int,Code_Hesab_Sarfasl_Tafsil_Hesab) desc");

                if (dtSearch.Rows.Count <= 0)
                {
                    // With no stored accounts the numbering starts at suffix "001".
                    Self_Hesab_Sarfasl_Str = "001";
                    TCode_Hesab_Sarfasl_Tafsil_Hesab.Text =txtCode_Hesab_Moein.Text.Trim() + Self_Hesab_Sarfasl_Str;
                }
                else
                {
                    // Substring(6, 3) reads the three characters after the first six as the
                    // running number, and the branches pad the incremented value back to three
                    // digits. For example, 8 becomes "009", 9 becomes "010", 98 becomes "099" and
                    // 99 becomes "100". A suffix of 999 becomes 1000, which has four digits.
                    if (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Substring(6, 3)) < 9)
                    {
                        Self_Hesab_Sarfasl_Str = "00" + (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_Hesab.Text = txtCode_Hesab_Moein.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                    else if (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Substring(6, 3)) < 99)
                    {
                        Self_Hesab_Sarfasl_Str = "0" + (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_Hesab.Text = txtCode_Hesab_Moein.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                    else
                    {
                        Self_Hesab_Sarfasl_Str = (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_Hesab.Text = txtCode_Hesab_Moein.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }                        
                }
                // The scratch table is disposed on both the success path and the error path.
                dtSearch.Dispose();
            }
            catch (Exception ex)
            {
                dtSearch.Dispose();
                // Errors are shown in a right-aligned message box and are not rethrown, so the
                // code textbox keeps whatever value it had.
                MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// بارگزاری بانک
        /// </summary>
        private void Load_Bank_inTab_Hesab()
        {
            try
            {
                cmbBank_in_TabHesab.DataSource = dtBank;
                cmbBank_in_TabHesab.DisplayMember = "Name_Bank";
                cmbBank_in_TabHesab.ValueMember = "ID_tbl_Bank";
                // The flag is cleared only after the bank combo is bound. If it was set, any
                // SelectedIndexChanged raised by that binding is ignored by the branch loader
                // instead of running a query too early. The branches are then loaded once,
                // explicitly.
                First_Load_CmbIn_TabHesab = false;
                Load_BanchBank_inTab_Hesab();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا",
                            "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// بارگزاری شعب بانک
        /// </summary>
        private void Load_BanchBank_inTab_Hesab()
        {
            try
            {
                // Nothing loads until the bank combo has been bound and has a selected value.
                if (First_Load_CmbIn_TabHesab == false && cmbBank_in_TabHesab.SelectedValue != null)
                {
                    // This returns the branches of the selected bank together with those whose
                    // ID_tbl_Bank is 1. int.Parse throws on a non-numeric selected value, and that
                    // is reported by the catch below.
                    dtBanch_Bank_inTab_Hesab = bank_class.select("select * from tbl_BanchBank where ID_tbl_Bank=1 or ID_tbl_Bank=" + int.Parse(cmbBank_in_TabHesab.SelectedValue.ToString()).ToString());
                    cmbBanch_Bank_in_TabHesab.DataSource = dtBanch_Bank_inTab_Hesab;
                    cmbBanch_Bank_in_TabHesab.DisplayMember = "Name_BanchBank";
                    cmbBanch_Bank_in_TabHesab.ValueMember = "ID_tbl_BanchBank";
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا",
                           "تایید", "بله", "انصراف",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                           MessageBoxDefaultButton.Button1,
                           MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// بارگزاری نوع حساب
        /// </summary>
        private void Load_TypeHesab_inTab_Hesab()
        {
            try
            {
                cmbType_Hesab_in_TabHesab.DataSource = dtType_Hesab;
                cmbType_Hesab_in_TabHesab.DisplayMember = "TypeHesab";
                cmbType_Hesab_in_TabHesab.ValueMember = "ID_tbl_TypeHesab";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا",
                           "تایید", "بله", "انصراف",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                           MessageBoxDefaultButton.Button1,
                           MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Each change of bank refills the branch combo so it matches the new selection.
        /// </summary>
        private void cmbBank_in_TabHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            Load_BanchBank_inTab_Hesab();
        }


        private void Clear_Hesab_TextBoxes()
        {
            // The next free code is computed first, so the cleared form is ready for a new
            // account.
            Determin_Last_Code_Hesab();
            // The grid is reloaded for Global_ID_tbl_SalMaly with id 0 and an empty filter.
            dtHesab = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select_All_Hesab", 0, Global_ID_tbl_SalMaly, "", "frmBank_Shobe_Hesab");
            DGHesab.DataSource = dtHesab;
            // Print, turnover and Excel export are enabled only while the grid has rows.
            if (dtHesab.Rows.Count > 0)
            {
                btnPrint_List_Hesab.Enabled = true;

                btnGardesh_Hesab_Hesab.Enabled = true;
                btnExport_Excel_Hesab.Enabled = true;
            }
            else
            {
                btnPrint_List_Hesab.Enabled = false;
                btnGardesh_Hesab_Hesab.Enabled = false;
                btnExport_Excel_Hesab.Enabled = false;
            }
            TDate_Hesab.Text = "";
            TNumber_Hesab.Text = "";
            TNumber_Hesab.Focus();
            TNameSaheb_Hesab.Text = "";
            chkAlw_To_Mnus.Checked = false;
            this.txtMojodi_AvalDore_Hesab.Text = "0";
            TSH_K_Hesab.Text = ""; txtShb_Hesab.Text = ""; TDesc_Hesab.Text = "";
            chkKartkhan_Hesab.Checked = false;
            TPort_Kartkhan_Hesab.Text = "";
            _ID_tbl_Hesab = 0;
            DGHesab.Enabled = true;
            TSearch_Hesab.Enabled = true;
            DGHesab.Enabled = true;
            rdoActive.Checked = true;
            rdoPassive.Checked = false;
            // The date box is prefilled with today's date, converted by
            // tarikh_shamsi.miladi_to_shamsi.
            TDate_Hesab.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            // For any Global_ID_tbl_SalMaly other than 1, the opening balance is made read-only
            // without looking at documents.
            if(Global_ID_tbl_SalMaly != 1) { txtMojodi_AvalDore_Hesab.ReadOnly = true; }
            else {
                // When the id is 1, documents are checked in turn for types Eftetahye, Ekhtetamye
                // and then Bastan_HesabHaye_Sod_Zyany. The first type that returns any rows makes
                // the opening balance read-only and stops the checks.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmBank_Shobe_Hesab");
                if (dtSearch.Rows.Count > 0 && Global_ID_tbl_SalMaly != 1){
                    txtMojodi_AvalDore_Hesab.ReadOnly = true;
                }
                else
                {
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBank_Shobe_Hesab");
                    if (dtSearch.Rows.Count > 0){
                        txtMojodi_AvalDore_Hesab.ReadOnly = true;
                    }
                    else
                    {
                        // This is the last check, reached only when the first two types returned
                        // no rows.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBank_Shobe_Hesab");
                        if (dtSearch.Rows.Count > 0)
                        {
                            txtMojodi_AvalDore_Hesab.ReadOnly = true;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
