/*
 * Keeps a list of currency conversion rates in tbl_TArz. Each record pairs a currency with a base
 * currency, a rate, a date and a description, and every record is listed in the grid.
 * Clear_TextBoxes is the central reset: it reloads the grid, zeroes ID_tbl_TArz1 to return to
 * insert mode, and blanks the inputs; load, save, new, delete and a failed Chek_AllReady_Updated
 * check all end there. Clicking a grid row either deletes that record or loads it for editing, so
 * the next save updates it instead of inserting. The two currency pickers pass the chosen ID
 * through GlobalVars.Global_ID_tbl_Kala into hidden ID boxes, which validation and save read back.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Amaliyat_Maly_Class;
using EvlaLix.Search_Select;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmTabdil_Arz : Form
    {
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        /// <summary>
        /// Shared data-access object for every query on this form. Its underscore-prefixed
        /// properties are overwritten before each Insert, Update, Update_LastUp or Delete call, so
        /// values left from an earlier call stay set unless reassigned.
        /// </summary>
        tbl_TArz_Class TArz_class = new tbl_TArz_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        tbl_S2_Class s2_class = new tbl_S2_Class();
        /// <summary>
        /// Holds the joined list bound to dgSandog; each Clear_TextBoxes call replaces it.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Holds the Dt_Up, Tm_Up and ID_tbl_Users_Up values read when a row is picked for editing.
        /// Check_Valid_Values passes it to Chek_AllReady_Updated before an update is allowed.
        /// </summary>
        DataTable dt_Old_Update = new DataTable();
        /// <summary>
        /// Scratch table that several handlers reuse for single lookups; its contents are only
        /// meaningful right after the assignment that fills it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Mode flag: 0 means the inputs describe a new record to insert, and any other value is
        /// the ID_tbl_TArz of the record being edited. CellClick sets it and Clear_TextBoxes resets
        /// it.
        /// </summary>
        int ID_tbl_TArz1 = 0;
        public frmTabdil_Arz()
        {
            InitializeComponent();
        }

        #region Events
        private void frmTabdil_Arz_Load(object sender, EventArgs e)
        {
            try
            {
                // Must be set before Clear_TextBoxes binds the DataTable. Without it the grid
                // would append a generated column for every query field next to the designer
                // columns, which bind by DataPropertyName.
                dgSandog.AutoGenerateColumns = false;
                Clear_TextBoxes();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Validates the inputs, then inserts or updates depending on ID_tbl_TArz1, writes a log
        /// entry, and resets the form through Clear_TextBoxes. Any exception from parsing or the
        /// data layer is shown in a message box and the form is left as it was.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Check_Valid_Values shows its own message and moves focus to the bad field, so
                // this only restores the cursor and stops.
                if (!Check_Valid_Values())
                {
                    Cursor = Cursors.Default;
                    return;
                }
                #region Insert
                // Insert mode: the IDs come from the hidden text boxes that the pickers fill, not
                // from the combo text.
                if (ID_tbl_TArz1 == 0)
                {
                    TArz_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz1.Text.Trim());
                    TArz_class._ID_tbl_Arz2 = int.Parse(txtID_tbl_Arz2.Text.Trim());
                    TArz_class._Tmbg = double.Parse(txtTmbg.Text.Trim());
                    TArz_class._Dt = txtDt.Text.Trim();
                    TArz_class._DC = txtDC.Text.Trim();
                    // The acting user is read from the first row of the permission table, so that
                    // table must hold at least one row or this line throws.
                    TArz_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    TArz_class.Insert();

                    // The description is reset before the lines are appended, so only this save's
                    // currency names and rate are logged.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تبدیل ارز*" + Environment.NewLine;
                    log_class._Log_Description += "ارز : " + cmbName_Arz1.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "ارز مبنا : " + cmbName_Arz2.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نرخ تبدیل : " + txtTmbg.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تبدیل ارز";
                    log_class.insert();

                   
                    Clear_TextBoxes();
                }
                #endregion

                #region Update
                else if (ID_tbl_TArz1 != 0)
                {
                    // Edit mode uses the same fields as insert, plus the record key set on the
                    // next lines.
                    TArz_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz1.Text.Trim());
                    TArz_class._ID_tbl_Arz2 = int.Parse(txtID_tbl_Arz2.Text.Trim());
                    TArz_class._Tmbg = double.Parse(txtTmbg.Text.Trim());
                    TArz_class._Dt = txtDt.Text.Trim();
                    TArz_class._DC = txtDC.Text.Trim();
                    TArz_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Update needs the key of the record that CellClick loaded.
                    TArz_class._ID_tbl_TArz = ID_tbl_TArz1;
                    TArz_class.Update();

                    // The modification stamp is written by a separate Update_LastUp call after
                    // Update, using the Shamsi date and a 24-hour HH:mm:ss time taken from the
                    // current clock.
                    TArz_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    TArz_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    TArz_class._ID_tbl_Arz1 = ID_tbl_TArz1;
                    TArz_class.Update_LastUp();


                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تبدیل ارز*" + Environment.NewLine;
                    log_class._Log_Description += "ارز : " + cmbName_Arz1.Text.Trim() +Environment.NewLine;
                    log_class._Log_Description += "ارز مبنا : " + cmbName_Arz2.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نرخ تبدیل : " + txtTmbg.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تبدیل ارز";
                    log_class.insert();
                   

                    // Reloads the grid so the edited values show, re-enables the grid locked by
                    // CellClick, and returns to insert mode.
                    Clear_TextBoxes();
                }
                #endregion
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// The New button (Ctrl+N) discards any edit in progress and returns to insert mode with a
        /// fresh grid.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Handles a click on a data row. It first checks that the record still exists, then
        /// deletes it if the delete column was clicked; otherwise it loads the record into the
        /// inputs for editing.
        /// </summary>
        private void dgSandog_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored, as are clicks on an empty
                // grid.
                if (dgSandog.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // Looks the record up again by the grid's hidden ID_tbl_TArz column, so a row
                // removed from the database after the grid was loaded is reported instead of being
                // acted on.
                dtSearch = TArz_class.select("select ID_tbl_TArz from tbl_TArz where ID_tbl_TArz=" + dgSandog["ID_tbl_TArz", dgSandog.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تبدیل ارز توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                // With SelectionMode set to CellSelect, the clicked cell is the selected one, so
                // this tells whether the click landed in the clmDel image column.
                if (dgSandog["clmDel", dgSandog.CurrentRow.Index].Selected)
                {
                    DialogResult res = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // Deletion, logging and row removal run only when the confirmation dialog
                    // returns DialogResult.No; any other result leaves the record untouched.
                    if (res == DialogResult.No)
                    {
                        
                        log_class._Log_Description += "*حذف تبدیل ارز*" + Environment.NewLine;
                        log_class._Log_Description += "ارز : " + dgSandog["Name_Arz1", dgSandog.CurrentRow.Index].Value.ToString()+ Environment.NewLine;
                        log_class._Log_Description += "ارز مبنا : " + dgSandog["Name_Arz2", dgSandog.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "نرخ تبدیل : " + dgSandog["Tmbg", dgSandog.CurrentRow.Index].Value.ToString() + Environment.NewLine; 
                        log_class._Form_Name = "فرم تبدیل ارز";
                        log_class.insert();

                        // Delete uses the key from the grid's hidden ID column of the current row.
                        TArz_class._ID_tbl_TArz =int.Parse( dgSandog["ID_tbl_TArz", dgSandog.CurrentRow.Index].Value.ToString());
                        TArz_class.Delete();
                        // Removing the row here is followed by Clear_TextBoxes, which rebinds the
                        // grid from the database anyway.
                        var tmp = dgSandog.Rows[dgSandog.CurrentRow.Index];
                        dgSandog.Rows.Remove(tmp);

                        Clear_TextBoxes();

                    }

                }
                else
                {

                    // Snapshot of the record's last-update stamp, taken before the inputs are
                    // filled. Check_Valid_Values later compares against it through
                    // Chek_AllReady_Updated.
                    dt_Old_Update = TArz_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_TArz where ID_tbl_TArz=" + dgSandog["ID_tbl_TArz", dgSandog.CurrentRow.Index].Value.ToString());
                    // Joins tbl_Arz twice under two aliases so that both the currency and the base
                    // currency names and codes come back in one row. Rows[0] is used below because
                    // the record was just found to exist.
                    dtSearch = TArz_class.select(@"select tbl_TArz.*,
                                                        tbl_Arz1.Name_Arz as Name_Arz1,
                                                        tbl_Arz1.Code_Arz as Code_Arz1,
                                                        tbl_Arz2.Name_Arz as Name_Arz2,
                                                        tbl_Arz2.Code_Arz as Code_Arz2
                                                from tbl_TArz
                                                inner join tbl_Arz as tbl_Arz1 on tbl_TArz.ID_tbl_Arz1=tbl_Arz1.ID_tbl_Arz
                                                inner join tbl_Arz as tbl_Arz2 on tbl_TArz.ID_tbl_Arz2=tbl_Arz2.ID_tbl_Arz
                                                where ID_tbl_TArz=" + dgSandog["ID_tbl_TArz", dgSandog.CurrentRow.Index].Value.ToString());
                    txtID_tbl_Arz1.Text = dtSearch.Rows[0]["ID_tbl_Arz1"].ToString();
                    cmbName_Arz1.Text = dtSearch.Rows[0]["Name_Arz1"].ToString();
                    txtCode_Arz1.Text = dtSearch.Rows[0]["Code_Arz1"].ToString();
                    txtID_tbl_Arz2.Text = dtSearch.Rows[0]["ID_tbl_Arz2"].ToString();
                    cmbName_Arz2.Text = dtSearch.Rows[0]["Name_Arz2"].ToString();
                    txtCode_Arz2.Text = dtSearch.Rows[0]["Code_Arz2"].ToString();
                    txtTmbg.Text = dtSearch.Rows[0]["Tmbg"].ToString();
                    txtDt.Text = dtSearch.Rows[0]["Dt"].ToString();
                    txtDC.Text = dtSearch.Rows[0]["DC"].ToString();
                    // Setting the record key switches btnSave_Click into update mode.
                    ID_tbl_TArz1 = int.Parse(dtSearch.Rows[0]["ID_tbl_TArz"].ToString());

                    // Locks the grid while a record is being edited, so another row cannot be
                    // picked until save or New calls Clear_TextBoxes.
                    dgSandog.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Writes the row number into column 0 (clmRadif) whenever a cell of that row is formatted.
        /// For example, the row at index 0 shows 1, so the numbers follow the current display
        /// order.
        /// </summary>
        private void dgSandog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgSandog.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        /// <summary>
        /// Shows the hint for the Excel button together with its Ctrl+E shortcut.
        /// </summary>
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست تبدیل ارز Ctrl+E", btnExport_Excel);
        }
        /// <summary>
        /// Opening the first combo's list instead opens the modal currency search form and copies
        /// the chosen currency's name, code and ID into the first-currency fields.
        /// </summary>
        private void cmbName_Arz1_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Passes the current ID (0 when none is chosen) into the search form through the
                // global, and clears any earlier search text.
                GlobalVars.Global_Search_Str = "";
                GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz1.Text);

                frmSearch_Select_Kala frm_Search_Select = new frmSearch_Select_Kala("tbl_Arz");
                // Places the search form so that its right edge lines up with the combo's right
                // edge and its bottom edge sits at the combo's top. For example, with the combo at
                // Right 740 and Top 366 and a 400x300 form, the client point is (340, 66), which
                // is then converted to screen coordinates.
                Point p1 = new Point(cmbName_Arz1.Right - frm_Search_Select.Width, cmbName_Arz1.Top - frm_Search_Select.Height);
                Point p2 = this.PointToScreen(p1);
                frm_Search_Select.Location = p2;
                // ShowDialog blocks until the search form closes; the chosen ID is then read back
                // from GlobalVars.Global_ID_tbl_Kala.
                frm_Search_Select.ShowDialog();

                // An ID of 0 after the dialog means nothing is chosen, so the three first-currency
                // fields are cleared and the hidden ID goes back to "0", which is the value
                // validation rejects.
                if (GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmbName_Arz1.Text = "";
                    txtCode_Arz1.Text = "";
                    txtID_tbl_Arz1.Text = "0";
                    return;
                }



                // Reloads the chosen currency by ID; if no row matches, Rows[0] throws and the
                // catch below shows the error.
                dtSearch = TArz_class.select("select * from tbl_Arz where ID_tbl_Arz=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                cmbName_Arz1.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                txtCode_Arz1.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                txtID_tbl_Arz1.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Space opens the same search flow as the drop-down, and Enter moves focus on to the
        /// base-currency combo.
        /// </summary>
        private void cmbName_Arz1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Repeats the steps of cmbName_Arz1_DropDown; a change to either copy must be made
                // to both.
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz1.Text);

                    frmSearch_Select_Kala frm_Search_Select = new frmSearch_Select_Kala("tbl_Arz");
                    Point p1 = new Point(cmbName_Arz1.Right - frm_Search_Select.Width, cmbName_Arz1.Top - frm_Search_Select.Height);
                    Point p2 = this.PointToScreen(p1);
                    frm_Search_Select.Location = p2;
                    frm_Search_Select.ShowDialog();

                    if (GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        cmbName_Arz1.Text = "";
                        txtCode_Arz1.Text = "";
                        txtID_tbl_Arz1.Text = "0";
                        return;
                    }



                    dtSearch = TArz_class.select("select * from tbl_Arz where ID_tbl_Arz=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmbName_Arz1.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                    txtCode_Arz1.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                    txtID_tbl_Arz1.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
                }
                // Enter moves forward in the entry order: currency, base currency, rate, date,
                // description, then Save.
                if (e.KeyCode == Keys.Return)
                {
                    cmbName_Arz2.SelectAll();
                    cmbName_Arz2.Focus();

                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Marks almost every typed character as handled (digits, letters, control keys,
        /// punctuation, separators, surrogates, symbols), so the combo text can in practice only be
        /// set through the search form.
        /// </summary>
        private void cmbName_Arz1_KeyPress(object sender, KeyPressEventArgs e)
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
        /// Same search flow as cmbName_Arz1_DropDown, but it fills the base-currency fields and
        /// reads the base currency's hidden ID.
        /// </summary>
        private void cmbName_Arz2_DropDown(object sender, EventArgs e)
        {
            try
            {
                GlobalVars.Global_Search_Str = "";
                GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz2.Text);

                frmSearch_Select_Kala frm_Search_Select = new frmSearch_Select_Kala("tbl_Arz");
                Point p1 = new Point(cmbName_Arz2.Right - frm_Search_Select.Width, cmbName_Arz2.Top - frm_Search_Select.Height);
                Point p2 = this.PointToScreen(p1);
                frm_Search_Select.Location = p2;
                frm_Search_Select.ShowDialog();

                if (GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmbName_Arz2.Text = "";
                    txtCode_Arz2.Text = "";
                    txtID_tbl_Arz2.Text = "0";
                    return;
                }



                dtSearch = TArz_class.select("select * from tbl_Arz where ID_tbl_Arz=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                cmbName_Arz2.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                txtCode_Arz2.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                txtID_tbl_Arz2.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Space opens the base-currency search as in cmbName_Arz2_DropDown, and Enter moves focus
        /// to the rate box.
        /// </summary>
        private void cmbName_Arz2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz2.Text);

                    frmSearch_Select_Kala frm_Search_Select = new frmSearch_Select_Kala("tbl_Arz");
                    Point p1 = new Point(cmbName_Arz2.Right - frm_Search_Select.Width, cmbName_Arz2.Top - frm_Search_Select.Height);
                    Point p2 = this.PointToScreen(p1);
                    frm_Search_Select.Location = p2;
                    frm_Search_Select.ShowDialog();

                    if (GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        cmbName_Arz2.Text = "";
                        txtCode_Arz2.Text = "";
                        txtID_tbl_Arz2.Text = "0";
                        return;
                    }



                    dtSearch = TArz_class.select("select * from tbl_Arz where ID_tbl_Arz=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmbName_Arz2.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                    txtCode_Arz2.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                    txtID_tbl_Arz2.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
                }
                if (e.KeyCode == Keys.Return)
                {
                    txtTmbg.SelectAll();
                    txtTmbg.Focus();

                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Blocks typed characters in the base-currency combo in the same way as
        /// cmbName_Arz1_KeyPress.
        /// </summary>
        private void cmbName_Arz2_KeyPress(object sender, KeyPressEventArgs e)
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
        /// Enter moves from the rate to the date.
        /// </summary>
        private void txtTmbg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDt.SelectAll();
                txtDt.Focus();
            }
        }
        /// <summary>
        /// Enter moves from the date to the description.
        /// </summary>
        private void txtDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDC.SelectAll();
                txtDC.Focus();
            }
        }
        /// <summary>
        /// Enter on the description focuses Save but does not press it.
        /// </summary>
        private void txtDC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSave.Focus();
            }
        }
        /// <summary>
        /// Form-level shortcuts. They reach this handler before the focused control because
        /// KeyPreview is set in InitializeComponent.
        /// </summary>
        private void frmTabdil_Arz_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+S does not save. Disabled
            // buttons also block their shortcuts.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnCancel_Click(null, null);
            // Export runs only when the button is enabled, which Clear_TextBoxes allows only when
            // the grid has rows.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
                btnExport_Excel_Click(null, null);
            // Escape closes the form from any control, the same as the Back button.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        #endregion


        #region Sub
        /// <summary>
        /// Resets the whole form. It reloads every conversion record into the grid, sets the export
        /// button to match the row count, returns to insert mode, blanks the inputs and re-enables
        /// the grid.
        /// </summary>
        private void Clear_TextBoxes()
        {
            // Inner joins mean that a conversion whose currency or base currency has no matching
            // tbl_Arz row is left out of the list.
            dt = TArz_class.select(@"select tbl_TArz.*,
                                            tbl_Arz1.Name_Arz as Name_Arz1,
                                            tbl_Arz1.Code_Arz as Code_Arz1,
                                            tbl_Arz2.Name_Arz as Name_Arz2,
                                            tbl_Arz2.Code_Arz as Code_Arz2
                                    from tbl_TArz
                                    inner join tbl_Arz as tbl_Arz1 on tbl_TArz.ID_tbl_Arz1=tbl_Arz1.ID_tbl_Arz
                                    inner join tbl_Arz as tbl_Arz2 on tbl_TArz.ID_tbl_Arz2=tbl_Arz2.ID_tbl_Arz");
            dgSandog.DataSource = dt;
            if (dt.Rows.Count > 0)
                btnExport_Excel.Enabled = true;
            else
                btnExport_Excel.Enabled = false;

            // Back to insert mode, so the next save inserts.
            ID_tbl_TArz1 = 0;

            // Focus moves to the first input before the fields are reset.
            cmbName_Arz1.Focus();

        
            // The hidden IDs go back to "0" rather than empty, because the pickers and validation
            // parse them with long.Parse.
            txtID_tbl_Arz1.Text = "0";
            cmbName_Arz1.Text = "";
            txtCode_Arz1.Text = "";
            txtID_tbl_Arz2.Text = "0";
            cmbName_Arz2.Text = "";
            txtCode_Arz2.Text = "";
            txtTmbg.Text = "0";
            txtDt.Text = "";
            txtDC.Text = "";
            // Undoes the lock set when a row was loaded for editing.
            dgSandog.Enabled = true;
        }
        /// <summary>
        /// Runs the checks in input order and stops at the first failure, which shows a message,
        /// focuses and selects the offending field, and returns false. Parse failures and other
        /// exceptions are caught, shown, and also return false.
        /// </summary>
        private bool Check_Valid_Values()
        {
            try
            {

                // A currency counts as chosen only when the combo has text and the hidden ID
                // parses to a positive number.
                if (cmbName_Arz1.Text.Trim() == "" || long.Parse(txtID_tbl_Arz1.Text) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Arz1.Focus();
                    cmbName_Arz1.SelectAll();
                    return false;
                }
                if (cmbName_Arz2.Text.Trim() == "" || long.Parse(txtID_tbl_Arz2.Text) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز مبنا انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Arz2.Focus();
                    cmbName_Arz2.SelectAll();
                    return false;
                }


                // Re-checks that each chosen currency still exists in tbl_Arz, because it may have
                // been removed after it was picked.
                dtSearch = TArz_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + txtID_tbl_Arz1.Text);
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Arz1.Focus();
                    cmbName_Arz1.SelectAll();
                    return false;
                }
                dtSearch = TArz_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + txtID_tbl_Arz2.Text);
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز مبنا انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Arz2.Focus();
                    cmbName_Arz2.SelectAll();
                    return false;
                }
                // The rate must parse as a number above zero; for example, "0", which
                // Clear_TextBoxes leaves in the box, is rejected here.
                if (double.Parse(txtTmbg.Text) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نسبت تبدیل نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtTmbg.Focus();
                    txtTmbg.SelectAll();
                    return false;
                }

                // The date is checked twice: first for a valid Shamsi date, then for falling
                // within the financial year.
                if (tarikh_shamsi.Check_Date(txtDt.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }
                if (tarikh_shamsi.Check_Date_With_SalMaly(txtDt.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }
                // Only in edit mode: the stamp captured at selection is passed to
                // Chek_AllReady_Updated, and a false result discards the edit by resetting the
                // form before returning false.
                if (ID_tbl_TArz1 > 0 && TArz_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_TArz1) == false)
                {
                    Clear_TextBoxes();
                    return false;
                }



                return true;
            }
            catch (Exception ex)
            {
                // Any exception during validation, such as long.Parse on a non-numeric hidden ID,
                // is shown and treated as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;

            }
        }
        #endregion
    }
}
