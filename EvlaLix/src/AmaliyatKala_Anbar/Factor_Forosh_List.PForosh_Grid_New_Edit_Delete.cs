/*
 * Handles the PF grid on the list form: opening a row for editing by double-click or button,
 * creating a new PF, deleting one with all its dependent rows, toggling the selection column, and
 * checking one row before an update. Both edit paths check the edit permission and that the row
 * still exists in the current SalMaly. They then open frmPish_Factor_Forosh without blocking,
 * re-read the row through Factors("Proc_tbl_FF", "List_PF"), and patch the grid cells and the two
 * running labels. The labels lblTotal_PForosh and lblMablagh_PForosh are adjusted step by step,
 * except in the new-PF path, which re-queries them. dtSearch, Temp and str are shared scratch
 * fields that every handler overwrites. Deletion commits the shared
 * DataLayer.DataAccessLayer.objTrans after the chain of ..._Taransaction calls and rolls it back
 * on any failure.
 */
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the double-clicked PF for editing, then refreshes that grid row and adjusts
        /// lblMablagh_PForosh by the change in its J_PF value. It works on dgPForosh.CurrentRow
        /// rather than e.RowIndex, since a double-click also makes that row current.
        /// </summary>
        private void dgPForosh_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is double-clicked, so header clicks do
            // nothing.
            if (dgPForosh.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {
                    if (dgPForosh.Rows.Count > 0)
                    {
                        // A null row means the user has no "itmPish_Factor_Forosh_Edit"
                        // permission. The handler stops before any query runs or any form opens.
                        System.Data.DataRow dr_P = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Edit");
                        if (dr_P == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش پیش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Re-reads the id from the database, limited to the current SalMaly, so a
                        // row another form has already deleted is not opened. long.Parse throws on
                        // a non-numeric cell; the catch below turns that into a message.
                        dtSearch = da_class.select("select ID_tbl_PF from tbl_PF where ID_tbl_PF=" + long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Show does not block, so the refresh below runs right after the form
                        // opens, with the values the database holds at that moment.
                        frmPish_Factor_Forosh frm_FF = new frmPish_Factor_Forosh(long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()));
                        frm_FF.Owner = Open_Forms.main_frm;
                        frm_FF.Show();

                        // Keeps the grid's old J_PF so the label can be shifted by the difference.
                        // Commas are stripped first, so "1,250,000" parses as 1250000.
                        Temp = double.Parse(dgPForosh["J_PF", dgPForosh.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));
                        // Builds the filter passed to the procedure. For id 42 it is
                        // "@AND(ID_tbl_PF=42)".
                        str = "@AND(ID_tbl_PF=" + long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()).ToString() + ")";
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_PF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, str, "frmFactor_Forosh");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Copies the eleven fresh fields into the current row. Several grid
                            // column names carry a _dgPForosh suffix that the result columns lack,
                            // so each pair is mapped by hand.
                            dgPForosh["N_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_PF"].ToString();
                            dgPForosh["Name_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            dgPForosh["ID_tbl_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                            dgPForosh["Dt_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_PF"].ToString();
                            dgPForosh["Tkh_A_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Tkh_A_PF"].ToString();
                            dgPForosh["J_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["J_PF"].ToString();
                            dgPForosh["C_To_F_P", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["C_To_F_P"].ToString();
                            dgPForosh["N_F_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F"].ToString();
                            dgPForosh["Dc_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_PF"].ToString();
                            dgPForosh["Username_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                            dgPForosh["IS_PR_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();

                            // Resets the search-hit counter, since the grid now reflects a direct
                            // reload rather than a search result.
                            lblTotal_Search_PForosh.Text = "0";
                            // Shifts the sum label by the difference between the old and new J_PF.
                            // Example: the label shows 5,000,000, Temp is 1200000 and the new J_PF
                            // is 1000000; the label becomes 4800000, written back without
                            // separators. Equal values leave the label unchanged.
                            if (Temp > double.Parse(dtSearch.Rows[0]["J_PF"].ToString()))
                                lblMablagh_PForosh.Text = (double.Parse(lblMablagh_PForosh.Text.Trim().Replace(",", "")) - ((Temp - double.Parse(dtSearch.Rows[0]["J_PF"].ToString())))).ToString();
                            else if (Temp < double.Parse(dtSearch.Rows[0]["J_PF"].ToString()))
                                lblMablagh_PForosh.Text = (double.Parse(lblMablagh_PForosh.Text.Trim().Replace(",", "")) + ((double.Parse(dtSearch.Rows[0]["J_PF"].ToString()) - Temp))).ToString();
                        }
                    }
                }
                catch (System.Exception aa)
                {
                    // Every failure in this handler, including parse errors, ends here as a
                    // message; nothing is rethrown.
                    FarsiMessageBox.MsgBox.ShowMessage(0, aa.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                }
            }
        }

        /// <summary>
        /// Opens an empty pre-invoice form, then reloads the grid binding and both total labels
        /// from the database.
        /// </summary>
        private void btnNew_PForosh_Click(object sender, System.EventArgs e)
        {
            // An id of 0 is what this code passes to open the form for a new record, in contrast
            // to the existing ids passed by the edit paths.
            frmPish_Factor_Forosh Frm_FF = new frmPish_Factor_Forosh(0);
            Frm_FF.Owner = Open_Forms.main_frm;
            Frm_FF.Show();

            CheckButton_Enabled_Tab_PForosh();

            // Rebinds the grid to dtFactor_PForosh as it stands when this line runs; nothing here
            // reloads that table.
            dgPForosh.DataSource = dtFactor_PForosh;

            // Counts the PF rows and sums J_PF for the current SalMaly. iif turns the NULL sum of
            // an empty year into 0, so the label shows "0" rather than an empty string.
            dtSearch = Pish_Factor_Forosh.select(@"select count(ID_tbl_PF) as Count_Factor,iif(sum(J_PF) is null ,0,sum(J_PF)) as jam from tbl_PF
                                                   where tbl_PF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            lblTotal_PForosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search_PForosh.Text = "0";
            lblMablagh_PForosh.Text = dtSearch.Rows[0]["jam"].ToString();
        }

        /// <summary>
        /// Button version of the double-click edit with the same sequence. It has no RowIndex test;
        /// it relies on dgPForosh.CurrentRow, which the Rows.Count guard does not check.
        /// </summary>
        private void btnEdit_PForosh_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dgPForosh.Rows.Count > 0)
                {
                    // Same edit-permission check as the double-click path; a null row stops the
                    // edit before anything else runs.
                    System.Data.DataRow dr_P = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Edit");
                    if (dr_P == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش پیش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Existence check in the current SalMaly; a row deleted elsewhere gets a
                    // message instead of an open form.
                    dtSearch = da_class.select("select ID_tbl_PF from tbl_PF where ID_tbl_PF=" + long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmPish_Factor_Forosh frm_FF = new frmPish_Factor_Forosh(long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()));
                    frm_FF.Owner = Open_Forms.main_frm;
                    frm_FF.Show();

                    // Old J_PF captured before the cells are overwritten, with commas removed for
                    // parsing.
                    Temp = double.Parse(dgPForosh["J_PF", dgPForosh.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));
                    str = "@AND(ID_tbl_PF=" + long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString()).ToString() + ")";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_PF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, str, "frmFactor_Forosh");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dgPForosh["N_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_PF"].ToString();
                        dgPForosh["Name_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dgPForosh["ID_tbl_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                        dgPForosh["Dt_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_PF"].ToString();
                        dgPForosh["Tkh_A_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Tkh_A_PF"].ToString();
                        dgPForosh["J_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["J_PF"].ToString();
                        dgPForosh["C_To_F_P", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["C_To_F_P"].ToString();
                        dgPForosh["N_F_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F"].ToString();
                        dgPForosh["Dc_PF", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_PF"].ToString();
                        dgPForosh["Username_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                        dgPForosh["IS_PR_dgPForosh", dgPForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();

                        lblTotal_Search_PForosh.Text = "0";
                        // Applies the same difference rule as the double-click path: decrease the
                        // label when the new J_PF is lower, increase it when higher, and leave it
                        // unchanged when equal.
                        if (Temp > double.Parse(dtSearch.Rows[0]["J_PF"].ToString()))
                            lblMablagh_PForosh.Text = (double.Parse(lblMablagh_PForosh.Text.Trim().Replace(",", "")) - ((Temp - double.Parse(dtSearch.Rows[0]["J_PF"].ToString())))).ToString();
                        else if (Temp < double.Parse(dtSearch.Rows[0]["J_PF"].ToString()))
                            lblMablagh_PForosh.Text = (double.Parse(lblMablagh_PForosh.Text.Trim().Replace(",", "")) + ((double.Parse(dtSearch.Rows[0]["J_PF"].ToString()) - Temp))).ToString();
                    }
                }
            }
            catch (System.Exception x)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Deletes the current PF and its items, files, costs and income rows, writes a log entry,
        /// commits, and then updates the labels and removes the grid row.
        /// </summary>
        private void btnDel_PForosh_Click(object sender, System.EventArgs e)
        {
            // This return sits outside the try, so the finally block that closes con1 does not run
            // for an empty grid.
            if (!(dgPForosh.Rows.Count > 0)) return;
            try
            {
                if (dgPForosh.Rows.Count > 0)
                {
                    // If any document of type Ekhtetamye exists in the current SalMaly, deletion
                    // is refused with the message that the fiscal year is closed.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Factor_Forosh_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // A Bastan_HesabHaye_Sod_Zyany document in the current SalMaly also blocks
                    // deletion. Both closure checks run before the permission check.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "Factor_Forosh_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A null result means the user lacks "itmPish_Factor_Forosh_Del".
                    System.Data.DataRow dr_P = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh_Del");
                    if (dr_P == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف پیش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }


                    // Button2 is the default, so pressing Enter picks the second button rather
                    // than the first.
                    System.Windows.Forms.DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0, "پیش فاکتور فروش نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر",
"بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Deletion proceeds only when ShowMessage returns DialogResult.No; any other
                    // result leaves the data and the grid untouched.
                    if (dlg == System.Windows.Forms.DialogResult.No)
                    {
                        System.Windows.Forms.DataGridViewRow row;
                        System.Data.DataTable dtFF_F_aglm = new System.Data.DataTable();
                        // Keeps a reference to the row object so the same row can be removed after
                        // the labels have read its values.
                        row = dgPForosh.Rows[dgPForosh.CurrentRow.Index];
                        long _ID_tbl_PF = long.Parse(dgPForosh["ID_tbl_PF", dgPForosh.CurrentRow.Index].Value.ToString());
                        // Confirms the PF still exists in this SalMaly, so a deletion made by
                        // another form is reported rather than repeated.
                        dtSearch = da_class.select("select ID_tbl_PF,ID_tbl_FF from tbl_PF where ID_tbl_PF=" + _ID_tbl_PF.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Reads the item lines before they are deleted so the log can list them.
                        // Rows are matched by ID_tbl_F, with Type_tbl_F set to 'tbl_PF' and the
                        // current SalMaly, and are ordered by line id.
                        dtFF_F_aglm = Pish_Factor_Forosh.select(@"select Tedad,Name_Kala,Fi_Ba_Haz 
                                                                   from tbl_F_Aglm
                                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                                   where tbl_F_Aglm.ID_tbl_F=" + _ID_tbl_PF.ToString() + @" AND tbl_F_Aglm.Type_tbl_F=N'tbl_PF'
                                                                   AND tbl_F_Aglm.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" order by ID_tbl_F_Aglm asc");

                        ClassLayer.Factor.tbl_DarAmad_Factor_Class _Darand_Factor_class = new ClassLayer.Factor.tbl_DarAmad_Factor_Class();
                        ClassLayer.Factor.tbl_Haz_Forosh_Class _Haz_Factor_Forosh_class = new ClassLayer.Factor.tbl_Haz_Forosh_Class();
                        //---------حذف کالا های فاکتور
                        Aglam_Factor_class._ID_tbl_F = _ID_tbl_PF;
                        // Child rows are removed before the PF header itself: items, then files,
                        // costs and income, then the header. Each false result throws a
                        // message-less exception so the catch block rolls everything back.
                        Aglam_Factor_class._Type_tbl_F = "tbl_PF";
                        if (!(Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()))
                            throw new System.Exception();
                        //---------حذف فایلای فاکتور
                        files_Factor_class._ID_tbl_F = _ID_tbl_PF;
                        files_Factor_class._Type_tbl_F = "tbl_PF";
                        if (!(files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction()))
                            throw new System.Exception();
                        //---------حذف هزینه های فاکتور 
                        _Haz_Factor_Forosh_class._ID_tbl_F = _ID_tbl_PF;
                        _Haz_Factor_Forosh_class._Type_tbl_F = "tbl_PF";
                        if (!(_Haz_Factor_Forosh_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()))
                            throw new System.Exception();
                        //---------حذف درآمد های فاکتور
                        _Darand_Factor_class._ID_tbl_F = _ID_tbl_PF;
                        _Darand_Factor_class._Type_tbl_F = "tbl_PF";
                        if (!(_Darand_Factor_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()))
                            throw new System.Exception();
                        // The header delete comes last, after all rows pointing at it are gone.
                        Pish_Factor_Forosh._ID_tbl_PF = _ID_tbl_PF;
                        if (!(Pish_Factor_Forosh.Delete_ID_tbl_PF_Taransaction()))
                            throw new System.Exception();
                        // log_class is a shared field, so its description is cleared before this
                        // entry is built.
                        log_class._Log_Description = "";

                        log_class._Log_Description += ("*حذف پیش فاکتور فروش*" + System.Environment.NewLine);
                        // Reads the row's fields from the grid, which still holds them because the
                        // row is removed only after the commit.
                        log_class._Log_Description += ("شماره فاکتور  : " + dgPForosh["N_PF", dgPForosh.CurrentRow.Index].Value.ToString() + System.Environment.NewLine);
                        log_class._Log_Description += ("طرف حساب  : " + dgPForosh["Name_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value.ToString() + System.Environment.NewLine);
                        log_class._Log_Description += ("تاریخ  : " + dgPForosh["Dt_PF", dgPForosh.CurrentRow.Index].Value.ToString() + System.Environment.NewLine);
                        log_class._Log_Description += ("مبلغ  : " + dgPForosh["J_PF", dgPForosh.CurrentRow.Index].Value.ToString() + System.Environment.NewLine);
                        log_class._Log_Description += ("کاربر سیستم ثبت کننده  : " + dgPForosh["Username_dgPForosh", dgPForosh.CurrentRow.Index].Value.ToString() + System.Environment.NewLine);
                        string kala_all = "";
                        for (int i = 0; i < dtFF_F_aglm.Rows.Count; i++)
                        {
                            // Builds one segment per item line: name, Tedad with "عدد", Fi_Ba_Haz
                            // with "مبلغ", then " _ ". Three of an item priced 1500 gives "X 3عدد
                            // 1500مبلغ _ ".
                            kala_all += dtFF_F_aglm.Rows[i]["Name_Kala"].ToString() + " " + dtFF_F_aglm.Rows[i]["Tedad"].ToString() + "عدد " + dtFF_F_aglm.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                        }
                        log_class._Log_Description += kala_all;
                        log_class._Form_Name = "فرم لیست پیش فاکتور فروش";
                        // The log insert comes before Commit, so a false result here also sends
                        // control to the rollback path.
                        if (!(log_class.insert1()))
                            throw new System.Exception();

                        // Commit, Dispose and then null together. The null keeps the catch block's
                        // null test from rolling back a transaction that is already finished.
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        // Decrements the count label by one instead of re-querying it.
                        lblTotal_PForosh.Text = (long.Parse(lblTotal_PForosh.Text.Trim()) - 1).ToString();
                        lblTotal_Search_PForosh.Text = "0";
                        // Subtracts the deleted row's J_PF from the sum label. For example,
                        // 5000000 minus "1,200,000" gives 3800000. This must run before the row is
                        // removed, because it reads that row.
                        lblMablagh_PForosh.Text = (double.Parse(lblMablagh_PForosh.Text.Trim()) - double.Parse(dgPForosh["J_PF", dgPForosh.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();

                        dgPForosh.Rows.Remove(row);

                        // Re-evaluates which buttons are enabled now that the grid may have become
                        // empty.
                        CheckButton_Enabled_Tab_PForosh();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exceptions thrown above carry no text, so the message shown is the runtime's
                // default exception message.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                // Rollback runs only when a transaction is still open, then the field is cleared
                // for the next operation.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closes con1 after every path inside the try, including the early returns and the
                // confirmation refusal.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Sets the "selectt" cell of every grid row to match the checkbox, so checking it selects
        /// all rows and unchecking it clears them.
        /// </summary>
        private void chkSelect_PForosh_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkSelect_PForosh.Checked)
            {
                for (int i = 0; i < dgPForosh.Rows.Count; i++)
                {
                    dgPForosh["selectt", i].Value = true;
                }
            }

            if (chkSelect_PForosh.Checked == false)
            {
                for (int i = 0; i < dgPForosh.Rows.Count; i++)
                {
                    dgPForosh["selectt", i].Value = false;
                }
            }
        }

        /// <summary>
        /// Validates the PF held in the first row of dtOld_Factor before an update, showing a
        /// message and returning false at the first failed rule. i is zero-based and is used only
        /// to print the row number as i + 1.
        /// </summary>
        bool Check_TextBoxs(int i, System.Data.DataTable dtOld_Factor, System.Data.DataTable dt_Old_Update)
        {
            try
            {
                // Rejects a Dt_PF that Shamsi_Date.Check_Date does not accept.
                if (!(Shamsi_Date.Check_Date(dtOld_Factor.Rows[0]["Dt_PF"].ToString())))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " تاریخ فاکتور ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // The same date must also pass Check_Date_With_SalMaly; both checks report the
                // same message.
                if (!(Shamsi_Date.Check_Date_With_SalMaly(dtOld_Factor.Rows[0]["Dt_PF"].ToString())))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " تاریخ فاکتور ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // The counterparty id must still exist in tbl_TarafHesab; long.Parse throws on an
                // empty id, and the catch then returns false.
                dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب فاکتور ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // When Chek_AllReady_Updated refuses the pair of dt_Old_Update and the PF id, this
                // method returns false without showing a message of its own.
                if (!(Pish_Factor_Forosh.Chek_AllReady_Updated(dt_Old_Update, long.Parse(dtOld_Factor.Rows[0]["ID_tbl_PF"].ToString()))))
                {
                    return false;
                }

                //------ٍSanad Checked
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Factor_Forosh_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }

                // Orders by descending id so row 0 is the most recently added tbl_ReC_Bah record
                // of the year.
                dtSearch = s1_class.select(@"select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                // With no tbl_ReC_Bah rows, the date-limit check is skipped and the method returns
                // true.
                if (dtOld_Factor.Rows.Count > 0 && dtSearch.Rows.Count > 0)
                {
                    // The update is refused when Check_Date_IS_LowerEqual_Or_No returns false for
                    // the pair (Dt_PF, End_Date) of that latest record.
                    if (!(Shamsi_Date.Check_Date_IS_LowerEqual_Or_No(dtOld_Factor.Rows[0]["Dt_PF"].ToString(), dtSearch.Rows[0]["End_Date"].ToString())))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " بهای تمام شده در تاریخ فاکتور ردیف " + (i + 1).ToString() + " صادر شده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                return true;
            }
            catch (System.Exception exx)
            {
                // Any exception, such as a missing column or an unparsable id, is shown and
                // treated as a failed validation.
                FarsiMessageBox.MsgBox.ShowMessage(0, exx.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
