/*
 * Shows the debit and credit turnover of one account, in a form that can also be opened with no
 * account filled in. The constructor only stores what the caller passed. Load fills the user and
 * date filters, puts the account into the box that matches its chart level, and runs
 * btnSearch_Sarfasl_Click. The account boxes are filled only through modal search windows, which
 * exchange values with this form through GlobalVars. The rows of the last search are kept in dt,
 * which the print and Excel menus read, while the grid handlers format amounts and total the
 * ticked rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Reports;

namespace EvlaLix.Amaliyat_Maly
{
    /// <summary>
    /// The account turnover (گردش حساب): the fields its search pieces share, the constructor its
    /// callers use ("Sarfasl" or "tbl_Tld_Prj" with the account's name and code opens the turnover
    /// of that account; "" opens an empty search), the Load handler and the handlers of the account
    /// boxes, the grid, the print and export menus.
    /// </summary>
    public partial class frmGardesh
    {
        #region Fields
        /// <summary>
        /// The caller's kind of page and the account name and code it passed. Load reads them once,
        /// and an empty code leaves the form unfilled.
        /// </summary>
        private string Type_Call_Page = "";
        private string Name_Hesab_Call = "";
        private string Code_Hesab_Call = "";
        private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        /// <summary>
        /// The rows of the last search. The moein print, the summary print and the second Excel
        /// export read it, so they all use the same search.
        /// </summary>
        private DataTable dt = new DataTable();
        private DataTable dtSearch = new DataTable();
        private DataTable dtUsers = new DataTable();
        private string Where_Querey1 = "";
        private string Where_Querey2 = "";
        private string where_Sort = "";
        /// <summary>
        /// Passed unchanged to the report as its date text.
        /// </summary>
        private string Persian_Date_In_Where_Query = "";
        private string FullNameHesab_To_Send_SmsEmail_Boss = "";
        private string Str_Eftetahye = "";
        private string Str_Sod_Zyani = "";
        private string Str_Ekhtetamye = "";
        /// <summary>
        /// The table that owns the selected detail account. It is set by the caller, by the tbl_S2
        /// lookup in Load, or by the detail search window, and it is handed to every search window
        /// as Global_Type_Hesab.
        /// </summary>
        private string Name_tbl_Self_Hesab_S22 = "";
        #endregion

        public frmGardesh(string Type_Call_Page1, string Name_Hesab1, string Code_Hesab1, string Name_tbl_Self_Hesab1)
        {
            Type_Call_Page = Type_Call_Page1;
            Name_Hesab_Call = Name_Hesab1;
            Code_Hesab_Call = Code_Hesab1;
            Name_tbl_Self_Hesab_S22 = Name_tbl_Self_Hesab1;
            InitializeComponent();
        }

        private void frmGardesh_Load(object sender, EventArgs e)
        {
            try
            {
                dtUsers = s1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // The user and date filters start disabled, and chkUser and chkDate turn them on.
                // The dates already hold the fiscal year's bounds, so enabling them without
                // editing still covers the whole year.
                cmbUser.Enabled = false;
                TDate1.Text = GlobalVars.Global_BeginDate_SalMaly;
                TDate2.Text = GlobalVars.Global_EndDate_SalMaly;
                TDate1.Enabled = false;
                TDate2.Enabled = false;
                cmbSort.SelectedIndex = 0;
                cmbType_TarafHesab.SelectedIndex = 0;
                // With no code from the caller, the form waits for the user and runs no query.
                if (Code_Hesab_Call.Trim() == "") return;

                // A tbl_Tld_Prj account skips the chart lookup: it always goes to the detail box,
                // with the owner table fixed to tbl_Tld_Prj.
                if (Type_Call_Page == "tbl_Tld_Prj")
                {
                    Name_tbl_Self_Hesab_S22 = "tbl_Tld_Prj";
                    cmbName_Hesab_Sarfasl_Tafsil.Text = Name_Hesab_Call;
                    txtCode_Hesab_Sarfasl_Tafsil.Text = Code_Hesab_Call;
                }
                else
                {
                    // A chart account goes to the box of its level; any other code is a detail
                    // account of the table that holds it (cash box, bank account, ...).
                    dtSearch = s1_class.select("select Code_Level_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Code_Hesab_Call.Trim().Replace("'", "''") + "'");
                    // A code with no tbl_Sarfasl row counts as level 4. For example, a cash box
                    // code goes to the detail box just like a level-4 chart account.
                    int Level = dtSearch.Rows.Count > 0 ? int.Parse(dtSearch.Rows[0]["Code_Level_Sarfasl"].ToString()) : 4;
                    if (Level == 1) { cmbName_Hesab_Sarfasl_Group.Text = Name_Hesab_Call; txtCode_Hesab_Sarfasl_Group.Text = Code_Hesab_Call; }
                    else if (Level == 2) { cmbName_Hesab_Sarfasl_Koll.Text = Name_Hesab_Call; txtCode_Hesab_Sarfasl_Koll.Text = Code_Hesab_Call; }
                    else if (Level == 3) { cmbName_Hesab_Sarfasl_Moein.Text = Name_Hesab_Call; txtCode_Hesab_Sarfasl_Moein.Text = Code_Hesab_Call; }
                    else
                    {
                        // The owner table is looked up only when the caller passed none. The first
                        // tbl_S2 line with this detail code decides it, and with no such line
                        // tbl_Sarfasl is assumed.
                        if (Name_tbl_Self_Hesab_S22 == "")
                        {
                            dtSearch = s1_class.select("select top(1) Name_tbl_Self_Hesab_S2 from tbl_S2 where Code_Hst_S2=N'" + Code_Hesab_Call.Trim().Replace("'", "''") + "'");
                            Name_tbl_Self_Hesab_S22 = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString() : "tbl_Sarfasl";
                        }
                        cmbName_Hesab_Sarfasl_Tafsil.Text = Name_Hesab_Call;
                        txtCode_Hesab_Sarfasl_Tafsil.Text = Code_Hesab_Call;
                    }
                }
                // Runs the search at once, with null sender and args, as if the search button had
                // been clicked.
                btnSearch_Sarfasl_Click(null, null);
            }
            catch (Exception ex)
            {
                // Any failure, such as a non-numeric level in tbl_Sarfasl, is shown in a message
                // box and the form stays open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Empties the totals and balances of the previous search.
        /// </summary>
        private void Clear_TexBoxes()
        {
            // Debit and credit totals of the search, of the opening balance, of the final balance
            // and of the ticked rows.
            txtJ_Bedehkar.Text = ""; txtJ_Bestankar.Text = "";
            txtAvalDore_Bedehkar.Text = ""; txtAvalDore_Bestankar.Text = "";
            txtFinal_Bedehkar.Text = ""; txtFinal_Bestankar.Text = "";
            txtJ_Bedehkar_Selected.Text = ""; txtJ_Bestankar_Selected.Text = "";
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            cmbUser.Enabled = chkUser.Checked;
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            TDate1.Enabled = chkDate.Checked;
            TDate2.Enabled = chkDate.Checked;
        }

        #region Account boxes
        /// <summary>
        /// Opens the account search for one level and writes the choice back into its name and code
        /// boxes; a detail account also brings the table it belongs to.
        /// </summary>
        private void Select_Hesab(ComboBox cmbName, TextBox txtCode, string Type_Tafsil_To_Show)
        {
            // The search window reads its start values from these globals and leaves its choice in
            // them. Seeding them with the box's current text means a window that writes nothing
            // leaves the boxes as they were.
            GlobalVars.Global_Search_Str = "";
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbName.Text;
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode.Text;
            GlobalVars.Global_ID_tbl = "";
            GlobalVars.Global_Type_Hesab = Name_tbl_Self_Hesab_S22;
            // Only the moein level has its own window; group, kol and detail share
            // frmSearch_Select_Tafsil1, and the last argument tells it which list to show.
            Form frm;
            if (Type_Tafsil_To_Show == "Moein") frm = new Search_Select.frmSearch_Select_Moein("", "", "Focus_On_Code");
            else frm = new Search_Select.frmSearch_Select_Tafsil1("frmGardesh", Type_Tafsil_To_Show, "", "Focus_On_Code");
            // Puts the window just under the name box, converting form coordinates to screen
            // coordinates.
            frm.Location = PointToScreen(new Point(cmbName.Left, cmbName.Bottom));
            // ShowDialog is modal, so the globals are read back only after the window has closed.
            frm.ShowDialog();
            cmbName.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            // Only the detail box changes the owner table, because a detail account can come from
            // a table other than the chart.
            if (Type_Tafsil_To_Show == "tbl_Sarfasl(All1)") Name_tbl_Self_Hesab_S22 = GlobalVars.Global_Type_Hesab;
        }

        /// <summary>
        /// The name boxes are filled only through the search window.
        /// </summary>
        private void cmbName_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so no name can be entered that did not come from the
            // search window.
            e.Handled = true;
        }

        /// <summary>
        /// Opening the list opens the search window instead; pressing Space in the box does the
        /// same.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_Group_DropDown(object sender, EventArgs e) { Select_Hesab(cmbName_Hesab_Sarfasl_Group, txtCode_Hesab_Sarfasl_Group, "tbl_Sarfasl(Group)"); }
        private void cmbName_Hesab_Sarfasl_Koll_DropDown(object sender, EventArgs e) { Select_Hesab(cmbName_Hesab_Sarfasl_Koll, txtCode_Hesab_Sarfasl_Koll, "tbl_Sarfasl(Koll)"); }
        private void cmbName_Hesab_Sarfasl_Moein_DropDown(object sender, EventArgs e) { Select_Hesab(cmbName_Hesab_Sarfasl_Moein, txtCode_Hesab_Sarfasl_Moein, "Moein"); }
        private void cmbName_Hesab_Sarfasl_Tafsil_DropDown(object sender, EventArgs e) { Select_Hesab(cmbName_Hesab_Sarfasl_Tafsil, txtCode_Hesab_Sarfasl_Tafsil, "tbl_Sarfasl(All1)"); }
        private void cmbName_Hesab_Sarfasl_Group_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Space) cmbName_Hesab_Sarfasl_Group_DropDown(null, null); }
        private void cmbName_Hesab_Sarfasl_Koll_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Space) cmbName_Hesab_Sarfasl_Koll_DropDown(null, null); }
        private void cmbName_Hesab_Sarfasl_Moein_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Space) cmbName_Hesab_Sarfasl_Moein_DropDown(null, null); }
        private void cmbName_Hesab_Sarfasl_Tafsil_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Space) cmbName_Hesab_Sarfasl_Tafsil_DropDown(null, null); }
        private void cmbName_Hesab_Sarfasl_Group_KeyPress(object sender, KeyPressEventArgs e) { cmbName_Hesab_KeyPress(sender, e); }
        private void cmbName_Hesab_Sarfasl_Koll_KeyPress(object sender, KeyPressEventArgs e) { cmbName_Hesab_KeyPress(sender, e); }
        private void cmbName_Hesab_Sarfasl_Moein_KeyPress(object sender, KeyPressEventArgs e) { cmbName_Hesab_KeyPress(sender, e); }
        private void cmbName_Hesab_Sarfasl_Tafsil_KeyPress(object sender, KeyPressEventArgs e) { cmbName_Hesab_KeyPress(sender, e); }
        #endregion

        #region Grid
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The row number column is written while cells format, so it stays 1-based after
            // sorting or a new search.
            dg["ClmRadif", e.RowIndex].Value = e.RowIndex + 1;
            string Column = dg.Columns[e.ColumnIndex].Name;
            // Amounts are shown with thousands separators and no decimals, for example 1250000
            // becomes "1,250,000". Empty cells are left as they are.
            if ((Column == "Bedehkar_S2" || Column == "Bestankar_S2" || Column == "Mande_Hesab") && e.Value != null && e.Value.ToString() != string.Empty)
                e.Value = double.Parse(e.Value.ToString()).ToString("N0");
        }

        /// <summary>
        /// Ticking rows adds their debit and credit into the "selected" totals.
        /// </summary>
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double Bedehkar = 0, Bestankar = 0;
            // The totals are summed again over all rows on each edit, so unticking a row takes its
            // amounts out as well.
            for (int i = 0; i < dg.Rows.Count; i++)
                if (Convert.ToBoolean(dg["Selected", i].Value ?? false))
                {
                    Bedehkar += double.Parse(dg["Bedehkar_S2", i].Value.ToString());
                    Bestankar += double.Parse(dg["Bestankar_S2", i].Value.ToString());
                }
            txtJ_Bedehkar_Selected.Text = Bedehkar.ToString("N0");
            txtJ_Bestankar_Selected.Text = Bestankar.ToString("N0");
        }

        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header (RowIndex -1) is ignored, and any other row runs
            // itmSanad_Click just like the menu item.
            if (e.RowIndex >= 0) itmSanad_Click(null, null);
        }
        #endregion

        #region Print and export
        private void Print_Gardesh(DataTable dtPrint, string Call_From_Page)
        {
            // An empty result gives a warning instead of an empty report.
            if (dtPrint == null || dtPrint.Rows.Count == 0)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // The report opens as a non-modal window owned by this form, so the turnover stays
            // usable while it is open.
            new frmReport_Factor(dtPrint, "گردش حساب", txt1.Text, Persian_Date_In_Where_Query, Call_From_Page) { Owner = this }.Show();
        }

        private void p1_Click(object sender, EventArgs e)
        {
            Print_Gardesh(dt, "frmGardesh");
        }

        /// <summary>
        /// The same rows ordered by moein account, so the layout can group them.
        /// </summary>
        private void p2_Click(object sender, EventArgs e)
        {
            // CopyToDataTable throws on an empty sequence, so an empty dt is passed unsorted and
            // Print_Gardesh shows its warning. The codes are compared as text.
            Print_Gardesh(dt.Rows.Count == 0 ? dt : dt.AsEnumerable().OrderBy(r => r["Code_HsMt_S2"].ToString()).ThenBy(r => r["Code_Hst_S2"].ToString()).CopyToDataTable(), "frmGardesh_Moein");
        }

        /// <summary>
        /// One row per moein/tafsil account with its debit and credit totals.
        /// </summary>
        private void p3_Click(object sender, EventArgs e)
        {
            DataTable dtTajmi = new DataTable();
            foreach (string Column in new[] { "Code_HsMt_S2", "Name_Hesab_Sarfasl_Moein", "Code_Hst_S2", "Name_Hst_S2" })
                dtTajmi.Columns.Add(Column, typeof(string));
            dtTajmi.Columns.Add("Bedehkar_S2", typeof(double));
            dtTajmi.Columns.Add("Bestankar_S2", typeof(double));
            // The two codes are joined with "@" so that pairs such as "11"/"0101" and "110"/"101"
            // stay in separate groups. The names come from the first row of each group.
            foreach (var g in dt.AsEnumerable().GroupBy(r => r["Code_HsMt_S2"].ToString() + "@" + r["Code_Hst_S2"].ToString()))
            {
                DataRow r = g.First();
                dtTajmi.Rows.Add(r["Code_HsMt_S2"], r["Name_Hesab_Sarfasl_Moein"], r["Code_Hst_S2"], r["Name_Hst_S2"],
                    g.Sum(x => double.Parse(x["Bedehkar_S2"].ToString())), g.Sum(x => double.Parse(x["Bestankar_S2"].ToString())));
            }
            Print_Gardesh(dtTajmi, "frmGardesh_Tajmiei");
        }

        private void E1_Click(object sender, EventArgs e)
        {
            // Exports the grid as it is shown.
            Export_Excel_Grid.Save(this, dg, "گردش حساب", "Gardesh");
        }

        private void E2_Click(object sender, EventArgs e)
        {
            // Exports the underlying table of the last search rather than the grid.
            Export_Excel_Grid.Save(this, dt, "گردش حساب با اطلاعات گروه کل معین تفصیل", "Gardesh");
        }
        #endregion
    }
}
