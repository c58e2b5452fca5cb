/*
 * Handles the grid, keyboard and closing events of the production overhead form. A click in the
 * grid's delete column removes a record, but only after a permission check, a confirmation and a
 * usage check; the removal is logged and the record's attached files are deleted with it. A click
 * in any other cell loads the record into the editors, and locks them if a send-to-production
 * entry already uses it. The string flags Save_Final_Factor and Close_This_Page_Without_Update,
 * together with ID_tbl_Sarbar_Tld1, carry state from these handlers to FormClosing. FormClosing
 * uses them to decide whether to prompt, save, or write back the stored snapshot and reattach
 * files.
 */
using ClassLayer;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmSarbar_Tld : Form
    {
        //dg_CellClick
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, such as int.Parse failing on an empty ID cell, ends in the catch,
            // which only shows the exception message.
            try
            {
                // Header clicks arrive with RowIndex -1, and an empty grid has no current row, so
                // both exit before dg.CurrentRow is read.
                if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                    return;
                // The ID comes from the current row, not from e.RowIndex. The record is looked up
                // again so that a row deleted by another form since the grid was filled is caught
                // before anything else runs.
                dtSearch = Sarbar_Tolid_class.select("select ID_tbl_Sarbar_Tld from tbl_Sarbar_Tld where ID_tbl_Sarbar_Tld=" + int.Parse(dg["ID_tbl_Sarbar_Tld", dg.CurrentRow.Index].Value.ToString()));
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سربار تولید توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // This flag makes FormClosing return at once, so no save prompt is shown for a
                    // record that no longer exists.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Clear_TextBoxes();
                    return;
                }

                int a = int.Parse(dg["ID_tbl_Sarbar_Tld", dg.CurrentRow.Index].Value.ToString());
                // The delete column is detected by that cell's Selected state; a click in any
                // other cell goes to the load branch below.
                if (dg["clmDel", dg.CurrentRow.Index].Selected == true)
                {
                    DataRow dtP = GlobalVars.userr_class.GetUserPermission("itmSarbar_Tld_Del");
                    // A null permission row from GetUserPermission is treated as lacking delete
                    // rights, and nothing is deleted.
                    if (dtP == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف سربار تولید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    DialogResult result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // Deletion continues only when the dialog returns DialogResult.No; any other
                    // result leaves the record and the grid as they are.
                    if (result1 == DialogResult.No)
                    {
                        // Joins send-to-production entries to their fiscal year and formula; any
                        // returned row means a send entry refers to this overhead, which blocks
                        // the deletion.
                        dtSearch = Sarbar_Tolid_class.select(@"select Number_Send_Tld,Title_SalMaly from tbl_Send_Tld 
                                                            inner join tbl_SalMaly on tbl_Send_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                            inner join tbl_Formol_Tld on tbl_Send_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                            inner join tbl_Sarbar_Tld on tbl_Sarbar_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                            where tbl_Send_Tld.ID_tbl_Sarbar_Tld=" + int.Parse(dg["ID_tbl_Sarbar_Tld", dg.CurrentRow.Index].Value.ToString()));
                        // Only the first matching row is reported, that is one send number and one
                        // fiscal year title, even if several entries refer to this overhead.
                        if (dtSearch.Rows.Count > 0)
                        {
                            string k = " ،مجاز به حذف این سربار نمی باشید " + Environment.NewLine;
                            k = k + " از این سربار در فرمول تولید مربوط به " + Environment.NewLine;
                            k = k + " ارسال به تولید شماره " + dtSearch.Rows[0]["Number_Send_Tld"].ToString() + Environment.NewLine;
                            k = k + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است " + Environment.NewLine;

                            FarsiMessageBox.MsgBox.ShowMessage(0, k, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        //######################################################################## درج لاگ
                        log_class._Log_Description += "*حذف سربار تولید*" + Environment.NewLine;
                        // The log text is appended to and then written by insert() with the form
                        // name. The formula number and name are read from the grid row here,
                        // before that row is removed, and the user name comes from the first row
                        // of dtPermissionUser.
                        log_class._Log_Description += "شماره تولید : " + dg["Number_Formol_Tld", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "نام تولید : " + dg["Name_Formol_Tld", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                        log_class._Form_Name = "فرم سربار تولید";
                        log_class.insert();
                        //######################################################################## درج لاگ 
                        files_F_class._ID_tbl_F = a;
                        files_F_class._Type_tbl_F = "tbl_Sarbar_Tld";
                        files_F_class.delete_By_ID_And_Type_tbl_F();

                        Sarbar_Tolid_class._ID_tbl_Sarbar_Tld = a;
                        Sarbar_Tolid_class.Delete();

                        // FormClosing reads this flag together with ID_tbl_Sarbar_Tld1 to decide
                        // whether to prompt when the form closes.
                        Save_Final_Factor = "Not_Saved";

                        // The row is taken out of the grid directly rather than by reloading the
                        // list; the row numbers in column 0 are rewritten by dg_CellFormatting.
                        DataGridViewRow r = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(r);

                        Clear_TextBoxes();
                    }
                }
                else
                {
                    // The editors are reset to defaults, today's Shamsi date and zero amounts and
                    // rates, before Load_Information fills them for the selected ID.
                    txtDt_Sarbar_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    txtTedad_Formol_Tld.Text = "0";
                    txtMblg_Dastmozd_Tld.Text = "0";
                    txtRate1.Text = "0";
                    txtRate2.Text = "0";
                    txtRate3.Text = "0";
                    txtRate4.Text = "0";
                    cmbName_Kala.Text = "";
                    txtCode_Kala.Text = "";
                    // ID_tbl_Sarbar_Tld1 becomes non-zero here, which is how FormClosing knows
                    // that a record is open.
                    ID_tbl_Sarbar_Tld1 = int.Parse(dg["ID_tbl_Sarbar_Tld", dg.CurrentRow.Index].Value.ToString());

                    Load_Information();

                    // The grid and the search box are locked while a record is open, so the
                    // selection cannot change under the editors.
                    dg.Enabled = false;

                    txtSearch.ReadOnly = true;

                    // This is the same usage query as in the delete branch, but here a match makes
                    // the record read-only instead of blocking an action.
                    dtSearch = Sarbar_Tolid_class.select(@"select Number_Send_Tld,Title_SalMaly from tbl_Send_Tld 
                                                            inner join tbl_SalMaly on tbl_Send_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                            inner join tbl_Formol_Tld on tbl_Send_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                            inner join tbl_Sarbar_Tld on tbl_Sarbar_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                            where tbl_Send_Tld.ID_tbl_Sarbar_Tld=" + int.Parse(dg["ID_tbl_Sarbar_Tld", dg.CurrentRow.Index].Value.ToString()));
                    if (dtSearch.Rows.Count > 0)
                    {
                        string k = " از این سربار در فرمول تولید مربوط به " + Environment.NewLine;
                        k += " ارسال به تولید شماره " + dtSearch.Rows[0]["Number_Send_Tld"].ToString() + Environment.NewLine;
                        k += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, k, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // Setting Is_Saved keeps FormClosing from asking to save a record that
                        // cannot be edited.
                        Save_Final_Factor = "Is_Saved";

                        // Save and every field editor, including the active and passive choice,
                        // are disabled or made read-only.
                        btnSave.Enabled = false;

                        cmbFormol_Tld.Enabled = false;
                        dgHesab_Sarbar.Enabled = false;
                        txtTedad_Formol_Tld.ReadOnly = true;
                        txtDt_Sarbar_Tld.Enabled = false;
                        txtMblg_Dastmozd_Tld.ReadOnly = true;
                        txtRate1.ReadOnly = true;
                        txtRate2.ReadOnly = true;
                        txtRate3.ReadOnly = true;
                        txtRate4.ReadOnly = true;

                        rdoActive.Enabled = false;
                        rdoPassive.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the lookup, delete or load steps end here and are only shown to the
                // user; grid state already changed stays as it is.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }//dg_CellClick



        //dg_CellFormatting
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 holds a 1-based row number written on each formatting pass, for example row
            // index 0 shows 1 and index 4 shows 5; it is not a stored field.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }//dg_CellFormatting



        //btnExport_Excel_MouseHover
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            // The tooltip names the Ctrl+E shortcut that frmSarbar_Tld_KeyDown handles.
            toolTip1.Show("خروجی اکسل لیست سربار تولید Ctrl+E", btnExport_Excel);
        }//btnExport_Excel_MouseHover



        //txtSearch_TextChanged
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
        }//txtSearch_TextChanged



        //frmSarbar_Tld_KeyDown
        private void frmSarbar_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts call the button handlers with null arguments. Save and Excel export run
            // only while their buttons are enabled, so a record locked by dg_CellClick cannot be
            // saved from the keyboard.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                if (btnSave.Enabled == true) btnSave_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnCancel_Click(null, null);
            if (Control.ModifierKeys == Keys.F8) btnPeyvast_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                if (btnExport_Excel.Enabled == true) btnExport_Excel_Click(null, null);
            // Escape closes the form, which passes through FormClosing and its save prompt.
            if (e.KeyCode == Keys.Escape) Close();
        }//frmSarbar_Tld_KeyDown



        //frmSarbar_Tld_FormClosed
        private void frmSarbar_Tld_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null-conditional calls cover a form that is closed before these tables are ever
            // filled.
            dtList_Sarbar_Tolid?.Dispose();
            dtSearch?.Dispose();
        }//frmSarbar_Tld_FormClosed



        //frmSarbar_Tld_FormClosing
        private void frmSarbar_Tld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A prompt is considered only when a record has been loaded and the flag reads
                // Not_Saved; in every other case the form closes with no action.
                if (ID_tbl_Sarbar_Tld1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    if (Close_This_Page_Without_Update == "Close_Without_Update")
                    {
                        // Returning leaves e.Cancel false, so the form closes without a prompt or
                        // any write.
                        return;
                    }
                    else
                    {
                        DialogResult result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات سربار تولید جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                        // A Cancel result runs the save handler and then keeps the form open
                        // whatever the save outcome, since both branches set e.Cancel.
                        if (result1 == DialogResult.Cancel)
                        {
                            btnSave_Click(null, null);
                            if (Save_Final_Factor == "Is_Saved")
                            {
                                e.Cancel = true;
                                return;
                            }
                            else if (Save_Final_Factor == "Not_Saved")
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else if (result1 == DialogResult.Yes)
                        {
                            // A Yes result keeps the form open without saving anything.
                            e.Cancel = true;
                            return;
                        }
                        else if (result1 == DialogResult.No)
                        {

                            // When Chek_AllReady_Updated returns false, nothing is written. The
                            // flag is set first so that the nested Close() call passes straight
                            // through this handler's early return.
                            if (Sarbar_Tolid_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Sarbar_Tld1) == false)
                            {
                                Close_This_Page_Without_Update = "Close_Without_Update";
                                Close();
                                return;
                            }

                            // Otherwise every field is reloaded from the first row of
                            // dtOld_Sarbar_Tolid and written by Update(). Only the user ID is
                            // taken from the current session rather than the snapshot.
                            Sarbar_Tolid_class._ID_tbl_Formol_Tld = int.Parse(dtOld_Sarbar_Tolid.Rows[0]["ID_tbl_Formol_Tld"].ToString());
                            Sarbar_Tolid_class._Cd_Moen_Sarbar = dtOld_Sarbar_Tolid.Rows[0]["Cd_Moen_Sarbar"].ToString();
                            Sarbar_Tolid_class._Cd_Tafsl_Sarbar = dtOld_Sarbar_Tolid.Rows[0]["Cd_Tafsl_Sarbar"].ToString();
                            Sarbar_Tolid_class._Name_tbl_Hesab_Sarbar = dtOld_Sarbar_Tolid.Rows[0]["Name_tbl_Hesab_Sarbar"].ToString();
                            Sarbar_Tolid_class._ID_tbl_Hesab_Sarbar = long.Parse(dtOld_Sarbar_Tolid.Rows[0]["ID_tbl_Hesab_Sarbar"].ToString());
                            Sarbar_Tolid_class._Dt_Sarbar_Tld = dtOld_Sarbar_Tolid.Rows[0]["Dt_Sarbar_Tld"].ToString();
                            Sarbar_Tolid_class._Mblg_Dastmozd_Tld = double.Parse(dtOld_Sarbar_Tolid.Rows[0]["Mblg_Dastmozd_Tld"].ToString());
                            Sarbar_Tolid_class._Rate1 = double.Parse(dtOld_Sarbar_Tolid.Rows[0]["Rate1"].ToString());
                            Sarbar_Tolid_class._Rate2 = double.Parse(dtOld_Sarbar_Tolid.Rows[0]["Rate2"].ToString());
                            Sarbar_Tolid_class._Rate3 = double.Parse(dtOld_Sarbar_Tolid.Rows[0]["Rate3"].ToString());
                            Sarbar_Tolid_class._Rate4 = double.Parse(dtOld_Sarbar_Tolid.Rows[0]["Rate4"].ToString());
                            Sarbar_Tolid_class._St_Sarbar_Tld = Convert.ToBoolean(dtOld_Sarbar_Tolid.Rows[0]["St_Sarbar_Tld"].ToString());
                            Sarbar_Tolid_class._Dt_C_Sarbar_Tld = dtOld_Sarbar_Tolid.Rows[0]["Dt_C_Sarbar_Tld"].ToString();
                            Sarbar_Tolid_class._Tm_C_Sarbar_Tld = dtOld_Sarbar_Tolid.Rows[0]["Tm_C_Sarbar_Tld"].ToString();
                            Sarbar_Tolid_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            Sarbar_Tolid_class._ID_tbl_Sarbar_Tld = int.Parse(dtOld_Sarbar_Tolid.Rows[0]["ID_tbl_Sarbar_Tld"].ToString());

                            Sarbar_Tolid_class.Update();

                            // The last-update stamp uses the current Shamsi date and a 24-hour
                            // time such as 14:05:09. It is written after Update(), keyed by
                            // ID_tbl_Sarbar_Tld1.
                            Sarbar_Tolid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            Sarbar_Tolid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            Sarbar_Tolid_class._ID_tbl_Sarbar_Tld = ID_tbl_Sarbar_Tld1;
                            Sarbar_Tolid_class.Update_LastUp();

                            int Tedad_Peyvast = 0;
                            // Attachments are rewritten only if the global dtPeyvast_Factors table
                            // exists. All existing files for this ID are deleted first, then each
                            // row is inserted in order, so an empty table leaves the record with
                            // no attachments.
                            if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                            {
                                files_F_class._ID_tbl_F = ID_tbl_Sarbar_Tld1;
                                files_F_class._Type_tbl_F = "tbl_Sarbar_Tld";
                                files_F_class.delete_By_ID_And_Type_tbl_F();
                                Tedad_Peyvast = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                                {
                                    for (int i = 0; i < Tedad_Peyvast; i++)
                                    {
                                        files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                                        files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                                        // The direct cast means a DBNull file value throws and
                                        // ends in the catch below, part-way through the inserts.
                                        files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                                        files_F_class._ID_tbl_F = ID_tbl_Sarbar_Tld1;
                                        files_F_class._Type_tbl_F = "tbl_Sarbar_Tld";
                                        files_F_class.insert();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in any write step is shown here. e.Cancel stays false, so the form
                // still closes.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }//frmSarbar_Tld_FormClosing
    }
}
