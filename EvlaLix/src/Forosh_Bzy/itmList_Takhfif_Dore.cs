/*
 * Shows the rows of tbl_Tkhfif_Dor, joined to tbl_Users, in the grid dg and lets the user filter
 * them, open one in frmTakhfif_Dore, or delete one. Until the Load handler finishes, the flag
 * This_Page_Load_First stays true. The control values set during load raise change events, and
 * those reach Search_Takhfif, which returns early while the flag is set. Search_Takhfif rebuilds
 * Where_Querey from the checked filters on every change and replaces dtTakhfif, the table shared
 * by the grid, the refresh path and the delete path. Deletion runs several data-class calls and
 * then commits, or rolls back, the shared transaction held in DataLayer.DataAccessLayer.objTrans.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using static System.Net.Mime.MediaTypeNames;
using DevComponents.DotNetBar.Controls;
using CrystalDecisions.CrystalReports.Engine;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Forosh_Bzy
{
    public partial class itmList_Takhfif_Dore : Form
    {
        /// <summary>
        /// Used both for free-form select queries and for deleting the main row by
        /// _ID_tbl_Tkhfif_Dor.
        /// </summary>
        tbl_Tkhfif_Dor_Class takhfif_class = new tbl_Tkhfif_Dor_Class();
        tbl_Aglm_Tkhfif_Dor_Class aglam_takhfif_class = new tbl_Aglm_Tkhfif_Dor_Class();
        tbl_Files_F_Class files_F_class = new tbl_Files_F_Class();
        ShamsiDate Shamsi_Date = new ShamsiDate();
        tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// The table bound to dg. Check_Buttons_Enable and Search_Takhfif replace it with a new
        /// instance, so the grid must be rebound to it after each replacement.
        /// </summary>
        DataTable dtTakhfif = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table, reused for the total-count query and for the existence checks before edit
        /// and delete.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Readable summary of the active filters, built in step with Where_Querey and cleared at
        /// the start of every search.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// SQL filter fragment. The first condition opens with " where(" and each later one is
        /// appended with " AND(".
        /// </summary>
        private string Where_Querey = "";
        /// <summary>
        /// Guards Search_Takhfif and Check_Buttons_Enable while the load handler sets control
        /// values whose change events would otherwise run queries too early.
        /// </summary>
        private bool This_Page_Load_First = true;

        public itmList_Takhfif_Dore()
        {
            InitializeComponent();
        }

        private void itmList_Takhfif_Dore_Load(object sender, EventArgs e)
        {
            try
            {
                // Each assignment in this block raises a change event. Handlers that reach
                // Search_Takhfif return at once because This_Page_Load_First is still true.
                cmbSearch.SelectedIndex = 0;
                // Only the designer columns are shown. They pick their values from query columns
                // through DataPropertyName, so renaming a query column empties that grid column.
                dg.AutoGenerateColumns = false;

                TDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                // Keeps the first four characters (the year) of the fiscal-year end. For a Shamsi
                // string in the mask's yyyy/mm/dd shape, Substring(5, 5) keeps the mm/dd part
                // after the first slash. If that string is shorter than ten characters, this
                // throws and the catch shows the message.
                TDate2.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + Shamsi_Date.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);

                // Runs while the flag is still true, because binding and selecting the first user
                // raises cmbUser_SelectedIndexChanged.
                Load_Cmb_User();

                // The flag must be cleared first; otherwise Check_Buttons_Enable returns without
                // loading the full list.
                This_Page_Load_First = false;
                Check_Buttons_Enable();

                // Bound after Check_Buttons_Enable, since that call replaced dtTakhfif; binding
                // earlier would leave the grid on the old, empty table.
                dg.DataSource = dtTakhfif;

                // An aggregate count always returns one row, so Rows[0] exists. This total ignores
                // any filter.
                dtSearch = takhfif_class.select("select count(ID_tbl_Tkhfif_Dor) as Count from tbl_Tkhfif_Dor");
                LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();

            }
            catch (Exception error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Besides setting button states, reloads the whole unfiltered list into dtTakhfif but does
        /// not rebind dg, so callers must set dg.DataSource afterwards. Edit, print and export are
        /// enabled only when rows exist. Without the save/edit permission, new, edit and the whole
        /// grid are disabled.
        /// </summary>
        private void Check_Buttons_Enable()
        {
            if (This_Page_Load_First) return;

            // With the inner join, a discount row whose ID_tbl_Users has no match in tbl_Users is
            // left out. Ordering by ID descending puts the newest records first.
            dtTakhfif = takhfif_class.select(@"select tbl_Tkhfif_Dor.*,Username from tbl_Tkhfif_Dor 
                                               inner join tbl_Users on tbl_Tkhfif_Dor.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                               order by ID_tbl_Tkhfif_Dor desc");
            if (dtTakhfif.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnPrint_List.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
            // A null row from GetUserPermission is treated as "permission not granted".
            DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTakhfif_Dore_Save_Edit");
            if (dr == null)
            {
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
                dg.Enabled = false;
            }
        }

        /// <summary>
        /// Binds every user. ValueMember is the user ID, which Search_Takhfif reads through
        /// SelectedValue. With an empty user table, selecting index 0 throws and the catch shows
        /// the message.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                dtUsers = takhfif_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Applies up to three independent filters, in the fixed order title, user, date. For
        /// example, title text abc plus user ID 3 gives " where(Title_Tkhfif_Dor LIKE N'%abc%')
        /// AND(tbl_Tkhfif_Dor.ID_tbl_Users=3)".
        /// </summary>
        private void Search_Takhfif()
        {
            if (This_Page_Load_First) return;

            try
            {
                // Cleared so that conditions from the previous search never carry over.
                Report_Query_Persian_Conditions = "";
                Where_Querey = "";

                // Blank or whitespace-only text adds no title condition. cmbSearch holds a single
                // item, so index 0 is the only case.
                if (TSearch1.Text.Trim() != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            // Single quotes are doubled so a title containing an apostrophe stays
                            // inside the N'...' literal. The trimmed text is matched anywhere in
                            // the title.
                            Where_Querey = " where(Title_Tkhfif_Dor LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }
                if (chkUser.Checked)
                {
                    if (Where_Querey == "")
                    {
                        // Parsing and re-printing the selected value ensures only an integer
                        // enters the clause. If SelectedValue is null or not numeric, this throws
                        // and the catch resets the form to the full list.
                        Where_Querey = " where(tbl_Tkhfif_Dor.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey = Where_Querey + " AND(tbl_Tkhfif_Dor.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " - کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                // Dt_C_Tkhfif_Dor is compared against text literals. With zero-padded yyyy/mm/dd
                // values, text order matches calendar order. Each keystroke in TDate1 or TDate2
                // reruns this, so half-typed masked dates are also sent.
                if (chkDate.Checked)
                {
                    if (Where_Querey == "")
                    {
                        Where_Querey = " where(Dt_C_Tkhfif_Dor BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = " تاریخ تعریف از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey = Where_Querey + " AND(Dt_C_Tkhfif_Dor BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " -  تاریخ تعریف از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                }


                // With no active filter, the form falls back to the full list, and lblTotal_Search
                // shows 0 instead of the full count. The search-result label therefore reflects
                // filtered queries only.
                if (Where_Querey == "")
                {
                    Check_Buttons_Enable();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey != "")
                {
                    dtTakhfif = takhfif_class.select(@"select tbl_Tkhfif_Dor.*,Username from tbl_Tkhfif_Dor 
                                                       inner join tbl_Users on tbl_Tkhfif_Dor.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                       " + Where_Querey + " order by ID_tbl_Tkhfif_Dor desc");
                    lblTotal_Search.Text = dtTakhfif.Rows.Count.ToString();

                }

                // Rebinding is needed in both branches, because both replaced dtTakhfif.
                dg.DataSource = dtTakhfif;


                // The filtered branch does not pass through Check_Buttons_Enable, so the button
                // states are recomputed here from the current result. On a missing permission this
                // path disables new and edit but leaves dg enabled.
                if (dtTakhfif.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTakhfif_Dore_Save_Edit");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // On any failure, the filters are cleared and the full list is reloaded and
                // rebound, so the grid never stays on a partial result.
                Where_Querey = "";
                Report_Query_Persian_Conditions = "";

                Check_Buttons_Enable();
                dg.DataSource = dtTakhfif;
                lblTotal_Search.Text = "0";

                FarsiMessageBox.MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            // Every filter control routes to Search_Takhfif, so the grid updates on each change,
            // with no separate search button.
            Search_Takhfif();
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The user combo is usable only while its filter is checked. Unchecking it drops the
            // user condition on the rerun search.
            if (chkUser.Checked) cmbUser.Enabled = true;
            else cmbUser.Enabled = false;
            Search_Takhfif();
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Takhfif();
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                // The date boxes are editable only while the date filter is active.
                TDate1.Enabled = true;
                TDate2.Enabled = true;
            }
            else
            {
                TDate1.Enabled = false;
                TDate2.Enabled = false;
            }
            Search_Takhfif();
        }

        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Takhfif();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Takhfif();
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes a 1-based row number into column 0 (clmRadif) on every format pass. The
            // numbering follows the current row order after sorts and removals without being
            // stored in the data.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Acts only when the selected cell is in the clmDel column. With CellSelect mode and
        /// MultiSelect off, that is the clicked cell. Clicks on other cells do nothing except close
        /// the connection in finally.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    if (dg["clmDel", dg.CurrentRow.Index].Selected)
                    {
                        DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTakhfif_Dore_Del");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف تخفیف دوره ای را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Deletion goes ahead only when the dialog returns DialogResult.No. The
                        // custom box's caption arguments decide which button returns that value.
                        DialogResult MsgBoxResult = FarsiMessageBox.MsgBox.ShowMessage(0, "تخفیف دوره ای مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (MsgBoxResult == DialogResult.No)
                        {
                            // Re-reads the ID so a record already removed by another form is
                            // reported, not deleted a second time.
                            dtSearch = takhfif_class.select("select ID_tbl_Tkhfif_Dor from tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=" + dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تخفیف دوره ای توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Dependent file rows and item rows keyed by this ID are removed
                            // before the tbl_Tkhfif_Dor row itself. Each call reports failure by
                            // returning false, and the empty exception thrown then sends control
                            // to the rollback in the catch.
                            files_F_class._ID_tbl_F = long.Parse(dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString());
                            files_F_class._Type_tbl_F = "tbl_Tkhfif_Dor";
                            if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();

                            aglam_takhfif_class._ID_tbl_Tkhfif_Dor = long.Parse(dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString());
                            if (!aglam_takhfif_class.Delete_By_ID_tbl_Tkhfif_Dor_Taransaction()) throw new Exception();

                            takhfif_class._ID_tbl_Tkhfif_Dor = long.Parse(dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString());
                            if (!takhfif_class.Delete_Taransaction()) throw new Exception();

                            // The log text is read from the grid cells before the row is removed
                            // from the grid. The deleting user comes from the first row of
                            // dtPermissionUser.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف تخفیف دوره ای*" + Environment.NewLine;
                            log_class._Log_Description += "عنوان : " + dg["Title_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ شروع : " + dg["Frm_Dt_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ پایان : " + dg["End_Dt_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "نوع تخفیف : " + dg["Typ_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "مبلغ/درصد : " + dg["Mgdar_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dg["Username", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();

                            log_class._Form_Name = "فرم لیست تخفیف دوره ای";
                            if (!log_class.insert1()) throw new Exception();

                            // Commits only after all four calls succeed. objTrans is then set to
                            // null so the catch's null check, and later code, see no open
                            // transaction.
                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;


                            // The total is decremented locally rather than re-counted. The label
                            // must hold a number, or the parse throws after the commit.
                            LCount_Rasid.Text = (long.Parse(LCount_Rasid.Text.Trim()) - 1).ToString();
                            lblTotal_Search.Text = "0";

                            // Removes the clicked row from the grid. Check_Buttons_Enable then
                            // recomputes button states from a fresh full query.
                            DataGridViewRow row_delete = dg.Rows[e.RowIndex];
                            dg.Rows.Remove(row_delete);
                            Check_Buttons_Enable();
                        }
                    }
                }
            }
            catch (Exception error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only when a transaction is still open, that is, when a step failed
                // before the commit.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every click, including clicks that only selected a cell.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Same flow as btnEdit_Click: check the permission, confirm the row still exists, open
        /// frmTakhfif_Dore on its ID, then copy the stored values back into the current grid row.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTakhfif_Dore_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش تخفیف دوره ای را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = takhfif_class.select("select ID_tbl_Tkhfif_Dor from tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=" + dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تخفیف دوره ای توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmTakhfif_Dore frm = new frmTakhfif_Dore(long.Parse(dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString()));
                    // Show does not wait for the form to close, so the re-read on the next lines
                    // reflects the record as stored when the edit form opens.
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();

                    dtSearch = takhfif_class.select("select * from tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=" + dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString());
                    // If the record is gone by now, its grid row is dropped and the button states
                    // are refreshed.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DataGridViewRow row_delete = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(row_delete);
                        Check_Buttons_Enable();
                        return;
                    }

                    // Only these six fields are copied back. Username and the hidden ID keep their
                    // earlier values.
                    dg["Title_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Title_Tkhfif_Dor"].ToString();
                    dg["Frm_Dt_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Frm_Dt_Tkhfif_Dor"].ToString();
                    dg["End_Dt_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["End_Dt_Tkhfif_Dor"].ToString();
                    dg["Typ_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Typ_Tkhfif_Dor"].ToString();
                    dg["Mgdar_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Mgdar_Tkhfif_Dor"].ToString();
                    dg["St_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["St_Tkhfif_Dor"].ToString();

                }
            }
            catch (Exception error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // ID 0 opens the editor for a new record. The refresh right after reloads the full
            // list, discarding any active filter.
            frmTakhfif_Dore frm = new frmTakhfif_Dore(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();

            btnRefresh_Click(null, null);
        }

        /// <summary>
        /// Works on dg.CurrentRow, whatever cell is selected. F6 also reaches it through the
        /// KeyDown handler when the button is enabled.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTakhfif_Dore_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش تخفیف دوره ای را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = takhfif_class.select("select ID_tbl_Tkhfif_Dor from tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=" + dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تخفیف دوره ای توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }


                    frmTakhfif_Dore frm = new frmTakhfif_Dore(Int64.Parse(dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();

                    dtSearch = takhfif_class.select("select * from tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=" + dg["ID_tbl_Tkhfif_Dor", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DataGridViewRow row_delete = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(row_delete);
                        Check_Buttons_Enable();
                        return;
                    }

                    dg["Title_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Title_Tkhfif_Dor"].ToString();
                    dg["Frm_Dt_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Frm_Dt_Tkhfif_Dor"].ToString();
                    dg["End_Dt_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["End_Dt_Tkhfif_Dor"].ToString();
                    dg["Typ_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Typ_Tkhfif_Dor"].ToString();
                    dg["Mgdar_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Mgdar_Tkhfif_Dor"].ToString();
                    dg["St_Tkhfif_Dor", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["St_Tkhfif_Dor"].ToString();

                }
            }
            catch (Exception error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Receives 1 from p1_Click and 2 from p2_Click.
        /// </summary>
        private void Printt(int indexx)
        {
        }

        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }



        /// <summary>
        /// Reloads the unfiltered list and the total count while the filter checkboxes keep their
        /// state. Called by btnNew_Click and by F5.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
            dg.DataSource = dtTakhfif;

            dtSearch = takhfif_class.select("select count(ID_tbl_Tkhfif_Dor) as Count from tbl_Tkhfif_Dor");
            LCount_Rasid.Text = dtSearch.Rows[0]["Count"].ToString();
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {

        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            // The tooltip texts name the same keys that itmList_Takhfif_Dore_KeyDown handles.
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست تخفیف دوره ای Ctrl+E", btnExport_Excel);
        }

        private void btnImport_Excel_Riz_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل ریز تخفیف دوره ای", btnImport_Excel_Riz);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست تخفیف دوره ای Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys arrive even while a child control has
        /// focus. Each shortcut except Escape and F5 also requires its button to be enabled, so
        /// permission and empty-list checks apply to the keys as well. Control.ModifierKeys ==
        /// Keys.Control matches only when Ctrl is held without Shift or Alt.
        /// </summary>
        private void itmList_Takhfif_Dore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled)
            {
                btnNew_Click(null, null);
            }
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled)
            {
                btnEdit_Click(null, null);
            }
            else if (e.KeyCode == Keys.F5)
            {
                btnRefresh_Click(null, null);
            }
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
            {
                btnExport_Excel_Click(null, null);
            }
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled)
            {
                btnPrint_List_Click(null, null);
            }
        }

        private void itmList_Takhfif_Dore_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the two tables the form replaced during its lifetime.
            dtTakhfif.Dispose();
            dtSearch.Dispose();
        }

    }
}
