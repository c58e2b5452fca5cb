/*
 * Handles the payankar tab of the lists form: it numbers and formats the payankar grid, opens the
 * entry form for new or edited records, deletes a record, shows its accounting document, prints
 * it, refreshes totals and sets the enabled state of the Eydi tab buttons. Deletion is the core
 * path. It first rejects the request if the fiscal year or the profit-and-loss accounts are
 * already closed. It then checks that every accounting document to be removed is not permanent and
 * holds only generated rows. Finally it removes the payankar, its documents, any linked group
 * payment with its cheques, and writes a log, committing DataAccessLayer.objTrans only when every
 * step returned true. The fields dtSearch, dtSearch1 and the shared *_class objects are reused
 * between steps, so reading them depends on the order of calls.
 */
using ClassLayer;
using ClassLayer.Hogog;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace EvlaLix.Hogog
{
    public partial class frmLists : Form
    {
        /// <summary>
        /// Fills the row-number column and formats the amount column for display; it runs once for
        /// every cell being painted.
        /// </summary>
        private void dgPayankar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 holds the row number and is rewritten on each formatting call, so numbering
            // stays 1-based and follows the current sort order; row index 4 shows as 5.
            dgPayankar.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            // Compares against the column index of the Mbg_dgPayankar column, so only the amount
            // column gets the thousands format below.
            if (e.ColumnIndex == dgPayankar["Mbg_dgPayankar", e.RowIndex].ColumnIndex)
            {
                // Empty or null cells are left as they are; otherwise the text is parsed as a
                // double and shown with separators, so 1234567 becomes "1,234,567". Non-numeric
                // text throws from double.Parse.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        /// <summary>
        /// Opens the payankar entry form with ID 0, which this code uses for a new record, owned by
        /// the main form and shown modelessly.
        /// </summary>
        private void btnNew_Payankar_Click(object sender, EventArgs e)
        {
            frmPayanKar frmPardakht = new frmPayanKar(0);
            frmPardakht.Owner = Open_Forms.main_frm;
            frmPardakht.Show();
            // Show returns at once, so this refresh runs before the user has saved anything in the
            // new form.
            btnRefresh_Payankar_Click(null, null);
        }
        /// <summary>
        /// Opens the entry form for the selected payankar after confirming it still exists in the
        /// current fiscal year.
        /// </summary>
        private void btnEdit_Payankar_Click(object sender, EventArgs e)
        {
            if (dgPayankar.Rows.Count <= 0) return;
            try
            {
                if (dgPayankar.Rows.Count > 0)
                {
                    // Re-reads the selected ID from the database, filtered by
                    // Global_ID_tbl_SalMaly, to detect a row that another form deleted after the
                    // grid was loaded.
                    dtSearch = s1_class.select("select ID_tbl_Pyk from tbl_Pyk where ID_tbl_Pyk=" + long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".پایانکار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The same grid ID is passed to frmPayanKar, which loads that record for
                    // editing.
                    frmPayanKar frmPardakht = new frmPayanKar(long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString()));
                    frmPardakht.Owner = Open_Forms.main_frm;
                    frmPardakht.Show();
                    btnRefresh_Payankar_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Deletes the selected payankar and everything generated from it inside one transaction.
        /// Any failed step throws, and the catch rolls everything back.
        /// </summary>
        private void btnDel_Payankar_Click(object sender, EventArgs e)
        {
            if (dgPayankar.Rows.Count <= 0) return;
            try
            {
                // A matching Ekhtetamye document in the fiscal year makes the method stop with a
                // closed-year message before anything is touched.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                 GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // In the same way, an existing profit-and-loss closing document blocks the
                // deletion.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                 GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The delete work runs only when this dialog returns DialogResult.No. Any other
                // result leaves the method, and the finally still closes the connection.
                DialogResult result = MsgBox.ShowMessage(0, "پایانکار مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // The button captions are custom texts passed to MsgBox, so the caption the user
                // clicks is mapped to a DialogResult inside MsgBox.
                if (result == DialogResult.No)
                {
                    
                    #region بررسی تیک قطعی بودن سند پایانکار
                    // Select_S11 loads the rows of the payankar's own accounting document
                    // (ID_tbl_S1_dgPayankar), one row per line, each carrying the header status
                    // Vazyat_S1.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", 
                        long.Parse(dgPayankar["ID_tbl_S1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString()),
                        GlobalVars.Global_ID_tbl_SalMaly, "", "frmList_PayanKar");
                    // Only row 0 is read for the status. A permanent document (دائم) cannot be
                    // deleted. An empty result throws here and the catch shows it.
                    if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        MsgBox.ShowMessage(0, ".سند پایانکار انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion
                    #region بررسی تیک قابل تغییر توسط کاربر در بودن ردیفهای سند پایانکار
                    // Every line must have been created by tbl_Pyk. A single line added by hand
                    // stops the deletion, because removing the document would also discard that
                    // manual entry.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_Pyk")
                        {
                            MsgBox.ShowMessage(0, "امکان حذف سند پایانکار وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    #endregion
                    // Looks for a group payment (tbl_PA1) linked to this payankar. When one
                    // exists, its document, cheques and detail records are removed together with
                    // the payankar.
                    dtSearch = Pa_class.select("select tbl_Pyk.ID_tbl_PA1,tbl_PA1.ID_tbl_S1,tbl_PA1.N_PA1 from tbl_Pyk " +
                        "                       inner join tbl_PA1 on tbl_Pyk.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1" +
                        "                       where tbl_Pyk.ID_tbl_Pyk=" + long.Parse(dgPayankar["ID_tbl_Pyk",
                        dgPayankar.CurrentRow.Index].Value.ToString()).ToString() + " and tbl_Pyk.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        #region بررسی تیک قطعی بودن سند پرداخت گروهی پایانکار
                        // Both IDs are kept in locals because dtSearch is overwritten on the next
                        // line and reused many times below.
                        long ID_tbl_S1_PG = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                        long ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());
                        // The group payment's document gets the same two checks as the payankar's:
                        // not permanent, and every line generated by tbl_PA1.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_PG, GlobalVars.Global_ID_tbl_SalMaly, "", "frmList_PayanKar");
                        if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            MsgBox.ShowMessage(0, ".سند پرداخت گروهی، برای پایانکار انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        #endregion
                        #region بررسی تیک قابل تغییر توسط کاربر در بودن ردیفهای سند پرداخت گروهی پایانکار
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_PA1")
                            {
                                MsgBox.ShowMessage(0, "امکان حذف سند پرداخت گروهی، برای پایانکار انتخاب شده وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        #endregion
                        #region حذف سندهای وضعیت چک پرداخت گروهی پایانکار
                        // dtTemp keeps the cheque rows of this group payment (filtered by fiscal
                        // year) apart from dtSearch. The same rows drive both the checks here and
                        // the deletions after the main documents are gone.
                        DataTable dtTemp = new DataTable();
                        dtTemp = s1_class.select("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString() + " AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            // Each cheque may have several status documents in tbl_V_P_Ch1.
                            dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dtTemp.Rows[i]["ID_tbl_P_Ch1"].ToString());
                            // The loop starts at index 1, so the first status document of each
                            // cheque is neither checked here nor deleted in the matching loop
                            // below. Both loops must keep the same start index.
                            for (int j = 1; j < dtSearch.Rows.Count; j++)
                            {
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                                // Unlike the earlier checks, this one guards against an empty
                                // result before reading row 0.
                                if (dtSearch1.Rows.Count > 0 && dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    MsgBox.ShowMessage(0, "سند وضعیت چک در این پرداخت گروهی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Every line of the status document must have been created by
                                // tbl_V_P_Ch1.
                                for (int k = 0; k < dtSearch1.Rows.Count; k++)
                                {
                                    if (dtSearch1.Rows[k]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                    {
                                        MsgBox.ShowMessage(0,
                                                             "امکان حذف سند وضعیت چک در این پرداخت گروهی وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
                                                             "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                             MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                             MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                            }
                        }

                        #endregion

                        // Deletion order for the payankar: its attached files (type tbl_Pyk), the
                        // Aglm_PayanKar rows, the payankar record, then the s2 lines, the files
                        // and finally the s1 header of its document. Each step throws on false.
                        files_F_class._ID_tbl_F = long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString());
                        files_F_class._Type_tbl_F = "tbl_Pyk";
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();

                        Aglm_PayanKar_Class._ID_tbl_Pyk = long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString());
                        if (!Aglm_PayanKar_Class.Delete_BY_ID_tbl_Pyk_Taransaction()) throw new Exception();
                        
                        PayanKar_Class._ID_tbl_Pyk = long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString());
                        if (!PayanKar_Class.Delete_Taransaction()) throw new Exception();

                        // For the same ID_tbl_S1, the s2 lines are removed before the s1 header
                        // here and in the blocks below.
                        s2_class._ID_tbl_S1 = long.Parse(dgPayankar["ID_tbl_S1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString());
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                        files_S1_class._ID_tbl = long.Parse(dgPayankar["ID_tbl_S1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString());
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        s1_class._ID_tbl_S1 = long.Parse(dgPayankar["ID_tbl_S1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString());
                        if (!s1_class.Delete_Taransaction()) throw new Exception();

                        #region حذف سندهای چک پرداخت گروهی پایانکار
                        // Uses select_Taransaction so the read runs inside the open transaction.
                        // It repeats the status-document lookup for each cheque row saved in
                        // dtTemp.
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dtTemp.Rows[i]["ID_tbl_P_Ch1"].ToString());
                            for (int j = 1; j < dtSearch.Rows.Count; j++)
                            {
                                files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                files_S1_class._Typ_Tbl = "tbl_S1";
                                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                                s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                if (!s1_class.Delete_Taransaction()) throw new Exception();
                            }
                        }

                        #endregion
                        // The group payment's own document is deleted after the cheque status
                        // documents: lines, then files, then header.
                        s2_class._ID_tbl_S1 = ID_tbl_S1_PG;
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                        files_S1_class._ID_tbl = ID_tbl_S1_PG;
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        s1_class._ID_tbl_S1 = ID_tbl_S1_PG;
                        if (!s1_class.Delete_Taransaction()) throw new Exception();

                        #region حذف چکها(در صورت وجود پرداخت گروهی پایانکار)
                        // The cheques are read again inside the transaction. This query has no
                        // fiscal-year filter, unlike the one that filled dtTemp.
                        dtSearch = pardakht_Chek_class.select_Taransaction("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString());
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // Each cheque's status rows are deleted by ID_tbl_P_Ch1.
                            v_p_ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                            if (!v_p_ch_class.Delete_By_ID_tbl_P_Ch1_Taransaction()) throw new Exception();

                            chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                            // The cheque in tbl_D_Ch is flagged as not used (_Used_N_Ch false), so
                            // it can be chosen for another payment.
                            chek_class._Used_N_Ch = false;
                            if (!chek_class.Update_Used_N_Ch_Taransaction()) throw new Exception();
                        }
                        #endregion

                        // The remaining group-payment records go after the cheques: the cheque
                        // rows, the Riz_PA details, Pa_h, pa_Sayer, the files of type tbl_PA1, and
                        // finally the tbl_PA1 record itself.
                        pardakht_Chek_class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!pardakht_Chek_class.Delete_BY_ID_PA1_Taransaction()) throw new Exception();

                        Riz_PA_Class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!Riz_PA_Class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();

                        Pa_h_class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!Pa_h_class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();

                        pa_Sayer_class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!pa_Sayer_class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();

                        files_S1_class._ID_tbl = ID_tbl_PA1;
                        files_S1_class._Typ_Tbl = "tbl_PA1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        Pa_class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!Pa_class.Delete_Taransaction()) throw new Exception();
                    }
                    else
                    {
                        // With no group payment, only the payankar steps run, in the same order as
                        // the first branch.
                        files_F_class._ID_tbl_F = long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString());
                        files_F_class._Type_tbl_F = "tbl_Pyk";
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();

                        Aglm_PayanKar_Class._ID_tbl_Pyk = long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString());
                        if (!Aglm_PayanKar_Class.Delete_BY_ID_tbl_Pyk_Taransaction()) throw new Exception();

                        PayanKar_Class._ID_tbl_Pyk = long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString());
                        if (!PayanKar_Class.Delete_Taransaction()) throw new Exception();

                        s2_class._ID_tbl_S1 = long.Parse(dgPayankar["ID_tbl_S1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString());
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                        files_S1_class._ID_tbl = long.Parse(dgPayankar["ID_tbl_S1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString());
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        s1_class._ID_tbl_S1 = long.Parse(dgPayankar["ID_tbl_S1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString());
                        if (!s1_class.Delete_Taransaction()) throw new Exception();
                    }
                    // The log text is built from grid cells. This must happen before the grid row
                    // is removed below, while CurrentRow still points at the deleted record.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف پایانکار*" + Environment.NewLine;
                    log_class._Log_Description += "شماره پایانکار: " + dgPayankar["N_Pyk", dgPayankar.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "شماره پرداخت: " + dgPayankar["N_PA1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    // The amount cell is read from its underlying value, not the formatted display
                    // text.
                    log_class._Log_Description += "مبلغ: " + dgPayankar["Mbg_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ایجاد کننده: " + dgPayankar["Username_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Form_Name = "فرم لیست پایانکار";
                    // The log insert is part of the same unit of work, so a failed log write also
                    // rolls back the deletion.
                    if (!log_class.insert1()) throw new Exception();

                    // Commits, disposes and clears objTrans. Setting it to null lets the catch
                    // block tell whether there is still a transaction to roll back.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    // The row is removed from the grid directly, with no reload from the database.
                    DataGridViewRow dr;
                    dr = dgPayankar.Rows[dgPayankar.CurrentRow.Index];
                    dgPayankar.Rows.Remove(dr);

                    // The button state is updated afterwards, since the grid may now be empty.
                    CheckButton_Enabled_Tab_Payankar();
                    dgPayankar.Focus();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only while a transaction is still held. After the commit above,
                // objTrans is null and nothing is undone.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally { DataLayer.DataAccessLayer.con1.Close(); }
        }
        private void btnShow_Sanad_Payankar_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the accounting document of the selected row as a modal dialog. It does
                // nothing when the grid is empty.
                if (dgPayankar.Rows.Count > 0)
                    new Amaliyat_Maly.frmSanad(long.Parse(dgPayankar["ID_tbl_S1_dgPayankar", dgPayankar.CurrentRow.Index].Value.ToString()), "frmList_PayanKar", "").ShowDialog();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Loads the print data for the selected payankar and shows it in frmReport_Factor. A value
        /// of 1 selects the PayanKar_A4 layout and 2 selects PayanKar_A5.
        /// </summary>
        private void Print_payankar(int indexx)
        {
            if (dgPayankar.Rows.Count > 0)
            {
                // The filter is appended as " AND t.ID_tbl_Pyk=<id>", with the ID parsed to a long
                // first. Any other indexx value still runs this query but shows nothing.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "Print", 0, GlobalVars.Global_ID_tbl_SalMaly, " AND t.ID_tbl_Pyk=" + long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString()).ToString(), "frmList_PayanKar");
                if (indexx == 1)
                {
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ پایانکار", "", "", "PayanKar_A4");
                    frm.ShowDialog();
                }
                else if (indexx == 2)
                {
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ پایانکار", "", "", "PayanKar_A5");
                    frm.ShowDialog();
                }
            }
        }
        private void p_payankar1_Click(object sender, EventArgs e)
        {
            Print_payankar(1);
        }

        private void p_payankar2_Click(object sender, EventArgs e)
        {
            Print_payankar(2);
        }

        /// <summary>
        /// Clears the report conditions and counters, rebinds dtPayankar to the grid, and reloads
        /// the totals for the fiscal year. The new and edit handlers call it with null arguments.
        /// </summary>
        private void btnRefresh_Payankar_Click(object sender, EventArgs e)
        {
            Report_Query_Persian_Conditions = "";
            CheckButton_Enabled_Tab_Payankar();
            dgPayankar.DataSource = dtPayankar;
            // All four labels are reset to "0" first, so they stay at zero if the sum query
            // returns no rows.
            lblTotal_Search_Payankar.Text = "0";
            lblTotal_Mablagh_Search_Payankar.Text = "0";
            lblTotal_Payankar.Text = "0";
            lblMablagh_Payankar.Text = "0";
            // The "sum" action returns one row with Count_Pyk and Mbg for the whole fiscal year,
            // not just the current search.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "sum", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");
            if (dtSearch.Rows.Count > 0)
            {
                lblTotal_Payankar.Text = dtSearch.Rows[0]["Count_Pyk"].ToString();
                lblMablagh_Payankar.Text = dtSearch.Rows[0]["Mbg"].ToString();
            }
        }
        private void btnPrint_List_Payankar_Click(object sender, EventArgs e)
        {
            try
            {
                string WQ = "";
                // With no user filter, or only the default "top(3000)@" limit, "@" is sent
                // instead, so the list query covers every record. Any other filter is passed
                // through unchanged.
                if (Where_Querey_In_Payankar == "" || Where_Querey_In_Payankar == "top(3000)@") WQ = "@";
                else WQ = Where_Querey_In_Payankar;

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "List1", 0, GlobalVars.Global_ID_tbl_SalMaly, WQ, "frmPayanKar");
                if (dtSearch.Rows.Count > 0)
                {
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Loads the first 3000 Eydi records into dtEydi and enables the six Eydi buttons only when
        /// rows came back.
        /// </summary>
        private void CheckButton_Enabled_Tab_Eydi()
        {
            try
            {
                // Returns at once while This_Page_Load_First is true, so nothing is queried and
                // the buttons are left as they are.
                if (This_Page_Load_First) return;
                // Sets the shared Where_Querey_In_Eydi field to the default limit, replacing any
                // filter set earlier on the Eydi tab.
                Where_Querey_In_Eydi = "top(3000)@";
                dtEydi = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "List1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                    Where_Querey_In_Eydi, "frmLists");
                // All six buttons share one state, so they are enabled together when the list has
                // rows and disabled together when it is empty.
                if (dtEydi.Rows.Count > 0)
                {
                    btnEdit_Eydi.Enabled = true;
                    btnDel_Eydi.Enabled = true;
                    btnShow_Sanad_Eydi.Enabled = true;
                    btnExport_Excel_Eydi.Enabled = true;
                    btnPrint_List_Eydi.Enabled = true;
                    btnExport_Excel_Riz_Eydi.Enabled = true;
                }
                else
                {
                    btnEdit_Eydi.Enabled = false;
                    btnDel_Eydi.Enabled = false;
                    btnShow_Sanad_Eydi.Enabled = false;
                    btnExport_Excel_Eydi.Enabled = false;
                    btnPrint_List_Eydi.Enabled = false;
                    btnExport_Excel_Riz_Eydi.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
