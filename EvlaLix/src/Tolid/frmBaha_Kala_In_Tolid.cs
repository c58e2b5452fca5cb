/*
 * Builds a production cost report for materials and saves it as an Excel workbook, and also offers
 * popup pickers for a production formula and a product. On load the form puts today's Shamsi date
 * in the first date box, binds the production-line combo and sets the sort order to its first
 * option. The formula and product combos never list items themselves: Space or opening the
 * drop-down launches frmSearch_Select_Kala, which passes the chosen ID back through
 * GlobalVars.Global_ID_tbl_Kala, and the name is then looked up and written into the combo text.
 * The export button takes one row per material from the "List_Mavad" mode of
 * Proc_Bah_Mavad_In_Tolid and writes nine fixed columns for it. It then adds column groups for
 * each production formula, one procedure call per material, formula and group, either for all
 * formulas (rdo1) or for the single selected one (rdo3).
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using ClassLayer;

namespace EvlaLix.Tolid
{
    public partial class frmBaha_Kala_In_Tolid : Form
    {
        /// <summary>
        /// Runs raw SQL text through select and returns a DataTable; the loader, both lookup
        /// pickers and the export all share this one instance.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        /// <summary>
        /// Converts a DateTime into the Shamsi date text shown in txtDate1 and used in the optional
        /// date filter of the export.
        /// </summary>
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Backing table for cmbKhat_Tld; it is that combo's DataSource, so replacing or clearing
        /// it changes what the combo shows.
        /// </summary>
        DataTable dtKhat = new DataTable();
        /// <summary>
        /// Scratch table that the lookups and every per-cell procedure call in the export
        /// overwrite; it holds only the latest result and is never read later.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        public frmBaha_Kala_In_Tolid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs three steps in order: default date, production-line combo, default sort. An
        /// exception from the date conversion skips the later steps and is shown in a message box;
        /// Load_CmbKhat catches its own errors, so a failure there still lets the sort default be
        /// set.
        /// </summary>
        private void frmBaha_Kala_In_Tolid_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the start date gets a default; txtDate2 keeps whatever the designer gave
                // it, and both boxes stay inactive until chkDate is ticked.
                txtDate1.Text = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                Load_CmbKhat();
                // Index 0 makes the export order materials by ID_tbl_Kala unless the user picks
                // another sort option.
                cmbSort.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills cmbKhat_Tld from tbl_Khat_Tld: the combo shows Name_Khat_Tld and its SelectedValue
        /// is ID_tbl_Khat_Tld.
        /// </summary>
        private void Load_CmbKhat()
        {
            try
            {
                dtKhat = s1_class.select("SELECT ID_tbl_Khat_Tld,Name_Khat_Tld from tbl_Khat_Tld");
                cmbKhat_Tld.DataSource = dtKhat;
                cmbKhat_Tld.DisplayMember = "Name_Khat_Tld";
                cmbKhat_Tld.ValueMember = "ID_tbl_Khat_Tld";
                // Setting SelectedIndex to 0 on a bound combo with no rows throws, so the first
                // line is chosen only when the table has at least one row.
                if (dtKhat.Rows.Count > 0)
                    cmbKhat_Tld.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Enables or disables both date boxes together. The export decides on the date filter from
        /// chkDate.Checked, not from whether the boxes are enabled.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                txtDate1.Enabled = true;
                txtDate2.Enabled = true;
            }
            else
            {
                txtDate1.Enabled = false;
                txtDate2.Enabled = false;
            }
        }

        /// <summary>
        /// Space opens the formula picker; other keys pass through here untouched. The picker and
        /// its handoff are the same as in cmbFormol_Tld_DropDown.
        /// </summary>
        private void cmbFormol_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // The search string is cleared and the current formula ID is sent to the
                    // picker through Global_ID_tbl_Kala. long.Parse throws on empty or non-numeric
                    // text, and the catch then shows the error without opening the picker.
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Formol_Tld.Text);
                    // The popup is placed 12 pixels left of the combo's right edge and 30 pixels
                    // below its bottom, then converted to screen coordinates with the form's
                    // PointToScreen. For example, Right 400 and Bottom 100 give the client point
                    // (388, 130).
                    Point pos = new Point(cmbFormol_Tld.Right - 12, cmbFormol_Tld.Bottom + 30);
                    Point pos1 = PointToScreen(pos);

                    frmSearch_Select_Kala frm = new frmSearch_Select_Kala("tbl_Formol_Tld");
                    frm.Location = pos1;
                    // ShowDialog blocks until the picker closes. Afterwards the ID is whatever
                    // Global_ID_tbl_Kala holds at that moment, and it is written back to the
                    // hidden ID box.
                    frm.ShowDialog();
                    txtID_tbl_Formol_Tld.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
                    // An ID of 0 means no formula is chosen: the combo text is cleared, the ID box
                    // is reset to "0", and no lookup runs.
                    if (GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        cmbFormol_Tld.Text = "";
                        txtID_tbl_Formol_Tld.Text = "0";
                        return;
                    }

                    // Looks up the chosen formula's name and shows it as the combo text. Rows[0]
                    // is read without a count check, so an ID with no matching row throws, and the
                    // catch shows that error.
                    dtSearch = s1_class.select("select Name_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmbFormol_Tld.Text = dtSearch.Rows[0]["Name_Formol_Tld"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Opening the drop-down runs the same picker flow as Space in cmbFormol_Tld_KeyDown. Since
        /// the combo has no items of its own, the picker takes the place of the list.
        /// </summary>
        private void cmbFormol_Tld_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The ID goes in through the global, the picker changes it, and it is read back
                // after ShowDialog. A non-numeric ID box throws here, before the picker opens.
                GlobalVars.Global_Search_Str = "";
                GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Formol_Tld.Text);
                Point pos = new Point(cmbFormol_Tld.Right - 12, cmbFormol_Tld.Bottom + 30);
                Point pos1 = PointToScreen(pos);

                frmSearch_Select_Kala frm = new frmSearch_Select_Kala("tbl_Formol_Tld");
                frm.Location = pos1;
                frm.ShowDialog();
                txtID_tbl_Formol_Tld.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
                if (GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmbFormol_Tld.Text = "";
                    txtID_tbl_Formol_Tld.Text = "0";
                    return;
                }
                // Needs a matching row in tbl_Formol_Tld; an empty result throws at Rows[0], and
                // the message box in the catch shows the error.
                dtSearch = s1_class.select("select Name_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                cmbFormol_Tld.Text = dtSearch.Rows[0]["Name_Formol_Tld"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Sets Handled for digits, control characters, letters, punctuation, separators,
        /// surrogates and symbols, so typed text never reaches the combo and its text changes only
        /// by code. Characters outside all these categories, such as a combining mark, still get
        /// through.
        /// </summary>
        private void cmbFormol_Tld_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsControl(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsLetter(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsPunctuation(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsSeparator(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsSurrogate(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsSymbol(e.KeyChar))
            { e.Handled = true; }
            else
            { e.Handled = false; }
        }

        /// <summary>
        /// Space opens the product picker. Backspace, Delete, Ctrl+V and Ctrl+X are suppressed as
        /// well, so with the KeyPress filter the product text cannot be edited from the keyboard.
        /// </summary>
        private void cmbName_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // The current product ID goes to the picker through the same global that the
                    // formula picker uses. A non-numeric ID box throws, and the catch shows the
                    // error.
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
                    GlobalVars.Global_Search_Str = "";
                    // Places the popup 432 pixels left of the combo's right edge and 32 below its
                    // bottom, then converts the point to screen coordinates. For example, Right
                    // 600 and Bottom 80 give the client point (168, 112).
                    Point pos1 = new Point(cmbName_Kala.Right - 432, cmbName_Kala.Bottom + 32);
                    Point pos2 = PointToScreen(pos1);

                    frmSearch_Select_Kala frm = new frmSearch_Select_Kala("tbl_Kala");
                    frm.Location = pos2;
                    frm.ShowDialog();
                    txtID_tbl_Kala_Product.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
                    // An ID of 0 after the dialog means nothing was chosen, so the name is cleared
                    // and the ID box is reset to "0".
                    if (GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        cmbName_Kala.Text = "";
                        txtID_tbl_Kala_Product.Text = "0";
                        return;
                    }
                    // Only Name_Kala from the result is shown. The first row is read without a
                    // check, so an unknown ID throws and ends up in the catch.
                    dtSearch = s1_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmbName_Kala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();

                }
                // Runs after the Space branch, so these keys are blocked whether or not Space was
                // pressed.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opening the drop-down starts the same product picker flow as Space in
        /// cmbName_Kala_KeyDown.
        /// </summary>
        private void cmbName_Kala_DropDown(object sender, EventArgs e)
        {
            try
            {
                GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
                GlobalVars.Global_Search_Str = "";
                Point pos1 = new Point(cmbName_Kala.Right - 432, cmbName_Kala.Bottom + 32);
                Point pos2 = PointToScreen(pos1);

                frmSearch_Select_Kala frm = new frmSearch_Select_Kala("tbl_Kala");
                frm.Location = pos2;
                frm.ShowDialog();
                // The picker result is written back to the hidden ID box before the 0 check, so a
                // cleared choice leaves "0" there.
                txtID_tbl_Kala_Product.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
                if (GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmbName_Kala.Text = "";
                    txtID_tbl_Kala_Product.Text = "0";
                    return;
                }
                dtSearch = s1_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                cmbName_Kala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Blocks the same character categories as cmbFormol_Tld_KeyPress, so the product name can
        /// only be set by the picker.
        /// </summary>
        private void cmbName_Kala_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsControl(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsLetter(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsPunctuation(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsSeparator(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsSurrogate(e.KeyChar))
            { e.Handled = true; }
            else if (char.IsSymbol(e.KeyChar))
            { e.Handled = true; }
            else
            { e.Handled = false; }
        }

        /// <summary>
        /// Exports the cost report to an .xls file chosen by the user. rdo1 adds columns for every
        /// production formula and rdo3 for the selected formula only. Row 1 holds headers, and each
        /// later row holds one material from the "List_Mavad" result. Header columns and data
        /// columns are both counted from 10 with the Ided counter in the same group order, so their
        /// loops must change together. Any exception resets the cursor and shows the message, and
        /// the export stops there.
        /// </summary>
        private void btnExport_Excel_Sabt_Karkard_Click(object sender, EventArgs e)
        {
            // One loop index shared by all header loops and by the outer material loop; each for
            // statement resets it to 0.
            int x = 0;
            string S_For_Date = "";
            string S_For_Date2 = "";

            try
            {
                // Turns the sort choice into an ORDER BY clause for the material list. Any index
                // other than 0, 1 or 2 leaves it empty, so no order is passed.
                if (cmbSort.SelectedIndex == 0) S_For_Date2 = "order by ID_tbl_Kala";
                else if (cmbSort.SelectedIndex == 1) S_For_Date2 = "order by Name_Kala";
                else if (cmbSort.SelectedIndex == 2) S_For_Date2 = "order by Code_Kala";
                this.Cursor = Cursors.WaitCursor;

                // rdo1 exports all formulas. The blocks for the option buttons are separate if
                // statements, so in principle more than one could run in one click.
                if (rdo1.Checked)
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1 = new SaveFileDialog();
                    // Default file name
                    saveFileDialog1.FileName = "خروجی اکسل جدول بهای تمام شده تولید؛  برای همه موادها.xls"; ;
                    // Dialog title
                    saveFileDialog1.Title = "انتخاب مسیر ذخیره فایل اکسل";
                    // Filter files by extension
                    saveFileDialog1.Filter = "Excel File|*.xls";

                    // If the user cancels the save dialog nothing is built, and the cursor is
                    // reset at the end of the method.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // Starts a hidden Excel instance through Office Interop, so Excel must be
                        // installed on the machine. The new workbook's active sheet receives all
                        // the cells.
                        Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
                        Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
                        // if you want to make Excel application visible 
                        excel.Visible = false;
                        // change worksheet's name
                        worksheet.Name = "Bahaye Tamam Shode Tolid Kala";


                        DataTable Dt_tbl_Print_Custom_All_KalaPorforme = new DataTable();
                        // Gets the material rows with their opening, period and available
                        // quantities and amounts, plus Mnd_Fi. The sort clause goes in with a "@@"
                        // prefix as the fifth argument, and the date filter is not passed to this
                        // call.
                        Dt_tbl_Print_Custom_All_KalaPorforme = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "List_Mavad"
                            , 0, GlobalVars.Global_ID_tbl_SalMaly, "@@"
                            + S_For_Date2, "frmBahaye_Tamam_Shode");
                        // When no materials come back, the method returns with no file and no
                        // message, after the cursor is reset.
                        if (!(Dt_tbl_Print_Custom_All_KalaPorforme.Rows.Count > 0))
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        // The date filter is built only after the material list is fetched, and it
                        // is appended to the per-formula conditions below. The dates are inserted
                        // as N'...' text exactly as typed. With the box unticked, S_For_Date stays
                        // empty.
                        if (chkDate.Checked) S_For_Date = "AND(Dt_Send_Tld BETWEEN N'" + txtDate1.Text + "' AND N'" + txtDate2.Text + "')";
                        int Ided = 0;
                        // The nine fixed headers match data columns 1 to 9 written for each
                        // material in the row loop.
                        worksheet.Cells[1, 1] = "نام مواد";
                        worksheet.Cells[1, 2] = "کد مواد";
                        worksheet.Cells[1, 3] = "تعدادی اول دوره";
                        worksheet.Cells[1, 4] = "تعدادی طی دوره";
                        worksheet.Cells[1, 5] = "موجودی آماده برای مصرف";
                        worksheet.Cells[1, 6] = "مبلغی اول دوره";
                        worksheet.Cells[1, 7] = "مبلغی طی دوره";
                        worksheet.Cells[1, 8] = "مبلغی آماده برای مصرف";
                        worksheet.Cells[1, 9] = "فی میانگین متحرک";
                        DataTable dtF = new DataTable();
                        // Gets every formula once. The same dtF row order drives both the headers
                        // and the data cells, which keeps each value under the header of its
                        // formula.
                        dtF = s1_class.select("select ID_tbl_Formol_Tld,Name_Formol_Tld from tbl_Formol_Tld");
                        // Formula columns start at 10. Every "Ided = Ided + 1" inside an index
                        // moves the counter forward and then uses the new value, so the first
                        // write goes to column 10.
                        Ided = 9;
                        // First group: unit name and quantity, two columns per formula. With 3
                        // formulas this group takes columns 10 to 15.
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " واحد سنجش مواد برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " تعداد مواد برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        // Second group, two columns per formula: with 3 formulas, columns 16 to
                        // 21.
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف کالای در جریان ساخت ابتدا دوره (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف کالای در جریان ساخت ابتدا دوره (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        // Third group, four columns per formula: two consumption columns plus wage
                        // cost and overhead. With 3 formulas, columns 22 to 33.
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف مواد طی دوره(تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف مواد طی دوره(مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " هزینه دستمزد طی دوره(مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " سربار طی دوره(مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        // Fourth group, two columns per formula: with 3 formulas, columns 34 to
                        // 39.
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف کالای در جریان ساخت تاکنون (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف کالای در جریان ساخت تاکنون (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        // Fifth group, two columns per formula (with 3 formulas, 40 to 45); it
                        // matches the "SendTolid_Ke_Emsal_Daryaft_Nashodeand" data below.
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای در جریان ساخت پایان دوره - یعنی ارسال به تولید های امسال که دریافت نشده اند (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای در جریان ساخت پایان دوره - یعنی ارسال به تولید های امسال که دریافت نشده اند (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        // Sixth group, two columns per formula (with 3 formulas, 46 to 51); it
                        // matches the "SendTolid_Ke_Emsal_Daryaft_Shodeand" data.
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای در جریان ساخت پایان دوره - یعنی ارسال به تولید های امسال که دریافت شده اند (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای در جریان ساخت پایان دوره - یعنی ارسال به تولید های امسال که دریافت شده اند (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        // Seventh group, two columns per formula (with 3 formulas, 52 to 57). That
                        // is 16 columns per formula in total, so the last column is 9 + 16 × 3 =
                        // 57.
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای آماده برای فروش (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای آماده برای فروش (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                     

                        // Each material goes on sheet row x + 2, because Excel cells are 1-based
                        // and row 1 holds the headers. The first material goes on row 2.
                        for (x = 0; x < Dt_tbl_Print_Custom_All_KalaPorforme.Rows.Count; x++)
                        {
                            worksheet.Cells[x + 2, 1] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Name_Kala"].ToString();
                            worksheet.Cells[x + 2, 2] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Code_Kala"].ToString();
                            // Numbers are written as text with every "/" replaced by ".", so a
                            // value such as "12/5" lands in the cell as "12.5".
                            worksheet.Cells[x + 2, 3] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Tedad_AvalDore"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 4] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Tedad_TeyDore"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 5] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Tedad_Amade_Baraye_Masraf"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 6] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Mablagh_AvalDore"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 7] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Mablagh_TeyDore"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 8] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Mablagh_Amade_Baraye_Masraf"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 9] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Mnd_Fi"].ToString().Replace("/", ".");

                            // Resetting to 9 on each material lines the row's formula cells up
                            // with the header columns from 10 on.
                            Ided = 9;
                            // Every formula gets seven procedure calls per material, one per
                            // group. With 100 materials and 3 formulas that comes to 7 × 3 × 100 =
                            // 2100 calls, so the export time grows with both counts.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                // The condition filters on the formula and on ID_tbl_Kala_Mavad.
                                // No date filter is added here, unlike in the later groups.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Mavad_In_FormolTolid"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly
                                    , "where tbl_F_Aglm_Formol_Tld.ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala_Mavad=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString()
                                    , "frmBahaye_Tamam_Shode");
                                // Rows[0] is read without a count check, so this mode must return
                                // a row for every material and formula pair. An empty result
                                // throws, and the catch ends the export with the error message and
                                // no file saved.
                                worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Vahede_Name"].ToString();
                                worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad"].ToString().Replace("/", ".");
                            }
                            // For the second group an empty result writes two "0" cells, so the
                            // column counter still moves by two and the later groups stay in line.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                // Here the condition starts with "where" and ends with the
                                // optional date filter. The string is passed through as built, so
                                // each mode's prefix must stay as written for the procedure to
                                // receive it in that form.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Mavad_In_SendTolid_AvalDore"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly
                                    , "where ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            // The third group writes four cells per formula: quantity, amount,
                            // wage cost and overhead. The empty-result branch also writes four
                            // zeros to keep the column count at four.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Mavad_In_SendTolid_TeyDore"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly
                                    , "where ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Dastmozd"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sarbar"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            // The fourth group uses the "Mavad_In_SendTolid_TaKonon" mode with the
                            // same two-cell pattern and zero fallback.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Mavad_In_SendTolid_TaKonon"
                                   , 0, GlobalVars.Global_ID_tbl_SalMaly, "where ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                   , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            // These last three modes get a condition that starts with "AND" rather
                            // than "where". The prefix is part of the string handed to the
                            // procedure, so it has to stay as it is.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "SendTolid_Ke_Emsal_Daryaft_Nashodeand"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly, "AND ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            // The sixth group uses the "SendTolid_Ke_Emsal_Daryaft_Shodeand" mode:
                            // two cells, or two zeros when no row comes back.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "SendTolid_Ke_Emsal_Daryaft_Shodeand"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly, "AND ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            // The seventh group uses the "Kala_Amade_Baraye_Forosh" mode and fills
                            // the last two columns of each formula.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Kala_Amade_Baraye_Forosh"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly, "AND ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }

                        }

                        // Saves to the path from the dialog with exclusive access mode, then quits
                        // the hidden Excel instance before showing the success message.
                        string filepath;
                        filepath = saveFileDialog1.FileName;
                        //Save this data as a file
                        workbook.SaveAs(filepath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        //close the excel
                        excel.Quit();
                        // The cursor is reset before the success message so the dialog does not
                        // show a wait cursor.
                        this.Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                if (rdo2.Checked)
                {

                }
                // rdo3 exports the same layout for the one formula whose ID is in
                // txtID_tbl_Formol_Tld.
                if (rdo3.Checked)
                {
                    // An empty or "0" ID means no formula has been picked, so the method returns
                    // before any dialog, with the cursor restored.
                    if (txtID_tbl_Formol_Tld.Text.Trim() == "" || txtID_tbl_Formol_Tld.Text.Trim() == "0")
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    // Only the default file name differs from the rdo1 branch; the title and the
                    // .xls filter are the same.
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    // Default file name
                    saveFileDialog1.FileName = "خروجی اکسل جدول بهای تمام شده تولید؛  برای موادها - برای فرمول تولید انتخاب شده.xls";
                    // Dialog title
                    saveFileDialog1.Title = "انتخاب مسیر ذخیره فایل اکسل";
                    // Filter files by extension
                    saveFileDialog1.Filter = "Excel File|*.xls";

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;

                        Microsoft.Office.Interop.Excel._Application excel = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);
                        Microsoft.Office.Interop.Excel._Worksheet worksheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
                        // if you want to make Excel application visible 
                        excel.Visible = false;
                        // change worksheet's name
                        worksheet.Name = "Bahaye Tamam Shode Tolid Kala";


                        DataTable Dt_tbl_Print_Custom_All_KalaPorforme = new DataTable();
                        // The material list and its sort clause are the same as in rdo1, and the
                        // date filter again is not passed to this call.
                        Dt_tbl_Print_Custom_All_KalaPorforme = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "List_Mavad"
                            , 0, GlobalVars.Global_ID_tbl_SalMaly, "@@"
                            + S_For_Date2, "frmBahaye_Tamam_Shode");
                        if (!(Dt_tbl_Print_Custom_All_KalaPorforme.Rows.Count > 0))
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        // The optional date filter for the per-formula conditions, built the same
                        // way as in rdo1.
                        if (chkDate.Checked) S_For_Date = "AND(Dt_Send_Tld BETWEEN N'" + txtDate1.Text + "' AND N'" + txtDate2.Text + "')";
                        int Ided = 0;
                        worksheet.Cells[1, 1] = "نام مواد";
                        worksheet.Cells[1, 2] = "کد مواد";
                        worksheet.Cells[1, 3] = "تعدادی اول دوره";
                        worksheet.Cells[1, 4] = "تعدادی طی دوره";
                        worksheet.Cells[1, 5] = "موجودی آماده برای مصرف";
                        worksheet.Cells[1, 6] = "مبلغی اول دوره";
                        worksheet.Cells[1, 7] = "مبلغی طی دوره";
                        worksheet.Cells[1, 8] = "مبلغی آماده برای مصرف";
                        worksheet.Cells[1, 9] = "فی میانگین متحرک";
                        DataTable dtF = new DataTable();
                        // Restricts dtF to the picked formula, so the loops below run once when
                        // the ID exists and not at all when it does not. In that case only the
                        // nine fixed columns are written.
                        dtF = s1_class.select("select ID_tbl_Formol_Tld,Name_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + txtID_tbl_Formol_Tld.Text.Trim());

                        // This branch has six formula groups, 2 + 2 + 4 + 2 + 2 + 2 = 14 columns,
                        // so one formula fills columns 10 to 23.
                        Ided = 9;
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " واحد سنجش مواد برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " تعداد مواد برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف کالای در جریان ساخت ابتدا دوره (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف کالای در جریان ساخت ابتدا دوره (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        // Four columns again for this group, which keeps the header count in step
                        // with the four-cell writes in the data loop.
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف مواد طی دوره(تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف مواد طی دوره(مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " هزینه دستمزد طی دوره(مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " سربار طی دوره(مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف کالای در جریان ساخت تاکنون (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " مصرف کالای در جریان ساخت تاکنون (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای در جریان ساخت پایان دوره - یعنی ارسال به تولید های امسال که دریافت نشده اند (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای در جریان ساخت پایان دوره - یعنی ارسال به تولید های امسال که دریافت نشده اند (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                        for (x = 0; x < dtF.Rows.Count; x++)
                        {
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای در جریان ساخت پایان دوره - یعنی ارسال به تولید های امسال که دریافت شده اند (تعدادی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                            worksheet.Cells[1, Ided = Ided + 1] = " کالای در جریان ساخت پایان دوره - یعنی ارسال به تولید های امسال که دریافت شده اند (مبلغی) برای " + dtF.Rows[x]["Name_Formol_Tld"].ToString();
                        }
                      

                        // Same row layout as in rdo1: row x + 2 per material, nine fixed cells,
                        // then the formula groups.
                        for (x = 0; x < Dt_tbl_Print_Custom_All_KalaPorforme.Rows.Count; x++)
                        {
                            worksheet.Cells[x + 2, 1] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Name_Kala"].ToString();
                            worksheet.Cells[x + 2, 2] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Code_Kala"].ToString();
                            worksheet.Cells[x + 2, 3] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Tedad_AvalDore"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 4] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Tedad_TeyDore"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 5] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Tedad_Amade_Baraye_Masraf"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 6] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Mablagh_AvalDore"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 7] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Mablagh_TeyDore"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 8] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Mablagh_Amade_Baraye_Masraf"].ToString().Replace("/", ".");
                            worksheet.Cells[x + 2, 9] = Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["Mnd_Fi"].ToString().Replace("/", ".");

                            // The reset to 9 keeps the formula columns starting at 10, under the
                            // matching headers.
                            Ided = 9;
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                // As in rdo1, this call's first row is read without a check, so a
                                // missing row throws and the export stops in the catch.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Mavad_In_FormolTolid"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly
                                    , "where tbl_F_Aglm_Formol_Tld.ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala_Mavad=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString()
                                    , "frmBahaye_Tamam_Shode");
                                worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Vahede_Name"].ToString();
                                worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad"].ToString().Replace("/", ".");
                            }
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Mavad_In_SendTolid_AvalDore"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly
                                    , "where ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            // Four cells or four zeros per formula, matching the four headers of
                            // this group.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Mavad_In_SendTolid_TeyDore"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly
                                    , "where ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Dastmozd"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sarbar"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "Mavad_In_SendTolid_TaKonon"
                                   , 0, GlobalVars.Global_ID_tbl_SalMaly, "where ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                   , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "SendTolid_Ke_Emsal_Daryaft_Nashodeand"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly, "AND ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                            // This is the last data group in this branch; it matches the sixth
                            // header group, which ends the sheet at column 23.
                            for (int t = 0; t < dtF.Rows.Count; t++)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Bah_Mavad_In_Tolid", "SendTolid_Ke_Emsal_Daryaft_Shodeand"
                                    , 0, GlobalVars.Global_ID_tbl_SalMaly, "AND ID_tbl_Formol_Tld=" + dtF.Rows[t]["ID_tbl_Formol_Tld"].ToString()
                                    + " and ID_tbl_Kala=" + Dt_tbl_Print_Custom_All_KalaPorforme.Rows[x]["ID_tbl_Kala"].ToString() + S_For_Date
                                    , "frmBahaye_Tamam_Shode");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Tedad_Sadere"].ToString().Replace("/", ".");
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = dtSearch.Rows[0]["Mablagh_Sadere"].ToString().Replace("/", ".");
                                }
                                else
                                {
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                    worksheet.Cells[x + 2, Ided = Ided + 1] = "0";
                                }
                            }
                        }

                        // Saves the workbook to the chosen path and quits Excel in the same way as
                        // in rdo1.
                        string filepath;
                        filepath = saveFileDialog1.FileName;
                        //Save this data as a file
                        workbook.SaveAs(filepath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        //close the excel
                        excel.Quit();
                        this.Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }

                }
                if (rdo4.Checked)
                {

                }
                // Restores the cursor on every path that reaches here, including a cancelled save
                // dialog or an option with no export code.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad lookup, an Excel error or a failed save, restores the
                // cursor first and then shows the exception message.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
