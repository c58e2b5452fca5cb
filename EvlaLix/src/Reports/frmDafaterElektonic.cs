/*
 * Builds ledger reports from user choices. The user picks a total account (Koll) and optionally a
 * Moein account through modal search dialogs, then ticks fifteen checkboxes; chk1 to chk12 carry
 * month names, chk0 the opening document, chk13 temporary profit and loss accounts, and chk14 the
 * closing document. Each search dialog exchanges values with this form only through static
 * GlobalVars fields: the handler writes the current name and code there, shows the dialog, then
 * reads them back. The print items p1 and p2 pack the codes and checkbox flags into one
 * "@"-separated string, send it to Factors, and open frmReport_Factor on the returned table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Search_Select;

namespace EvlaLix.Reports
{
    public partial class frmDafaterElektonic : Form
    {

        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        /// <summary>
        /// Date converter; Load uses it to turn the current system date into a Shamsi date and read
        /// the month from it.
        /// </summary>
        ShamsiDate Shamsi_Date = new ShamsiDate();

        /// <summary>
        /// Holds the table from the most recent report request; p1_Click and p2_Click each replace
        /// it.
        /// </summary>
        DataTable dtSearch = new DataTable();

        public frmDafaterElektonic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pre-ticks one half-year group of checkboxes. The designer leaves every checkbox
        /// unchecked, so the group not chosen here starts cleared.
        /// </summary>
        private void frmDafaterElektonic_Load(object sender, EventArgs e)
        {
            try
            {
                // Parses the two characters at index 5 and 6 of the converted date's string form
                // as the month. If those characters are "03", month 3 is six or less, so the first
                // branch runs. If the string is too short or those characters are not digits,
                // Substring or int.Parse throws and the catch below shows the message.
                if (int.Parse(Shamsi_Date.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 2)) <= 6)
                {
                    // First half: the opening document plus chk1 to chk6.
                    chk0.Checked = true; chk1.Checked = true; chk2.Checked = true; chk3.Checked = true; chk4.Checked = true;
                    chk5.Checked = true; chk6.Checked = true;
                }
                else
                {
                    // Second half: chk7 to chk12, plus the temporary-accounts box (chk13) and the
                    // closing-document box (chk14).
                    chk7.Checked = true; chk8.Checked = true; chk9.Checked = true; chk10.Checked = true;
                    chk11.Checked = true; chk12.Checked = true; chk13.Checked = true; chk14.Checked = true;
                }
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Space opens the total-account search dialog, which is how the combo gets its value,
        /// because the KeyPress handler swallows typed characters.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_Koll_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {

                    // Seeds the globals with the current selection before the dialog opens. If the
                    // dialog closes without writing new values, the read-back below restores the
                    // same name and code.
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Sarfasl_Koll.Text;
                    GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Hesab_Sarfasl_Koll.Text;
                    // Clears the shared id so a value left by another form is not read as this
                    // selection.
                    GlobalVars.Global_ID_tbl = "";

                    frmSearch_Select_Tafsil1 f_frmSearch_Select_Tafsil1 = new frmSearch_Select_Tafsil1("frmGardesh", "tbl_Sarfasl(Koll)", "", "Focus_On_Code");
                    // The combo sits directly on the form, so its Left and Bottom are form-client
                    // coordinates; PointToScreen turns them into screen coordinates so the dialog
                    // opens just under the combo.
                    Point mlct_pt = new Point(cmbName_Hesab_Sarfasl_Koll.Left, cmbName_Hesab_Sarfasl_Koll.Bottom);
                    Point screen_mlct_pt = this.PointToScreen(mlct_pt);
                    f_frmSearch_Select_Tafsil1.Location = screen_mlct_pt;
                    // ShowDialog blocks, so the two read-back lines run only after the dialog has
                    // closed and updated the globals.
                    f_frmSearch_Select_Tafsil1.ShowDialog();

                    cmbName_Hesab_Sarfasl_Koll.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtCode_Hesab_Sarfasl_Koll.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                }
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Opening the drop-down runs the same search flow as Space in the KeyDown handler. This
        /// copy has no try/catch, so an exception here is not shown through FarsiMessageBox.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_Koll_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Sarfasl_Koll.Text;
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Hesab_Sarfasl_Koll.Text;
            GlobalVars.Global_ID_tbl = "";
            frmSearch_Select_Tafsil1 f_frmSearch_Select_Tafsil1 = new frmSearch_Select_Tafsil1("frmGardesh", "tbl_Sarfasl(Koll)", "", "Focus_On_Code");
            Point mlct_pt = new Point(cmbName_Hesab_Sarfasl_Koll.Left, cmbName_Hesab_Sarfasl_Koll.Bottom);
            Point screen_mlct_pt = this.PointToScreen(mlct_pt);
            f_frmSearch_Select_Tafsil1.Location = screen_mlct_pt;
            f_frmSearch_Select_Tafsil1.ShowDialog();
            cmbName_Hesab_Sarfasl_Koll.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_Hesab_Sarfasl_Koll.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
        }

        /// <summary>
        /// Marks almost every typed character as handled, including Backspace (a control character)
        /// and space (a separator), so the text cannot be edited by typing. The selection changes
        /// only through the search dialog.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_Koll_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }

        /// <summary>
        /// Same flow as the total-account KeyDown handler, but it opens frmSearch_Select_Moein and
        /// writes into the Moein name and code controls.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_Moein_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Sarfasl_Moein.Text;
                    GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Hesab_Sarfasl_Moein.Text;
                    // Same reason as in the total-account flow: clear the shared id before opening
                    // the dialog.
                    GlobalVars.Global_ID_tbl = "";
                    frmSearch_Select_Moein f_frmSearch_Select_Moein = new frmSearch_Select_Moein("", "", "Focus_On_Code");
                    Point mlct_pt = new Point(cmbName_Hesab_Sarfasl_Moein.Left, cmbName_Hesab_Sarfasl_Moein.Bottom);
                    Point screen_mlct_pt = this.PointToScreen(mlct_pt);
                    f_frmSearch_Select_Moein.Location = screen_mlct_pt;
                    f_frmSearch_Select_Moein.ShowDialog();
                    cmbName_Hesab_Sarfasl_Moein.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtCode_Hesab_Sarfasl_Moein.Text = GlobalVars.Global_Code_Hesab_Sarfasl;

                }
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Drop-down counterpart of the Moein KeyDown handler, again without a try/catch.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_Moein_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Sarfasl_Moein.Text;
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Hesab_Sarfasl_Moein.Text;
            GlobalVars.Global_ID_tbl = "";
            frmSearch_Select_Moein f_frmSearch_Select_Moein = new frmSearch_Select_Moein("", "", "Focus_On_Code");
            Point mlct_pt = new Point(cmbName_Hesab_Sarfasl_Moein.Left, cmbName_Hesab_Sarfasl_Moein.Bottom);
            Point screen_mlct_pt = this.PointToScreen(mlct_pt);
            f_frmSearch_Select_Moein.Location = screen_mlct_pt;
            f_frmSearch_Select_Moein.ShowDialog();
            cmbName_Hesab_Sarfasl_Moein.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_Hesab_Sarfasl_Moein.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
        }

        /// <summary>
        /// Blocks typing in the Moein combo in the same way as the total-account KeyPress handler.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_Moein_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }

        /// <summary>
        /// Parameter string shared by p1_Click and p2_Click. Its layout is: total code, "@", Moein
        /// code, then fifteen "@"-prefixed flags for chk0 to chk14, in that order, "1" if checked
        /// and "0" if not. That gives 17 fields and 16 separators.
        /// </summary>
        string Where_Querey = "";
        private void p1_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset first, because the field keeps the string from the previous click.
                Where_Querey = "";

                // An empty total code leaves the first field blank and still keeps the field's
                // position.
                if (txtCode_Hesab_Sarfasl_Koll.Text.Trim() != "") Where_Querey = Where_Querey + txtCode_Hesab_Sarfasl_Koll.Text.Trim();
                else Where_Querey = Where_Querey + "";
                // The Moein part always adds its "@", so the field count stays fixed. The chk0
                // flag is a separate statement on the same line and runs on either branch.
                if (txtCode_Hesab_Sarfasl_Moein.Text.Trim() != "") Where_Querey = Where_Querey + "@" + txtCode_Hesab_Sarfasl_Moein.Text.Trim();
                else Where_Querey = Where_Querey + "@"; if (chk0.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                // The order of these flags is chk1 through chk14. The stored procedure reads them
                // by position, so reordering or dropping a line shifts every later flag.
                if (chk1.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk2.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk3.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk4.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk5.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk6.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk7.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk8.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk9.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk10.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk11.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk12.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk13.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk14.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";


                // "DafaterElektonic_Koll" selects the total-account variant; the same name is
                // passed to frmReport_Factor below. The current fiscal-year id comes from
                // Global_ID_tbl_SalMaly.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_DafaterElektonic", "DafaterElektonic_Koll", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey, "frmHesabdary");

                // An empty result shows a warning instead of opening an empty report.
                if (dtSearch.Rows.Count > 0)
                {
                    frmReport_Factor f_frmReport_Factor = new frmReport_Factor(dtSearch, "دفاتر تجاری الکترونیکی", "", "", "DafaterElektonic_Koll");
                    // Setting Owner keeps the report window above this form and ties it to this
                    // form's minimize and close. Show is non-modal, so several reports can be open
                    // at once.
                    f_frmReport_Factor.Owner = this;
                    f_frmReport_Factor.Show();
                }
                else
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Same as p1_Click, but it requests the combined total-and-Moein variant. The parameter
        /// string is built the same way and must keep the same field order.
        /// </summary>
        private void p2_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset for the same reason as in p1_Click.
                Where_Querey = "";
                if (txtCode_Hesab_Sarfasl_Koll.Text.Trim() != "") Where_Querey = Where_Querey + txtCode_Hesab_Sarfasl_Koll.Text.Trim();
                else Where_Querey = Where_Querey + "";
                // As in p1_Click, the chk0 flag is appended on either branch of the Moein test.
                if (txtCode_Hesab_Sarfasl_Moein.Text.Trim() != "") Where_Querey = Where_Querey + "@" + txtCode_Hesab_Sarfasl_Moein.Text.Trim();
                else Where_Querey = Where_Querey + "@"; if (chk0.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk1.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk2.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk3.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk4.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk5.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk6.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk7.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk8.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk9.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk10.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk11.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk12.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk13.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";

                if (chk14.Checked) Where_Querey = Where_Querey + "@" + "1"; else Where_Querey = Where_Querey + "@" + "0";


                // "DafaterElektonic_KollMoein" is used both as the query variant and as the report
                // name passed to frmReport_Factor.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_DafaterElektonic", "DafaterElektonic_KollMoein", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey, "frmHesabdary");

                // An empty result shows the same warning that p1_Click uses.
                if (dtSearch.Rows.Count > 0)
                {
                    frmReport_Factor f_frmReport_Factor = new frmReport_Factor(dtSearch, "دفاتر تجاری الکترونیکی", "", "", "DafaterElektonic_KollMoein");
                    f_frmReport_Factor.Owner = this;
                    f_frmReport_Factor.Show();
                }
                else
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        private void EmailBoss1_Click(object sender, EventArgs e) { }

        private void EmailBoss2_Click(object sender, EventArgs e) { }
    }
}
