/*
 * Loads active services and goods into the dgKalaPorsant grid, ticks rows that match a given
 * table, filters which rows are visible, and resets the form's entry fields. ShowKala_Khedmat
 * rebuilds the whole grid with every row unticked. ShowKala_Khedmat1 then ticks the rows whose
 * table name and ID match a supplied DataTable. The combo handler hides rows by type and by tick
 * state, and the checkbox handler ticks or clears every row. Clear_Porsant calls ShowKala_Khedmat,
 * so a reset leaves nothing ticked. Several methods here share the class field i as their loop
 * counter.
 */
using System;
using ClassLayer;
using System.Data;
using FarsiMessageBox;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy: Form
    {
        private void ShowKala_Khedmat()
        {
            try
            {
                // Both halves of the union use the same column names so one loop can read them.
                // Type_Kala_Khedmat holds the source table name, which the filters compare against
                // "tbl_Kala" and "tbl_Khedmat". Type_Kala_Khedmat1 holds the label shown to the
                // user.
                dtSearch = Porsant_Class.select(
                    @"select N'False' as Select_Kala_Khedmat,
	                                                    Cde_Khedmat as Code_Kala_Khedmat,
                                                        Name_Khedmat as Name_Kala_Khedmat,
                                                        ID_tbl_Khedmat as ID_tbl_Kala_Khedmat,
	                                                    N'خدمت' as Type_Kala_Khedmat1,
	                                                    N'tbl_Khedmat' as Type_Kala_Khedmat
                                                from tbl_Khedmat where State=1
                                                union
                                                select N'False' as Select_Kala_Khedmat,
	                                                    Code_Kala as Code_Kala_Khedmat,
                                                        Name_Kala as Name_Kala_Khedmat,
                                                        ID_tbl_Kala as ID_tbl_Kala_Khedmat,
	                                                    N'کالا' as Type_Kala_Khedmat1,
	                                                    N'tbl_Kala' as Type_Kala_Khedmat
                                                from tbl_Kala where St_Kala=1");

                // A data-bound grid's rows cannot be cleared directly, so the binding is dropped
                // before Rows.Clear.
                dgKalaPorsant.DataSource = null;
                dgKalaPorsant.Rows.Clear();

                for (i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // The values go in by position, so the grid's columns must keep this order:
                    // row number, tick, code, name, label, table name, ID. The first cell is left
                    // empty because CellFormatting writes the row number into it. Every row starts
                    // unticked.
                    dgKalaPorsant.Rows.Add("", false,
                                              dtSearch.Rows[i]["Code_Kala_Khedmat"].ToString(),
                                              dtSearch.Rows[i]["Name_Kala_Khedmat"].ToString(),
                                              dtSearch.Rows[i]["Type_Kala_Khedmat1"].ToString(),
                                              dtSearch.Rows[i]["Type_Kala_Khedmat"].ToString(),
                                              dtSearch.Rows[i]["ID_tbl_Kala_Khedmat"].ToString());
                }

            }
            catch (Exception ex)
            { MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Expects dt to have the columns Type_Kala_Khedmat and ID_tbl_Kala_Khedmat, and compares
        /// them with the grid cells as strings. It only sets ticks and never clears one, and rows
        /// of dt with no matching grid row are skipped.
        /// </summary>
        private void ShowKala_Khedmat1(DataTable dt)
        {
            try
            {
                int _ID_Row = 0;
                
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // Reset on each pass so a row without a match cannot reuse the index found for
                    // the row before it.
                    _ID_Row = -1;
                    // The search runs over every grid row whenever the grid has rows, so each
                    // row of dt is matched wherever its grid row sits.
                    if (dgKalaPorsant.Rows.Count > 0)
                    {
                        // Matches on both table name and ID, because a good and a service can
                        // share the same ID. FirstOrDefault gives the first matching grid row, or
                        // null.
                        var rowIndex = dgKalaPorsant.Rows
                        .Cast<DataGridViewRow>()
                        .Where(r => r.Cells["Type_Kala_Khedmat"].Value.ToString().Equals(dt.Rows[i]["Type_Kala_Khedmat"].ToString())
                              && r.Cells["ID_tbl_Kala_Khedmat"].Value.ToString().Equals(dt.Rows[i]["ID_tbl_Kala_Khedmat"].ToString()))
                        .FirstOrDefault();
                        if (rowIndex != null)
                            _ID_Row = rowIndex.Index;

                    }

                    if (_ID_Row >= 0)
                    {
                        dgKalaPorsant["Select_Kala_Khedmat", _ID_Row].Value = true;
                    }

                }

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Every row is made visible first, then the selected index applies one filter: 0 shows
        /// all, 1 goods, 2 services, 3 ticked goods, 4 ticked services. Any other index leaves all
        /// rows visible.
        /// </summary>
        private void cmbTyp_Show_KalaKhedmat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                for (i = 0; i < dgKalaPorsant.Rows.Count; i++)
                    dgKalaPorsant.Rows[i].Visible = true;

                //---همه
                if (cmbTyp_Show_KalaKhedmat.SelectedIndex == 0)
                {
                    for (i = 0; i < dgKalaPorsant.Rows.Count; i++)
                        dgKalaPorsant.Rows[i].Visible = true;
                }

                //---کالا
                if (cmbTyp_Show_KalaKhedmat.SelectedIndex == 1)
                {
                    for (i = 0; i < dgKalaPorsant.Rows.Count; i++)
                    {
                        if (dgKalaPorsant["Type_Kala_Khedmat", i].Value.ToString() == "tbl_Kala")
                            dgKalaPorsant.Rows[i].Visible = true;
                        else
                            dgKalaPorsant.Rows[i].Visible = false;
                    }
                }


                //---خدمت
                if (cmbTyp_Show_KalaKhedmat.SelectedIndex == 2)
                {
                    for (i = 0; i < dgKalaPorsant.Rows.Count; i++)
                    {
                        if (dgKalaPorsant["Type_Kala_Khedmat", i].Value.ToString() == "tbl_Khedmat")
                            dgKalaPorsant.Rows[i].Visible = true;
                        else
                        {
                            // The current cell is cleared before the row is hidden, so the hidden
                            // row does not keep the grid's current cell.
                            dgKalaPorsant.CurrentCell = null;
                            dgKalaPorsant.Rows[i].Visible = false;
                        }
                    }

                }

                //---انتخاب شده کالا
                if (cmbTyp_Show_KalaKhedmat.SelectedIndex == 3)
                {

                    for (i = 0; i < dgKalaPorsant.Rows.Count; i++)
                    {
                        // The tick cell is read back as text and parsed, so it must hold "True" or
                        // "False". A bool false added by ShowKala_Khedmat prints as "False".
                        if (dgKalaPorsant["Type_Kala_Khedmat", i].Value.ToString() == "tbl_Kala"
                            && Convert.ToBoolean(dgKalaPorsant["Select_Kala_Khedmat", i].Value.ToString()))
                            dgKalaPorsant.Rows[i].Visible = true;
                        else
                            dgKalaPorsant.Rows[i].Visible = false;
                    }
                }

                //---انتخاب شده خدمت
                if (cmbTyp_Show_KalaKhedmat.SelectedIndex == 4)
                {
                    for (i = 0; i < dgKalaPorsant.Rows.Count; i++)
                    {
                        if (dgKalaPorsant["Type_Kala_Khedmat", i].Value.ToString() == "tbl_Khedmat"
                            && Convert.ToBoolean(dgKalaPorsant["Select_Kala_Khedmat", i].Value.ToString()))
                            dgKalaPorsant.Rows[i].Visible = true;
                        else
                            dgKalaPorsant.Rows[i].Visible = false;
                    }
                }

            }
            catch (Exception ex)
            { MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Sets the tick on every row, hidden ones included, so a filtered view still changes rows
        /// the user cannot see.
        /// </summary>
        private void chkSelect_Kala_Khedmat_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelect_Kala_Khedmat.Checked == true)
            {
                for (int i = 0; i < dgKalaPorsant.Rows.Count; i++)
                {
                    dgKalaPorsant["Select_Kala_Khedmat", i].Value = true;
                }
            }
            if (chkSelect_Kala_Khedmat.Checked == false)
            {
                for (int i = 0; i < dgKalaPorsant.Rows.Count; i++)
                {
                    dgKalaPorsant["Select_Kala_Khedmat", i].Value = false;
                }
            }
        }
        /// <summary>
        /// Runs for each cell as it is formatted and writes a one-based row number into the first
        /// cell. For example, row index 4 shows 5.
        /// </summary>
        private void dgKalaPorsant_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgKalaPorsant.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Resets the form for a new entry. It first takes a new number, then sets ID_tbl_Porsant1
        /// to 0, clears the texts and the dgAglmPorsant grid, reloads the item list, disables
        /// delete, and fills the default date range.
        /// </summary>
        private void Clear_Porsant()
        {
            try
            {
                Create_Number_Porsant();

                ID_tbl_Porsant1 = 0;
                txtNaPorsant.Text = "";
                txtDt1Porsant.Text = "";
                txtDt2Porsant.Text = "";
                dgAglmPorsant.DataSource = null;
                dgAglmPorsant.Rows.Clear();

                // Reloading gives a fresh list in which every item is unticked.
                ShowKala_Khedmat();
                btnDel_Porsant.Enabled = false;


                // The start date is written a second time here, after being blanked above, so the
                // field ends with the fiscal year's start date.
                txtDt1Porsant.Text = GlobalVars.Global_BeginDate_SalMaly;
                // Takes the first five characters of the fiscal year's end date (its year part and
                // separator) and adds characters 5 to 9 of today's Shamsi date (its month and
                // day). Both strings must be at least ten characters long, or Substring throws and
                // the catch below shows the message.
                txtDt2Porsant.Text = GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);
            }
            catch (System.Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
