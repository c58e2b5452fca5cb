/*
 * Shows the installment records of the active fiscal year in a grid, lets the user narrow them by
 * one search field, the creating user and a start-date range, and opens, prints or deletes the
 * selected record. Every filter control calls Search_Factor_Kharid, which rebuilds a WHERE
 * fragment from the current control values and reloads dtGest through the Proc_tbl_G1 "List" call;
 * with no filter, CheckButton_Enabled reloads the full list instead. The First_Load_CmbUser flag
 * stops searches while the form is loading, until the user list is bound. Deleting a record first
 * gives its amount back to the invoice it was created from, then writes a log entry and deletes
 * detail and header rows on the shared DataAccessLayer transaction before committing it.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using FarsiMessageBox;
using EvlaLix.Reports;
using DataLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest_List : Form
    {
        /// <summary>
        /// Data-access helpers reused by every handler; the same instances carry property values
        /// from one call to the next, for example the _ID_tbl_G1 and _ID_tbl_FF values set just
        /// before an Update or Delete call.
        /// </summary>
        tbl_G1_Class gest1_class = new tbl_G1_Class();
        tbl_G2_Class gest2_class = new tbl_G2_Class();
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        tbl_F_Kh factor_Kharid_class = new tbl_F_Kh();
        tbl_BB_Class factor_Bargasht_AZ_Kharid_class = new tbl_BB_Class();
        tbl_FF_Class factor_Forosh_class = new tbl_FF_Class();
        tbl_FBB_Class factor_Bargasht_AZ_Forosh_class = new tbl_FBB_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();

        /// <summary>
        /// dtSearch is scratch space that each check overwrites, dtGest is the table the grid and
        /// the print report read, and dtUsers feeds the user combo box.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtGest = new DataTable();
        DataTable dtUsers = new DataTable();

        /// <summary>
        /// Report_Query_Persian_Conditions holds a readable summary of the active filter for the
        /// printed report; Where_Querey holds the SQL fragment built from the same filter, and both
        /// are rebuilt from empty on every search.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        string Where_Querey = "";
        /// <summary>
        /// Starts true so that TextChanged and CheckedChanged events raised while Load sets TDate1
        /// and TDate2 return at once; Load_Cmb_User sets it to false, and FormClosed sets it back
        /// to true.
        /// </summary>
        bool First_Load_CmbUser = true;

        public frmGest_List()
        {
            // Creates the designer controls; the grid columns are bound by DataPropertyName, so
            // the result set must supply columns with those names.
            InitializeComponent();
        }

        private void frmGest_List_Load(object sender, EventArgs e)
        {
            try
            {
                // Turned off so that only the designer columns appear and hidden ones such as
                // ID_tbl_G1 stay available for the code to read.
                dgGest.AutoGenerateColumns = false;
                // Raises cmbSearch_SelectedIndexChanged, which shows txt1 and hides the
                // upper-bound box for the code search.
                cmbSearch.SelectedIndex = 0;
                // The date range starts at the fiscal-year start; assigning Text raises
                // TDate1_TextChanged, whose search returns because the user list is not loaded
                // yet.
                this.TDate1.Text = GlobalVars.Global_BeginDate_SalMaly;
                // Builds the upper date from the year of the fiscal-year end plus month and day
                // from today's Shamsi date; for a converted date like 1402/07/15, Substring(5,5)
                // gives 07/15.
                this.TDate2.Text = GlobalVars.Global_EndDate_SalMaly.Substring(0,4) + tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);
                // Must run before CheckButton_Enabled, because that method does nothing while
                // First_Load_CmbUser is still true.
                Load_Cmb_User();

                // Loads the full unfiltered list into dtGest and sets the buttons from its row
                // count; the grid is bound on the next line because that method replaces dtGest
                // with a new table.
                CheckButton_Enabled();
                dgGest.DataSource = dtGest;
                //*******************************************************
                dtSearch = gest1_class.select("select count(ID_tbl_G1) as Count_Gest,sum(J_G1) as jam from tbl_G1 " +
                                                    "where tbl_G1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // Count and sum cover every installment of the fiscal year, not just the rows the
                // current filter shows.
                lblTotal.Text = dtSearch.Rows[0]["Count_Gest"].ToString();
                lblMablagh.Text = dtSearch.Rows[0]["jam"].ToString();
                //*******************************************************
                if (GlobalVars.userr_class.GetUserPermission("itmTagsit_Save_Edit") == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }
                if (GlobalVars.userr_class.GetUserPermission("itmTagsit_List_Print") == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }
                //*********************
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", this.Name);
                // If a closing document of type Ekhtetamye exists for this fiscal year, no new
                // installment may be added; returning here skips the second check because btnNew
                // is already off.
                if (dtSearch.Rows.Count > 0)
                {
                    this.btnNew.Enabled = false;
                    return;
                }
                // Same rule for a document closing the profit-and-loss accounts.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", this.Name);
                if (dtSearch.Rows.Count > 0)
                {
                    this.btnNew.Enabled = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any load failure is shown in the shared Farsi message box, and the form stays
                // open with whatever had already loaded.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Reloads the unfiltered list into the dtGest field without rebinding the grid, so every
        /// caller has to set dgGest.DataSource afterwards to show it.
        /// </summary>
        private void CheckButton_Enabled()
        {
            try
            {
                // Skipped during form load; Load calls it again once the user list is bound.
                if (First_Load_CmbUser == true) return;

                Report_Query_Persian_Conditions = "";
                dtGest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "List", 0, GlobalVars.Global_ID_tbl_SalMaly, "", this.Name);
                // With no rows, Edit, Delete, Export and Print are turned off so the handlers
                // never read CurrentRow on an empty grid.
                if (dtGest.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDel.Enabled = true;
                    btnExport_Excel.Enabled = true;
                    btnPrint_List.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }
                // Permissions are applied after the row-count rule, so a user without rights keeps
                // these buttons off even when rows exist.
                if (GlobalVars.userr_class.GetUserPermission("itmTagsit_Save_Edit") == null) btnEdit.Enabled = false;
                if (GlobalVars.userr_class.GetUserPermission("itmTagsit_List_Print") == null) { btnExport_Excel.Enabled = false; btnPrint_List.Enabled = false; }
                // The search-result counter is reset because this is the unfiltered view.
                lblTotal_Search.Text = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Fills cmbUser with every row of tbl_Users for the creator filter; the display member is
        /// the user name and the value member is the numeric ID.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                //بارگزاری لیست کاربران برای جستجو
                dtUsers = gest1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // Selects the first user so SelectedValue is set before chkUser can be ticked;
                // this throws if tbl_Users is empty, and then the catch below leaves the flag true
                // and searches stay disabled.
                cmbUser.SelectedIndex = 0;
                First_Load_CmbUser = false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs on every keystroke or check change: builds one clause for the chosen search field,
        /// adds user and date clauses with AND, then queries and rebinds the grid.
        /// </summary>
        private void Search_Factor_Kharid()
        {
            try
            {
                if (First_Load_CmbUser == true) return;

                Report_Query_Persian_Conditions = "";
                Where_Querey = "";

                // An empty txt1 adds no field clause, so only the user and date filters can apply.
                if (txt1.Text.Trim() != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            // Single quotes in the typed text are doubled before they go into the
                            // LIKE literal; the Unicode N prefix is used for the text columns in
                            // the next cases.
                            Where_Querey = "AND(N_G LIKE '%" + txt1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = this.cmbSearch.Text + " : " + this.txt1.Text.Trim();
                            break;
                        case 1:
                            Where_Querey = "AND(Name_TarafHesab LIKE N'%" + txt1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = this.cmbSearch.Text + " : " + this.txt1.Text.Trim();
                            break;
                        case 2:
                            Where_Querey = "AND(Dsc_G1 LIKE N'%" + txt1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = this.cmbSearch.Text + " : " + this.txt1.Text.Trim();
                            break;
                        case 3:
                            Where_Querey = "AND(Type_G1 LIKE N'%" + txt1.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = this.cmbSearch.Text + " : " + this.txt1.Text.Trim();
                            break;
                        case 4:
                            // When the upper bound is empty, "0" is written into txt2; that
                            // assignment raises txt2_TextChanged, which runs this same search once
                            // more before this call continues.
                            if (this.txt2.Text.Trim() == "") this.txt2.Text = "0";
                            // Both bounds are parsed as decimal and written with the invariant
                            // culture so the SQL literal uses a dot; for 1000 to 5000 the clause
                            // is AND(J_G1 BETWEEN 1000 AND 5000), and text that is not a number
                            // throws and lands in the catch.
                            Where_Querey = "AND(J_G1 BETWEEN " + decimal.Parse(txt1.Text.Trim()).ToString(CultureInfo.InvariantCulture) + " AND " + decimal.Parse(txt2.Text.Trim()).ToString(CultureInfo.InvariantCulture) + ")";
                            Report_Query_Persian_Conditions = this.cmbSearch.Text + " : " + this.txt1.Text.Trim() + " تا " + this.txt2.Text.Trim();
                            break;
                    }
                }
                // Each optional filter starts a fresh clause when nothing came before it,
                // otherwise it is appended, so for Ali with user 3 the fragment becomes
                // AND(Name_TarafHesab LIKE N'%Ali%')AND(tbl_G1.ID_tbl_Users=3).
                if (chkUser.Checked == true)
                {
                    if (Where_Querey == "")
                    {
                        Where_Querey = "AND(tbl_G1.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey = Where_Querey + "AND(tbl_G1.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                // Dates are compared as strings; fixed-width yyyy/mm/dd text from the mask sorts
                // the same way as the dates themselves, which is why BETWEEN works on them.
                if (chkDate.Checked == true)
                {
                    if (Where_Querey == "")
                    {
                        Where_Querey = "AND(Date_S_G1 BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = "تاریخ ایجاد قسط از : " + this.TDate1.Text + "تا : " + this.TDate2.Text;
                    }
                    else if (Where_Querey != "")
                    {
                        Where_Querey = Where_Querey + "AND(Date_S_G1 BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ ایجاد قسط از : " + this.TDate1.Text + "تا : " + this.TDate2.Text;
                    }
                }

                // With no filter at all, the full list is reloaded instead of running a filtered
                // query.
                if (Where_Querey == "")
                {
                    CheckButton_Enabled();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey != "")
                {
                    // The ordering suffix, marked by "@", is added only for a filtered query, so
                    // the newest installments come first.
                    Where_Querey += "@ order by ID_tbl_G1 desc";
                    dtGest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "List", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey, this.Name);
                    lblTotal_Search.Text = dtGest.Rows.Count.ToString();
                }
                // Rebinding here covers both branches, since each one put a new table into dtGest.
                dgGest.DataSource = dtGest;
                if (dtGest.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnExport_Excel.Enabled = true;
                    btnPrint_List.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }
                // Permissions are reapplied after the row-count rule, for the same reason as in
                // CheckButton_Enabled.
                if (GlobalVars.userr_class.GetUserPermission("itmTagsit_Save_Edit") == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }
                if (GlobalVars.userr_class.GetUserPermission("itmTagsit_List_Print") == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On any failure, such as a bad amount or a database error, the filter summary is
                // dropped and the grid goes back to the full list before the message is shown.
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled();
                dgGest.DataSource = dtGest;
                lblTotal_Search.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Indexes 0 to 3 are text searches that use only txt1; index 4 is the amount range, which
        /// also shows txt2 and its label. Both boxes are cleared so a value typed for one field is
        /// not applied to another.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbSearch.SelectedIndex == 0 || cmbSearch.SelectedIndex == 1 || cmbSearch.SelectedIndex == 2 || cmbSearch.SelectedIndex==3)
                {
                    txt1.Text = "";
                    txt2.Text = "";
                    txt1.Visible = true;
                    txt2.Visible = false;
                    lbl2_Search.Visible = false;
                }
                else if (cmbSearch.SelectedIndex == 4)
                {
                    txt1.Text = "";
                    txt2.Text = "";
                    txt1.Visible = true;
                    txt2.Visible = true;
                    lbl2_Search.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Filtering is live: each change to the search text reruns the query.
        /// </summary>
        private void txt1_TextChanged(object sender, EventArgs e)
        {
            Search_Factor_Kharid();
        }
        private void txt2_TextChanged(object sender, EventArgs e)
        {
            Search_Factor_Kharid();
        }
        /// <summary>
        /// During form load no search is run; afterwards the search reads chkUser.Checked directly,
        /// so turning cmbUser on after it does not change the result.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (First_Load_CmbUser == false) Search_Factor_Kharid();
            if (chkUser.Checked == true) cmbUser.Enabled = true;
            else cmbUser.Enabled = false;
        }
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // The search runs before the date boxes are turned on, which is fine because it reads
            // chkDate.Checked, not the boxes' Enabled state.
            Search_Factor_Kharid();
            if (chkDate.Checked == true)
            {
                TDate1.Enabled = true;
                TDate2.Enabled = true;
            }
            else
            {
                TDate1.Enabled = false;
                TDate2.Enabled = false;
            }
        }
        /// <summary>
        /// Every typed character reruns the search, including a half-typed date, which is compared
        /// as plain text.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Factor_Kharid();
        }
        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Factor_Kharid();
        }

        /// <summary>
        /// A double-click on a data row opens the installment editor after the same guards
        /// btnEdit_Click uses, plus a permission check; clicks on the header row (RowIndex -1) are
        /// ignored.
        /// </summary>
        private void dgGest_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgGest.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                //اگر دسترسی به ویرایش تقسیط نداشت
                if (dgGest.Rows.Count > 0)
                {
                    if (GlobalVars.userr_class.GetUserPermission("itmTagsit_Save_Edit") == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش تقسیط را ندارد", "!خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    
                    //بررسی حذف نشدن اقساط توسط دیگران
                    dtSearch = gest1_class.select("select ID_tbl_G1 from tbl_G1 where ID_tbl_G1=" + dgGest["ID_tbl_G1", dgGest.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".قسط انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //اگر سال مالی انتخاب شده در سال مالی فعال نباشد
                    if (GlobalVars.Global_ID_tbl_SalMaly != int.Parse(this.dgGest["ID_tbl_SalMaly", this.dgGest.CurrentRow.Index].Value.ToString()))
                    {
                        MsgBox.ShowMessage(0, ".برای ویرایش قسط به سال مالی مربوط به خود وارد شوید", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Passes the installment ID, the name and ID of the source table it was
                    // created from, and this form's name; the editor is modeless, so this grid is
                    // not refreshed when it closes, and F5 reloads it.
                    frmGest frmGest_New = new frmGest(long.Parse(dgGest["ID_tbl_G1", dgGest.CurrentRow.Index].Value.ToString()),
                        dgGest["Created_By_Tb_N_G1", dgGest.CurrentRow.Index].Value.ToString(), long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString()), this.Name);
                    frmGest_New.Owner = Open_Forms.main_frm;
                    frmGest_New.Show();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs for every painted cell: writes the 1-based row number into column 0 and shows the
        /// amount column with thousands separators.
        /// </summary>
        private void dgGest_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                this.dgGest.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == dgGest["J_G1", e.RowIndex].ColumnIndex)
                {
                    // Only the displayed value changes; for 1250000 the cell shows 1,250,000 while
                    // the underlying value stays numeric. Null or empty amounts are left as they
                    // are.
                    if (e.Value != null && e.Value.ToString() != string.Empty) e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens an empty editor (ID 0, no source table) as a modeless window, then reloads and
        /// rebinds the list at once, before anything can be saved.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmGest frm = new frmGest(0,"" , 0, "frmFactor_List");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
            CheckButton_Enabled();
            this.dgGest.DataSource = dtGest;
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the current row, which CellSelect mode and MultiSelect=false limit to one
                // row.
                if (dgGest.Rows.Count > 0)
                {
                    //بررسی حذف نشدن اقساط توسط دیگران
                    dtSearch = gest1_class.select("select ID_tbl_G1 from tbl_G1 where ID_tbl_G1=" + dgGest["ID_tbl_G1", dgGest.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".قسط انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //اگر سال مالی انتخاب شده در سال مالی فعال نباشد
                    if (GlobalVars.Global_ID_tbl_SalMaly != int.Parse(this.dgGest["ID_tbl_SalMaly", this.dgGest.CurrentRow.Index].Value.ToString()))
                    {
                        MsgBox.ShowMessage(0, ".برای ویرایش قسط به سال مالی مربوط به خود وارد شوید", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmGest frmGest_New = new frmGest(long.Parse(dgGest["ID_tbl_G1", dgGest.CurrentRow.Index].Value.ToString()), 
                        dgGest["Created_By_Tb_N_G1", dgGest.CurrentRow.Index].Value.ToString(), long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString()), this.Name);
                    frmGest_New.Owner = Open_Forms.main_frm;
                    frmGest_New.Show();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Deletes the selected installment. All checks run before any write: fiscal year not
        /// closed, profit-and-loss accounts not closed, delete permission, confirmation, row still
        /// present, no payments recorded, same fiscal year.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if(dgGest.Rows.Count>0)
            {
                try
                {
                    //*************************************
                    //بررسی باز بودن سال مالی
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", this.Name);
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", this.Name);
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //اگر کاربر وارد شده دارای دسترسی به حذف قسط نباشد
                    if (GlobalVars.userr_class.GetUserPermission("itmTagsit_Del") == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف تقسیط را ندارد", "!خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //-------------------------
                    DialogResult Mydialogresult = MsgBox.ShowMessage(0, "قسط مورد نظر حذف می شود، مایل به ادامه عملیات می باشید ؟", "پرســـش؟", "خیر", "بله", "انصراف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (Mydialogresult == DialogResult.Yes) return;
                    //بررسی حذف نشدن قسط توسط دیگران
                    dtSearch = gest1_class.select("select ID_tbl_G1 from tbl_G1 where ID_tbl_G1=" + dgGest["ID_tbl_G1", dgGest.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".قسط انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Any detail row in tbl_G2 with a nonzero ID_tbl_D_P_A counts as a recorded
                    // payment, and such installments cannot be deleted.
                    dtSearch = gest1_class.select("select ID_tbl_D_P_A from tbl_G2 where ID_tbl_D_P_A!=0 and ID_tbl_G1=" + dgGest["ID_tbl_G1", dgGest.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "!پرداختی/پرداختی برای این تقسیط صورت گرفته است، امکان حذف اقساط وجود ندارد", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //------------------------
                    if (GlobalVars.Global_ID_tbl_SalMaly != int.Parse(this.dgGest["ID_tbl_SalMaly", this.dgGest.CurrentRow.Index].Value.ToString()))
                    {
                        MsgBox.ShowMessage(0, ".برای ویرایش قسط به سال مالی مربوط به خود وارد شوید", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Installments created from a purchase invoice need no change to the source
                    // invoice.
                    if (dgGest["Created_By_Tb_N_G1", dgGest.CurrentRow.Index].Value.ToString() == "tbl_F_Kh")
                    {
                        //هیچ عملیاتی نیازی نیست*******
                    }
                    // For a purchase-return invoice, the installment amount is added back to
                    // BAG_BB and the invoice's link to the installment is cleared by setting
                    // ID_tbl_G1 to 0. Example: BAG_BB 200000 and J_G1 1,500,000 (commas removed)
                    // give 1700000.
                    if (dgGest["Created_By_Tb_N_G1", dgGest.CurrentRow.Index].Value.ToString() == "tbl_BB")
                    {
                        //محاسبه مبلغ باقیمانده مکسوز عنه در فاکتور برگشت از خرید و به روز رسانی مقدار جدید مکسوزعنه
                        dtSearch = gest1_class.select("select BAG_BB from tbl_BB where ID_tbl_BB=" + long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        // The database value is read with Rows[0], so it assumes the source
                        // invoice still exists in the active fiscal year; otherwise this throws
                        // and the catch rolls back.
                        factor_Bargasht_AZ_Kharid_class._BAG_BB = double.Parse(dtSearch.Rows[0]["BAG_BB"].ToString()) + double.Parse(dgGest["J_G1", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString());
                        factor_Bargasht_AZ_Kharid_class.Update_BAG_BB();
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_G1 = 0;
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString());
                        factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_G1();
                    }
                    // Same restoration for a sales invoice, using BG_F.
                    if (dgGest["Created_By_Tb_N_G1", dgGest.CurrentRow.Index].Value.ToString() == "tbl_FF")
                    {
                        //محاسبه مبلغ باقیمانده مکسوز عنه در فاکتور و به روز رسانی مقدار جدید مکسوزعنه
                        dtSearch = gest1_class.select("select BG_F from tbl_FF where ID_tbl_FF=" + long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        factor_Forosh_class._BG_F = double.Parse(dtSearch.Rows[0]["BG_F"].ToString()) + double.Parse(dgGest["J_G1", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
                        factor_Forosh_class._ID_tbl_FF = long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString());
                        factor_Forosh_class.Update_BG_F();
                        factor_Forosh_class._ID_tbl_G1 = 0;
                        factor_Forosh_class._ID_tbl_FF = long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString());
                        factor_Forosh_class.Update_ID_tbl_G1();
                    }
                    // Same restoration for a sales-return invoice, using BG_FBB.
                    if (dgGest["Created_By_Tb_N_G1", dgGest.CurrentRow.Index].Value.ToString() == "tbl_FBB")
                    {
                        //محاسبه مبلغ باقیمانده مکسوز عنه در فاکتور برگشت از فروش و به روز رسانی مقدار جدید مکسوزعنه
                        dtSearch = gest1_class.select("select BG_FBB from tbl_FBB where ID_tbl_FBB=" + long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        factor_Bargasht_AZ_Forosh_class._BG_FBB = double.Parse(dtSearch.Rows[0]["BG_FBB"].ToString()) + double.Parse(dgGest["J_G1", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
                        factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString());
                        factor_Bargasht_AZ_Forosh_class.Update_BG_FBB();
                        factor_Bargasht_AZ_Forosh_class._ID_tbl_G1 = 0;
                        factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = long.Parse(dgGest["Created_By_Tb_I_G1", dgGest.CurrentRow.Index].Value.ToString());
                        factor_Bargasht_AZ_Forosh_class.Update_ID_tbl_G1();
                    }
                    //***************************************
                    log_class._Log_Description += "*حذف تقسیط*" + Environment.NewLine;
                    log_class._Log_Description += "کد تقسیط  : " + this.dgGest["N_G", this.dgGest.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "طرف حساب : " + this.dgGest["Name_TarafHesab", this.dgGest.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "مبلغ تقسیط : " + this.dgGest["J_G1", this.dgGest.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "تعداد اقساط : " + this.dgGest["Td_G1", this.dgGest.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "نوع تقسیط : " + this.dgGest["Type_G1", this.dgGest.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + this.dgGest["Username", this.dgGest.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Form_Name = "فرم لیست اقساط";
                    // A false result from insert1 becomes an exception so that the catch rolls
                    // back everything done so far.
                    if (log_class.insert1() == false) throw new System.Exception();

                    //-------------------
                    gest2_class._ID_tbl_G1 = long.Parse(dgGest["ID_tbl_G1", dgGest.CurrentRow.Index].Value.ToString());
                    // Detail rows are deleted before the header row, so the header is never
                    // removed while its installments still reference it.
                    if (gest2_class.Delete_By_ID_tbl_G1_Taransaction() == false) throw new System.Exception();
                    gest1_class._ID_tbl_G1= long.Parse(dgGest["ID_tbl_G1", dgGest.CurrentRow.Index].Value.ToString());
                    if (gest1_class.Delete_Taransaction() == false) throw new System.Exception();
                    
                    // Commits the shared transaction held in DataAccessLayer.objTrans, then
                    // disposes it and sets it to null so the next operation starts a new one.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;
                    //------------------------------------------------

                    lblTotal_Search.Text = "0";
                    // Totals are adjusted in place instead of requeried: the count drops by one
                    // and the sum drops by the row's amount, with commas removed before parsing.
                    lblTotal.Text = (long.Parse(lblTotal.Text.Trim()) - 1).ToString();
                    lblMablagh.Text = (double.Parse(lblMablagh.Text) - double.Parse(dgGest["J_G1", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();
                    // The row is removed from the grid only after the commit; CheckButton_Enabled
                    // then reloads dtGest to update the buttons but does not rebind the grid.
                    DataGridViewRow row = this.dgGest.Rows[this.dgGest.CurrentRow.Index];
                    this.dgGest.Rows.Remove(row);
                    CheckButton_Enabled();
                }
                catch (Exception ex)
                {
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // Rolls back only if a transaction is still open, since a failure during the
                    // checks happens before any write.
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;
                    }
                }
                finally { DataAccessLayer.con1.Close(); }
            }
        }

        /// <summary>
        /// Reloads the full list and the fiscal-year totals; the search controls keep their text,
        /// but the grid shows unfiltered rows until one of them changes.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            CheckButton_Enabled();
            this.dgGest.DataSource = dtGest;
            dtSearch = gest1_class.select("select count(ID_tbl_G1) as Count_Gest,sum(J_G1) as jam from tbl_G1 " +
                                                    "where tbl_G1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            lblTotal.Text = dtSearch.Rows[0]["Count_Gest"].ToString();
            lblMablagh.Text = dtSearch.Rows[0]["jam"].ToString();
        }
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            // Prints whatever dtGest holds (filtered or not) with the total amount and the filter
            // summary; "Gest_List" chooses the report layout, and ShowDialog blocks until the
            // preview closes.
            if (dtGest.Rows.Count > 0)
            {
                frmReport_Factor frmRpt_frt = new frmReport_Factor(dtGest, "چاپ لیست تقسیط ها", this.lblMablagh.Text,
                                                        Report_Query_Persian_Conditions, "Gest_List");
                frmRpt_frt.ShowDialog();
            }
        }
        /// <summary>
        /// The tooltips list the keyboard shortcuts that frmGest_List_KeyDown handles.
        /// </summary>
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست اقساط Ctrl+E", this.btnExport_Excel);
        }
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست اقساط Ctrl+P", this.btnPrint_List);
        }

        //**************************************
        private void frmGest_List_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the focused control does. Each
            // shortcut checks its button's Enabled state, so permission and row-count rules also
            // apply to the keyboard; the exact ModifierKeys match means Ctrl+Shift+N does nothing.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && this.btnNew.Enabled == true)
                btnNew_Click(null, null);
            if (e.KeyCode == Keys.F6 && this.btnEdit.Enabled == true)
                btnEdit_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.D && this.btnDel.Enabled == true)
                btnDel_Click(null, null);
            // Refresh has no enabled check and always works.
            if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && this.btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && this.btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Sets the load flag back and releases the three tables; the grid's binding is not
        /// cleared, so the form is not meant to be reused after closing.
        /// </summary>
        private void frmGest_List_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.First_Load_CmbUser = true;
            dtSearch.Dispose();
            dtGest.Dispose();
            dtUsers.Dispose();
        }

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
    }
}
