/*
 * Lets a user give a marketer a list of customers and customer branches to visit within a date
 * range. The user can save that list, reload or delete earlier saved lists, and, on a second tab,
 * view the visit records stored for one marketer on one day. Saved lists appear in
 * cmbOld_ToVisit_Branch; picking one fills dg from the database, while btnAdd_Row appends rows
 * picked in a search dialog. Save and the delete buttons write through the ClassLayer objects,
 * then commit or roll back the shared DataAccessLayer.objTrans and close DataAccessLayer.con1 in a
 * finally block. The tables dtSearch, dtOld_ToVisit_Branch and dtVisited, and the counter i, are
 * form fields shared between handlers, so a later handler reads whatever an earlier one left in
 * them.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using System.Drawing;
using System.Data;
namespace EvlaLix.Forosh_Bzy
{
    public partial class frmToVisit_Branch_Per_Partner_Daily : Form
    {
        public frmToVisit_Branch_Per_Partner_Daily()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Copy of the selection returned by frmSearch_Select_TarafHesab1 in btnAdd_Row_Click: one
        /// row per pick, with the customer ID in column 0 and the branch ID in column 1.
        /// </summary>
        string[,] arr;
        /// <summary>
        /// Shared loop counter used by cmbOld_ToVisit_Branch_SelectedIndexChanged, Chek_Values and
        /// btnSave_Click. btnAdd_Row_Click and btnShow_Visited_Click declare their own local i
        /// instead.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Scratch result table, replaced by each existence check and row lookup query in this
        /// form.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Holds the last result of btnShow_Visited_Click. btndelSabt_Visit_Click reads its first
        /// row to decide which marketer and date to delete.
        /// </summary>
        DataTable dtVisited = new DataTable();
        /// <summary>
        /// Fills the definition range with the fiscal year bounds held in GlobalVars. It fills the
        /// visit-date box with today's date, converted by miladi_to_shamsi to fit the ####/##/##
        /// mask. AutoGenerateColumns stays false, so a bound table cannot add columns beyond the
        /// twelve designed ones. The list of saved routes is loaded last.
        /// </summary>
        private void frmToVisit_Branch_Per_Partner_Daily_Load(object sender, EventArgs e)
        {
            dg.AutoGenerateColumns = false;
            txtDate1_Defenition.Text = GlobalVars.Global_BeginDate_SalMaly;
            txtDate2_Defenition.Text = GlobalVars.Global_EndDate_SalMaly;

            txtDate_Visited.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            dg.AutoGenerateColumns = false;
            Load_cmbOld_ToVisit_Branch();
        }
        /// <summary>
        /// Fills cmbOld_ToVisit_Branch with one entry for each distinct marketer and definition
        /// range, because the query groups by name, marketer ID and both dates. For example, two
        /// saved ranges for the same marketer give two entries that share an ID_tbl_Bzy value but
        /// differ in display text. If the query throws, the flag below stays false, so selection
        /// changes are ignored until a later reload succeeds.
        /// </summary>
        void Load_cmbOld_ToVisit_Branch()
        {
            try
            {
                // Cleared first because assigning DataSource and setting SelectedIndex below raise
                // SelectedIndexChanged. With the flag false that handler returns at once, so
                // rebinding does not load a saved route into dg. The flag is set back to true only
                // after binding succeeds.
                Load_ToVisit_Branch_Flag = false;
                dtList_ToVisit_Branch = Visit_class.select("select N'بازاریاب : '+Name_TarafHesab + '       ' + N'از تاریخ : '+Date1_Defenition+ '      ' + N'تا تاریخ : '+Date2_Defenition as Number,\r\n                                                                     tbl_Bzy.ID_tbl_Bzy\r\n                                                            from tbl_ToVisit_Branch_Per_Partner_Daily\r\n                                                            inner join tbl_Bzy on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy\r\n							inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n							group by Name_TarafHesab,tbl_Bzy.ID_tbl_Bzy,Date1_Defenition,Date2_Defenition");
                cmbOld_ToVisit_Branch.DataSource = dtList_ToVisit_Branch;
                cmbOld_ToVisit_Branch.DisplayMember = "Number";
                cmbOld_ToVisit_Branch.ValueMember = "ID_tbl_Bzy";
                // The first entry is selected only when rows exist. Because the flag is still
                // false here, this shows the entry's text without filling the grid; the user must
                // pick an entry to load it.
                if (dtList_ToVisit_Branch.Rows.Count > 0)
                    cmbOld_ToVisit_Branch.SelectedIndex = 0;
                Load_ToVisit_Branch_Flag = true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Loads the saved route chosen in cmbOld_ToVisit_Branch into the first tab so it can be
        /// extended or deleted. Rows without a branch (ID_tbl_Partner_Branch 0) take the customer's
        /// own address fields and the main-branch label. Rows with a branch come from
        /// tbl_Partner_Branch. The union is ordered by customer and then branch, so each customer's
        /// main-branch row, with branch ID 0, comes before its branch rows.
        /// </summary>
        private void cmbOld_ToVisit_Branch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Load_ToVisit_Branch_Flag == false)
                    return;
                    // ValueMember is checked along with the text, so nothing happens while binding
                    // has not yet set the member names or while the box shows no entry.
                    if (cmbOld_ToVisit_Branch.ValueMember != null && cmbOld_ToVisit_Branch.ValueMember != "" && cmbOld_ToVisit_Branch.Text.Trim() != "")
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The two dates are read back from the display text because ValueMember holds
                    // only ID_tbl_Bzy, and one marketer can have several saved ranges. The text
                    // built in Load_cmbOld_ToVisit_Branch splits on single spaces like this: label
                    // and colon at 0 and 1, the name at 2, six empties from the seven-space run (3
                    // to 8), three label tokens (9 to 11), Date1 at 12, five empties from the
                    // six-space run (13 to 17), three label tokens (18 to 20), and Date2 at 21.
                    // These indices are for a one-word marketer name. Each extra space in the name
                    // moves both dates one index to the right, so they are counted from the end:
                    // Date2 is the last token and Date1 is nine before it. Any change to the spacing
                    // or labels in that query must be mirrored here.
                    string[] eee = cmbOld_ToVisit_Branch.Text.Split(' ');
                    // The range filter compares stored dates as strings. This matches date order
                    // only because every value has the fixed ####/##/## width, so a value with
                    // month field 02 sorts after one with month field 01 in the same year. With >=
                    // on Date1 and <= on Date2, rows of any range that lies inside the chosen one
                    // for the same marketer are returned too. Quotes in the parsed dates are
                    // doubled before they go into the SQL text.
                    dtOld_ToVisit_Branch = Visit_class.select(@"
                                select tbl_TarafHesab.Name_TarafHesab,N'' as Name_Branch,
                                       N'شعبه اصلی' as Brnach_Asli_Farei,N'' as Name_responsible,
                                       Name_Ostan+'- '+Name_SharOstan+'- '+tbl_TarafHesab.Address_Asli as [Address],
                                       tbl_TarafHesab.ChelPhone_TarafHesab as Tell,tbl_TarafHesab.CodePosti_Asli as CodePosti,tbl_TarafHesab.Fax_TarafHesab as Fax,tbl_TarafHesab.Location_TarafHesab as Location,
					   Date1_Defenition,Date2_Defenition,
	                                   tbl_TarafHesab.ID_tbl_TarafHesab,0 as ID_tbl_Partner_Branch,
                                       ID_tbl_ToVisit_Branch_Per_Partner_Daily,
                                       tbl_Bzy.ID_tbl_Bzy,tbl_TarafHesab1.Name_TarafHesab as Name_Bzy,
					   Username
                                from tbl_ToVisit_Branch_Per_Partner_Daily 
                                inner join tbl_TarafHesab on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                inner join tbl_Ostan on tbl_TarafHesab.ID_tbl_Ostan_Asli=tbl_Ostan.ID_tbl_Ostan
                                inner join tbl_SharOstan on tbl_TarafHesab.ID_tbl_SharOstan_Asli=tbl_SharOstan.ID_tbl_SharOstan
                                inner join tbl_Bzy on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy
                                inner join tbl_TarafHesab as tbl_TarafHesab1 on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab
                                inner join tbl_Users on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                where tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Partner_Branch=0
                                AND   tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=" + int.Parse(cmbOld_ToVisit_Branch.SelectedValue.ToString()) + @" and Date1_Defenition>=N'" + eee[eee.Length - 10].Replace("'", "''") + @"' and Date2_Defenition<=N'" + eee[eee.Length - 1].Replace("'", "''") + @"'union
								select tbl_TarafHesab.Name_TarafHesab,Name_Branch,
                                       N'شعبه فرعی' as Brnach_Asli_Farei,Name_responsible,
                                       Name_Ostan+'- '+Name_SharOstan+'- '+Address as [Address],
                                       Tell,CodePosti,Fax,Location_Branch as Location,
					   Date1_Defenition,Date2_Defenition,
	                                   tbl_TarafHesab.ID_tbl_TarafHesab,tbl_Partner_Branch.ID_tbl_Partner_Branch,
                                       ID_tbl_ToVisit_Branch_Per_Partner_Daily,
                                       tbl_Bzy.ID_tbl_Bzy,tbl_TarafHesab1.Name_TarafHesab as Name_Bzy,
					   Username
                                from tbl_ToVisit_Branch_Per_Partner_Daily
                                inner join tbl_Partner_Branch on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Partner_Branch=tbl_Partner_Branch.ID_tbl_Partner_Branch
                                inner join tbl_TarafHesab on tbl_Partner_Branch.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                inner join tbl_Ostan on tbl_Partner_Branch.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan
                                inner join tbl_SharOstan on tbl_Partner_Branch.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan
                                inner join tbl_Bzy on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy
                                inner join tbl_TarafHesab as tbl_TarafHesab1 on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab
                                inner join tbl_Users on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                where tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Partner_Branch!=0
                                AND   tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=" + int.Parse(cmbOld_ToVisit_Branch.SelectedValue.ToString()) + @" and Date1_Defenition>=N'" + eee[eee.Length - 10].Replace("'", "''") + @"' and Date2_Defenition<=N'" + eee[eee.Length - 1].Replace("'", "''") + @"'order by ID_tbl_TarafHesab,ID_tbl_Partner_Branch");
                    // The date boxes and grid are cleared before refilling. DataSource is set to
                    // null before Rows.Clear because a data-bound grid does not allow its rows to
                    // be cleared that way.
                    txtDate1_Defenition.Text = "";
                    txtDate2_Defenition.Text = "";
                    dg.DataSource = null;
                    dg.Rows.Clear();

                    // The header fields come from the first result row. With no rows, Rows[0]
                    // throws and the catch below disables btnDel.
                    cmbBazaryab.Text = dtOld_ToVisit_Branch.Rows[0]["Name_Bzy"].ToString();
                    txtID_tbl_Bzy.Text= dtOld_ToVisit_Branch.Rows[0]["ID_tbl_Bzy"].ToString();
                    txtDate1_Defenition.Text = dtOld_ToVisit_Branch.Rows[0]["Date1_Defenition"].ToString();
                    txtDate2_Defenition.Text = dtOld_ToVisit_Branch.Rows[0]["Date2_Defenition"].ToString();
                    // Rows.Add takes values in dg's column order: the nine visible columns, then
                    // ID_tbl_TarafHesab, ID_tbl_Partner_Branch and
                    // ID_tbl_ToVisit_Branch_Per_Partner_Daily. Each loaded row therefore carries
                    // its saved record ID. btnSave_Click uses that ID to skip the row, and
                    // btnDel_Row_Click uses it to delete the record from the database.
                    for (i = 0; i < dtOld_ToVisit_Branch.Rows.Count; i++)
                    {
                        dg.Rows.Add(dtOld_ToVisit_Branch.Rows[i]["Name_TarafHesab"].ToString(), dtOld_ToVisit_Branch.Rows[i]["Name_Branch"].ToString(), dtOld_ToVisit_Branch.Rows[i]["Brnach_Asli_Farei"].ToString(),
                            dtOld_ToVisit_Branch.Rows[i]["Name_responsible"].ToString(), dtOld_ToVisit_Branch.Rows[i]["Address"].ToString(), dtOld_ToVisit_Branch.Rows[i]["Tell"].ToString(),
                            dtOld_ToVisit_Branch.Rows[i]["CodePosti"].ToString(), dtOld_ToVisit_Branch.Rows[i]["Fax"].ToString(), dtOld_ToVisit_Branch.Rows[i]["Location"].ToString(),
                            dtOld_ToVisit_Branch.Rows[i]["ID_tbl_TarafHesab"].ToString(), dtOld_ToVisit_Branch.Rows[i]["ID_tbl_Partner_Branch"].ToString(), dtOld_ToVisit_Branch.Rows[i]["ID_tbl_ToVisit_Branch_Per_Partner_Daily"].ToString());
                    }
                    // Once a saved set is loaded, the marketer is locked and btnDel is enabled,
                    // because dtOld_ToVisit_Branch now holds the set it would delete. btnNew_Click
                    // reverses both.
                    cmbBazaryab.Enabled = false;
                    btnDel.Enabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // On failure btnDel is disabled, so a whole-set delete cannot run against a partly
                // loaded dtOld_ToVisit_Branch. cmbBazaryab is left disabled as well.
                this.Cursor = Cursors.Default;
                btnDel.Enabled = false;
                cmbBazaryab.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Space opens the account search dialog instead of typing. The current name and ID go into
        /// GlobalVars, the modal dialog reads and may replace them, and both are copied back into
        /// the box and the hidden txtID_tbl_Bzy. The dialog's right edge lines up with the combo's
        /// right edge, 45 pixels below its bottom, converted to screen coordinates through the
        /// form. Backspace, Delete, Ctrl+X and Ctrl+V are swallowed, so the name changes only
        /// through the dialog and stays paired with the hidden ID.
        /// </summary>
        private void cmbBazaryab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_tbl_Bzy.Text.Trim();
                    Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmToVisit_Branch_Per_Partner_Daily(Bazaryab)");
                    Point P = new Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 45);
                    Point P1 = PointToScreen(P);
                    frm.Location = P1;
                    frm.ShowDialog();
                    cmbBazaryab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_Bzy.Text= GlobalVars.Global_ID_tbl;
                }
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opening the drop-down runs the same search dialog as the Space key instead of showing a
        /// list. The chosen name and ID come back through the shared GlobalVars fields.
        /// </summary>
        private void cmbBazaryab_DropDown(object sender, EventArgs e)
        {
            try
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
                GlobalVars.Global_ID_tbl = txtID_tbl_Bzy.Text.Trim();
                Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmToVisit_Branch_Per_Partner_Daily(Bazaryab)");
                Point P = new Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 45);
                Point P1 = PointToScreen(P);
                frm.Location = P1;
                frm.ShowDialog();
                cmbBazaryab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtID_tbl_Bzy.Text = GlobalVars.Global_ID_tbl;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Marks every keystroke in the digit, control, letter, punctuation, separator, surrogate
        /// or symbol categories as handled, so those characters never reach the text. Only
        /// characters in none of these categories, such as combining marks, pass through. Together
        /// with the KeyDown filter, this keeps manual typing out of the marketer box.
        /// </summary>
        private void cmbBazaryab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (char.IsControl(e.KeyChar))
                e.Handled = true;
            else if (char.IsLetter(e.KeyChar))
                e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else if (char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else if (char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
        }
        /// <summary>
        /// Opens the multi-select search dialog and appends one row to dg for each selected pair.
        /// Rows already in the grid are kept, and duplicates are caught only later by Chek_Values.
        /// </summary>
        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            try
            {
                Search_Select.frmSearch_Select_TarafHesab1 frm = new Search_Select.frmSearch_Select_TarafHesab1("");
                frm.ShowDialog();

                // A null arr means the dialog returned nothing, so the grid stays unchanged.
                if (frm.arr != null)
                {
                    // frm.arr is read as a two-column array, so Length / 2 is its row count. For
                    // example, three picked entries give Length 6 and three rows.
                    arr = new string[frm.arr.Length / 2, 2];
                    for (int i = 0; i < frm.arr.Length / 2; i++)
                    {
                        arr[i, 0] = frm.arr[i, 0];
                        arr[i, 1] = frm.arr[i, 1];
                        // An empty or 0 branch ID means the customer itself, so the first query
                        // builds the row from the customer's main address with branch ID 0. Any
                        // other value uses the second query on tbl_Partner_Branch. Both queries
                        // set the visit ID to 0, which marks the row as unsaved for btnSave_Click,
                        // Chek_Values and btnDel_Row_Click.
                        if (arr[i, 1] == "" || arr[i, 1] == "0")
                        {
                            // Returns a row only for a customer with State 1 and
                            // Kharidar_TarafHesab 1. If none matches, Rows[0] below throws, the
                            // catch shows the message, and rows added earlier in this loop stay in
                            // dg.
                            dtSearch = Tarafhesab_class.select(@"
                                       select Name_TarafHesab,N'' as Name_Branch,
	                                   N'شعبه اصلی' as Brnach_Asli_Farei,N'' as Name_responsible,
	                                   Name_Ostan+'- '+Name_SharOstan+'- '+Address_Asli as [Address],
	                                   ChelPhone_TarafHesab as Tell,CodePosti_Asli as CodePosti,Fax_TarafHesab as Fax,Location_TarafHesab as Location,
	                                   ID_tbl_TarafHesab,0 as ID_tbl_Partner_Branch,
                                       0 as ID_tbl_ToVisit_Branch_Per_Partner_Daily
                                from tbl_TarafHesab 
                                inner join tbl_Ostan on tbl_TarafHesab.ID_tbl_Ostan_Asli=tbl_Ostan.ID_tbl_Ostan
                                inner join tbl_SharOstan on tbl_TarafHesab.ID_tbl_SharOstan_Asli=tbl_SharOstan.ID_tbl_SharOstan
                                where [State]=1 and Kharidar_TarafHesab=1 and ID_tbl_TarafHesab=" + long.Parse(arr[i, 0]));
                            dg.Rows.Add(dtSearch.Rows[0]["Name_TarafHesab"].ToString(), dtSearch.Rows[0]["Name_Branch"].ToString(), dtSearch.Rows[0]["Brnach_Asli_Farei"].ToString(),
                            dtSearch.Rows[0]["Name_responsible"].ToString(), dtSearch.Rows[0]["Address"].ToString(), dtSearch.Rows[0]["Tell"].ToString(),
                            dtSearch.Rows[0]["CodePosti"].ToString(), dtSearch.Rows[0]["Fax"].ToString(), dtSearch.Rows[0]["Location"].ToString(),
                            dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString(), dtSearch.Rows[0]["ID_tbl_Partner_Branch"].ToString(), dtSearch.Rows[0]["ID_tbl_ToVisit_Branch_Per_Partner_Daily"].ToString());
                        }
                        else
                        {
                            // Finds only a branch with State_Branch 1, and returns an empty postal
                            // code for branches. A missing or inactive branch makes Rows[0] throw,
                            // which stops the loop at that entry.
                            dtSearch = Tarafhesab_class.select(@"
                                       select Name_TarafHesab,Name_Branch,
	                                   N'شعبه فرعی' as Brnach_Asli_Farei,Name_responsible,
	                                   Name_Ostan+'- '+Name_SharOstan+'- '+[Address] as [Address],
	                                   Tell,N'' as CodePosti,Fax,Location_Branch as Location,
	                                   tbl_TarafHesab.ID_tbl_TarafHesab,ID_tbl_Partner_Branch,
                                       0 as ID_tbl_ToVisit_Branch_Per_Partner_Daily
                                from tbl_Partner_Branch
                                inner join tbl_TarafHesab on tbl_Partner_Branch.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                inner join tbl_Ostan on tbl_Partner_Branch.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan
                                inner join tbl_SharOstan on tbl_Partner_Branch.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan
                                where [State_Branch]=1  and ID_tbl_Partner_Branch=" + long.Parse(arr[i, 1]));
                            dg.Rows.Add(dtSearch.Rows[0]["Name_TarafHesab"].ToString(), dtSearch.Rows[0]["Name_Branch"].ToString(), dtSearch.Rows[0]["Brnach_Asli_Farei"].ToString(),
                            dtSearch.Rows[0]["Name_responsible"].ToString(), dtSearch.Rows[0]["Address"].ToString(), dtSearch.Rows[0]["Tell"].ToString(),
                            dtSearch.Rows[0]["CodePosti"].ToString(), dtSearch.Rows[0]["Fax"].ToString(), dtSearch.Rows[0]["Location"].ToString(),
                            dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString(), dtSearch.Rows[0]["ID_tbl_Partner_Branch"].ToString(), dtSearch.Rows[0]["ID_tbl_ToVisit_Branch_Per_Partner_Daily"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Removes the current grid row. An unsaved row is only taken out of dg. A saved row is
        /// first re-read from the database; if another form already deleted it, the row is dropped
        /// with a message. Otherwise a log entry is written, the record is deleted, and
        /// DataAccessLayer.objTrans is committed before the row leaves the grid.
        /// </summary>
        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0 && dg.CurrentRow.Index >= 0)
                {
                    DataGridViewRow row;
                    DialogResult action = FarsiMessageBox.MsgBox.ShowMessage(0, "مسیر مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The removal runs only when the message box returns DialogResult.No. Any
                    // other result leaves the grid and the database untouched.
                    if (action == DialogResult.No)
                    {
                        // A positive hidden visit ID marks a row already stored in the database. A
                        // value of 0 marks a row added by btnAdd_Row_Click and not yet saved.
                        if (long.Parse(dg["ID_tbl_ToVisit_Branch_Per_Partner_Daily", dg.CurrentRow.Index].Value.ToString()) > 0)
                        {
                            dtSearch = Visit_class.select("select ID_tbl_ToVisit_Branch_Per_Partner_Daily from tbl_ToVisit_Branch_Per_Partner_Daily where ID_tbl_ToVisit_Branch_Per_Partner_Daily=" + long.Parse(dg["ID_tbl_ToVisit_Branch_Per_Partner_Daily", dg.CurrentRow.Index].Value.ToString()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر ویزیت توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                row = (DataGridViewRow)dg.Rows[dg.CurrentRow.Index];
                                dg.Rows.Remove(row);
                                return;
                            }
                            // The log text is assigned here and then extended. The marketer name
                            // comes from cmbBazaryab's text and the user name from the first row
                            // of GlobalVars.dtPermissionUser.
                            log_class._Log_Description = "*حذف مسیر ویزیت بازاریاب*" + Environment.NewLine;
                            log_class._Log_Description += "نام بازاریاب  : " + cmbBazaryab.Text + Environment.NewLine;
                            log_class._Log_Description += "نام طرفحساب  : " + dg["Name_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "نام شعبه : " + dg["Name_Branch", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم حذف کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            log_class._Form_Name = "فرم مسیر ویزیت بازاریاب";
                            // A false return from insert1 or Delete_Taransaction is turned into an
                            // exception, so the catch rolls back DataAccessLayer.objTrans if it is
                            // open.
                            if (!log_class.insert1())
                                throw (new Exception());
                            Visit_class._ID_tbl_ToVisit_Branch_Per_Partner_Daily = long.Parse(dg["ID_tbl_ToVisit_Branch_Per_Partner_Daily", dg.CurrentRow.Index].Value.ToString());
                            if (!Visit_class.Delete_Taransaction())
                                throw (new Exception());
                            // Commit dereferences DataAccessLayer.objTrans without a null check,
                            // so the calls above must have opened it. It is then disposed and set
                            // to null, so later checks for an open transaction find none.
                            DataAccessLayer.objTrans.Commit();
                            DataAccessLayer.objTrans.Dispose();
                            DataAccessLayer.objTrans = null;
                            row = (DataGridViewRow)dg.Rows[dg.CurrentRow.Index];
                            dg.Rows.Remove(row);
                            // When the last row goes, btnNew_Click resets the form and reloads
                            // cmbOld_ToVisit_Branch, so a set with no rows left drops out of the
                            // list.
                            if (dg.Rows.Count <= 0)
                            {
                                btnNew_Click(null, null);
                            }
                        }
                        else
                        {
                            row = (DataGridViewRow)dg.Rows[dg.CurrentRow.Index];
                            dg.Rows.Remove(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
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
                // con1 is closed on every path, including removal of an unsaved row that never
                // touched the database.
                DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Validates the form before saving and stops at the first failure, showing one message,
        /// focusing the faulty field where there is one, and returning false. Checks run in this
        /// order: a marketer is chosen and still exists in tbl_Bzy; Date1 is valid and inside the
        /// fiscal year; Date2 is valid and passes Check_Date_IS_Lower_Or_No against Date1; dg has
        /// rows; then each row is checked. An exception, such as an unparsable ID, also yields
        /// false.
        /// </summary>
        bool Chek_Values()
        {
            try
            {
                // txtID_tbl_Bzy holds 0 at start-up and after btnNew_Click, so both 0 and empty
                // mean no marketer was picked through the search dialog.
                if (txtID_tbl_Bzy.Text.Trim() == "" || txtID_tbl_Bzy.Text.Trim() == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازاریاب انتخاب نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = Tarafhesab_class.select("select ID_tbl_Bzy from tbl_Bzy where ID_tbl_Bzy=" + long.Parse(txtID_tbl_Bzy.Text.Trim()));
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازاریاب انتخاب از سیستم حذف است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbBazaryab.Focus();
                    cmbBazaryab.SelectAll();
                    return false;
                }
                // Only Date1 is checked against the fiscal year. Date2 is checked for format and
                // against Date1, and both Date2 failures show the same message.
                if (!tarikh_shamsi.Check_Date(txtDate1_Defenition.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".از تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate1_Defenition.Focus();
                    txtDate1_Defenition.SelectAll();
                    return false;
                }
                if(!tarikh_shamsi.Check_Date_With_SalMaly(txtDate1_Defenition.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".از تاریخ وارد شده در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate1_Defenition.Focus();
                    txtDate1_Defenition.SelectAll();
                    return false;
                }
                if (!tarikh_shamsi.Check_Date(txtDate2_Defenition.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تا تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate2_Defenition.Focus();
                    txtDate2_Defenition.SelectAll();
                    return false;
                }
                if(!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDate2_Defenition.Text, txtDate1_Defenition.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تا تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate2_Defenition.Focus();
                    txtDate2_Defenition.SelectAll();
                    return false;
                }
                if (dg.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیری جهت ویزیت وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Each row's customer must still exist in tbl_TarafHesab. The active-state checks
                // on customer and branch apply only to unsaved rows (visit ID 0 or below). A saved
                // row whose customer or branch was later deactivated therefore still passes.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    dtSearch = Tarafhesab_class.select("select State,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab="+long.Parse(dg["ID_tbl_TarafHesab",i].Value.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده در ردیف شماره " + (i + 1).ToString() + " از سیستم حذف است ", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (long.Parse(dg["ID_tbl_ToVisit_Branch_Per_Partner_Daily", i].Value.ToString()) <= 0)
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده در ردیف شماره " + (i + 1).ToString() + " غیر فعال شده است ", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    if (dg["ID_tbl_Partner_Branch", i].Value.ToString() != "" && dg["ID_tbl_Partner_Branch", i].Value.ToString() != "0")
                    {
                        dtSearch = Tarafhesab_class.select("select State_Branch,ID_tbl_Partner_Branch from tbl_Partner_Branch where ID_tbl_Partner_Branch=" + long.Parse(dg["ID_tbl_Partner_Branch", i].Value.ToString()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " شعبه وارد وارد شده در ردیف شماره " + (i + 1).ToString() + " از سیستم حذف است ", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (long.Parse(dg["ID_tbl_ToVisit_Branch_Per_Partner_Daily", i].Value.ToString()) <= 0)
                        {
                            if (Convert.ToBoolean(dtSearch.Rows[0]["State_Branch"].ToString()) == false)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " شعبه وارد شده در ردیف شماره " + (i + 1).ToString() + " غیر فعال شده است ", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Compares row i with every later row. A pair with equal customer ID and equal
                    // branch ID is a duplicate and is reported by the earlier row's number. For
                    // example, rows 2 and 5 both holding customer 12 with branch 0 produce a
                    // message naming row 2.
                    for (int j = i + 1; j < dg.Rows.Count; j++)
                    {
                        if (dg["ID_tbl_TarafHesab", i].Value.ToString() == dg["ID_tbl_TarafHesab", j].Value.ToString())
                        {
                            if (dg["ID_tbl_Partner_Branch", i].Value.ToString() == dg["ID_tbl_Partner_Branch", j].Value.ToString())
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مسیر وارد وارد شده در ردیف شماره " + (i + 1).ToString() + " تکراری می باشد ", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Saves only rows whose hidden visit ID is 0 or below. Rows loaded from a saved set keep
        /// their IDs and are skipped, so saving a loaded set adds only the rows appended since. For
        /// example, a grid with visit IDs 0, 57 and 0 performs two inserts.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Chek_Values())
                    return;
                for (i = 0; i < dg.Rows.Count; i++) 
                {
                    if (!(long.Parse(dg["ID_tbl_ToVisit_Branch_Per_Partner_Daily",i].Value.ToString()) > 0)) 
                    {
                        // The marketer and dates are read from the form for each inserted row. New
                        // rows added to a loaded set therefore take the dates now in the boxes,
                        // which the load filled from that set.
                        Visit_class._ID_tbl_Bzy = long.Parse(txtID_tbl_Bzy.Text.Trim());
                        Visit_class._Date1_Defenition = txtDate1_Defenition.Text;
                        Visit_class._Date2_Defenition = txtDate2_Defenition.Text;
                        Visit_class._ID_tbl_TarafHesab =long.Parse(dg["ID_tbl_TarafHesab",i].Value.ToString());
                        Visit_class._ID_tbl_Partner_Branch = long.Parse(dg["ID_tbl_Partner_Branch", i].Value.ToString());
                        Visit_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        if (!(Visit_class.Insert_Taransaction()))
                            throw (new Exception());
                        // The new record's ID is read back as the largest ID stored for the
                        // current user and written into the row. The read goes through
                        // select_Taransaction so it runs inside the same open transaction as the
                        // insert.
                        dtSearch = Visit_class.select_Taransaction("select max(ID_tbl_ToVisit_Branch_Per_Partner_Daily) as ID_tbl_ToVisit_Branch_Per_Partner_Daily from tbl_ToVisit_Branch_Per_Partner_Daily where ID_tbl_Users=" + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()));
                        dg["ID_tbl_ToVisit_Branch_Per_Partner_Daily",i].Value= dtSearch.Rows[0]["ID_tbl_ToVisit_Branch_Per_Partner_Daily"].ToString();
                    }
                }
                // objTrans is null when every row was already saved and no insert ran, which is
                // why the commit here is conditional.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                // After a successful save, the form is reset and the saved-set list reloaded
                // before the confirmation message appears.
                btnNew_Click(null,null);
                FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیرهای ویزیت با موفقیت ثبت گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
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
        /// <summary>
        /// Returns the first tab to an empty new set. The marketer is unlocked and cleared with ID
        /// 0, the dates return to the fiscal year bounds, the grid is emptied and btnDel is
        /// disabled. Reloading cmbOld_ToVisit_Branch here keeps the list current after
        /// btnSave_Click, btnDel_Click and btnDel_Row_Click change the stored sets.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                cmbBazaryab.Enabled = true;
                btnDel.Enabled = false;
                txtDate1_Defenition.Enabled = true;
                txtDate2_Defenition.Enabled = true;
                dg.DataSource = null;
                dg.Rows.Clear();
                cmbBazaryab.Text = "";
                txtID_tbl_Bzy.Text = "0";
                txtDate1_Defenition.Text = GlobalVars.Global_BeginDate_SalMaly;
                txtDate2_Defenition.Text = GlobalVars.Global_EndDate_SalMaly;
                Load_cmbOld_ToVisit_Branch();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Deletes a whole saved set, identified by the marketer ID and the two dates in the first
        /// row of dtOld_ToVisit_Branch. That table comes from the last successful load in
        /// cmbOld_ToVisit_Branch_SelectedIndexChanged; the rows now in dg do not decide what is
        /// deleted. The log entry is written first, a false result from either call throws, and the
        /// commit follows only after both succeed, then btnNew_Click resets the form.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // This runs only while btnDel is enabled, by click or by the F4 check in the
                // form's KeyDown. btnDel is enabled only after a load that already read Rows[0] of
                // dtOld_ToVisit_Branch, so that row exists here.
                if (dg.Rows.Count > 0 || cmbBazaryab.Enabled == false)
                {
                    DialogResult action = FarsiMessageBox.MsgBox.ShowMessage(0, "مسیرهای مورد نظر بطور کلی حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (action == DialogResult.No)
                    {
                        log_class._Log_Description += "*حذف مسیر ویزیت بازاریاب بطور کلی*" + Environment.NewLine;
                        log_class._Log_Description += "نام بازاریاب  : " + dtOld_ToVisit_Branch.Rows[0]["Name_Bzy"].ToString() + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم حذف کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                        log_class._Form_Name = "فرم مسیر ویزیت بازاریاب";
                        if (!log_class.insert1())
                            throw (new Exception());
                        Visit_class._ID_tbl_Bzy = long.Parse(dtOld_ToVisit_Branch.Rows[0]["ID_tbl_Bzy"].ToString());
                        Visit_class._Date1_Defenition = dtOld_ToVisit_Branch.Rows[0]["Date1_Defenition"].ToString();
                        Visit_class._Date2_Defenition = dtOld_ToVisit_Branch.Rows[0]["Date2_Defenition"].ToString();
                        if (!Visit_class.Delete_All_Taransaction())
                            throw (new Exception());
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        btnNew_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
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
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Same search-dialog exchange as cmbBazaryab_DropDown, but for the visit tab's marketer
        /// box and its hidden txtID_tbl_Bzy1. The two tabs therefore keep separate marketer choices
        /// while passing them through the same GlobalVars fields.
        /// </summary>
        private void cmbBazaryab1_DropDown(object sender, EventArgs e)
        {
            try
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab1.Text.Trim();
                GlobalVars.Global_ID_tbl = txtID_tbl_Bzy1.Text.Trim();
                Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmToVisit_Branch_Per_Partner_Daily(Bazaryab)");
                Point P = new Point(cmbBazaryab1.Right - frm.Width, cmbBazaryab1.Bottom + 45);
                Point P1 = PointToScreen(P);
                frm.Location = P1;
                frm.ShowDialog();
                cmbBazaryab1.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtID_tbl_Bzy1.Text = GlobalVars.Global_ID_tbl;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Mirrors cmbBazaryab_KeyDown for the visit tab. Space opens the search dialog, and
        /// editing keys are swallowed so cmbBazaryab1 and txtID_tbl_Bzy1 change only together.
        /// </summary>
        private void cmbBazaryab1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab1.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_tbl_Bzy1.Text.Trim();
                    Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmToVisit_Branch_Per_Partner_Daily(Bazaryab)");
                    Point P = new Point(cmbBazaryab1.Right - frm.Width, cmbBazaryab1.Bottom + 45);
                    Point P1 = PointToScreen(P);
                    frm.Location = P1;
                    frm.ShowDialog();
                    cmbBazaryab1.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_Bzy1.Text = GlobalVars.Global_ID_tbl;
                }
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same character filter as cmbBazaryab_KeyPress, applied to the visit tab's marketer box.
        /// </summary>
        private void cmbBazaryab1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (char.IsControl(e.KeyChar))
                e.Handled = true;
            else if (char.IsLetter(e.KeyChar))
                e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else if (char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else if (char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
        }
        /// <summary>
        /// Writes the 1-based row number into column 0 (Column1) whenever a cell in that row is
        /// formatted. This is why btnShow_Visited_Click adds rows with an empty string in that
        /// column. For example, the third displayed row shows 3, whatever its data.
        /// </summary>
        private void dgVisited_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgVisited.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        /// <summary>
        /// Shows the records in tbl_Aglm_ToVisit_Branch_Per_Partner_Daily for the marketer in
        /// txtID_tbl_Bzy1 on exactly the date in txtDate_Visited. The marketer is validated the
        /// same way Chek_Values does it, and the date only for format, not against the fiscal year.
        /// Like the saved-set query, it unions main-address rows with branch rows, ordered by
        /// customer and then branch ID.
        /// </summary>
        private void btnShow_Visited_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtID_tbl_Bzy1.Text.Trim() == "" || txtID_tbl_Bzy1.Text.Trim() == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازاریاب انتخاب نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbBazaryab1.Focus();
                    cmbBazaryab1.SelectAll();
                    return;
                }
                dtSearch = Tarafhesab_class.select("select ID_tbl_Bzy from tbl_Bzy where ID_tbl_Bzy=" + long.Parse(txtID_tbl_Bzy1.Text.Trim()));
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازاریاب انتخاب از سیستم حذف است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbBazaryab1.Focus();
                    cmbBazaryab1.SelectAll();
                    return;
                }
                if (!tarikh_shamsi.Check_Date(txtDate_Visited.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Visited.Focus();
                    txtDate_Visited.SelectAll();
                    return;
                }
                // The result goes into the field dtVisited because btndelSabt_Visit_Click later
                // takes the marketer and date to delete from its first row.
                dtVisited = Visit_class.select(@"
                                select tbl_TarafHesab.Name_TarafHesab,N'' as Name_Branch,
                                       N'شعبه اصلی' as Brnach_Asli_Farei,N'' as Name_responsible,
                                       Name_Ostan+'- '+Name_SharOstan+'- '+tbl_TarafHesab.Address_Asli as [Address],
                                       tbl_TarafHesab.ChelPhone_TarafHesab as Tell,tbl_TarafHesab.CodePosti_Asli as CodePosti,tbl_TarafHesab.Fax_TarafHesab as Fax,tbl_TarafHesab.Location_TarafHesab as Location,
				      Date_Visited,Time_Visited,Description_Visited,
	                                   tbl_TarafHesab.ID_tbl_TarafHesab,0 as ID_tbl_Partner_Branch,
                                       ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily,
                                       tbl_Bzy.ID_tbl_Bzy,tbl_TarafHesab1.Name_TarafHesab as Name_Bzy
                                from tbl_Aglm_ToVisit_Branch_Per_Partner_Daily 
                                inner join tbl_TarafHesab on tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                inner join tbl_Ostan on tbl_TarafHesab.ID_tbl_Ostan_Asli=tbl_Ostan.ID_tbl_Ostan
                                inner join tbl_SharOstan on tbl_TarafHesab.ID_tbl_SharOstan_Asli=tbl_SharOstan.ID_tbl_SharOstan
                                inner join tbl_Bzy on tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy
                                inner join tbl_TarafHesab as tbl_TarafHesab1 on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab
                                where tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Partner_Branch=0
                                AND   tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=" + long.Parse(txtID_tbl_Bzy1.Text) + " and Date_Visited=N'"+txtDate_Visited.Text.Replace("'", "''")+@"'union
								select tbl_TarafHesab.Name_TarafHesab,Name_Branch,
                                       N'شعبه فرعی' as Brnach_Asli_Farei,Name_responsible,
                                       Name_Ostan+'- '+Name_SharOstan+'- '+Address as [Address],
                                       Tell,CodePosti,Fax,Location_Branch as Location,
				      Date_Visited,Time_Visited,Description_Visited,
	                                   tbl_TarafHesab.ID_tbl_TarafHesab,tbl_Partner_Branch.ID_tbl_Partner_Branch,
                                       ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily,
                                       tbl_Bzy.ID_tbl_Bzy,tbl_TarafHesab1.Name_TarafHesab as Name_Bzy
                                from tbl_Aglm_ToVisit_Branch_Per_Partner_Daily
                                inner join tbl_Partner_Branch on tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Partner_Branch=tbl_Partner_Branch.ID_tbl_Partner_Branch
                                inner join tbl_TarafHesab on tbl_Partner_Branch.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                inner join tbl_Ostan on tbl_Partner_Branch.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan
                                inner join tbl_SharOstan on tbl_Partner_Branch.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan
                                inner join tbl_Bzy on tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy
                                inner join tbl_TarafHesab as tbl_TarafHesab1 on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab1.ID_tbl_TarafHesab
                                where tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Partner_Branch!=0
                                AND   tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=" + long.Parse(txtID_tbl_Bzy1.Text) + " and Date_Visited=N'" + txtDate_Visited.Text.Replace("'", "''") + "'order by ID_tbl_TarafHesab,ID_tbl_Partner_Branch");
                
                dgVisited.DataSource = null;
                dgVisited.Rows.Clear();
                // A local i is declared here, so the shared field is left alone. The first value
                // is the empty placeholder for the row-number column; the rest follow dgVisited's
                // column order.
                for (int i = 0; i < dtVisited.Rows.Count; i++)
                {
                    dgVisited.Rows.Add("", dtVisited.Rows[i]["Date_Visited"].ToString(), dtVisited.Rows[i]["Time_Visited"].ToString(), dtVisited.Rows[i]["Description_Visited"].ToString(),
                        dtVisited.Rows[i]["Name_TarafHesab"].ToString(), dtVisited.Rows[i]["Name_Branch"].ToString(), dtVisited.Rows[i]["Brnach_Asli_Farei"].ToString(),
                        dtVisited.Rows[i]["Name_responsible"].ToString(), dtVisited.Rows[i]["Address"].ToString(), dtVisited.Rows[i]["Tell"].ToString(),
                        dtVisited.Rows[i]["CodePosti"].ToString(), dtVisited.Rows[i]["Fax"].ToString(), dtVisited.Rows[i]["Location"].ToString());
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnPrint_List_Visited_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Deletes every visit record stored for one marketer on one date, both taken from the
        /// first row of dtVisited, that is, the last btnShow_Visited_Click result. cmbBazaryab1's
        /// text appears only in the log entry, and txtDate_Visited is not read. Here the delete
        /// runs before the log insert, and the commit follows once both succeed, after which
        /// dgVisited is emptied.
        /// </summary>
        private void btndelSabt_Visit_Click(object sender, EventArgs e)
        {
            try
            {
                // The guard passes if either the grid or dtVisited has rows. dgVisited is only
                // ever filled from dtVisited, so a filled grid means dtVisited has rows.
                if (dgVisited.Rows.Count > 0 || dtVisited.Rows.Count>0)
                {
                    DialogResult action = FarsiMessageBox.MsgBox.ShowMessage(0, "توضیحات ثبت شده برای مسیرها بطور کلی حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (action == DialogResult.No)
                    {
                        Aglm_ToVisit_Branch_class._ID_tbl_Bzy = long.Parse(dtVisited.Rows[0]["ID_tbl_Bzy"].ToString());
                        Aglm_ToVisit_Branch_class._Date_Visited = dtVisited.Rows[0]["Date_Visited"].ToString();
                        if (!Aglm_ToVisit_Branch_class.Delete_ID_tbl_Bzy_Taransaction())
                            throw (new Exception());
                        log_class._Log_Description += "*حذف توضیحات قبت شده برای مسیرها بطور کلی*" + Environment.NewLine;
                        log_class._Log_Description += "نام بازاریاب  : " + cmbBazaryab1.Text + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم حذف کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                        log_class._Form_Name = "فرم مسیر ویزیت بازاریاب";
                        if (!log_class.insert1())
                            throw (new Exception());
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        dgVisited.DataSource = null;
                        dgVisited.Rows.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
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
        /// <summary>
        /// The form sees keys before the focused control because KeyPreview is set in the designer.
        /// Escape closes from either tab; the other shortcuts depend on the selected tab and
        /// respect the matching button's Enabled state. On the first tab, Ctrl+S saves, Ctrl+N
        /// starts a new set and F4 deletes the loaded set; the else means one key press triggers at
        /// most one of the last two. On the second tab, the visit delete needs Control with F4.
        /// ModifierKeys must equal Keys.Control exactly, so Ctrl+Shift+S does nothing.
        /// </summary>
        private void frmToVisit_Branch_Per_Partner_Daily_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            if (tabControl1.SelectedIndex == 0)
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
                    btnSave_Click(null, null);
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled == true)
                    btnNew_Click(null, null);
                else if (e.KeyCode == Keys.F4 && btnDel.Enabled == true)
                    btnDel_Click(null, null);
            }
            if (tabControl1.SelectedIndex == 1)
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.F4 && btndelSabt_Visit.Enabled == true)
                    btndelSabt_Visit_Click(null, null);
            }
        }
        /// <summary>
        /// Disposes dtSearch and dtOld_ToVisit_Branch when the form closes. The other DataTable
        /// fields are not disposed here.
        /// </summary>
        private void frmToVisit_Branch_Per_Partner_Daily_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSearch.Dispose();
            dtOld_ToVisit_Branch.Dispose();
        }
    }
}
