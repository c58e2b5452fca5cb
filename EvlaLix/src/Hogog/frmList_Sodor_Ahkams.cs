/*
 * Shows a searchable grid of records from tbl_Sdr_Hkm for the fiscal year held in
 * Global_ID_tbl_SalMaly, and lets the user open, add, delete or print the selected one. Load fills
 * the user list, clears This_Page_Load_First and then fetches the first list through
 * Check_Buttons_Enable. After that, every filter control's change event calls Search_Sdr, which
 * rebuilds a query fragment, refetches into the shared dtsodor_Hokm table and rebinds the grid.
 * Deletion first checks six kinds of dependent records, then deletes the child rows, the record
 * itself and a log entry, and commits the shared DataAccessLayer transaction. Each action on a row
 * reads the hidden ID_tbl_Sdr_Hkm cell of dg.CurrentRow.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using static ClassLayer.GlobalVars;
using System.Collections.Generic;
using ClassLayer.Hogog;
using ClassLayer.Amaliyat_Paye;
using EvlaLix.Reports;
using DataLayer;

namespace EvlaLix.Hogog
{
    public partial class frmList_Sodor_Ahkam : Form
    {
        public frmList_Sodor_Ahkam()
        {
            // Wires every event handler before Load runs, so some handlers can fire during Load;
            // This_Page_Load_First keeps those early events from querying.
            InitializeComponent();
        }
        /// <summary>
        /// Runs the ad hoc SELECT statements on this form and deletes the record itself through
        /// Delete_Taransaction.
        /// </summary>
        tbl_Sdr_Hkm_Class sodor_Hokm_class = new tbl_Sdr_Hkm_Class();
        /// <summary>
        /// Used only during deletion, to remove the rows tied to a record by ID_tbl_Sdr_Hkm before
        /// the record itself is deleted.
        /// </summary>
        tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class
            = new tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class();
        ShamsiDate Shamsi_Date = new ShamsiDate();
        /// <summary>
        /// Writes the deletion log entry before the commit.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// The grid's data source. Each fetch replaces this object instead of refilling it, so
        /// dg.DataSource has to be set again after every fetch, as the code does after calling
        /// Check_Buttons_Enable.
        /// </summary>
        DataTable dtsodor_Hokm = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table shared by counts, existence checks, dependency checks and single-row
        /// refetches; each query overwrites it, so its rows are read right after the query that
        /// filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// A readable description of the active filters, built in step with Where_Querey, for
        /// example the search field's caption, a colon and the typed text, joined by " - " when
        /// several filters are on.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// Query fragment passed as the fifth argument of Exec_Proc_Func_Sql_class.Factors: a row
        /// cap such as "top(700)", the "@" separator, then an optional where(...) clause followed
        /// by AND(...) clauses.
        /// </summary>
        string Where_Querey = "";
        /// <summary>
        /// True until Load has bound the user combo; while it is true, Check_Buttons_Enable and
        /// Search_Sdr return at once.
        /// </summary>
        bool This_Page_Load_First = true;

        #region توابع

        //فراخوانی اولیه
        private void frmList_Sodor_Ahkam_Load(object sender, EventArgs e)
        {
            try
            {
                // Selects the first search field, N_Sdr_Hkm; the change handler also clears
                // TSearch1.
                cmbSearch.SelectedIndex = 0;
                // Only the designer columns are shown, each filled through its DataPropertyName,
                // so the fetched column names must match those names.
                dg.AutoGenerateColumns = false;
                // Binding the users raises cmbUser_SelectedIndexChanged, and Search_Sdr ignores it
                // because the flag is still true here.
                Load_Cmb_User();

                // The flag must be cleared before Check_Buttons_Enable, which returns without
                // fetching while it is true.
                This_Page_Load_First = false;

                // Performs the first fetch, up to 1000 rows, and sets the row-action buttons.
                Check_Buttons_Enable();

                // Binding comes after the fetch because Check_Buttons_Enable assigns a new table
                // to dtsodor_Hokm.
                dg.DataSource = dtsodor_Hokm;

                //تعداد رکورد های صدور حکم
                dtSearch = sodor_Hokm_class.select("select count(ID_tbl_Sdr_Hkm) as Count from tbl_Sdr_Hkm");
                // Counts every row in tbl_Sdr_Hkm with no fiscal-year or filter condition, so this
                // total can be larger than the number of rows the grid shows.
                LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();
            }
            catch (Exception Ex)
            {
                // Any failure during loading is only reported; the form stays open with whatever
                // was filled before the error.
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //بررسی فعال یا غیر فعال بودن دکمه های لیست و چاپ
        private void Check_Buttons_Enable()
        {
            // Besides setting the buttons, this method refetches the unfiltered list and replaces
            // dtsodor_Hokm, so a caller that wants the grid to show that list has to rebind dg
            // afterwards.
            if (This_Page_Load_First)
                return;

            // Nothing follows the "@", so only the row cap of 1000 is sent and no where clause.
            Where_Querey = "top(1000)@";
            // Arguments in order: procedure name, action "List_Sdr", ID 0 (a list, not one
            // record), the current fiscal year, the fragment and this form's name.
            dtsodor_Hokm = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "List_Sdr",
                0, Global_ID_tbl_SalMaly, Where_Querey, "frmList_Sodor_Ahkam");
            // Edit, delete, print and export are enabled only when the fetch returned at least one
            // row; btnNew is never disabled here.
            if (dtsodor_Hokm.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDel_Hokm.Enabled = true;
                btnPrint_List.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDel_Hokm.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
        }

        //پر کردن ترکیب بندی کاربران سیستم
        void Load_Cmb_User()
        {
            try
            {
                // Loads every user with no filter; ID_tbl_Users becomes the value the user filter
                // sends in its SQL.
                dtUsers = sodor_Hokm_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // With an empty user table, setting index 0 throws; the catch below reports it and
                // the combo stays empty.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //جستجوی احکام
        void Search_Sdr()
        {
            // Returns while Load is still running, so the events raised by binding the controls
            // start no query.
            if (This_Page_Load_First)
                return;

            try
            {
                // Both strings are reset, so a filter that was switched off since the last call
                // does not carry over.
                Report_Query_Persian_Conditions = "";
                Where_Querey = "";

                #region جستـــجو بر اساس عنوان جستـــجو

                // The text filter applies only when TSearch1 holds something other than spaces,
                // and it matches one column, the one picked in cmbSearch.
                if (TSearch1.Text.Trim() != "")
                {
                    // The case numbers follow the order of the captions added to cmbSearch in
                    // InitializeComponent, so reordering those items changes which column each
                    // case searches.
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            // Single quotes are doubled so the text stays inside the N'' literal;
                            // for example, ab'c becomes LIKE N'%ab''c%'. The % on both sides
                            // matches the text anywhere in the column.
                            Where_Querey = "where(N_Sdr_Hkm LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 1:
                            Where_Querey = "where(Name_TarafHesab LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 2:
                            Where_Querey = "where(Nam_Hkm LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 3:
                            Where_Querey = "where(Nam_Mhl_Khdmt LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 4:
                            Where_Querey = "where(Nam_VSzman LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 5:
                            Where_Querey = "where(Nam_MshSzman LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 6:
                            Where_Querey = "where(Type_Estekhdam1 LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 7:
                            Where_Querey = "where(Type_Gard1 LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 8:
                            Where_Querey = "where(Nam_Bime LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }
                #endregion

                #region جستــجو بر اساس کاربر سیستم
                // Each later filter either starts the clause with "where(" when nothing came
                // before it, or adds "AND(" to what is already there; the description text follows
                // the same rule with " - ".
                if (chkUser.Checked)
                {
                    if (Where_Querey == "")
                    {
                        // SelectedValue holds the ID_tbl_Users value bound in Load_Cmb_User;
                        // int.Parse turns it into a number written straight into the clause.
                        Where_Querey = "where(tbl_Sdr_Hkm.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = "کاربر سیستم : " + cmbUser.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey += " AND(tbl_Sdr_Hkm.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions += " - کاربر سیستم : " + cmbUser.Text;
                    }
                }
                #endregion

                #region جستجو بر اساس تاریخ صدور حکم
                // Each date clause ends with ")", so "AND(" can follow with no space and still
                // form valid SQL.
                if (chkDt_Sdr.Checked)
                {
                    if (Where_Querey == "")
                    {
                        // Both bounds are included, and the values are compared as the text of the
                        // masked boxes in the mask's ####/##/## order.
                        Where_Querey = "where(Dt_Sdr BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate11.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = " تاریخ صدور از : " + TDate1.Text + "تا : " + TDate11.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey += "AND(Dt_Sdr BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate11.Text.Trim() + "')";
                        Report_Query_Persian_Conditions += " -  تاریخ صدور از : " + TDate1.Text + "تا : " + TDate11.Text;
                    }
                }
                #endregion

                #region جستجو بر اساس تاریخ اجرا حکم
                // Same pattern as the issue-date filter, applied to Dt_RSdr with TDate2 and
                // TDate22.
                if (chkDt_RSdr.Checked)
                {
                    if (Where_Querey == "")
                    {
                        Where_Querey = "where(Dt_RSdr BETWEEN N'" + TDate2.Text.Trim() + "' AND N'" + TDate22.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = " تاریخ اجرا از : " + TDate2.Text + "تا : " + TDate22.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey += "AND(Dt_RSdr BETWEEN N'" + TDate2.Text.Trim() + "' AND N'" + TDate22.Text.Trim() + "')";
                        Report_Query_Persian_Conditions += " -  تاریخ اجرا از : " + TDate2.Text + "تا : " + TDate22.Text;
                    }
                }
                #endregion

                #region جستجو بر اساس تاریخ اتمام حکم
                // Same pattern again, applied to Dt_ESdr with TDate3 and TDate33.
                if (chkDt_ESdr.Checked)
                {
                    if (Where_Querey == "")
                    {
                        Where_Querey = "where(Dt_ESdr BETWEEN N'" + TDate3.Text.Trim() + "' AND N'" + TDate33.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = " تاریخ اتمام از : " + TDate3.Text + "تا : " + TDate33.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey += "AND(Dt_ESdr BETWEEN N'" + TDate3.Text.Trim() + "' AND N'" + TDate33.Text.Trim() + "')";
                        Report_Query_Persian_Conditions += " -  تاریخ اتمام از : " + TDate3.Text + "تا : " + TDate33.Text;
                    }
                }
                #endregion

                // When no filter is active, a capped list of 700 rows is fetched;
                // Check_Buttons_Enable then refetches with top(1000)@ and replaces dtsodor_Hokm,
                // so the grid bound below shows that larger list and the result count reads 0.
                if (Where_Querey == "")
                {
                    Where_Querey = "top(700)@";
                    dtsodor_Hokm = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "List_Sdr", 0, Global_ID_tbl_SalMaly, Where_Querey, "frmList_Sodor_Ahkam");
                    Check_Buttons_Enable();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey != "")
                {
                    // Worked example: the text 12 on the first field, plus the user filter with ID
                    // 3, gives "top(700)@where(N_Sdr_Hkm LIKE N'%12%')
                    // AND(tbl_Sdr_Hkm.ID_tbl_Users=3)".
                    Where_Querey = "top(700)@" + Where_Querey;
                    dtsodor_Hokm = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "List_Sdr", 0, Global_ID_tbl_SalMaly, Where_Querey, "frmList_Sodor_Ahkam");
                    // The result count shown for a filtered search can never exceed 700, because
                    // of the row cap.
                    lblTotal_Search.Text = dtsodor_Hokm.Rows.Count.ToString();
                }

                dg.DataSource = dtsodor_Hokm;

                // Sets the row-action buttons from this fetch, because the filtered branch does
                // not call Check_Buttons_Enable.
                if (dtsodor_Hokm.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDel_Hokm.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDel_Hokm.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                // When the search fails, the filters are dropped and the unfiltered list is
                // reloaded, so the grid never keeps a half-built result.
                Where_Querey = "";
                Report_Query_Persian_Conditions = "";
                Check_Buttons_Enable();
                dg.DataSource = dtsodor_Hokm;
                lblTotal_Search.Text = "0";
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region رویدادها

        //تغییر شاخص توابع جستجو
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing a non-empty box raises TSearch1_TextChanged, so changing the field reruns
            // the search without the old text.
            TSearch1.Text = "";
        }

        //متن جستجو
        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke starts a new database query.
            Search_Sdr();
        }

        //فعال و غیر فعال شدن ترکیب بندی لیست بر اساس کاربران سیستم
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The user combo can be used only while its filter is on; the search runs either way,
            // so turning the filter off takes it out of the query right away.
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
            Search_Sdr();
        }

        //تغییر ترکیب بندی کاربران سیستم
        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs while chkUser is off; the query is the same in that case, but the list is
            // still refetched.
            Search_Sdr();
        }

        //فعال و غیر فعال شدن محل های قرداد بندی تاریخ صدور حکم 1
        private void chkDt_Sdr_CheckedChanged(object sender, EventArgs e)
        {
            // The two date boxes can be edited only while their checkbox is on, so their
            // TextChanged handlers run only when the range applies.
            if (chkDt_Sdr.Checked)
            {
                TDate1.Enabled = true;
                TDate11.Enabled = true;
            }
            else
            {
                TDate1.Enabled = false;
                TDate11.Enabled = false;
            }
            Search_Sdr();
        }

        //فعال و غیر فعال شدن محل های قرداد بندی تاریخ اجرا حکم 2
        private void chkDt_RSdr_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDt_RSdr.Checked)
            {
                TDate2.Enabled = true;
                TDate22.Enabled = true;
            }
            else
            {
                TDate2.Enabled = false;
                TDate22.Enabled = false;
            }
            Search_Sdr();
        }

        //فعال و غیر فعال شدن محل های قرداد بندی تاریخ اتمام حکم 3
        private void chkDt_ESdr_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDt_ESdr.Checked)
            {
                TDate3.Enabled = true;
                TDate33.Enabled = true;
            }
            else
            {
                TDate3.Enabled = false;
                TDate33.Enabled = false;
            }
            Search_Sdr();
        }

        //تاریخ صدور حکم 1
        private void TDate1_TextChanged_1(object sender, EventArgs e)
        {
            Search_Sdr();
        }

        //تاریخ صدور حکم 11
        private void TDate11_TextChanged(object sender, EventArgs e)
        {
            Search_Sdr();
        }

        //تاریخ اجرا حکم 2
        private void TDate2_TextChanged_1(object sender, EventArgs e)
        {
            Search_Sdr();
        }

        //تاریخ اجرا حکم 22
        private void TDate22_TextChanged(object sender, EventArgs e)
        {
            Search_Sdr();
        }

        //تاریخ اتمام حکم 3
        private void TDate3_TextChanged(object sender, EventArgs e)
        {
            Search_Sdr();
        }

        //تاریخ اتمام حکم 33
        private void TDate33_TextChanged(object sender, EventArgs e)
        {
            Search_Sdr();
        }

        //ردیف بندی لیست
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes a row number from 1 up into the first column, clmRadif, each time a cell is
            // formatted; because it comes from the display index, the numbers stay in sequence
            // after sorting or after a row is removed.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        //دابل کلیک روی یک ردیف از لیست
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on an empty grid does nothing.
                if (dg.Rows.Count > 0)
                {
                    //بررسی موجود بودن حکم پرسنلی
                    dtSearch = sodor_Hokm_class.select("select ID_tbl_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حکم پرسنلی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Opens the editing form for this ID; an ID of 0, as btnNew_Click passes,
                    // opens it for a new record instead.
                    frmSodor_Ahkam frm = new frmSodor_Ahkam(long.Parse(dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString()), "");
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();

                    //تغییرات در مقدار فیلد های مناسب بعد از بازگشت از فرم مقابل
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "List_Sdr",
                        0, Global_ID_tbl_SalMaly, "@where ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString(), "frmList_Sodor_Ahkam");
                    // When the record is no longer returned, its row is taken out of the grid and
                    // Check_Buttons_Enable refetches the list and resets the buttons.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DataGridViewRow row = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(row);
                        Check_Buttons_Enable();
                    }
                    else if (dtSearch.Rows.Count > 0)
                    {
                        // Copies the refreshed values into the selected grid row; N_Sdr_Hkm,
                        // Name_TarafHesab and Username are not refreshed.
                        dg["Dt_Sdr", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_Sdr"].ToString();
                        dg["Dt_RSdr", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_RSdr"].ToString();
                        dg["Dt_ESdr", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_ESdr"].ToString();
                        dg["Nam_Hkm", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_Hkm"].ToString();
                        dg["Nam_Mhl_Khdmt", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_Mhl_Khdmt"].ToString();
                        dg["Nam_VSzman", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_VSzman"].ToString();
                        dg["Nam_MshSzman", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_MshSzman"].ToString();
                        dg["Nam_Bime", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_Bime"].ToString();
                        dg["Type_Estekhdam1", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_Estekhdam1"].ToString();
                        dg["Type_Gard1", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_Gard1"].ToString();
                        dg["Type_Bime_Darayi1", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_Bime_Darayi1"].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //ایجاد حکم پرسنلی جدید
        private void btnNew_Click(object sender, EventArgs e)
        {
            // An ID of 0 opens the editing form for a new record instead of an existing one.
            frmSodor_Ahkam frm = new frmSodor_Ahkam(0, "");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();

            // Refetches the list and the total count.
            btnRefresh_Click(null, null);
        }

        //ویرایش حکم پرسنلی
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as dg_CellDoubleClick: check that the record exists, open the editing
                // form, then refetch the row and update or remove it.
                if (dg.Rows.Count > 0)
                {
                    //بررسی موجود بودن حکم پرسنلی
                    dtSearch = sodor_Hokm_class.select("select ID_tbl_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حکم پرسنلی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmSodor_Ahkam frm = new frmSodor_Ahkam(long.Parse(dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString()), "");
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();

                    //تغییرات در مقدار فیلد های مناسب بعد از بازگشت از فرم مقابل
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "List_Sdr",
                        0, Global_ID_tbl_SalMaly, "@where ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString(), "frmList_Sodor_Ahkam");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DataGridViewRow row = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(row);
                        Check_Buttons_Enable();
                    }
                    else if (dtSearch.Rows.Count > 0)
                    {
                        dg["Dt_Sdr", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_Sdr"].ToString();
                        dg["Dt_RSdr", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_RSdr"].ToString();
                        dg["Dt_ESdr", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_ESdr"].ToString();
                        dg["Nam_Hkm", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_Hkm"].ToString();
                        dg["Nam_Mhl_Khdmt", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_Mhl_Khdmt"].ToString();
                        dg["Nam_VSzman", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_VSzman"].ToString();
                        dg["Nam_MshSzman", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_MshSzman"].ToString();
                        dg["Nam_Bime", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Nam_Bime"].ToString();
                        dg["Type_Estekhdam1", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_Estekhdam1"].ToString();
                        dg["Type_Gard1", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_Gard1"].ToString();
                        dg["Type_Bime_Darayi1", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_Bime_Darayi1"].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //حدف حکم پرسنلی
        private void btnDel_Hokm_Click(object sender, EventArgs e)
        {
            // The outer try/finally closes DataAccessLayer.con1 on every path, including the early
            // returns from the checks.
            try
            {
                try
                {
                    if (dg.Rows.Count > 0)
                    {
                        // The default button is Button2, so pressing Enter does not pick the first
                        // choice.
                        DialogResult dr = MsgBox.ShowMessage(0, "حکم پرسنلی مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // Deletion goes ahead only when the result is DialogResult.No; any other
                        // result leaves the record unchanged.
                        if (dr == DialogResult.No)
                        {
                            //بررسی موجود بودن حکم پرسنلی
                            dtSearch = sodor_Hokm_class.select("select ID_tbl_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حکم پرسنلی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //بررسی استفاده از حکم در محاسبه حقوق ماه
                            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Search_moh_Hog", long.Parse(dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, " از این حکم در محاسبه حقوق ماه " + dtSearch.Rows[0]["Mh"].ToString() + " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //بررسی استفاده از حکم در مساعده
                            dtSearch = sodor_Hokm_class.select(@"select Title_SalMaly,N_Ms from tbl_Ms
                                                inner join tbl_Aglm_Ms on tbl_Ms.ID_tbl_Ms=tbl_Aglm_Ms.ID_tbl_Ms
                                                inner join tbl_SalMaly on tbl_Ms.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, " از این حکم در مساعده پرسنل به شماره " + dtSearch.Rows[0]["N_Ms"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //بررسی استفاده از حکم در ثبت کارکرد
                            dtSearch = sodor_Hokm_class.select(@"select top(1) N_Sabt_Karkard,Title_SalMaly
		                                        from tbl_Sabt_Karkard
		                                        inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
		                                        inner join tbl_SalMaly on tbl_Sabt_Karkard.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                        where tbl_Aglm_Sabt_Karkard.ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString() + " order by tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard desc");
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, " از این حکم در ثبت کارکرد به شماره " + dtSearch.Rows[0]["N_Sabt_Karkard"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //بررسی استفاده از حکم در ذخیره سنوات
                            dtSearch = sodor_Hokm_class.select(@"select Title_SalMaly from tbl_San
                                                inner join tbl_Aglm_San on tbl_San.ID_tbl_San=tbl_Aglm_San.ID_tbl_San
                                                inner join tbl_SalMaly on tbl_San.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, " از این حکم در ذخیره سنوات سالیانه پرسنل در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //بررسی استفاده از حکم در پایانکار
                            dtSearch = sodor_Hokm_class.select(@"select top(1) N_Pyk,Title_SalMaly
		                                        from tbl_Pyk
		                                        inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk
		                                        inner join tbl_SalMaly on tbl_Pyk.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                        where tbl_Aglm_Pyk.ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString() + " order by tbl_Pyk.ID_tbl_Pyk desc");
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, " از این حکم در محاسبه پایانکار به شماره " + dtSearch.Rows[0]["N_Pyk"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //بررسی استفاده از حکم در عیدی سالیانه
                            dtSearch = sodor_Hokm_class.select(@"select top(1) N_Eyd,Title_SalMaly
		                                        from tbl_Eyd
		                                        inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd
		                                        inner join tbl_SalMaly on tbl_Eyd.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                        where tbl_Aglm_Eyd.ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString() + " order by tbl_Eyd.ID_tbl_Eyd desc");
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, " از این حکم در محاسبه عیدی به شماره " + dtSearch.Rows[0]["N_Eyd"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Child rows are deleted before the record itself; each step throws
                            // when its method returns false, which sends control to the catch that
                            // rolls back DataAccessLayer.objTrans.
                            Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString());
                            if (!Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class.Delete_BY_ID_tbl_Sdr_Hkm_Taransaction())
                                throw new Exception();

                            sodor_Hokm_class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString());
                            if (!sodor_Hokm_class.Delete_Taransaction())
                                throw new Exception();

                            //ذخیره لاگ برنامه
                            #region ذخیره لاگ
                            log_class._Log_Description = "";
                            // The log reads the number and creating user from the grid row, so it
                            // has to be built before that row is removed.
                            log_class._Log_Description += "*حذف حکم پرسنلی*" + Environment.NewLine;
                            log_class._Log_Description += "شماره حکم : " + dg["N_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dg["Username", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            // dtPermissionUser comes from GlobalVars; its first row names the user
                            // who is deleting.
                            log_class._Log_Description += "کاربر سیستم حذف کننده : " + dtPermissionUser.Rows[0]["Username"].ToString();
                            log_class._Form_Name = "فرم لیست حکم پرسنلی";
                            if (!log_class.insert1())
                                throw new Exception();
                            #endregion

                            // Only this commit makes the child delete, the record delete and the
                            // log insert permanent together.
                            DataAccessLayer.objTrans.Commit();

                            DataAccessLayer.objTrans.Dispose();
                            // Setting the field to null after disposing tells the catch below that
                            // no transaction is left to roll back.
                            DataAccessLayer.objTrans = null;

                            //کم کردن یکی از تعداد رکورد های صدور حکم پرسنای لیست
                            LCount_Rasid.Text = (long.Parse(LCount_Rasid.Text.Trim()) - 1).ToString();

                            lblTotal_Search.Text = "0";

                            DataGridViewRow row = dg.Rows[dg.CurrentRow.Index];
                            dg.Rows.Remove(row);
                            // Refetches the list and sets the buttons from the new row count.
                            Check_Buttons_Enable();
                        }
                    }
                }
                catch (Exception Ex)
                {
                    MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // A failure before any transaction exists, such as in the existence query,
                    // skips the rollback; otherwise the rollback undoes every write since the
                    // transaction began.
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                    }
                }
            }
            finally
            {
                // Runs even after an early return from the confirmation or the dependency checks.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion

        //چاپ 
        private void Printt(int indexx)
        {
            try
            {
                if (dg.Rows.Count <= 0)
                    return;

                // 1 prints the selected record; p1 and p2 pass 1 and 2.
                if (indexx == 1)
                {
                    //حکم پرسنلی انتخاب شده
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Sdr_Print", 0, Global_ID_tbl_SalMaly,
                        " where ID_tbl_Sdr_Hkm=" + dg["ID_tbl_Sdr_Hkm", dg.CurrentRow.Index].Value.ToString(), "frmList_Sodor_Ahkam");

                    // ShowDialog blocks this form until the report window closes.
                    frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ حکم پرسنلی", "", "", "Daryaft_Tolid");
                    frm.ShowDialog();
                }
                else if (indexx == 2)
                {
                }
            }
            catch (Exception Ex)
            {
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Returns to the unfiltered list of up to 1000 rows, even though the filter controls
            // keep their state, then rebinds and recounts.
            Check_Buttons_Enable();
            dg.DataSource = dtsodor_Hokm;

            //تعداد رکورد های صدور حکم
            dtSearch = sodor_Hokm_class.select("select count(ID_tbl_Sdr_Hkm) as Count from tbl_Sdr_Hkm");
            LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {

        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            // Shows the keyboard shortcut that frmList_Sodor_Ahkam_KeyDown maps to this button.
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست حکم پرسنلی Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست حکم پرسنلی Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form receives these keys before the
        /// focused control does.
        /// </summary>
        private void frmList_Sodor_Ahkam_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
            {
                if (btnNew.Enabled)
                    btnNew_Click(null, null);
            }
            else if (e.KeyCode == Keys.F6)
            {
                if (btnEdit.Enabled)
                    btnEdit_Click(null, null);
            }
            else if (e.KeyCode == Keys.F5)
            {
                btnRefresh_Click(null, null);
            }
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
            {
                if (btnExport_Excel.Enabled)
                    btnExport_Excel_Click(null, null);
            }
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
            {
                if (btnPrint_List.Enabled)
                    btnPrint_List_Click(null, null);
            }
        }

        /// <summary>
        /// Holds toolTip1, which InitializeComponent creates with this container so it is disposed
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components only during an explicit dispose and only when InitializeComponent
        /// created the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The date boxes use the ####/##/## mask, and
        /// both they and cmbUser start disabled until their checkboxes are ticked. The column names
        /// must match the names the code reads in dg[...] and the fields the procedure returns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmList_Sodor_Ahkam));
            this.label11 = new System.Windows.Forms.Label();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Sdr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Sdr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_RSdr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_ESdr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Mhl_Khdmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_MshSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Estekhdam1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Gard1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Bime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Bime_Darayi1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sdr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDt_Sdr = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TDate33 = new System.Windows.Forms.MaskedTextBox();
            this.TDate3 = new System.Windows.Forms.MaskedTextBox();
            this.TSearch1 = new System.Windows.Forms.TextBox();
            this.lblTotal_Search = new System.Windows.Forms.Label();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.LLCount_S1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnNew = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.LCount_Rasid = new System.Windows.Forms.Label();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkDt_ESdr = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TDate22 = new System.Windows.Forms.MaskedTextBox();
            this.TDate2 = new System.Windows.Forms.MaskedTextBox();
            this.chkDt_RSdr = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TDate11 = new System.Windows.Forms.MaskedTextBox();
            this.TDate1 = new System.Windows.Forms.MaskedTextBox();
            this.btnDel_Hokm = new System.Windows.Forms.Button();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.MenuStrip menuStrip2 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label11.Location = new System.Drawing.Point(985, 592);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 14);
            this.label11.TabIndex = 1117;
            this.label11.Text = "تعداد نتیجه جستجو :";
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.Padding = new System.Windows.Forms.Padding(4);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif,
                this.N_Sdr_Hkm,
                this.Name_TarafHesab,
                this.Dt_Sdr,
                this.Dt_RSdr,
                this.Dt_ESdr,
                this.Nam_Hkm,
                this.Nam_Mhl_Khdmt,
                this.Nam_VSzman,
                this.Nam_MshSzman,
                this.Type_Estekhdam1,
                this.Type_Gard1,
                this.Nam_Bime,
                this.Type_Bime_Darayi1,
                this.Username,
                this.ID_tbl_Sdr_Hkm,
                this.ID_tbl_TarafHesab});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = defaultCellStyle;
            this.dg.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dg.Location = new System.Drawing.Point(6, 106);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1083, 436);
            this.dg.TabIndex = 1111;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // N_Sdr_Hkm
            // 
            this.N_Sdr_Hkm.DataPropertyName = "N_Sdr_Hkm";
            this.N_Sdr_Hkm.HeaderText = "شماره حکم";
            this.N_Sdr_Hkm.Name = "N_Sdr_Hkm";
            this.N_Sdr_Hkm.ReadOnly = true;
            this.N_Sdr_Hkm.Width = 70;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرفحساب";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.Width = 150;
            // 
            // Dt_Sdr
            // 
            this.Dt_Sdr.DataPropertyName = "Dt_Sdr";
            this.Dt_Sdr.HeaderText = "تاریخ صدور";
            this.Dt_Sdr.Name = "Dt_Sdr";
            this.Dt_Sdr.ReadOnly = true;
            this.Dt_Sdr.Width = 90;
            // 
            // Dt_RSdr
            // 
            this.Dt_RSdr.DataPropertyName = "Dt_RSdr";
            this.Dt_RSdr.HeaderText = "تاریخ اجرا";
            this.Dt_RSdr.Name = "Dt_RSdr";
            this.Dt_RSdr.ReadOnly = true;
            this.Dt_RSdr.Width = 90;
            // 
            // Dt_ESdr
            // 
            this.Dt_ESdr.DataPropertyName = "Dt_ESdr";
            this.Dt_ESdr.HeaderText = "تاریخ اتمام";
            this.Dt_ESdr.Name = "Dt_ESdr";
            this.Dt_ESdr.ReadOnly = true;
            this.Dt_ESdr.Width = 90;
            // 
            // Nam_Hkm
            // 
            this.Nam_Hkm.DataPropertyName = "Nam_Hkm";
            this.Nam_Hkm.HeaderText = "نوع حکم";
            this.Nam_Hkm.Name = "Nam_Hkm";
            this.Nam_Hkm.ReadOnly = true;
            this.Nam_Hkm.Width = 120;
            // 
            // Nam_Mhl_Khdmt
            // 
            this.Nam_Mhl_Khdmt.DataPropertyName = "Nam_Mhl_Khdmt";
            this.Nam_Mhl_Khdmt.HeaderText = "محل خدمت";
            this.Nam_Mhl_Khdmt.Name = "Nam_Mhl_Khdmt";
            this.Nam_Mhl_Khdmt.ReadOnly = true;
            this.Nam_Mhl_Khdmt.Width = 120;
            // 
            // Nam_VSzman
            // 
            this.Nam_VSzman.DataPropertyName = "Nam_VSzman";
            this.Nam_VSzman.HeaderText = "واحد سازمانی";
            this.Nam_VSzman.Name = "Nam_VSzman";
            this.Nam_VSzman.ReadOnly = true;
            this.Nam_VSzman.Width = 120;
            // 
            // Nam_MshSzman
            // 
            this.Nam_MshSzman.DataPropertyName = "Nam_MshSzman";
            this.Nam_MshSzman.HeaderText = "شغل سازمانی";
            this.Nam_MshSzman.Name = "Nam_MshSzman";
            this.Nam_MshSzman.ReadOnly = true;
            this.Nam_MshSzman.Width = 120;
            // 
            // Type_Estekhdam1
            // 
            this.Type_Estekhdam1.DataPropertyName = "Type_Estekhdam1";
            this.Type_Estekhdam1.HeaderText = "نوع استخدام";
            this.Type_Estekhdam1.Name = "Type_Estekhdam1";
            this.Type_Estekhdam1.ReadOnly = true;
            this.Type_Estekhdam1.Width = 130;
            // 
            // Type_Gard1
            // 
            this.Type_Gard1.DataPropertyName = "Type_Gard1";
            this.Type_Gard1.HeaderText = "نوع قرارداد";
            this.Type_Gard1.Name = "Type_Gard1";
            this.Type_Gard1.ReadOnly = true;
            this.Type_Gard1.Width = 120;
            // 
            // Nam_Bime
            // 
            this.Nam_Bime.DataPropertyName = "Nam_Bime";
            this.Nam_Bime.HeaderText = "نوع بیمه";
            this.Nam_Bime.Name = "Nam_Bime";
            this.Nam_Bime.ReadOnly = true;
            this.Nam_Bime.Width = 120;
            // 
            // Type_Bime_Darayi1
            // 
            this.Type_Bime_Darayi1.DataPropertyName = "Type_Bime_Darayi1";
            this.Type_Bime_Darayi1.HeaderText = "نوع بیمه(دارایی)";
            this.Type_Bime_Darayi1.Name = "Type_Bime_Darayi1";
            this.Type_Bime_Darayi1.ReadOnly = true;
            this.Type_Bime_Darayi1.Width = 120;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.Width = 110;
            // 
            // ID_tbl_Sdr_Hkm
            // 
            this.ID_tbl_Sdr_Hkm.DataPropertyName = "ID_tbl_Sdr_Hkm";
            this.ID_tbl_Sdr_Hkm.HeaderText = "آیدی صدور حکم";
            this.ID_tbl_Sdr_Hkm.Name = "ID_tbl_Sdr_Hkm";
            this.ID_tbl_Sdr_Hkm.ReadOnly = true;
            this.ID_tbl_Sdr_Hkm.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_Sdr_Hkm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Sdr_Hkm.Visible = false;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "ایدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(31, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 1);
            this.label2.TabIndex = 491;
            // 
            // cmbUser
            // 
            this.cmbUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
                "جستجو بر اساس فرستنده",
                "جستجو بر اساس گیرنده",
                "جستجو بر اساس موضوع نامه",
                "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(31, 23);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 490;
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // chkUser
            // 
            this.chkUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(244, 25);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 489;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // cmbSearch
            // 
            this.cmbSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
                "جستجو بر اساس شماره حکم",
                "جستجو بر اساس طرفحساب",
                "جستجو بر اساس نوع حکم",
                "جستجو بر اساس محل خدمت",
                "جستجو بر اساس واحد سازمانی",
                "جستجو بر اساس شغل سازمانی",
                "جستجو بر اساس نوع استخدام",
                "جستجو بر اساس نوع قرارداد",
                "جستجو بر اساس نوع بیمه"});
            this.cmbSearch.Location = new System.Drawing.Point(831, 30);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(263, 22);
            this.cmbSearch.TabIndex = 0;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // chkDt_Sdr
            // 
            this.chkDt_Sdr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkDt_Sdr.AutoSize = true;
            this.chkDt_Sdr.ForeColor = System.Drawing.Color.Black;
            this.chkDt_Sdr.Location = new System.Drawing.Point(569, 25);
            this.chkDt_Sdr.Name = "chkDt_Sdr";
            this.chkDt_Sdr.Size = new System.Drawing.Size(122, 18);
            this.chkDt_Sdr.TabIndex = 6;
            this.chkDt_Sdr.Text = "از تاریخ صدور حکم :";
            this.chkDt_Sdr.UseVisualStyleBackColor = true;
            this.chkDt_Sdr.CheckedChanged += new System.EventHandler(this.chkDt_Sdr_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(107, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "تا";
            // 
            // TDate33
            // 
            this.TDate33.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.TDate33.Enabled = false;
            this.TDate33.ForeColor = System.Drawing.Color.Black;
            this.TDate33.Location = new System.Drawing.Point(31, 62);
            this.TDate33.Mask = "####/##/##";
            this.TDate33.Name = "TDate33";
            this.TDate33.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate33.Size = new System.Drawing.Size(74, 22);
            this.TDate33.TabIndex = 9;
            this.TDate33.TextChanged += new System.EventHandler(this.TDate33_TextChanged);
            // 
            // TDate3
            // 
            this.TDate3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.TDate3.Enabled = false;
            this.TDate3.ForeColor = System.Drawing.Color.Black;
            this.TDate3.Location = new System.Drawing.Point(123, 62);
            this.TDate3.Mask = "####/##/##";
            this.TDate3.Name = "TDate3";
            this.TDate3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate3.Size = new System.Drawing.Size(73, 22);
            this.TDate3.TabIndex = 7;
            this.TDate3.TextChanged += new System.EventHandler(this.TDate3_TextChanged);
            // 
            // TSearch1
            // 
            this.TSearch1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.TSearch1.ForeColor = System.Drawing.Color.Black;
            this.TSearch1.Location = new System.Drawing.Point(831, 58);
            this.TSearch1.Name = "TSearch1";
            this.TSearch1.Size = new System.Drawing.Size(263, 22);
            this.TSearch1.TabIndex = 1;
            this.TSearch1.TextChanged += new System.EventHandler(this.TSearch1_TextChanged);
            // 
            // lblTotal_Search
            // 
            this.lblTotal_Search.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblTotal_Search.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTotal_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Search.Location = new System.Drawing.Point(816, 592);
            this.lblTotal_Search.Name = "lblTotal_Search";
            this.lblTotal_Search.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search.Size = new System.Drawing.Size(170, 14);
            this.lblTotal_Search.TabIndex = 1118;
            this.lblTotal_Search.Text = "0";
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(6, 548);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List.TabIndex = 1109;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(835, 548);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(121, 33);
            this.btnEdit.TabIndex = 1108;
            this.btnEdit.Text = "ویرایش (F6)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // LLCount_S1
            // 
            this.LLCount_S1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.LLCount_S1.AutoSize = true;
            this.LLCount_S1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.LLCount_S1.Location = new System.Drawing.Point(616, 593);
            this.LLCount_S1.Name = "LLCount_S1";
            this.LLCount_S1.Size = new System.Drawing.Size(114, 14);
            this.LLCount_S1.TabIndex = 1113;
            this.LLCount_S1.Text = "تعداد دریافت از تولید :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 587);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1101, 25);
            this.pictureBox1.TabIndex = 1112;
            this.pictureBox1.TabStop = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(962, 548);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(127, 33);
            this.btnNew.TabIndex = 1119;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(75, 548);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh.TabIndex = 1115;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // LCount_Rasid
            // 
            this.LCount_Rasid.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.LCount_Rasid.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.LCount_Rasid.ForeColor = System.Drawing.Color.Maroon;
            this.LCount_Rasid.Location = new System.Drawing.Point(411, 593);
            this.LCount_Rasid.Name = "LCount_Rasid";
            this.LCount_Rasid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LCount_Rasid.Size = new System.Drawing.Size(204, 14);
            this.LCount_Rasid.TabIndex = 1114;
            this.LCount_Rasid.Text = "0";
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(41, 548);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel.TabIndex = 1110;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkDt_ESdr);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.TDate22);
            this.groupBox3.Controls.Add(this.TDate2);
            this.groupBox3.Controls.Add(this.chkDt_RSdr);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.TDate11);
            this.groupBox3.Controls.Add(this.TDate1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.Controls.Add(this.chkUser);
            this.groupBox3.Controls.Add(this.cmbSearch);
            this.groupBox3.Controls.Add(this.chkDt_Sdr);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.TDate33);
            this.groupBox3.Controls.Add(this.TDate3);
            this.groupBox3.Controls.Add(this.TSearch1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1101, 100);
            this.groupBox3.TabIndex = 1116;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "جستجو";
            // 
            // chkDt_ESdr
            // 
            this.chkDt_ESdr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkDt_ESdr.AutoSize = true;
            this.chkDt_ESdr.ForeColor = System.Drawing.Color.Black;
            this.chkDt_ESdr.Location = new System.Drawing.Point(197, 64);
            this.chkDt_ESdr.Name = "chkDt_ESdr";
            this.chkDt_ESdr.Size = new System.Drawing.Size(121, 18);
            this.chkDt_ESdr.TabIndex = 496;
            this.chkDt_ESdr.Text = "از تاریخ اتمام حکم :";
            this.chkDt_ESdr.UseVisualStyleBackColor = true;
            this.chkDt_ESdr.CheckedChanged += new System.EventHandler(this.chkDt_ESdr_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(465, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 498;
            this.label3.Text = "تا";
            // 
            // TDate22
            // 
            this.TDate22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.TDate22.Enabled = false;
            this.TDate22.ForeColor = System.Drawing.Color.Black;
            this.TDate22.Location = new System.Drawing.Point(382, 62);
            this.TDate22.Mask = "####/##/##";
            this.TDate22.Name = "TDate22";
            this.TDate22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate22.Size = new System.Drawing.Size(79, 22);
            this.TDate22.TabIndex = 499;
            this.TDate22.TextChanged += new System.EventHandler(this.TDate22_TextChanged);
            // 
            // TDate2
            // 
            this.TDate2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.TDate2.Enabled = false;
            this.TDate2.ForeColor = System.Drawing.Color.Black;
            this.TDate2.Location = new System.Drawing.Point(490, 62);
            this.TDate2.Mask = "####/##/##";
            this.TDate2.Name = "TDate2";
            this.TDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate2.Size = new System.Drawing.Size(79, 22);
            this.TDate2.TabIndex = 497;
            this.TDate2.TextChanged += new System.EventHandler(this.TDate2_TextChanged_1);
            // 
            // chkDt_RSdr
            // 
            this.chkDt_RSdr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkDt_RSdr.AutoSize = true;
            this.chkDt_RSdr.ForeColor = System.Drawing.Color.Black;
            this.chkDt_RSdr.Location = new System.Drawing.Point(575, 64);
            this.chkDt_RSdr.Name = "chkDt_RSdr";
            this.chkDt_RSdr.Size = new System.Drawing.Size(116, 18);
            this.chkDt_RSdr.TabIndex = 492;
            this.chkDt_RSdr.Text = "از تاریخ اجرا حکم :";
            this.chkDt_RSdr.UseVisualStyleBackColor = true;
            this.chkDt_RSdr.CheckedChanged += new System.EventHandler(this.chkDt_RSdr_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(465, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 494;
            this.label1.Text = "تا";
            // 
            // TDate11
            // 
            this.TDate11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.TDate11.Enabled = false;
            this.TDate11.ForeColor = System.Drawing.Color.Black;
            this.TDate11.Location = new System.Drawing.Point(382, 23);
            this.TDate11.Mask = "####/##/##";
            this.TDate11.Name = "TDate11";
            this.TDate11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate11.Size = new System.Drawing.Size(79, 22);
            this.TDate11.TabIndex = 495;
            this.TDate11.TextChanged += new System.EventHandler(this.TDate11_TextChanged);
            // 
            // TDate1
            // 
            this.TDate1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.TDate1.Enabled = false;
            this.TDate1.ForeColor = System.Drawing.Color.Black;
            this.TDate1.Location = new System.Drawing.Point(490, 23);
            this.TDate1.Mask = "####/##/##";
            this.TDate1.Name = "TDate1";
            this.TDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate1.Size = new System.Drawing.Size(79, 22);
            this.TDate1.TabIndex = 493;
            this.TDate1.TextChanged += new System.EventHandler(this.TDate1_TextChanged_1);
            // 
            // btnDel_Hokm
            // 
            this.btnDel_Hokm.Enabled = false;
            this.btnDel_Hokm.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel_Hokm.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnDel_Hokm.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Hokm.Image")));
            this.btnDel_Hokm.Location = new System.Drawing.Point(664, 548);
            this.btnDel_Hokm.Name = "btnDel_Hokm";
            this.btnDel_Hokm.Size = new System.Drawing.Size(167, 32);
            this.btnDel_Hokm.TabIndex = 1229;
            this.btnDel_Hokm.Text = "حذف حکم (Ctrl+D)";
            this.btnDel_Hokm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel_Hokm.UseVisualStyleBackColor = true;
            this.btnDel_Hokm.Click += new System.EventHandler(this.btnDel_Hokm_Click);
            // 
            // menuStrip2
            // 
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = System.Drawing.Color.Transparent;
            menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuPrint,
                this.toolStripComboBox2,
                this.toolStripMenuItem9});
            menuStrip2.Location = new System.Drawing.Point(611, 543);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1240;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.p1,
                this.p2});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(43, 42);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(180, 22);
            this.p1.Text = "چاپ 1";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(180, 22);
            this.p2.Text = "چاپ 2";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 35);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 35);
            // 
            // frmList_Sodor_Ahkam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1101, 612);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.btnDel_Hokm);
            this.Controls.Add(this.lblTotal_Search);
            this.Controls.Add(this.LLCount_S1);
            this.Controls.Add(this.LCount_Rasid);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmList_Sodor_Ahkam";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست صدور احکام";
            this.Load += new System.EventHandler(this.frmList_Sodor_Ahkam_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Sodor_Ahkam_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Read-only and single-select; every action on a row works on CurrentRow.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Starts with fixed captions from InitializeComponent; Load_Cmb_User binds it to dtUsers.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        /// <summary>
        /// The order of its items sets the case numbers used in Search_Sdr.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDt_Sdr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox TDate33;
        private System.Windows.Forms.MaskedTextBox TDate3;
        private System.Windows.Forms.TextBox TSearch1;
        private System.Windows.Forms.Label lblTotal_Search;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label LLCount_S1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label LCount_Rasid;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkDt_ESdr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox TDate22;
        private System.Windows.Forms.MaskedTextBox TDate2;
        private System.Windows.Forms.CheckBox chkDt_RSdr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox TDate11;
        private System.Windows.Forms.MaskedTextBox TDate1;
        private System.Windows.Forms.Button btnDel_Hokm;
        /// <summary>
        /// Holds no fetched value; dg_CellFormatting writes the row number into it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Sdr_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Sdr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_RSdr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_ESdr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Mhl_Khdmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_VSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_MshSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Estekhdam1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Gard1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Bime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Bime_Darayi1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        /// <summary>
        /// Hidden, but every existence check, edit, delete and print takes the record ID from this
        /// column of the current row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sdr_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        /// <summary>
        /// The menu items under mnuPrint; p1 prints the selected record through Printt(1).
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
    }
}
