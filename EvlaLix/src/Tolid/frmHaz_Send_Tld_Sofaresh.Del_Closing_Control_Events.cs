/*
 * Event handlers of the frmHaz_Send_Tld_Sofaresh form. The delete path runs several checks in
 * order: year-closure documents, a confirmation, the user's permission, the state of the linked
 * tbl_S1 document, and two stale-data checks. It then, in one database transaction, recomputes the
 * parent tbl_Send_Tld_Sofaresh amount and adjusts the tbl_S2 lines of that send and its receive
 * records before removing the tbl_Haz_STld_Sofaresh row, its lines, files and tbl_S1 document.
 * Several paths set Close_This_Page_Without_Update to "Close_Without_Update" and close the form,
 * and FormClosing reads that flag to skip its save prompt. Keyboard shortcuts route to the same
 * button handlers, and the description box and grid share a double-Space rule that opens a
 * description picker.
 */
using System;
using System.Data;
using System.Management;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using System.Net.Http;



namespace EvlaLix.Tolid
{
    public partial class frmHaz_Send_Tld_Sofaresh : Form
    {

        #region btnPeyvast_Click
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            // Opens frmPeyvast_Factor modally for the current record ID, passing
            // "tbl_Haz_STld_Sofaresh" as the table key. No check is made here, so with ID 0 it
            // still opens.
            AmaliyatKala_Anbar.frmPeyvast_Factor frm1 = new AmaliyatKala_Anbar.frmPeyvast_Factor(ID_tbl_Haz_STld_Sofaresh1, "tbl_Haz_STld_Sofaresh");
            frm1.ShowDialog();
        }
        #endregion
        #region btnSanad_Click
        private void btnSanad_Click(object sender, EventArgs e)
        {
            // The tbl_S1 document form opens only when a record is loaded. It receives
            // Variable_ID_tbl_S1, not the record's own ID.
            if (ID_tbl_Haz_STld_Sofaresh1 != 0)
            {
                Amaliyat_Maly.frmSanad r = new Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "frmHaz_Send_Tld_Sofaresh", "");
                r.ShowDialog();
            }
        }
        #endregion
        #region btnDel_Click
        /// <summary>
        /// Any failure inside the try, including early returns, still reaches the finally, so con1
        /// is closed on every path out of this method.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_Haz_STld_Sofaresh1 > 0)
                {
                    #region بسته شدن سال و بستن حساب سود و زیان
                    // The first closure check looks for tbl_S1 documents of type 'Ekhtetamye' in
                    // the current fiscal year. If any exist, the delete is refused and the form
                    // closes without the save prompt.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmHaz_Send_Tld_Sofaresh");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return;
                    }

                    // The same lookup with type 'Bastan_HesabHaye_Sod_Zyany' blocks the delete in
                    // the same way.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmHaz_Send_Tld_Sofaresh");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بستن حساب های سود و زیانی انجام شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return;
                    }
                    #endregion
                    // The button labels are passed in a custom order. Per the test below, a Yes
                    // result returns without deleting, and any other result continues to the
                    // permission check.
                    DialogResult d = FarsiMessageBox.MsgBox.ShowMessage(0, "هزینه مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (d == DialogResult.Yes) return;

                    // A null permission row for itmHaz_Send_Tld_Sofaresh stops the delete but
                    // leaves the form open.
                    DataRow dr_user = GlobalVars.userr_class.GetUserPermission("itmHaz_Send_Tld_Sofaresh");
                    if (dr_user == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش و حذف هزینه را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #region اگر سند تست شده باشد. اجازه حذف نداره
                    // Reads the state of the linked tbl_S1 document for the current fiscal year.
                    // Rows[0] requires that document to exist; if it does not, the indexer throws
                    // and the catch reports it.
                    dtSearch = Send_sofaresh_class.select(@"select Vazyat_S1 from tbl_S1 
                                                           where ID_tbl_S1=" + dt_Old_S.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // When Vazyat_S1 equals the compared value, the document is treated as final
                    // and the delete is refused, closing the form without the save prompt.
                    if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند هزینه قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return;
                    }
                    #endregion
                    if (ID_tbl_Haz_STld_Sofaresh1 > 0)
                    {
                        // Compares the stored snapshot dt_Old_Update_Haz with the current row. A
                        // false result means the row changed since loading, so the form closes
                        // without touching anything.
                        if (Hazine_Class.Chek_AllReady_Updated(dt_Old_Update_Haz, ID_tbl_Haz_STld_Sofaresh1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                        // The second stale-data check covers the parent tbl_Send_Tld_Sofaresh row,
                        // whose ID comes from the dtOld_Haz snapshot.
                        if (Send_sofaresh_class.Chek_AllReady_Updated(dt_Old_Update_SendTld, Int64.Parse(dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString())) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                    }

                    // From here on, every call ending in _Taransaction runs inside
                    // DataAccessLayer.objTrans, which is committed after the last delete. Each
                    // false return is turned into an exception so the catch rolls everything back.
                    ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();

                    #region Update Taransaction tbl_Send_Tld_Sofaresh
                    // Recomputes the send's Mblg_Haz as the sum of Mblg_Bed over its other
                    // tbl_Haz_STld_Sofaresh rows. Example: rows of 100, 200 and 300 where the one
                    // being deleted is 300 give 300. With no other rows SUM yields NULL, which
                    // reads as an empty string and becomes 0.
                    dtSearch = s2_class.select(@"select sum(Mblg_Bed) as Mablag_Hazine from tbl_Aglm_Haz_STld where ID_tbl_Send_Tld_Sofaresh=" + dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString() + " and ID_tbl_Haz_STld_Sofaresh!=" + ID_tbl_Haz_STld_Sofaresh1);
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows[0]["Mablag_Hazine"].ToString().Trim() != "")
                            Send_sofaresh_class._Mblg_Haz = double.Parse(dtSearch.Rows[0]["Mablag_Hazine"].ToString());
                        else
                            Send_sofaresh_class._Mblg_Haz = 0;
                    }
                    else
                        Send_sofaresh_class._Mblg_Haz = 0;

                    // Sets the parent ID just before the update so Update_Mblg_Haz_Taransaction
                    // writes the recomputed total to the correct row.
                    Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = Int64.Parse(dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    if (Send_sofaresh_class.Update_Mblg_Haz_Taransaction() == false) throw new System.Exception();

                    #endregion
                    #region S2 فاکتور ارسال بدهی 
                    // Re-reads the send inside the transaction to get its ID_tbl_S1. Rows[0]
                    // throws if the send is gone, which rolls back.
                    dtSearch = s1_class.select_Taransaction(@"select ID_tbl_S1,Mblg_Haz from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    long ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                    // Removes the tbl_S2 lines in the send's document whose creator is this
                    // tbl_Haz_STld_Sofaresh row, matched by table name plus ID.
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                    if (s2_class.Delete_By_Created_By_Tb_N_I_S21_Taransaction() == false) throw new System.Exception();

                    // Finds the tbl_S2 line that the send itself created for its tbl_Tld_Prj
                    // account. At least one row is needed because Rows[0] is read next.
                    dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,ID_tbl_S2 from tbl_Send_Tld_Sofaresh
                                                inner join tbl_S2 on tbl_Send_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                                  and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_S2.Created_By_Tb_I_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                and tbl_S2.Name_tbl_Self_Hesab_S2=N'tbl_Tld_Prj'
                                                and tbl_S2.ID_tbl_Self_Hesab_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj
                                                and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());

                    // Lowers that line's debit by this record's Mblg_Bes. Example: 5,000,000 −
                    // 1,200,000 gives 3,800,000.
                    s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[0]["Bedehkar_S2"].ToString()) - double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString());
                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S2"].ToString());
                    if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                    #endregion
                    #region فاکتورهای دریافت بدهی مربوط به فاکتور ارسال بدهی
                    // Lists the tbl_S2 lines created by each tbl_Daryaft_Tld_Sofaresh record
                    // linked to this send. An empty result simply skips the loop.
                    dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,Bestankar_S2,ID_tbl_S2,ID_tbl_Daryaft_Tld_Sofaresh
                                                from tbl_Send_Tld_Sofaresh
                                                inner join tbl_Daryaft_Tld_Sofaresh on tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh 
                                                inner join tbl_S2 on tbl_Daryaft_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                                  and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_S2.Created_By_Tb_I_S2=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh
                                                and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());

                    // For each line, a side is reduced by Mblg_Bes only when it is positive, so a
                    // line with a zero debit keeps it. Example: Bestankar_S2 2,000,000 with
                    // Mblg_Bes 500,000 becomes 1,500,000, and both sides are adjusted when both
                    // are above zero.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        if (double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) > 0)
                        {
                            s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) - double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString());
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                        }
                        if (double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) > 0)
                        {
                            s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) - double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString());
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                        }
                    }
                    #endregion
                    #region delete tbl_Files_S1
                    // The files and lines of the tbl_S1 document are removed before the tbl_S1 row
                    // itself, so no remaining row refers to one already deleted.
                    files_S_class._ID_tbl = Int64.Parse(dt_Old_S.Rows[0]["ID_tbl_S1"].ToString());
                    files_S_class._Typ_Tbl = "tbl_S1";
                    if (files_S_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new System.Exception();
                    #endregion
                    s2_class._ID_tbl_S1 = Int64.Parse(dt_Old_S.Rows[0]["ID_tbl_S1"].ToString());
                    if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false) throw new System.Exception();
                    s1_class._ID_tbl_S1 = Int64.Parse(dt_Old_S.Rows[0]["ID_tbl_S1"].ToString());
                    if (s1_class.Delete_Taransaction() == false) throw new System.Exception();


                    // The files attached under type "tbl_Haz_STld_Sofaresh" are removed next, then
                    // the line rows by ID_tbl_Haz_STld_Sofaresh, and the record itself last.
                    files_F_class._ID_tbl_F = ID_tbl_Haz_STld_Sofaresh1;
                    files_F_class._Type_tbl_F = "tbl_Haz_STld_Sofaresh";
                    if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new System.Exception();

                    aglam_Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                    if (aglam_Hazine_Class.Delete_By_ID_tbl_Haz_STld_Sofaresh_Taransaction() == false) throw new System.Exception();
                    Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                    if (Hazine_Class.Delete_Taransaction() == false) throw new System.Exception();
                    // After the commit, the transaction is disposed and set to null so the catch
                    // and later calls see no open transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    #region clear textbox
                    // The grid is reset to a single empty row whose last cell is "0".
                    dgTarafHesab_Hazine.Rows.Clear();
                    dgTarafHesab_Hazine.Rows.Add("", "", "", "", "", "0");
                    tbl_Haz_STld_Sofaresh_Descript_KeyDown = "";

                    // Setting the ID to 0 marks that no record is loaded, which also stops
                    // FormClosing from prompting.
                    ID_tbl_Haz_STld_Sofaresh1 = 0;
                    cmbName_Project.Text = "";
                    txtNumber_Send_Tld_Sofaresh.Text = "";
                    txtID_tbl_Send_Tld_Sofaresh.Text = "0";
                    txtDc.Text = "";
                    txtDt.Text = "";
                    txtID_tbl_S1.Text = "";
                    dgHaz.DataSource = null;
                    dgHaz.Rows.Clear();
                    txtMblg_Haz.Text = "0";
                    txtMA.Text = "0";
                    txtDMA.Text = "0";
                    btnDel.Enabled = false;
                    btnSanad.Enabled = false;


                    // txtDt is refilled with miladi_to_shamsi of the current date after being
                    // blanked above.
                    txtDt.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);

                    // Empties the shared dtPeyvast_Factors table so rows of the deleted record are
                    // not left in it.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        GlobalVars.dtPeyvast_Factors.Dispose();
                        GlobalVars.dtPeyvast_Factors.Clear();
                    }
                    // Check_After_Load runs last, after every field has been reset.
                    Check_After_Load();
                    #endregion

                }
            }
            catch (Exception ex)
            {
                // Shows the exception text. If a transaction is still open it is rolled back,
                // which undoes every _Taransaction step already run.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                DataAccessLayer.con1.Close();
            }
        }
        #endregion
        #region btnBack_Click
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region frmHaz_Send_Tld_Sofaresh_KeyDown

        /// <summary>
        /// Ctrl must be the only modifier, so Ctrl+Shift+S does not save. F4 has no Enabled check
        /// and relies on btnDel_Click's own ID test. F8 opens the attachment form only while saving
        /// is enabled.
        /// </summary>
        private void frmHaz_Send_Tld_Sofaresh_KeyDown(object sender, KeyEventArgs e)
        {
            if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.S) && (btnSave.Enabled == true))
                btnSave_Click(null, null);
            if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.N) && (btnNew.Enabled == true))
                btnNew_Click(null, null);
            if ((e.KeyCode == Keys.F3))
                btnSanad_Click(null, null);
            if ((e.KeyCode == Keys.F4))
                btnDel_Click(null, null);
            if ((e.KeyCode == Keys.F8) && (btnSave.Enabled == true))
                btnPeyvast_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        #endregion

        #region frmHaz_Send_Tld_Sofaresh_FormClosing
        private void frmHaz_Send_Tld_Sofaresh_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The prompt appears only for a loaded record that is still "Not_Saved". Paths
                // that set Close_Without_Update close silently.
                if (ID_tbl_Haz_STld_Sofaresh1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    if (Close_This_Page_Without_Update == "Close_Without_Update") return;
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    // Cancel tries to save, and the form closes only if Save_Final_Factor
                    // became "Is_Saved". Yes keeps the form open, and No closes without saving.
                    if (result == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        // If btnSave_Click leaves Save_Final_Factor at any value other than
                        // "Not_Saved", closing proceeds.
                        if (Save_Final_Factor == "Is_Saved")
                            ;
                        else if (Save_Final_Factor == "Not_Saved")
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (result == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is only reported. e.Cancel is left as it was, so the form still
                // closes unless it was already set.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Reformats the amount with thousands separators: "1234567" becomes "1,234,567", and the
        /// caret is moved to the end. Assigning the formatted text can raise this handler again,
        /// but that string parses back to the same value, so it settles. Empty text becomes "0",
        /// and non-numeric text makes double.Parse throw, which is shown in a message box.
        /// </summary>
        private void txtMblg_Haz_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_Haz.Text != String.Empty)
                {
                    txtMblg_Haz.Text = double.Parse(txtMblg_Haz.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtMblg_Haz.Select(txtMblg_Haz.TextLength, 0);
                }
                else
                    txtMblg_Haz.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sets calc_Malyat to "mablagh" and reruns the grid's end-edit handler with null sender
        /// and args, so the recalculation follows this field.
        /// </summary>
        private void txtMA_Leave(object sender, EventArgs e)
        {
            calc_Malyat = "mablagh";
            dgHaz_CellEndEdit(null, null);
        }

        /// <summary>
        /// Same as txtMA_Leave but with calc_Malyat "darsad".
        /// </summary>
        private void txtDMA_Leave(object sender, EventArgs e)
        {
            calc_Malyat = "darsad";
            dgHaz_CellEndEdit(null, null);
        }

        #region txtDt_KeyDown
        private void txtDt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the description box and selects its text for overwriting.
            if (e.KeyCode == Keys.Return)
            {
                txtDc.Focus();
                txtDc.SelectAll();
            }
        }
        #endregion

        #region txtDc_KeyDown
        private void txtDc_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter or Down jumps to column 1 of the first grid row. When the grid is empty,
                // btnAdd_Haz_Click is called first; if no row exists afterwards, the indexer
                // throws and the catch shows the message.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                {
                    if (dgHaz.Rows.Count > 0)
                    {
                        dgHaz.Focus();
                        dgHaz.CurrentCell = dgHaz[1, 0];
                    }
                    else
                    {
                        btnAdd_Haz_Click(null, null);
                        dgHaz.Focus();
                        dgHaz.CurrentCell = dgHaz[1, 0];
                    }
                }

                // Two Space presses in a row open the description picker.
                // Global_Name_Hesab_Sarfasl carries the current text in and the chosen text out.
                // Any other key, or leaving the box, clears the pending first Space.
                if (e.KeyCode == Keys.Space)
                {
                    if (tbl_Haz_STld_Sofaresh_Descript_KeyDown == "Space")
                    {
                        GlobalVars.Global_Name_Hesab_Sarfasl = txtDc.Text.Trim();
                        Search_Select.frmSearch_Select_Descript frm = new Search_Select.frmSearch_Select_Descript("tbl_Haz_STld_Sofaresh");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                        txtDc.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                        tbl_Haz_STld_Sofaresh_Descript_KeyDown = "";
                    }
                    else
                        tbl_Haz_STld_Sofaresh_Descript_KeyDown = "Space";
                }
                else
                    tbl_Haz_STld_Sofaresh_Descript_KeyDown = "";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Clearing the flag here stops a Space pressed before leaving from counting toward a
        /// double Space later.
        /// </summary>
        private void txtDc_Leave(object sender, EventArgs e)
        {
            tbl_Haz_STld_Sofaresh_Descript_KeyDown = "";
        }

        #region dgHaz_CurrentCellDirtyStateChanged
        /// <summary>
        /// Applies the double-Space picker rule to the Dc_S2_Bed cell. CommitEdit is called on each
        /// change so Value holds the text typed so far. Only the last character is checked, so the
        /// loop runs once. A null cell value throws and is caught, which also clears the flag.
        /// </summary>
        private void dgHaz_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgHaz["Dc_S2_Bed", dgHaz.CurrentRow.Index].Selected == true)
                {
                    string desc = dgHaz["Dc_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString();
                    // An emptied cell clears the pending Space and commits.
                    if (desc.Length <= 0)
                    {
                        tbl_Haz_STld_Sofaresh_Descript1_KeyDown = "";
                        dgHaz.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        return;
                    }
                    desc = desc.Substring(desc.Length - 1, 1);
                    foreach (char ch in desc)
                    {
                        if (ch == ' ')
                        {
                            if (tbl_Haz_STld_Sofaresh_Descript1_KeyDown == "Space")
                            {
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Dc_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString();
                                Search_Select.frmSearch_Select_Descript frm = new Search_Select.frmSearch_Select_Descript("tbl_Haz_STld_Sofaresh");
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                                dgHaz["Dc_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                tbl_Haz_STld_Sofaresh_Descript1_KeyDown = "";
                                dgHaz.CommitEdit(DataGridViewDataErrorContexts.Commit);
                            }
                            else
                            {
                                // The first trailing space only arms the flag. The second change
                                // that still ends in a space opens the picker and writes the
                                // chosen text into the cell.
                                tbl_Haz_STld_Sofaresh_Descript1_KeyDown = "Space";
                            }
                        }
                    }
                }
                else
                    tbl_Haz_STld_Sofaresh_Descript1_KeyDown = "";
                dgHaz.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch (Exception ex)
            {
                tbl_Haz_STld_Sofaresh_Descript1_KeyDown = "";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then the base form.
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
