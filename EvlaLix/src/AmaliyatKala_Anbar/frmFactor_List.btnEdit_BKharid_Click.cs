/*
 * Handles the edit button on the return-from-purchase invoice grid. It checks the user's edit
 * permission and confirms that the selected invoice still exists in the current fiscal year. It
 * then opens the edit form, reloads the row from the database and shifts the running total label
 * by the change in the invoice total. The class fields dtSearch and Temp are reused as scratch
 * state between these steps.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using DataLayer;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        #region  فاکتور برگشت از خرید
        private void btnEdit_BKharid_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty grid the click does nothing.
                if (dgBKharid.Rows.Count > 0)
                {

                    // A null row means the user lacks the permission with this key, so the method
                    // warns and stops before any database read.
                    DataRow drr = GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid_Edit");
                    if (drr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور برگشت از خرید را ندارد", "!خطا", FarsiMessageBox.QueueMessageButton.Button1Text, FarsiMessageBox.QueueMessageButton.Button2Text, FarsiMessageBox.QueueMessageButton.Button3Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;

                    }
                    // Looks the invoice up by its grid id, limited to the current fiscal year. If
                    // the cell is not numeric, long.Parse throws and the catch below shows the
                    // error.
                    dtSearch = da_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + long.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                    // No rows means the invoice was deleted elsewhere or belongs to another fiscal
                    // year, so the edit form is not opened.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از خرید توسط فرم دیگری حذف شده است", "خطا", FarsiMessageBox.QueueMessageButton.Button1Text, FarsiMessageBox.QueueMessageButton.Button2Text, FarsiMessageBox.QueueMessageButton.Button3Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Show returns without waiting for the form to close, so the reload below
                    // reads the database as it stands right away.
                    frmBargasht_AZ_Kharid f2 = new frmBargasht_AZ_Kharid(long.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString()));
                    f2.Owner = Open_Forms.main_frm;
                    f2.Show();
                    // Keeps the row's total from before the reload, with thousands separators
                    // removed; for example "1,250,000" becomes 1250000.
                    Temp = double.Parse(dgBKharid["J_F_BB", dgBKharid.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    // Builds the filter passed to the procedure; for id 42 it reads
                    // "@AND(ID_tbl_BB=42)".
                    string Where = "@AND(ID_tbl_BB=" + long.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString()) + ")";

                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BB", "List_BB", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmFactor_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Overwrites each grid cell with the freshly loaded value. Grid columns
                        // carrying a _dgBKharid suffix map to result columns without it.
                        dgBKharid["N_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_BB"].ToString();
                        dgBKharid["Name_TarafHesab_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dgBKharid["ID_tbl_TarafHesab_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                        dgBKharid["Dte_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Dte_BB"].ToString();
                        dgBKharid["J_F_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F_BB"].ToString();
                        dgBKharid["BAG_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["BAG_BB"].ToString();
                        dgBKharid["ID_tbl_S1_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                        dgBKharid["ID_tbl_DA_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_DA"].ToString();
                        dgBKharid["ID_tbl_G1_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_G1"].ToString();
                        dgBKharid["ID_tbl_Ers", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Ers"].ToString();
                        dgBKharid["Dsc_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Dsc_BB"].ToString();
                        dgBKharid["Username_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                        dgBKharid["IS_PR_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                        lblTotal_Search_BKharid.Text = "0";
                        // Moves the sum label by the difference between the old and new totals.
                        // With an old total of 500 and a new one of 300, the label drops by 200;
                        // with a new total of 700, it rises by 200; equal totals leave it
                        // unchanged. The rewritten label has no thousands separators.
                        if (Temp > double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString()))
                            lblMablagh_BKharid.Text = (double.Parse(lblMablagh_BKharid.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString()))).ToString();
                        else if (Temp < double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString()))
                            lblMablagh_BKharid.Text = (double.Parse(lblMablagh_BKharid.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString()) - Temp)).ToString();

                    }
                }
            }
            catch (Exception f3)
            {

                // Any failure, such as a parse or database error, ends up here. Grid cells already
                // overwritten keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, f3.Message, "خطا", FarsiMessageBox.QueueMessageButton.Button1Text, FarsiMessageBox.QueueMessageButton.Button2Text, FarsiMessageBox.QueueMessageButton.Button3Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }




        #endregion 


    }
}
