/*
 * Part of frmSoldalin that keeps the debit and credit amount boxes formatted, resets the filter
 * controls, and filters the dgKoll and dgMoein grids as the user types. Each amount box reformats
 * its own text on every change and holds no other state. btnClean_Click and the three checkbox
 * handlers all end by calling btnRefresh_Click, so any reload happens in that one method. The
 * dgKoll search leaves the grid bound and hides rows. The dgMoein searches rebind the grid to a
 * filtered copy of dtMoein, or to dtMoein itself when the search text is blank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using EvlaLix;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
              #region Amount

        /// <summary>
        /// Keeps this amount box showing a whole number with group separators while the user types.
        /// Every handler in this region repeats the same three steps for its own box.
        /// </summary>
        private void txtBed_Tey_Dore_Group_TextChanged(object sender, EventArgs e)
        {
            // Empty text is replaced by "0", so the box never stays blank. If the user then types
            // "5" after that 0, the text "05" is parsed back to 5 and shown as "5".
            if (txtBed_Tey_Dore_Group.Text != string.Empty)
            {
                // Commas are stripped before parsing so an already formatted value parses again:
                // "1,234,567" becomes 1234567 and is written back with "#,0". That format uses the
                // current culture's group separator and rounds away any fraction, so "12.6"
                // becomes "13". Text that is not a number makes double.Parse throw out of this
                // handler. Assigning Text raises TextChanged again, and that second pass formats
                // the new text to the same string.
                txtBed_Tey_Dore_Group.Text = double.Parse(txtBed_Tey_Dore_Group.Text.Replace(",", "")).ToString("#,0");
                // Assigning Text puts the caret at the start, so it is moved back to the end;
                // without this the next keystroke would land in front of the digits already typed.
                txtBed_Tey_Dore_Group.Select(txtBed_Tey_Dore_Group.TextLength, 0);
            }
            else
                txtBed_Tey_Dore_Group.Text = "0";
        }
        /// <summary>
        /// Same steps as the handler above, applied to the credit-side box of the pair. Any change
        /// to the formatting rule has to be repeated in every handler of this region to keep the
        /// boxes alike.
        /// </summary>
        private void txtBes_Tey_Dore_Group_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Tey_Dore_Group.Text != string.Empty)
            {
                txtBes_Tey_Dore_Group.Text = double.Parse(txtBes_Tey_Dore_Group.Text.Replace(",", "")).ToString("#,0");
                txtBes_Tey_Dore_Group.Select(txtBes_Tey_Dore_Group.TextLength, 0);
            }
            else
                txtBes_Tey_Dore_Group.Text = "0";
        }

        /// <summary>
        /// Same pattern for the Ta_Konon pair of the Group level; only the box each handler reads
        /// and writes differs.
        /// </summary>
        private void txtBed_Ta_Konon_Group_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Ta_Konon_Group.Text != string.Empty)
            {
                txtBed_Ta_Konon_Group.Text = double.Parse(txtBed_Ta_Konon_Group.Text.Replace(",", "")).ToString("#,0");
                txtBed_Ta_Konon_Group.Select(txtBed_Ta_Konon_Group.TextLength, 0);
            }
            else
                txtBed_Ta_Konon_Group.Text = "0";
        }
        private void txtBes_Ta_Konon_Group_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Ta_Konon_Group.Text != string.Empty)
            {
                txtBes_Ta_Konon_Group.Text = double.Parse(txtBes_Ta_Konon_Group.Text.Replace(",", "")).ToString("#,0");
                txtBes_Ta_Konon_Group.Select(txtBes_Ta_Konon_Group.TextLength, 0);
            }
            else
                txtBes_Ta_Konon_Group.Text = "0";
        }

        /// <summary>
        /// Same pattern for the Mnd pair of the Group level.
        /// </summary>
        private void txtBed_Mnd_Group_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Mnd_Group.Text != string.Empty)
            {
                txtBed_Mnd_Group.Text = double.Parse(txtBed_Mnd_Group.Text.Replace(",", "")).ToString("#,0");
                txtBed_Mnd_Group.Select(txtBed_Mnd_Group.TextLength, 0);
            }
            else
                txtBed_Mnd_Group.Text = "0";
        }
        private void txtBes_Mnd_Group_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Mnd_Group.Text != string.Empty)
            {
                txtBes_Mnd_Group.Text = double.Parse(txtBes_Mnd_Group.Text.Replace(",", "")).ToString("#,0");
                txtBes_Mnd_Group.Select(txtBes_Mnd_Group.TextLength, 0);
            }
            else
                txtBes_Mnd_Group.Text = "0";
        }

        /// <summary>
        /// From here the same handlers repeat for the Koll level, in the order Aval, Tey_Dore,
        /// Ta_Konon, Mnd, with a debit box and a credit box for each.
        /// </summary>
        private void txtBed_Aval_Koll_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Aval_Koll.Text != string.Empty)
            {
                txtBed_Aval_Koll.Text = double.Parse(txtBed_Aval_Koll.Text.Replace(",", "")).ToString("#,0");
                txtBed_Aval_Koll.Select(txtBed_Aval_Koll.TextLength, 0);
            }
            else
                txtBed_Aval_Koll.Text = "0";
        }
        private void txtBes_Aval_Koll_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Aval_Koll.Text != string.Empty)
            {
                txtBes_Aval_Koll.Text = double.Parse(txtBes_Aval_Koll.Text.Replace(",", "")).ToString("#,0");
                txtBes_Aval_Koll.Select(txtBes_Aval_Koll.TextLength, 0);
            }
            else
                txtBes_Aval_Koll.Text = "0";
        }

        private void txtBed_Tey_Dore_Koll_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Tey_Dore_Koll.Text != string.Empty)
            {
                txtBed_Tey_Dore_Koll.Text = double.Parse(txtBed_Tey_Dore_Koll.Text.Replace(",", "")).ToString("#,0");
                txtBed_Tey_Dore_Koll.Select(txtBed_Tey_Dore_Koll.TextLength, 0);
            }
            else
                txtBed_Tey_Dore_Koll.Text = "0";
        }
        private void txtBes_Tey_Dore_Koll_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Tey_Dore_Koll.Text != string.Empty)
            {
                txtBes_Tey_Dore_Koll.Text = double.Parse(txtBes_Tey_Dore_Koll.Text.Replace(",", "")).ToString("#,0");
                txtBes_Tey_Dore_Koll.Select(txtBes_Tey_Dore_Koll.TextLength, 0);
            }
            else
                txtBes_Tey_Dore_Koll.Text = "0";
        }

        private void txtBed_Ta_Konon_Koll_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Ta_Konon_Koll.Text != string.Empty)
            {
                txtBed_Ta_Konon_Koll.Text = double.Parse(txtBed_Ta_Konon_Koll.Text.Replace(",", "")).ToString("#,0");
                txtBed_Ta_Konon_Koll.Select(txtBed_Ta_Konon_Koll.TextLength, 0);
            }
            else
                txtBed_Ta_Konon_Koll.Text = "0";
        }
        private void txtBes_Ta_Konon_Koll_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Ta_Konon_Koll.Text != string.Empty)
            {
                txtBes_Ta_Konon_Koll.Text = double.Parse(txtBes_Ta_Konon_Koll.Text.Replace(",", "")).ToString("#,0");
                txtBes_Ta_Konon_Koll.Select(txtBes_Ta_Konon_Koll.TextLength, 0);
            }
            else
                txtBes_Ta_Konon_Koll.Text = "0";
        }

        private void txtBed_Mnd_Koll_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Mnd_Koll.Text != string.Empty)
            {
                txtBed_Mnd_Koll.Text = double.Parse(txtBed_Mnd_Koll.Text.Replace(",", "")).ToString("#,0");
                txtBed_Mnd_Koll.Select(txtBed_Mnd_Koll.TextLength, 0);
            }
            else
                txtBed_Mnd_Koll.Text = "0";
        }
        private void txtBes_Mnd_Koll_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Mnd_Koll.Text != string.Empty)
            {
                txtBes_Mnd_Koll.Text = double.Parse(txtBes_Mnd_Koll.Text.Replace(",", "")).ToString("#,0");
                txtBes_Mnd_Koll.Select(txtBes_Mnd_Koll.TextLength, 0);
            }
            else
                txtBes_Mnd_Koll.Text = "0";
        }

        /// <summary>
        /// The Moein level repeats the same four pairs; each handler touches only its own box, so
        /// the order in which boxes change does not matter.
        /// </summary>
        private void txtBed_Aval_Moein_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Aval_Moein.Text != string.Empty)
            {
                txtBed_Aval_Moein.Text = double.Parse(txtBed_Aval_Moein.Text.Replace(",", "")).ToString("#,0");
                txtBed_Aval_Moein.Select(txtBed_Aval_Moein.TextLength, 0);
            }
            else
                txtBed_Aval_Moein.Text = "0";
        }
        private void txtBes_Aval_Moein_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Aval_Moein.Text != string.Empty)
            {
                txtBes_Aval_Moein.Text = double.Parse(txtBes_Aval_Moein.Text.Replace(",", "")).ToString("#,0");
                txtBes_Aval_Moein.Select(txtBes_Aval_Moein.TextLength, 0);
            }
            else
                txtBes_Aval_Moein.Text = "0";
        }

        private void txtBed_Tey_Dore_Moein_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Tey_Dore_Moein.Text != string.Empty)
            {
                txtBed_Tey_Dore_Moein.Text = double.Parse(txtBed_Tey_Dore_Moein.Text.Replace(",", "")).ToString("#,0");
                txtBed_Tey_Dore_Moein.Select(txtBed_Tey_Dore_Moein.TextLength, 0);
            }
            else
                txtBed_Tey_Dore_Moein.Text = "0";
        }
        private void txtBes_Tey_Dore_Moein_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Tey_Dore_Moein.Text != string.Empty)
            {
                txtBes_Tey_Dore_Moein.Text = double.Parse(txtBes_Tey_Dore_Moein.Text.Replace(",", "")).ToString("#,0");
                txtBes_Tey_Dore_Moein.Select(txtBes_Tey_Dore_Moein.TextLength, 0);
            }
            else
                txtBes_Tey_Dore_Moein.Text = "0";
        }

        private void txtBed_Ta_Konon_Moein_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Ta_Konon_Moein.Text != string.Empty)
            {
                txtBed_Ta_Konon_Moein.Text = double.Parse(txtBed_Ta_Konon_Moein.Text.Replace(",", "")).ToString("#,0");
                txtBed_Ta_Konon_Moein.Select(txtBed_Ta_Konon_Moein.TextLength, 0);
            }
            else
                txtBed_Ta_Konon_Moein.Text = "0";
        }
        private void txtBes_Ta_Konon_Moein_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Ta_Konon_Moein.Text != string.Empty)
            {
                txtBes_Ta_Konon_Moein.Text = double.Parse(txtBes_Ta_Konon_Moein.Text.Replace(",", "")).ToString("#,0");
                txtBes_Ta_Konon_Moein.Select(txtBes_Ta_Konon_Moein.TextLength, 0);
            }
            else
                txtBes_Ta_Konon_Moein.Text = "0";
        }

        private void txtBed_Mnd_Moein_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Mnd_Moein.Text != string.Empty)
            {
                txtBed_Mnd_Moein.Text = double.Parse(txtBed_Mnd_Moein.Text.Replace(",", "")).ToString("#,0");
                txtBed_Mnd_Moein.Select(txtBed_Mnd_Moein.TextLength, 0);
            }
            else
                txtBed_Mnd_Moein.Text = "0";
        }
        private void txtBes_Mnd_Moein_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Mnd_Moein.Text != string.Empty)
            {
                txtBes_Mnd_Moein.Text = double.Parse(txtBes_Mnd_Moein.Text.Replace(",", "")).ToString("#,0");
                txtBes_Mnd_Moein.Select(txtBes_Mnd_Moein.TextLength, 0);
            }
            else
                txtBes_Mnd_Moein.Text = "0";
        }

        //--TAFSIL------------------
        private void txtBed_Aval_Tafsil_TextChanged(object sender, EventArgs e)
        {
            // The Tafsil boxes use the same empty-to-"0", strip, parse, format and caret steps as
            // every other amount box.
            if (txtBed_Aval_Tafsil.Text != string.Empty)
            {
                txtBed_Aval_Tafsil.Text = double.Parse(txtBed_Aval_Tafsil.Text.Replace(",", "")).ToString("#,0");
                txtBed_Aval_Tafsil.Select(txtBed_Aval_Tafsil.TextLength, 0);
            }
            else
                txtBed_Aval_Tafsil.Text = "0";
        }
        private void txtBes_Aval_Tafsil_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Aval_Tafsil.Text != string.Empty)
            {
                txtBes_Aval_Tafsil.Text = double.Parse(txtBes_Aval_Tafsil.Text.Replace(",", "")).ToString("#,0");
                txtBes_Aval_Tafsil.Select(txtBes_Aval_Tafsil.TextLength, 0);
            }
            else
                txtBes_Aval_Tafsil.Text = "0";
        }

        private void txtBed_Tey_Dore_Tafsil_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Tey_Dore_Tafsil.Text != string.Empty)
            {
                txtBed_Tey_Dore_Tafsil.Text = double.Parse(txtBed_Tey_Dore_Tafsil.Text.Replace(",", "")).ToString("#,0");
                txtBed_Tey_Dore_Tafsil.Select(txtBed_Tey_Dore_Tafsil.TextLength, 0);
            }
            else
                txtBed_Tey_Dore_Tafsil.Text = "0";
        }
        private void txtBes_Tey_Dore_Tafsil_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Tey_Dore_Tafsil.Text != string.Empty)
            {
                txtBes_Tey_Dore_Tafsil.Text = double.Parse(txtBes_Tey_Dore_Tafsil.Text.Replace(",", "")).ToString("#,0");
                txtBes_Tey_Dore_Tafsil.Select(txtBes_Tey_Dore_Tafsil.TextLength, 0);
            }
            else
                txtBes_Tey_Dore_Tafsil.Text = "0";
        }

        private void txtBed_Ta_Konon_Tafsil_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Ta_Konon_Tafsil.Text != string.Empty)
            {
                txtBed_Ta_Konon_Tafsil.Text = double.Parse(txtBed_Ta_Konon_Tafsil.Text.Replace(",", "")).ToString("#,0");
                txtBed_Ta_Konon_Tafsil.Select(txtBed_Ta_Konon_Tafsil.TextLength, 0);
            }
            else
                txtBed_Ta_Konon_Tafsil.Text = "0";
        }
        private void txtBes_Ta_Konon_Tafsil_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Ta_Konon_Tafsil.Text != string.Empty)
            {
                txtBes_Ta_Konon_Tafsil.Text = double.Parse(txtBes_Ta_Konon_Tafsil.Text.Replace(",", "")).ToString("#,0");
                txtBes_Ta_Konon_Tafsil.Select(txtBes_Ta_Konon_Tafsil.TextLength, 0);
            }
            else
                txtBes_Ta_Konon_Tafsil.Text = "0";
        }

        /// <summary>
        /// Last pair of the region; its rounding follows the same "#,0" rule, so fractions never
        /// survive in these boxes.
        /// </summary>
        private void txtBed_Mnd_Tafsil_TextChanged(object sender, EventArgs e)
        {
            if (txtBed_Mnd_Tafsil.Text != string.Empty)
            {
                txtBed_Mnd_Tafsil.Text = double.Parse(txtBed_Mnd_Tafsil.Text.Replace(",", "")).ToString("#,0");
                txtBed_Mnd_Tafsil.Select(txtBed_Mnd_Tafsil.TextLength, 0);
            }
            else
                txtBed_Mnd_Tafsil.Text = "0";
        }
        private void txtBes_Mnd_Tafsil_TextChanged(object sender, EventArgs e)
        {
            if (txtBes_Mnd_Tafsil.Text != string.Empty)
            {
                txtBes_Mnd_Tafsil.Text = double.Parse(txtBes_Mnd_Tafsil.Text.Replace(",", "")).ToString("#,0");
                txtBes_Mnd_Tafsil.Select(txtBes_Mnd_Tafsil.TextLength, 0);
            }
            else
                txtBes_Mnd_Tafsil.Text = "0";
        }
        #endregion

        /// <summary>
        /// Puts every filter control and remembered selection back to its starting value and then
        /// reloads through btnRefresh_Click, with a wait cursor shown while this runs.
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            // The cursor goes back to Default only after the refresh call returns, so it stays
            // busy for the whole reload.
            this.Cursor = Cursors.WaitCursor;
            chkSanad.Checked = false;
            // The document-number range boxes are reset to "0" rather than left empty.
            txtFrom_Number_Sanad.Text = "0";
            txtTo_Number_Sanad.Text = "0";
            chkDate.Checked = false;
            // The first date box is set to today's date, converted by
            // Tarikh_Shamsi.miladi_to_shamsi; the second is left blank.
            txtDate1.Text = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
            txtDate2.Text = "";
            chkUser.Checked = false;
            rdoAll.Checked = true;
            lblFilter.Text = "";
            // An empty search text is the show-all case in the search handlers below, so clearing
            // these boxes undoes any grid filtering.
            txtName_Koll.Text = "";
            txtCode_Koll.Text = "";
            txtSearchName_Moein.Text = "";
            txtSearchCode_Moein.Text = "";
            txtSearchName_Tafsil.Text = "";
            txtSearchCode_Tafsil.Text = "";
            // The selected account codes at every level are cleared before the refresh, so the
            // refresh called last sees no earlier selection.
            Selected_Code_Hesab_Group = "";
            Selected_Code_Hesab_Koll = "";
            Selected_Code_Hesab_Moein = "";
            Selected_Code_Hesab_Tafsil = "";
            Selected_Code_Hesab_Moein11111111 = "";
            // The grid index fields are set to -1, which is outside any row index, along with the
            // selected codes above.
            dgGroup_Index = -1;
            dgKoll_Index = -1;
            dgMoein_Index = -1;
            dgTafsil_Index = -1;
            // Called with null sender and args, so btnRefresh_Click must not rely on either; this
            // order makes the reload use all the values reset above.
            btnRefresh_Click(null, null);
            this.Cursor = Cursors.Default;
        }

        #region Check
        /// <summary>
        /// Toggling this box only triggers a reload; the box state is presumably read inside
        /// btnRefresh_Click, which gets null arguments here as well.
        /// </summary>
        private void chkEkhtetamye_CheckedChanged(object sender, EventArgs e)
        {
            btnRefresh_Click(null, null);
        }

        /// <summary>
        /// Same as the handler above: a toggle reloads through btnRefresh_Click with null
        /// arguments.
        /// </summary>
        private void chkSod_Zyani_CheckedChanged(object sender, EventArgs e)
        {
            btnRefresh_Click(null, null);
        }

        /// <summary>
        /// Same as the handler above: a toggle reloads through btnRefresh_Click with null
        /// arguments.
        /// </summary>
        private void chkEftetahye_CheckedChanged(object sender, EventArgs e)
        {
            btnRefresh_Click(null, null);
        }
        #endregion
        #region Search

        /// <summary>
        /// Filters dgKoll by account name without rebinding: every row is hidden, then rows whose
        /// name contains the trimmed text are shown again. The match is a case-sensitive substring
        /// test, so "ab" also matches "cab".
        /// </summary>
        private void txtName_Koll_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The currency manager of dgKoll's data source is suspended first because a bound
                // grid refuses to hide the row at the manager's current position; without this,
                // hiding the current row would throw.
                CurrencyManager grdKolMannager = (CurrencyManager)this.BindingContext[dgKoll.DataSource];
                grdKolMannager.SuspendBinding();
                if (txtName_Koll.Text.Trim() != string.Empty)
                {
                    // All rows are hidden before the matches are shown, so rows that matched an
                    // earlier search text do not stay visible.
                    foreach (DataGridViewRow row in dgKoll.Rows)
                    {
                        row.Visible = false;
                    }
                    var rowFilter = new List<DataGridViewRow>();
                    // A cell whose Value is null makes ToString throw; the catch below shows that
                    // message instead of crashing the form.
                    rowFilter = dgKoll.Rows.Cast<DataGridViewRow>().Where(r => (r.Cells["Name_Hesab_Sarfasl_dgKoll"].Value.ToString().Contains(txtName_Koll.Text.Trim()))).ToList();
                    foreach (DataGridViewRow row in rowFilter)
                    {
                        row.Visible = true;
                    }
                }
                else
                {
                    // Blank or whitespace-only text shows every row again.
                    foreach (DataGridViewRow row in dgKoll.Rows)
                    {
                        row.Visible = true;
                    }
                }
                // Binding is resumed only after all Visible changes are made.
                grdKolMannager.ResumeBinding();
            }
            catch (Exception ex)
            {
                // Any error, including a missing column name, is shown to the user through
                // FarsiMessageBox, and the grid stays as it was at that point.
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }

        /// <summary>
        /// Same hide-then-show filter on dgKoll, matched on the account code column. For example,
        /// "11" shows codes such as "11", "211" and "1100", because the test is a substring test,
        /// not a prefix test.
        /// </summary>
        private void txtCode_Koll_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CurrencyManager grdKolMannager = (CurrencyManager)this.BindingContext[dgKoll.DataSource];
                grdKolMannager.SuspendBinding();
                if (txtCode_Koll.Text.Trim() != string.Empty)
                {
                    foreach (DataGridViewRow row in dgKoll.Rows)
                    {
                        row.Visible = false;
                    }
                    var rowFilter = new List<DataGridViewRow>();
                    rowFilter = dgKoll.Rows.Cast<DataGridViewRow>().Where(r => (r.Cells["Code_Hesab_Sarfasl_dgKoll"].Value.ToString().Contains(txtCode_Koll.Text.Trim()))).ToList();
                    foreach (DataGridViewRow row in rowFilter)
                    {
                        row.Visible = true;
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in dgKoll.Rows)
                    {
                        row.Visible = true;
                    }
                }
                grdKolMannager.ResumeBinding();
            }
            catch (Exception ex)
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }
 
        /// <summary>
        /// Filters dgMoein by account name by rebinding the grid to a new table built from the
        /// matching rows of dtMoein. Each Moein search always starts from the full dtMoein, so
        /// typing in one search box replaces the result of another instead of narrowing it.
        /// </summary>
        private void txtSearchName_Moein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchName_Moein.Text.Trim() != string.Empty)
                {
                    // The data source is removed first because Rows.Clear is not allowed on a
                    // bound grid.
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    // A DBNull name comes back from Field<string> as null, and calling ToString on
                    // it throws; the catch then reports the error.
                    List<DataRow> li = dtMoein.AsEnumerable().Where(x => x.Field<string>("Name_Hesab_Sarfasl").ToString().Contains(txtSearchName_Moein.Text.Trim())).ToList();
                    // CopyToDataTable throws on an empty sequence, so with no match the grid is
                    // simply left empty. When there are matches, the grid shows a copy, so edits
                    // in it do not reach dtMoein.
                    if (li.Count > 0)
                        dgMoein.DataSource = li.CopyToDataTable();
                }
                else
                {
                    // Blank text binds the grid straight to dtMoein again, with all its rows.
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }

        /// <summary>
        /// Same rebinding filter on dgMoein, matched as a substring of the account code.
        /// </summary>
        private void txtSearchCode_Moein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchCode_Moein.Text.Trim() != string.Empty)
                {
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    List<DataRow> li = dtMoein.AsEnumerable().Where(x => x.Field<string>("Code_Hesab_Sarfasl").ToString().Contains(txtSearchCode_Moein.Text.Trim())).ToList();
                    if (li.Count > 0)
                        dgMoein.DataSource = li.CopyToDataTable();
                }
                else
                {
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }

        /// <summary>
        /// Searches the Bed_Aval amounts as text. The decimal is turned into a string without group
        /// separators, so "500" matches 1500000 and 2500, while "1,500" matches nothing. A DBNull
        /// in this column makes Field&lt;decimal&gt; throw, and the error is shown to the user.
        /// </summary>
        private void txtSearchBed_Aval_dgMoein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBed_Aval_dgMoein.Text.Trim() != string.Empty)
                {
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    List<DataRow> li = dtMoein.AsEnumerable().Where(x => x.Field<decimal>("Bed_Aval").ToString().Contains(txtSearchBed_Aval_dgMoein.Text.Trim())).ToList();
                    if (li.Count > 0)
                        dgMoein.DataSource = li.CopyToDataTable();
                }
                else
                {
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }

        /// <summary>
        /// Same text search over the Bes_Aval amounts, rebinding dgMoein to a copy of the matching
        /// rows.
        /// </summary>
        private void txtSearchBes_Aval_dgMoein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBes_Aval_dgMoein.Text.Trim() != string.Empty)
                {
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    List<DataRow> li = dtMoein.AsEnumerable().Where(x => x.Field<decimal>("Bes_Aval").ToString().Contains(txtSearchBes_Aval_dgMoein.Text.Trim())).ToList();
                    if (li.Count > 0)
                        dgMoein.DataSource = li.CopyToDataTable();
                }
                else
                {
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }

        /// <summary>
        /// Same text search over the Bed_Tey_Dore amounts. Like the others, it filters the full
        /// dtMoein and ignores the other search boxes.
        /// </summary>
        private void txtSearchBed_Tey_Dore_dgMoein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchBed_Tey_Dore_dgMoein.Text.Trim() != string.Empty)
                {
                    dgMoein.DataSource = null;
                    dgMoein.Rows.Clear();
                    List<DataRow> li = dtMoein.AsEnumerable().Where(x => x.Field<decimal>("Bed_Tey_Dore").ToString().Contains(txtSearchBed_Tey_Dore_dgMoein.Text.Trim())).ToList();
                    if (li.Count > 0)
                        dgMoein.DataSource = li.CopyToDataTable();
                }
                else
                {
                    dgMoein.DataSource = dtMoein;
                }
            }
            catch (Exception ex)
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }

        #endregion
    }
}
