/*
 * Maintains a table of amount brackets stored in tbl_Calc_Malyat, each running from a lower to an
 * upper amount and carrying either a fixed tax amount or a percentage. Load_dg fills the grid
 * newest first and resets the entry fields to new-record mode. Clicking a grid row either loads
 * that record for editing, which disables the grid, or deletes it if the delete column was
 * clicked. btnSave_Click runs Check_Valid_Values, inserts or updates depending on
 * ID_tbl_Calc_Malyat1, writes an audit log entry and calls Load_dg again to return to new-record
 * mode. Malyat_Class serves both as the query helper and as the holder of the values its Insert,
 * Update1 and Delete calls act on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Hogog
{
    public partial class frmCalc_Malyat : Form
    {
        /// <summary>
        /// Its underscore-prefixed properties must be set before Insert, Update1 or Delete is
        /// called, and select returns a DataTable for the SQL it is given.
        /// </summary>
        ClassLayer.Hogog.Calc_Malyat_Class Malyat_Class = new ClassLayer.Hogog.Calc_Malyat_Class();
        /// <summary>
        /// Audit-log writer: _Log_Description and _Form_Name are filled before each insert call.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        /// <summary>
        /// Scratch table shared by validation and grid-click lookups; each query overwrites what
        /// the previous one left.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dt = new DataTable();

        /// <summary>
        /// Zero means the entry fields describe a new record. A nonzero value, set when a grid row
        /// is clicked, makes Save update instead of insert and skips the overlap check.
        /// </summary>
        int ID_tbl_Calc_Malyat1 = 0;

        public frmCalc_Malyat()
        {
            InitializeComponent();
        }

        private void frmCalc_Malyat_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are predefined with DataPropertyName set, so auto-generation is off to
                // keep extra table columns such as rdoMal1 and rdoMal2 out of the grid.
                dg.AutoGenerateColumns = false;
                Load_dg();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void Load_dg()
        {
            try
            {
                // Ordering by descending ID puts the newest bracket first.
                dt = Malyat_Class.select("select * from tbl_Calc_Malyat order by ID_tbl_Calc_Malyat desc");
                dg.DataSource = dt;
                // Resetting the ID returns Save to insert mode; load, Save and New all rely on
                // this to leave edit mode.
                ID_tbl_Calc_Malyat1 = 0;
                txtAzM_Calc_Malyat.Text = "0";
                txtAzM_Calc_Malyat.Focus();
                txtTaM_Calc_Malyat.Text = "0";
                txtMal1.Text = "0";
                txtMal2.Text = "0";
                // If rdoMal1 was not already checked, this unchecks rdoMal2 and raises both
                // CheckedChanged handlers, enabling txtMal1 and disabling txtMal2.
                rdoMal1.Checked = true;
                // Re-enables the grid, which a row click disables while a record is being edited.
                dg.Enabled = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Each radio handler toggles only its own text box. Because checking one radio unchecks
        /// the other, both handlers fire together and the enabled box follows the checked radio.
        /// </summary>
        private void rdoMal1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMal1.Checked) txtMal1.Enabled = true;
            else txtMal1.Enabled = false;
        }

        private void rdoMal2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMal2.Checked) txtMal2.Enabled = true;
            else txtMal2.Enabled = false;
        }

        /// <summary>
        /// At the first failed rule it shows a warning, focuses the offending box and returns
        /// false. Rules are checked in order: from-amount negative, to-amount zero or less, from
        /// above to, the chosen tax value, then overlap for new records only. Grouping commas are
        /// stripped before each conversion; an empty or non-numeric box throws, and the catch
        /// reports it and returns false.
        /// </summary>
        private bool Check_Valid_Values()
        {
            try
            {
                if (Convert.ToDouble(txtAzM_Calc_Malyat.Text.Replace(",", "")) < 0)
                {
                    MsgBox.ShowMessage(0, ".مبلغ وارد شده در قسمت «از مبلغ» نامعتبر می باشد", "هشدار");
                    txtAzM_Calc_Malyat.SelectAll();
                    txtAzM_Calc_Malyat.Focus();
                    return false;
                }

                if (Convert.ToDouble(txtTaM_Calc_Malyat.Text.Replace(",", "")) <= 0)
                {
                    MsgBox.ShowMessage(0, ".مبلغ وارد شده در قسمت «تا مبلغ» نامعتبر می باشد", "هشدار");
                    txtTaM_Calc_Malyat.SelectAll();
                    txtTaM_Calc_Malyat.Focus();
                    return false;
                }

                if (Convert.ToDouble(txtAzM_Calc_Malyat.Text.Replace(",", "")) > Convert.ToDouble(txtTaM_Calc_Malyat.Text.Replace(",", "")))
                {
                    MsgBox.ShowMessage(0, ".مبلغ وارد شده در قسمت «از مبلغ» بزرگتر وارد شده است", "هشدار");
                    txtAzM_Calc_Malyat.SelectAll();
                    txtAzM_Calc_Malyat.Focus();
                    return false;
                }

                // A zero or negative fixed amount is refused only once the table already has rows,
                // so the first bracket saved may carry a zero amount.
                if (rdoMal1.Checked)
                {
                    if (Convert.ToDouble(txtMal1.Text.Replace(",", "")) <= 0)
                    {
                        dtSearch = Malyat_Class.select("select ID_tbl_Calc_Malyat from tbl_Calc_Malyat");
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".مبلغ وارد شده در قسمت «مبلغ مالیات» نامعتبر می باشد", "هشدار");
                            txtMal1.SelectAll();
                            txtMal1.Focus();
                            return false;
                        }
                    }
                }

                // As with the amount above, a percentage of zero or less is refused only when rows
                // exist, but anything above 99.99 is refused even for the first row. For example,
                // 12.5 passes and 100 fails.
                if (rdoMal2.Checked)
                {
                    dtSearch = Malyat_Class.select("select ID_tbl_Calc_Malyat from tbl_Calc_Malyat");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToDouble(txtMal2.Text.Replace(",", "")) <= 0)
                        {
                            MsgBox.ShowMessage(0, ".عدد وارد شده در قسمت «درصد» نامعتبر می باشد", "هشدار");
                            txtMal2.SelectAll();
                            txtMal2.Focus();
                            return false;
                        }
                    }

                    if (Convert.ToDouble(txtMal2.Text.Replace(",", "")) > 99.99)
                    {
                        MsgBox.ShowMessage(0, ".عدد وارد شده در قسمت «درصد» نامعتبر می باشد", "هشدار");
                        txtMal2.SelectAll();
                        txtMal2.Focus();
                        return false;
                    }
                }

                // Runs only in insert mode. For each stored row, a new bracket fails if its
                // from-amount lies inside that row's range, if its to-amount equals that row's
                // to-amount, or if its from-amount is not above that row's to-amount. The stored
                // to-amounts therefore act as a floor: with 0–1,000,000 stored, a new
                // 1,000,000–2,000,000 fails the first test and 1,000,001–2,000,000 passes.
                if (ID_tbl_Calc_Malyat1 == 0)
                {
                    dtSearch = Malyat_Class.select("select * from tbl_Calc_Malyat order by ID_tbl_Calc_Malyat desc");
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        if (Convert.ToDouble(txtAzM_Calc_Malyat.Text.Replace(",", "")) >= double.Parse(dtSearch.Rows[i]["AzM_Calc_Malyat"].ToString())
                            && Convert.ToDouble(txtAzM_Calc_Malyat.Text.Replace(",", "")) <= double.Parse(dtSearch.Rows[i]["TaM_Calc_Malyat"].ToString()))
                        {
                            MsgBox.ShowMessage(0, ".محدوده مبلغی وارد شده قبلا به ثبت رسیده است", "هشدار");
                            txtAzM_Calc_Malyat.SelectAll();
                            txtAzM_Calc_Malyat.Focus();
                            return false;
                        }
                        else if (Convert.ToDouble(txtTaM_Calc_Malyat.Text.Replace(",", "")) >= double.Parse(dtSearch.Rows[i]["TaM_Calc_Malyat"].ToString())
                            && Convert.ToDouble(txtTaM_Calc_Malyat.Text.Replace(",", "")) <= double.Parse(dtSearch.Rows[i]["TaM_Calc_Malyat"].ToString()))
                        {
                            MsgBox.ShowMessage(0, ".محدوده مبلغی وارد شده قبلا به ثبت رسیده است", "هشدار");
                            txtTaM_Calc_Malyat.SelectAll();
                            txtTaM_Calc_Malyat.Focus();
                            return false;
                        }
                        else if (Convert.ToDouble(txtAzM_Calc_Malyat.Text.Replace(",", "")) <= double.Parse(dtSearch.Rows[i]["TaM_Calc_Malyat"].ToString()))
                        {
                            MsgBox.ShowMessage(0, ".محدوده مبلغی وارد شده قبلا به ثبت رسیده است", "هشدار");
                            txtAzM_Calc_Malyat.SelectAll();
                            txtAzM_Calc_Malyat.Focus();
                            return false;
                        }
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
                return false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Check_Valid_Values()) return;
                if (ID_tbl_Calc_Malyat1 == 0)
                {
                    // The unused type's value is stored as 0 and both radio states are saved, so
                    // the row records which kind of tax applies.
                    Malyat_Class._AzM_Calc_Malyat = Convert.ToDouble(txtAzM_Calc_Malyat.Text.Replace(",", ""));
                    Malyat_Class._TaM_Calc_Malyat = Convert.ToDouble(txtTaM_Calc_Malyat.Text.Replace(",", ""));
                    Malyat_Class._Mal1 = 0;
                    Malyat_Class._rdoMal1 = rdoMal1.Checked;
                    if (rdoMal1.Checked) Malyat_Class._Mal1 = Convert.ToDouble(txtMal1.Text.Replace(",", ""));
                    Malyat_Class._Mal2 = 0;
                    Malyat_Class._rdoMal2 = rdoMal2.Checked;
                    if (rdoMal2.Checked) Malyat_Class._Mal2 = Convert.ToDouble(txtMal2.Text.Replace(",", ""));

                    Malyat_Class.Insert();

                    // The log text uses the box text as displayed, grouping commas included, not
                    // the parsed numbers.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف محاسبه مالیات*" + Environment.NewLine;
                    log_class._Log_Description += "از مبلغ: " + txtAzM_Calc_Malyat.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "تا مبلغ: " + txtTaM_Calc_Malyat.Text.Trim() + Environment.NewLine;
                    if (rdoMal1.Checked)
                    {
                        log_class._Log_Description += "نوع محاسبه: " + rdoMal1.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += " مبلغ: " + txtMal1.Text.Trim() + Environment.NewLine;
                    }
                    if (rdoMal2.Checked)
                    {
                        log_class._Log_Description += "نوع محاسبه: " + rdoMal2.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += " درصد: " + txtMal2.Text.Trim() + Environment.NewLine;
                    }
                    log_class._Form_Name = "فرم تعریف محاسبه مالیات";
                    log_class.insert();

                    // Reloading shows the new row and resets the fields to new-record mode.
                    Load_dg();
                }
                else if (ID_tbl_Calc_Malyat1 != 0)
                {
                    // The ID for the update comes from the grid's current row, not from
                    // ID_tbl_Calc_Malyat1. The grid stays disabled during editing, so the current
                    // row is still the one that was clicked.
                    Malyat_Class._ID_tbl_Calc_Malyat = int.Parse(dg["ID_tbl_Calc_Malyat", dg.CurrentRow.Index].Value.ToString());
                    Malyat_Class._AzM_Calc_Malyat = Convert.ToDouble(txtAzM_Calc_Malyat.Text.Replace(",", ""));
                    Malyat_Class._TaM_Calc_Malyat = Convert.ToDouble(txtTaM_Calc_Malyat.Text.Replace(",", ""));
                    Malyat_Class._Mal1 = 0;
                    Malyat_Class._rdoMal1 = rdoMal1.Checked;
                    if (rdoMal1.Checked) Malyat_Class._Mal1 = Convert.ToDouble(txtMal1.Text.Replace(",", ""));
                    Malyat_Class._Mal2 = 0;
                    Malyat_Class._rdoMal2 = rdoMal2.Checked;
                    if (rdoMal2.Checked) Malyat_Class._Mal2 = Convert.ToDouble(txtMal2.Text.Replace(",", ""));

                    Malyat_Class.Update1();

                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات محاسبه مالیات*" + Environment.NewLine;
                    log_class._Log_Description += "از مبلغ: " + txtAzM_Calc_Malyat.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "تا مبلغ: " + txtTaM_Calc_Malyat.Text.Trim() + Environment.NewLine;
                    if (rdoMal1.Checked)
                    {
                        log_class._Log_Description += "نوع محاسبه: " + rdoMal1.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += " مبلغ: " + txtMal1.Text.Trim() + Environment.NewLine;
                    }
                    if (rdoMal2.Checked)
                    {
                        log_class._Log_Description += "نوع محاسبه: " + rdoMal2.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += " درصد: " + txtMal2.Text.Trim() + Environment.NewLine;
                    }
                    log_class._Form_Name = "فرم تعریف محاسبه مالیات";
                    log_class.insert();

                    Load_dg();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Acts as New: discards any loaded record and returns to insert mode through Load_dg.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Load_dg();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// On every formatting event it writes the 1-based row number into column 0, then formats
        /// only the displayed values. Amounts get thousands grouping, so 1500000 shows as
        /// 1,500,000, and the percentage keeps up to two decimals, so 12.50 shows as 12.5.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            if (e.ColumnIndex == dg["AzM_Calc_Malyat", e.RowIndex].ColumnIndex
                || e.ColumnIndex == dg["TaM_Calc_Malyat", e.RowIndex].ColumnIndex
                || e.ColumnIndex == dg["Mal1", e.RowIndex].ColumnIndex)
            {
                // Null or blank cells are skipped so they are never passed to double.Parse.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
            if (e.ColumnIndex == dg["Mal2", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("0.##");
            }
        }

        /// <summary>
        /// Ignores header clicks (row index -1) and empty grids, then re-queries by the row's ID so
        /// a record removed elsewhere is reported instead of being edited or deleted.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
                dtSearch = Malyat_Class.select("select ID_tbl_Calc_Malyat from tbl_Calc_Malyat where ID_tbl_Calc_Malyat=" + Convert.ToInt32(dg["ID_tbl_Calc_Malyat", dg.CurrentRow.Index].Value).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".محاسبه مالیات توسط فرم دیگری حذف شده است", "خطا");
                    return;
                }

                // A click in the delete column deletes; a click on any other cell loads the record
                // for editing.
                if (dg["clmDel", dg.CurrentRow.Index].Selected)
                {
                    // Deleting needs the permission looked up under the itmAnbar_Del key; a null
                    // row means the user lacks it.
                    DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Del");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف محاسبه مالیات را ندارد", "!خطا");
                        return;
                    }
                    DialogResult dlr = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The delete runs only when the dialog returns DialogResult.No; any other
                    // result leaves the row in place.
                    if (dlr == DialogResult.No)
                    {
                        Malyat_Class._ID_tbl_Calc_Malyat = int.Parse(dg["ID_tbl_Calc_Malyat", dg.CurrentRow.Index].Value.ToString());

                        Malyat_Class.Delete();

                        // The row is removed from the grid directly instead of reloading, so the
                        // edit state and field contents stay as they were.
                        DataGridViewRow dgv = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(dgv);

                    }
                }
                else
                {
                    // Loads the full row into the fields and enters edit mode. Setting each radio
                    // from its stored flag raises CheckedChanged, which enables the matching
                    // amount box.
                    dtSearch = Malyat_Class.select("select * from tbl_Calc_Malyat where ID_tbl_Calc_Malyat=" + Convert.ToInt32(dg["ID_tbl_Calc_Malyat", dg.CurrentRow.Index].Value).ToString());
                    ID_tbl_Calc_Malyat1 = int.Parse(dtSearch.Rows[0]["ID_tbl_Calc_Malyat"].ToString());
                    txtAzM_Calc_Malyat.Text = dtSearch.Rows[0]["AzM_Calc_Malyat"].ToString();
                    txtTaM_Calc_Malyat.Text = dtSearch.Rows[0]["TaM_Calc_Malyat"].ToString();
                    rdoMal1.Checked = Convert.ToBoolean(dtSearch.Rows[0]["rdoMal1"].ToString());
                    txtMal1.Text = dtSearch.Rows[0]["Mal1"].ToString();
                    rdoMal2.Checked = Convert.ToBoolean(dtSearch.Rows[0]["rdoMal2"].ToString());
                    txtMal2.Text = dtSearch.Rows[0]["Mal2"].ToString();
                    // Disabling the grid keeps the current row fixed until Save or New calls
                    // Load_dg, which the update path depends on.
                    dg.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever control has focus. ModifierKeys must
        /// equal Control exactly, so Ctrl+Shift+S does nothing, and Ctrl+S runs Save only while the
        /// button is enabled. The handlers are called with null arguments, which they do not use.
        /// </summary>
        private void frmCalc_Malyat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true) btnSave_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnCancel_Click(null, null);
        }

    }
}
