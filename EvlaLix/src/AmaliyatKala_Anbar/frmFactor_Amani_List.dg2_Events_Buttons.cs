/*
 * Lists the invoices held in trust for others in grid dg2 and handles deleting, editing, creating,
 * refreshing and viewing their accounting voucher. A click on the delete column runs a chain of
 * checks against the fiscal year, stocktaking, cost correction, voucher state and voucher origin.
 * Only then does it delete the voucher lines, attached files, voucher header, invoice items and
 * invoice, write a log entry and commit the shared static transaction in
 * DataLayer.DataAccessLayer. Edit paths open frmFactor_Amani, then re-read the invoice and patch
 * the grid row and the running total in lblMablagh2 by the difference between old and new amounts.
 * The fields dtSearch and Temp are shared scratch state that each handler overwrites.
 */
using static ClassLayer.GlobalVars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani_List : Form
    {
        /// <summary>
        /// Deletes the invoice in the clicked row once every check passes. Each check shows a
        /// warning and returns early, and the finally block still closes the connection on those
        /// returns.
        /// </summary>
        private void dg2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the header row was clicked, so header clicks do nothing.
            if (dg2.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {
                    if(dg2.Rows.Count > 0)
                    {
                        #region حذف

                        // Only a click that leaves the delete-column cell of the current row
                        // selected starts a deletion. Clicks on any other column fall through
                        // without effect.
                        if (dg2["clmDel_dg2", dg2.CurrentRow.Index].Selected)
                        {
                            // Looks up vouchers of the given type in the active fiscal year
                            // through the Call_Sanad_By_Type1 procedure. If any are found, the
                            // year counts as closed and nothing may be deleted.
                            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_Amani_List");
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Same lookup with a second voucher type. If one exists, the
                            // profit-and-loss closing has already been done and deletion is
                            // refused.
                            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_Amani_List");
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // A null permission row means the user lacks the delete right for
                            // these invoices.
                            DataRow dAccess = userr_class.GetUserPermission("itmAm_BD_Del");
                            if (dAccess == null)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فاکتور را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            ///////////////////////////////////
                            ClassLayer.ShamsiDate sh = new ClassLayer.ShamsiDate();
                            // Fetches the date of the newest tbl_Anb_G row that has a nonzero
                            // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi. The message below treats that row
                            // as the last stocktake.
                            dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Compares the invoice date with that stocktake date. When the
                                // check returns false, deletion stops. If there is no such row,
                                // the check is skipped entirely.
                                if (!sh.Check_Date_IS_LowerEqual_Or_No(dg2["Dt_AM_dg2", dg2.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف وجود ندارد، فاکتور انتخاب شده قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            ///////////////////////////////////

                            dtSearch = s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                            // dtSearch now holds the End_Date of the newest tbl_ReC_Bah row for
                            // this fiscal year. The same date rule is applied against it, with the
                            // cost-correction message.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (!sh.Check_Date_IS_LowerEqual_Or_No(dg2["Dt_AM_dg2", dg2.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "!امکان حذف فاکتور وجود ندارد، فاکتور قبل از آخرین اصلاح بهای تمام شده به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            // Asks for confirmation with the second button as default. The
                            // deletion below runs only when the dialog returns DialogResult.No,
                            // and any other result leaves the row alone.
                            DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dr == DialogResult.No)
                            {

                                // Re-reads the invoice by ID and fiscal year just before deleting.
                                // The grid may be stale if another form removed it, and an empty
                                // result stops here.
                                dtSearch = Amani_Digaran_Nazd_Maclass.select("select ID_tbl_BAm_D_Nz_Ma from tbl_BAm_D_Nz_Ma where ID_tbl_BAm_D_Nz_Ma=" + long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }

                                #region code
                                DataTable dt3 = new DataTable();

                                // The row object is captured now so it can be removed from the
                                // grid after the commit.
                                DataGridViewRow dm = dg2.Rows[e.RowIndex];
                                // Two IDs are read from the current row: the invoice key, and the
                                // key of its voucher header in tbl_S1.
                                long id = long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString());
                                long id_tbl_s1 = long.Parse(dg2["ID_tbl_S1_dg2", dg2.CurrentRow.Index].Value.ToString());

                                // Loads every voucher line of the invoice's voucher, joined to its
                                // header, restricted to the active fiscal year on both tables and
                                // ordered by line ID.
                                dtSearch = s1_class.select(@"select tbl_S1.ID_tbl_S1,tbl_S2.ID_tbl_S2,Bestankar_S2,
                                                        Code_Hsmt_S2,Created_By_Tb_N_S2,Vazyat_S1 
                                                        from tbl_S2
                                                        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                        where tbl_S2.ID_tbl_S1=" + id_tbl_s1 + " AND tbl_S1.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " AND tbl_S2.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_S2 asc");

                                // A header whose Vazyat_S1 is the finalized state blocks deletion.
                                // The state is read from the first row, since every joined row
                                // repeats the same header.
                                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند فاکتور قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Every line must have been created by tbl_BAm_D_Nz_Ma. A single
                                // line added by any other source blocks the whole deletion, so
                                // hand-entered lines are never removed silently.
                                for (int i = 0; i < dtSearch.Rows.Count; i++)
                                {
                                    if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_BAm_D_Nz_Ma")
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند فاکتور وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                                #region حذف سند

                                // The voucher lines, which point at the header through ID_tbl_S1,
                                // are deleted first. Then the files attached under type "tbl_S1",
                                // and the header last. Each Delete_*_Taransaction call that
                                // returns false throws, sending control to the catch block, which
                                // rolls back.
                                s2_class._ID_tbl_S1 = id_tbl_s1;
                                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                                files_S1_class._ID_tbl = id_tbl_s1;
                                files_S1_class._Typ_Tbl = "tbl_S1";
                                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                                s1_class._ID_tbl_S1 = id_tbl_s1;
                                if (!s1_class.Delete_Taransaction()) throw new Exception();
                                #endregion

                                #region حذف آقلام فاکتور

                                // Invoice items are matched by both invoice ID and the table name
                                // "tbl_BAm_D_Nz_Ma". The items of other invoice kinds that share
                                // the same numeric ID are therefore kept.
                                Aglam_Factor_class._ID_tbl_F = id;
                                Aglam_Factor_class._Type_tbl_F = "tbl_BAm_D_Nz_Ma";
                                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();

                                #region آقلام کالاهای بازگشتی
                                Aglam_Factor_class._ID_tbl_F = id;
                                Aglam_Factor_class._Type_tbl_F = "tbl_BAm_D_Nz_Ma";
                                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();
                                #endregion
                                #endregion

                                #region حذف فاکتور
                                // The invoice row itself is removed only after its voucher and
                                // items are gone.
                                amani_BDigaran_Nazd_Maclass._ID_tbl_BAm_D_Nz_Ma = id;
                                if (!amani_BDigaran_Nazd_Maclass.Delete_Taransaction()) throw new Exception();
                                #endregion
                                #endregion

                                #region log
                                // The log text is reset, then built as one line per field from the
                                // current grid row. The voucher number has its thousands
                                // separators stripped before it is written.
                                log_class._Log_Description = "";
                                log_class._Log_Description += "*" + "حذف فاکتور برگشتی امانی دیگران نزد ما" + "*" + Environment.NewLine;
                                log_class._Log_Description += "" + "شماره فاکتور برگشتی : " + dg2["N_AM_dg2", dg2.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "" + "شماره فاکتور امانی که برگشت خورده : " + dg2["N_AM1", dg2.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "" + "طرف حساب" + " : " + dg2["Name_TarafHesab_dg2", dg2.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "" + "تاریخ" + " : " + dg2["Dt_AM_dg2", dg2.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "" + "مبلغ" + " : " + dg2["J_AM_dg2", dg2.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "" + "شماره عطف سند مربوط به فاکتور" + " : " + dg2["ID_tbl_S1_dg2", dg2.CurrentRow.Index].Value.ToString().Replace(",", "").Trim() + Environment.NewLine;
                                log_class._Log_Description += "" + "کاربر سیستم ثبت کننده" + " : " + dg2["Username_dg2", dg2.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                string aa1 = "";
                                for (int i = 0; i < dt3.Rows.Count; i++)
                                {
                                    aa1 += dt3.Rows[i]["Name_Kala"].ToString() + " " + dt3.Rows[i]["Tedad"].ToString() + "عدد " + dt3.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                                }
                                log_class._Log_Description += aa1;
                                // Stores the list form's name with the entry. A false return from
                                // insert1 throws, so the whole deletion rolls back if logging
                                // fails.
                                log_class._Form_Name = "فرم لیست فاکتورهای امانی";
                                if (!log_class.insert1()) throw new Exception();
                                #endregion

                                // Commits the static transaction only after every delete and the
                                // log insert have succeeded. It is then disposed and nulled, so
                                // the catch block will not try to roll it back again.
                                DataLayer.DataAccessLayer.objTrans.Commit();
                                DataLayer.DataAccessLayer.objTrans.Dispose();
                                DataLayer.DataAccessLayer.objTrans = null;

                                lblTotal2.Text = (long.Parse(lblTotal2.Text.Trim()) - 1).ToString();
                                lblTotal_Search2.Text = "0";
                                lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim()) - double.Parse(dg2["J_AM_dg2", dg2.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();
                                dg2.Rows.Remove(dm);


                                // The button states are refreshed to match the now smaller grid.
                                CheckButton_Enabled1();
                            }

                        }
                            #endregion
                    }                   
                }
                catch (Exception ex)
                {
                    // Any exception, including the ones thrown by a false delete result, is shown
                    // to the user. If a transaction is still open, it is then rolled back.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    if (DataLayer.DataAccessLayer.objTrans != null)
                    {
                        DataLayer.DataAccessLayer.objTrans.Rollback();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;
                    }
                }
                finally
                {
                    // The connection is closed on every exit path, including the early validation
                    // returns.
                    DataLayer.DataAccessLayer.con1.Close();
                }
            }
        }

        /// <summary>
        /// Runs for each cell as it is painted. It writes the row number into column 0 and shows
        /// J_AM_dg2 with thousands separators.
        /// </summary>
        private void dg2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The row number is the zero-based index plus one, so the first row shows 1. It is
                // recomputed on every paint, so it follows sorting and row removal.
                dg2.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Only the amount column is reformatted. For example, "1234567.8" is shown as
                // "1,234,568", since "#,##0" rounds to whole units.
                if (e.ColumnIndex == dg2["J_AM_dg2", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }

            }
            catch (Exception ex)
            {
                // A value that double.Parse cannot read raises an exception, which is reported
                // here instead of crashing the paint.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the clicked invoice for editing, then refreshes that grid row and the grand total
        /// from the database.
        /// </summary>
        private void dg2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg2.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {
                    if (dg2.Rows.Count > 0)
                    {
                        // The save/edit permission is required. A null row means it is missing.
                        DataRow dAccess = userr_class.GetUserPermission("itmAm_BD_Save_Edit");
                        if (dAccess == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Confirms the invoice still exists in the active fiscal year before
                        // opening it, in case another form has deleted it.
                        dtSearch = s1_class.select("select ID_tbl_BAm_D_Nz_Ma from tbl_BAm_D_Nz_Ma where ID_tbl_BAm_D_Nz_Ma=" + long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The form is opened with the invoice ID and the table name
                        // "tbl_BAm_D_Nz_Ma". Show is non-modal and returns at once, so the re-read
                        // below runs right after the form opens.
                        frmFactor_Amani frm = new frmFactor_Amani(long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString()), "tbl_BAm_D_Nz_Ma");
                        frm.Owner = Open_Forms.main_frm;
                        frm.Show();

                        // Temp keeps the row's previous amount, with separators removed, so the
                        // total can be adjusted by the difference only.
                        Temp = double.Parse(dg2["J_AM_dg2", dg2.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));
                        // Builds the extra filter passed to the List_BAm_D_Nz_Ma procedure, which
                        // limits its result to this one invoice.
                        string a = "@AND(ID_tbl_BAm_D_Nz_Ma=" + long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString()) + ")";
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_BAm_D_Nz_Ma", 0, Global_ID_tbl_SalMaly, a, "frmFactor_Amani_List");
                        if (dtSearch.Rows.Count > 0)
                        {
                            lblTotal_Search2.Text = "0";
                            // Shifts the grand total by the change in amount. With Temp = 1500000,
                            // a new J_AM of 1200000 and a total of 10000000, the label becomes
                            // 9700000. If the amounts are equal, the total is left unchanged.
                            if (Temp > double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))
                                lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))).ToString();
                            else if (Temp < double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))
                                lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_AM"].ToString()) - Temp)).ToString();


                            // Copies each displayed field of the re-read invoice back into the
                            // current grid row, so the grid matches the database without a full
                            // reload.
                            dg2["Name_TarafHesab_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            dg2["ID_tbl_TarafHesab_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                            dg2["Dt_AM_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_AM"].ToString();
                            dg2["J_AM_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["J_AM"].ToString();
                            dg2["ID_tbl_S1_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                            dg2["Dc_AM_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_AM"].ToString();
                            dg2["IS_PR_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                            dg2["Username_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();

                        }

                    }
                }
                catch (Exception ex)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        /// <summary>
        /// Opens an empty invoice form, with ID 0, for a new entry. It then rebinds the grid and
        /// reloads the fiscal-year count and amount totals.
        /// </summary>
        private void btnNew2_Click(object sender, EventArgs e)
        {
            frmFactor_Amani frm = new frmFactor_Amani(0,"tbl_BAm_D_Nz_Ma");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
            CheckButton_Enabled2();
            dg2.DataSource = dt2;


            // Counts the fiscal year's invoices and sums their J_AM values into one row. That row
            // feeds the total labels below.
            dtSearch = s1_class.select("select count(ID_tbl_BAm_D_Nz_Ma) as Count_Factor,sum(J_AM) as jam from tbl_BAm_D_Nz_Ma " +
                                                    "where tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);

            lblTotal2.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search2.Text = "0";
            lblMablagh2.Text = dtSearch.Rows[0]["jam"].ToString();
        }

        /// <summary>
        /// Does the same as the double-click handler for the current row, but is triggered by the
        /// button. It requires at least one grid row.
        /// </summary>
        private void btnEdit2_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg2.Rows.Count > 0)
                {
                    DataRow dAccess = userr_class.GetUserPermission("itmAm_BD_Save_Edit");
                    if (dAccess == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Existence check for the current invoice in the active fiscal year. A missing
                    // row means another form deleted it.
                    dtSearch = s1_class.select("select ID_tbl_BAm_D_Nz_Ma from tbl_BAm_D_Nz_Ma where ID_tbl_BAm_D_Nz_Ma=" + long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + "");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور امانی دیگران نزد ما توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Opens the same edit form, non-modally, for the current invoice.
                    frmFactor_Amani frm = new frmFactor_Amani(long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString()), "tbl_BAm_D_Nz_Ma");
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();

                    // This uses the same delta update of the total as the double-click path, with
                    // the example above. The permission key checked here is the same one used on
                    // double-click.
                    Temp = double.Parse(dg2["J_AM_dg2", dg2.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));
                    string a = "@AND(ID_tbl_BAm_D_Nz_Ma=" + long.Parse(dg2["ID_tbl_BAm_D_Nz_Ma", dg2.CurrentRow.Index].Value.ToString()) + ")";
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_BAm_D_Nz_Ma", 0, Global_ID_tbl_SalMaly, a, "frmFactor_Amani_List");
                    // Nothing is updated when the procedure returns no row for the invoice.
                    if (dtSearch.Rows.Count > 0)
                    {
                        lblTotal_Search2.Text = "0";
                        if (Temp > double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))
                            lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))).ToString();
                        else if (Temp < double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))
                            lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_AM"].ToString()) - Temp)).ToString();


                        // Writes the refreshed field values into the current row, just as the
                        // double-click path does.
                        dg2["Name_TarafHesab_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dg2["ID_tbl_TarafHesab_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                        dg2["Dt_AM_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_AM"].ToString();
                        dg2["J_AM_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["J_AM"].ToString();
                        dg2["ID_tbl_S1_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                        dg2["Dc_AM_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_AM"].ToString();
                        dg2["IS_PR_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                        dg2["Username_dg2", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the accounting voucher linked to the current invoice as a modal dialog. The
        /// voucher is found through the row's ID_tbl_S1_dg2 value.
        /// </summary>
        private void btnView_Sanad2_Click(object sender, EventArgs e)
        {
            if (dg2.Rows.Count > 0)
            {
                frmSanad frm = new frmSanad(long.Parse(dg2["ID_tbl_S1_dg2", dg2.CurrentRow.Index].Value.ToString()), "frmFactor_Amani_List", "");
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Rebinds the grid to dt2 and clears the stored Persian report conditions. It then
        /// recomputes the invoice count and amount sum for the active fiscal year.
        /// </summary>
        private void btnRefresh2_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled2();
            dg2.DataSource = dt2;
            Report_Query_Persian_Conditions = "";
            // The aggregate query always returns one row. With no invoices, the count is 0 and the
            // sum is NULL, which displays as an empty label.
            dtSearch = s1_class.select("select count(ID_tbl_BAm_D_Nz_Ma) as Count_Factor,sum(J_AM) as jam from tbl_BAm_D_Nz_Ma " +
                                                    "where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);

            // The search counters are reset to zero. The totals then show the whole fiscal year
            // rather than any filtered subset.
            lblTotal2.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search2.Text = "0";
            lblTotal_Mablagh_Search2.Text = "0";
            lblMablagh2.Text = dtSearch.Rows[0]["jam"].ToString();
        }
    }
}
