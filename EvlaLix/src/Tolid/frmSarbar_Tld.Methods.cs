/*
 * Saves a production overhead entered on this form and handles its new-entry and attachment
 * buttons. Saving copies the first row of dgHesab_Sarbar and the text boxes into
 * Sarbar_Tolid_class, then inserts or updates the overhead and adds a log row through log_class.
 * It then commits or rolls back the shared DataLayer.DataAccessLayer.objTrans. Save_Final_Factor
 * records the result as "Is_Saved" or "Not_Saved", and ID_tbl_Sarbar_Tld1 decides between insert
 * and update.
 */
using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Tolid
{
    public partial class frmSarbar_Tld : Form
    {
        // Saves a new overhead (ID_tbl_Sarbar_Tld1 is 0) or the loaded one, in one transaction
        // with its log row, then clears the form for the next entry.
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation failure returns before any database call, so no transaction is open
                // and nothing needs rolling back.
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                Sarbar_Tolid_class._ID_tbl_Sarbar_Tld = ID_tbl_Sarbar_Tld1;
                // Row 0 of the grid must exist with non-null cells; otherwise ToString throws and
                // the catch reports the error.
                Sarbar_Tolid_class._Cd_Moen_Sarbar = dgHesab_Sarbar["Cd_Moen_Sarbar", 0].Value.ToString().Trim();
                Sarbar_Tolid_class._Cd_Tafsl_Sarbar = dgHesab_Sarbar["Cd_Tafsl_Sarbar", 0].Value.ToString().Trim();
                Sarbar_Tolid_class._Name_tbl_Hesab_Sarbar = dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", 0].Value.ToString().Trim();
                Sarbar_Tolid_class._ID_tbl_Hesab_Sarbar = long.Parse(dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", 0].Value.ToString().Trim());
                Sarbar_Tolid_class._ID_tbl_Formol_Tld = int.Parse(txtID_tbl_Formol_Tld.Text.Trim());
                Sarbar_Tolid_class._Dt_Sarbar_Tld = txtDt_Sarbar_Tld.Text.Trim();
                Sarbar_Tolid_class._St_Sarbar_Tld = rdoActive.Checked;
                // Commas are removed before parsing, so "1,250,000" becomes "1250000", which is
                // 1250000.0; other non-numeric text makes double.Parse throw.
                Sarbar_Tolid_class._Mblg_Dastmozd_Tld = double.Parse(txtMblg_Dastmozd_Tld.Text.Trim().Replace(",", ""));
                Sarbar_Tolid_class._Rate1 = double.Parse(txtRate1.Text.Trim().Replace(",", ""));
                Sarbar_Tolid_class._Rate2 = double.Parse(txtRate2.Text.Trim().Replace(",", ""));
                Sarbar_Tolid_class._Rate3 = double.Parse(txtRate3.Text.Trim().Replace(",", ""));
                Sarbar_Tolid_class._Rate4 = double.Parse(txtRate4.Text.Trim().Replace(",", ""));
                Sarbar_Tolid_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                // The user id comes from the first row of dtPermissionUser and is reused below as
                // the updating user.
                Sarbar_Tolid_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                Sarbar_Tolid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                Sarbar_Tolid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                Sarbar_Tolid_class._ID_tbl_Users_Up = Sarbar_Tolid_class._ID_tbl_Users;
                // Only an insert stamps the creation date and time; an update sends just the
                // _Dt_Up and _Tm_Up values set above.
                if (ID_tbl_Sarbar_Tld1 == 0)
                {
                    Sarbar_Tolid_class._Dt_C_Sarbar_Tld = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Sarbar_Tolid_class._Tm_C_Sarbar_Tld = DateTime.Now.ToString("HH:mm:ss");
                    // A false result is turned into an exception so the catch block rolls back;
                    // the exception has the default message, which is what the user sees.
                    if (Sarbar_Tolid_class.Insert_Taransaction() == false) throw new Exception();
                }
                else if (Sarbar_Tolid_class.Update_Taransaction() == false) throw new Exception();

                // ID_tbl_Sarbar_Tld1 has not changed since the branch above, so the log heading
                // matches the insert or edit that was just made.
                log_class._Log_Description = (ID_tbl_Sarbar_Tld1 == 0 ? "*ثبت سربار تولید*" : "*ویرایش سربار تولید*") + Environment.NewLine;
                log_class._Log_Description += "فرمول تولید : " + cmbFormol_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "تاریخ : " + txtDt_Sarbar_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "مبلغ سربار : " + txtMblg_Dastmozd_Tld.Text.Trim();
                log_class._Form_Name = "سربار تولید";
                if (log_class.insert1() == false) throw new Exception();

                // The transaction is committed only after both the overhead and its log row
                // succeed. Nulling it afterwards keeps the catch's null check and later saves from
                // reusing a finished transaction.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                Save_Final_Factor = "Is_Saved";
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ".سربار تولید ثبت گردید", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Clear_TextBoxes();
            }
            catch (Exception ex)
            {
                // objTrans can be null here when the failure came before any database call, for
                // example a parse error in the lines above.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                Save_Final_Factor = "Not_Saved";
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // New entry (and Ctrl+N): the form is emptied for a new overhead.
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }

        // Attachments of the loaded overhead (0 before it is saved).
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            // The attachment form gets the record id together with the table name
            // "tbl_Sarbar_Tld".
            new AmaliyatKala_Anbar.frmPeyvast_Factor(ID_tbl_Sarbar_Tld1, "tbl_Sarbar_Tld").ShowDialog();
        }
    }
}
