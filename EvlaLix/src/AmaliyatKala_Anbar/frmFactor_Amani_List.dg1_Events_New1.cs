/*
 * Grid event handlers for a list of tbl_Am_D_Nz_Ma records shown in dg1, with running totals kept
 * in lblTotal2, lblTotal_Search2 and lblMablagh2. A click on the clmDel_dg1 cell runs a chain of
 * guard queries. If every guard passes and the user confirms, it deletes the linked tbl_S2 rows,
 * files, tbl_S1 document, line items and the record itself, writes a log entry, commits
 * DataLayer.DataAccessLayer.objTrans, and then removes the grid row and adjusts the totals. A
 * double click opens frmFactor_Amani for the row, re-reads the record and patches the row and the
 * amount label. btnNew1 opens the same form with ID 0 and recomputes both totals from the
 * database, while dtSearch serves as a shared scratch table for every query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ClassLayer;
using ClassLayer.Factor;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani_List : Form
    {
        /// <summary>
        /// Deletion handler: each guard shows a warning and returns before anything is written, in
        /// this order: document-type checks, permission, date checks, confirmation, re-read of the
        /// record, stock check, document composition, then the deletes.
        /// </summary>
        private void dg1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored, as are clicks on an empty
            // grid.
            if (dg1.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dg1.Rows.Count > 0)
                {
                    // Only a click in the delete column starts the deletion path; all other values
                    // are read from CurrentRow rather than e.RowIndex.
                    if (dg1["clmDel_dg1", dg1.CurrentRow.Index].Selected)
                    {
                        #region Check_Vaziyat_Sanad
                        // The procedure returns documents of the given Type_ES1 for
                        // GlobalVars.Global_ID_tbl_SalMaly; any returned row blocks deletion.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_Amani_List");
                        if (dtSearch.Rows.Count > 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                        // Same lookup with a second Type_ES1 value, and again any row blocks
                        // deletion.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_Amani_List");
                        if (dtSearch.Rows.Count > 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                        #endregion

                        #region Check_Permission_Delete
                        // A null permission row for itmAm_D_Del means the user may not delete.
                        DataRow drP = GlobalVars.userr_class.GetUserPermission("itmAm_D_Del");
                        if (drP == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فاکتور را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                        #endregion

                        #region Check Date
                        ClassLayer.ShamsiDate ChDt = new ClassLayer.ShamsiDate();
                        // Takes the newest tbl_Anb_G row that has a non-zero S1 link; if there is
                        // none, this date check is skipped.
                        dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Deletion goes on only when Check_Date_IS_LowerEqual_Or_No returns
                            // true for the row's Dt_AM_dg1 and that stored Dt.
                            if (!ChDt.Check_Date_IS_LowerEqual_Or_No(dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف وجود ندارد، فاکتور انتخاب شده قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        // Same test against End_Date of the newest tbl_ReC_Bah row for the current
                        // year; with no row the check is skipped.
                        dtSearch = s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (!ChDt.Check_Date_IS_LowerEqual_Or_No(dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "!امکان حذف فاکتور وجود ندارد، فاکتور قبل از آخرین اصلاح بهای تمام شده به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        #endregion

                        // Deletion continues only when DialogResult.No comes back, with Button2 as
                        // default, so this comparison must stay matched to how FarsiMessageBox
                        // maps its button labels.
                        DialogResult DR = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (DR == DialogResult.No)
                        {
                            #region CheckIsEqual_awalAmani
                            // Re-reads the record from the database, because another form may have
                            // deleted it since the grid was filled; no row aborts.
                            dtSearch = Amani_Digaran_Nazd_Maclass.select("select ID_tbl_Am_D_Nz_Ma,ID_tbl_F_Kh from tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                            // A non-empty, non-zero ID_tbl_F_Kh links the record elsewhere and
                            // blocks deletion, while DBNull and 0 both count as unlinked.
                            if (dtSearch.Rows[0]["ID_tbl_F_Kh"].ToString() != "" && dtSearch.Rows[0]["ID_tbl_F_Kh"].ToString() != "0") { FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور امانی به فاکتور خرید تبدیل شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                            // Any tbl_BAm_D_Nz_Ma row pointing at this ID blocks deletion.
                            dtSearch = s1_class.select("select ID_tbl_Am_D_Nz_Ma from tbl_BAm_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString()).ToString());
                            if (dtSearch.Rows.Count > 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور امانی قبلا برگشت داده شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                            #endregion

                            DataTable dt = new DataTable();
                            // The row object is captured now so the same row can be removed after
                            // the commit.
                            DataGridViewRow dgr = dg1.Rows[e.RowIndex];
                            long ID = long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString());
                            // IDnsn is the tbl_S1 document linked to the record; it drives the
                            // document checks and deletes below.
                            long IDnsn = long.Parse(dg1["ID_tbl_S1_dg1", dg1.CurrentRow.Index].Value.ToString());

                            #region Chek_Mojodi
                            // Loads the record's line items (Type_tbl_F 'tbl_Am_D_Nz_Ma') joined
                            // to tbl_Kala; dt is reused later to build the log text, so it must
                            // not be replaced.
                            dt = Amani_Digaran_Nazd_Maclass.select("select ID_tbl_F_Aglm,Tedad,tbl_F_Aglm.ID_tbl_Kala,Name_Kala,ID_tbl_Anbar,Fi_Ba_Haz,Alw_To_Mnus\r\n                                                                   from tbl_F_Aglm\r\n                                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala\r\n                                                                   where tbl_F_Aglm.ID_tbl_F=" + ID.ToString() + " AND tbl_F_Aglm.Type_tbl_F=N'tbl_Am_D_Nz_Ma'\r\n                                                                   AND tbl_F_Aglm.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm asc");

                            // The settings flag picks which stock check runs, and a false result
                            // from either check aborts. A value that is not a boolean string makes
                            // Convert.ToBoolean throw, which lands in the catch.
                            if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString())) { if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber(dt)) { return; } }
                            else if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString())) { if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1(dt)) { return; } }
                            #endregion

                            #region Check IS Exist ed_sanad
                            // Loads every tbl_S2 line of the linked document; if no lines come
                            // back, Rows[0] throws and the catch shows the exception message.
                            dtSearch = s1_class.select("select tbl_S1.ID_tbl_S1,tbl_S2.ID_tbl_S2,Bestankar_S2,\r\n                                                        Code_Hsmt_S2,Created_By_Tb_N_S2,Vazyat_S1 \r\n                                                        from tbl_S2\r\n                                                        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1\r\n                                                        where tbl_S1.ID_tbl_S1=" + IDnsn.ToString() + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_S2 asc");
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم") { FarsiMessageBox.MsgBox.ShowMessage(0, ".سند فاکتور قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                            // Every line must have Created_By_Tb_N_S2 equal to "tbl_Am_D_Nz_Ma"; a
                            // single line from another source blocks deletion.
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_Am_D_Nz_Ma")
                                { FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند فاکتور وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                            }
                            #endregion

                            #region Events
                            // Child rows go before parents: tbl_S2 lines, then files attached to
                            // the tbl_S1 record, then tbl_S1 itself. A false return is turned into
                            // an exception so the catch rolls back.
                            s2_class._ID_tbl_S1 = IDnsn;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                            files_S1_class._ID_tbl = IDnsn;
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                            s1_class._ID_tbl_S1 = IDnsn;
                            if (!s1_class.Delete_Taransaction()) throw new Exception();


                            // Removes the line items stored under this ID and type before the
                            // record itself is deleted.
                            Aglam_Factor_class._ID_tbl_F = ID; Aglam_Factor_class._Type_tbl_F = "tbl_Am_D_Nz_Ma"; if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception(); Aglam_Factor_class._ID_tbl_F = ID; Aglam_Factor_class._Type_tbl_F = "tbl_Am_D_Nz_Ma";
                            if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();

                            // The record row is deleted last, after all rows that reference it.
                            Amani_Digaran_Nazd_Maclass._ID_tbl_Am_D_Nz_Ma = ID;
                            if (!Amani_Digaran_Nazd_Maclass.Delete_Taransaction()) throw new Exception();

                            #region Log
                            // The log text is reset and then built from grid values, which are
                            // still readable because the row is removed only after the commit.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف فاکتورامانی دیگران نزد ما*" + Environment.NewLine;
                            log_class._Log_Description += "شماره فاکتور : " + dg1["N_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "طرف حساب : " + dg1["Name_TarafHesab_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ : " + dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "مبلغ : " + dg1["J_AM_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "شماره عطف سند مربوط به فاکتور : " + dg1["ID_tbl_S1_dg1", dg1.CurrentRow.Index].Value.ToString().Replace(",", "").Trim() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ثبت کننده : " + dg1["Username_dg1", dg1.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            string Kala = "";
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Each item adds name, Tedad and Fi_Ba_Haz; for example Tedad 3
                                // and Fi_Ba_Haz 1500 add "<name> 3عدد 1500مبلغ _ ".
                                Kala = Kala + dt.Rows[i]["Name_Kala"].ToString() + " " + dt.Rows[i]["Tedad"].ToString() + "عدد " + dt.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                            }
                            log_class._Log_Description += Kala;
                            log_class._Form_Name = "فرم لیست فاکتورهای امانی";
                            // The log insert runs before the commit, so a failed log write rolls
                            // back the deletes as well.
                            if (!log_class.insert1()) throw new Exception();
                            #endregion

                            // Commits all the deletes and the log together; setting objTrans to
                            // null keeps the catch and later callers from touching a finished
                            // transaction.
                            DataLayer.DataAccessLayer.objTrans.Commit(); DataLayer.DataAccessLayer.objTrans.Dispose(); DataLayer.DataAccessLayer.objTrans = null;
                            #endregion

                            #region Refresh-data
                            // Totals are adjusted locally instead of re-queried. For example, a
                            // count of 10 becomes 9, and an amount of 5000000 minus a row showing
                            // 1,250,000 (commas stripped) becomes 3750000.
                            lblTotal2.Text = (long.Parse(lblTotal2.Text.Trim()) - 1).ToString();
                            lblTotal_Search2.Text = "0";
                            lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim()) - double.Parse(dg1["J_AM_dg1", dg1.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();
                            // Removes the row captured as dgr before the deletes.
                            dg1.Rows.Remove(dgr);
                            CheckButton_Enabled1();
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches the exceptions thrown for false returns as well as any others, shows the
                // message, and rolls back only when a transaction is still open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null) { DataLayer.DataAccessLayer.objTrans.Rollback(); DataLayer.DataAccessLayer.objTrans.Dispose(); DataLayer.DataAccessLayer.objTrans = null; }
            }
            finally { DataLayer.DataAccessLayer.con1.Close(); }
        }

        /// <summary>
        /// Writes the 1-based row number into column 0 on each formatting pass and shows J_AM_dg1
        /// with thousands separators and no decimals; for example 1250000.4 displays as
        /// "1,250,000".
        /// </summary>
        private void dg1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dg1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == dg1["J_AM_dg1", e.RowIndex].ColumnIndex)
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Edit handler: checks the permission, confirms the record still exists, opens the edit
        /// form, then refreshes this row and the amount total.
        /// </summary>
        private void dg1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dg1.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dg1.Rows.Count > 0)
                {
                    #region Check_Permission_Edit
                    // Editing here is gated by the itmFactor_Kharid_Edit permission key.
                    DataRow drP = GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Edit");
                    if (drP == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                    #endregion

                    dtSearch = s1_class.select("select ID_tbl_Am_D_Nz_Ma from tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور امانی دیگران نزد ما توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                    // Show is non-modal and returns at once, so the reload below reads the record
                    // as it stands when the form opens.
                    frmFactor_Amani frm = new frmFactor_Amani(long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString()), "tbl_Am_D_Nz_Ma");
                    frm.Owner = Open_Forms.main_frm; frm.Show();

                    // Temp keeps the row's old amount, with commas stripped, for the difference
                    // applied below.
                    Temp = double.Parse(dg1["J_AM_dg1", dg1.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    // The filter string, with its leading '@', is handed to List_Am_D_Nz_Ma to
                    // select just this record.
                    string sql = "@AND(ID_tbl_Am_D_Nz_Ma=" + long.Parse(dg1["ID_tbl_Am_D_Nz_Ma", dg1.CurrentRow.Index].Value.ToString()).ToString() + ")";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_Am_D_Nz_Ma", 0, GlobalVars.Global_ID_tbl_SalMaly, sql, "frmFactor_Amani_List");
                    if (dtSearch.Rows.Count <= 0) return;

                    lblTotal_Search2.Text = "0";
                    // Applies only the change in amount: old 800000 and new 1000000 add 200000 to
                    // lblMablagh2, and equal amounts leave it unchanged.
                    if (Temp > double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))
                        lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))).ToString();
                    else if (Temp < double.Parse(dtSearch.Rows[0]["J_AM"].ToString()))
                        lblMablagh2.Text = (double.Parse(lblMablagh2.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_AM"].ToString()) - Temp)).ToString();

                    // Copies the reloaded fields back into the current row so the grid matches the
                    // database without a full reload.
                    dg1["Name_TarafHesab_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dg1["ID_tbl_TarafHesab_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dg1["Dt_AM_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_AM"].ToString();
                    dg1["J_AM_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["J_AM"].ToString();
                    dg1["ID_tbl_S1_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    dg1["Dc_AM_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_AM"].ToString();
                    dg1["IS_PR_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                    dg1["Username_dg1", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                }
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Opens frmFactor_Amani with ID 0, rebinds dg1 to dt1, and recomputes the count and amount
        /// totals for the current year.
        /// </summary>
        private void btnNew1_Click(object sender, EventArgs e)
        {
            frmFactor_Amani frm = new frmFactor_Amani(0, "tbl_Am_D_Nz_Ma");
            frm.Owner = Open_Forms.main_frm; frm.Show();
            CheckButton_Enabled1();
            dg1.DataSource = dt1;

            // With no records, COUNT gives 0 and SUM gives NULL, so lblMablagh2 receives an empty
            // string.
            dtSearch = s1_class.select(@"select count(ID_tbl_Am_D_Nz_Ma) as Count_Factor,sum(J_AM) as jam from tbl_Am_D_Nz_Ma 
                                                    where tbl_Am_D_Nz_Ma.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
            lblTotal2.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search2.Text = "0";
            lblMablagh2.Text = dtSearch.Rows[0]["jam"].ToString();
        }
    }
}
