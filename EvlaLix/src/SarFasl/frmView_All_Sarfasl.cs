/*
 * Shows the four-level account tree in tbl_Sarfasl as a flat, read-only grid, with one row for
 * each path from a level-one record down to the deepest record found under it. Each rebuild walks
 * the tree the same way: it loads the level-one rows, then fetches each row's children by matching
 * Code_Parent_Sarfasl to the parent's ID_tbl_Sarfasl, three levels deep, with one query per
 * parent. The six search handlers differ only in which level's query gets an extra LIKE condition,
 * and an empty box falls back to the unfiltered load. The DataTable fields are shared scratch
 * tables that every rebuild overwrites and that are disposed when the form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.SarFasl
{
    public partial class frmView_All_Sarfasl : Form
    {
        #region Variables
        /// <summary>
        /// Runs every SQL string in this form through its select method, which hands the result
        /// rows back as a DataTable.
        /// </summary>
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        /// <summary>
        /// One table per tree level; each holds the result of the latest query for its level. A
        /// rebuild loop reads an outer table by index while the inner tables are replaced, so each
        /// level must keep its own field for the indexes to stay valid.
        /// </summary>
        DataTable dtGroup = new DataTable();
        DataTable dtKol = new DataTable();
        DataTable dtMoein = new DataTable();
        DataTable dtTafsil = new DataTable();
        /// <summary>
        /// Disposed with the others on close.
        /// </summary>
        DataTable dtSearch = new DataTable();
        #endregion

        public frmView_All_Sarfasl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the full, unfiltered grid. The search handlers also call it with null arguments
        /// when their box is blanked, which works because neither argument is read here.
        /// </summary>
        private void frmView_All_Sarfasl_Load(object sender, EventArgs e)
        {
            try
            {
                // Turned off so the grid keeps only the eight designer columns, which Rows.Add
                // fills by position: row number, the four level names, code, nature and id.
                dg.AutoGenerateColumns = false;
                // Cleared first so that repeated calls from the search handlers replace the rows
                // rather than append a second copy of the tree.
                dg.Rows.Clear();
                // Level one is the tree's root set; each of these rows starts one or more grid
                // rows below.
                dtGroup = sarfasl_class.select("select * from tbl_Sarfasl where Code_Level_Sarfasl=1");
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    // Children are found by comparing the parent link column, as text, to the
                    // parent's id.
                    dtKol = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString() + "'");
                    // A level-one record with no children still gets a row of its own, so it is
                    // never dropped from the view.
                    if (dtKol.Rows.Count == 0)
                    {
                        // The row ends at the group, so the code, nature and id cells come from
                        // the group record and the three lower name cells stay blank.
                        dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), "", "", "", dtGroup.Rows[i]["Code_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["Mahiyat_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString());
                        continue;
                    }
                    for (int j = 0; j < dtKol.Rows.Count; j++)
                    {
                        // Replaces dtMoein only; dtKol is not touched inside this loop, so index j
                        // still refers to the same second-level row on every pass.
                        dtMoein = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString() + "'");
                        // A second-level record without children ends its path here and is shown
                        // once, with the third and fourth name cells empty.
                        if (dtMoein.Rows.Count == 0)
                        {
                            // Code, nature and id always come from the deepest record on the row,
                            // here the second-level one.
                            dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), "", "", dtKol.Rows[j]["Code_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Mahiyat_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString());
                            continue;
                        }
                        for (int k = 0; k < dtMoein.Rows.Count; k++)
                        {
                            // The fourth-level rows for the current third-level record; this is
                            // the deepest level the walk reads.
                            dtTafsil = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString() + "'");
                            // With no fourth-level records the third-level record becomes the
                            // row's last cell; for example, one group with one second-level child,
                            // two third-level children and no fourth-level records produces two
                            // grid rows.
                            if (dtTafsil.Rows.Count == 0)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), "", dtMoein.Rows[k]["Code_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Mahiyat_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString());
                                continue;
                            }
                            // Each fourth-level record gets its own row, which repeats all three
                            // ancestor names so every row can be read on its own.
                            for (int l = 0; l < dtTafsil.Rows.Count; l++)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Code_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Mahiyat_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["ID_tbl_Sarfasl"].ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure from a query or from adding a row ends the walk early and shows the
                // message. Rows added before the failure stay in the grid, because the clear
                // already happened.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills the first column from the row's position instead of from stored data, which is why
        /// every Rows.Add passes an empty string for it.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The index starts at zero, so the row at index 0 shows 1 and the row at index 4 shows
            // 5. The number depends only on position, so it changes if the row order changes.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Filters on the level-one name. Only the groups whose names contain the typed text are
        /// walked; their subtrees are shown in full.
        /// </summary>
        private void txtGroup_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Trim means text made only of spaces counts as empty and brings back the whole
                // tree.
                if (txtGroup.Text.Trim() == "")
                {
                    // Rebuilding through the load handler keeps the unfiltered view in one place;
                    // the return stops the filtered rebuild from clearing those rows again.
                    frmView_All_Sarfasl_Load(null, null);
                    return;
                }
                dg.Rows.Clear();
                // Each apostrophe is doubled so the typed text stays inside the N'...' literal;
                // the % on both sides makes this a contains match, so "bank" matches any name with
                // "bank" anywhere in it.
                dtGroup = sarfasl_class.select("select * from tbl_Sarfasl where Code_Level_Sarfasl=1 AND Name_Hesab_Sarfasl LIKE N'%" + txtGroup.Text.Trim().Replace("'", "''") + "%'");
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    dtKol = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString() + "'");
                    // After filtering, only the level-one query is narrowed; from here on the walk
                    // matches the load handler exactly.
                    if (dtKol.Rows.Count == 0)
                    {
                        dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), "", "", "", dtGroup.Rows[i]["Code_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["Mahiyat_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString());
                        continue;
                    }
                    for (int j = 0; j < dtKol.Rows.Count; j++)
                    {
                        dtMoein = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString() + "'");
                        if (dtMoein.Rows.Count == 0)
                        {
                            dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), "", "", dtKol.Rows[j]["Code_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Mahiyat_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString());
                            continue;
                        }
                        for (int k = 0; k < dtMoein.Rows.Count; k++)
                        {
                            dtTafsil = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString() + "'");
                            if (dtTafsil.Rows.Count == 0)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), "", dtMoein.Rows[k]["Code_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Mahiyat_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString());
                                continue;
                            }
                            for (int l = 0; l < dtTafsil.Rows.Count; l++)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Code_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Mahiyat_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["ID_tbl_Sarfasl"].ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Filters on the second-level name, while all level-one groups are still listed.
        /// </summary>
        private void txtKol_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtKol.Text.Trim() == "")
                {
                    frmView_All_Sarfasl_Load(null, null);
                    return;
                }
                dg.Rows.Clear();
                dtGroup = sarfasl_class.select("select * from tbl_Sarfasl where Code_Level_Sarfasl=1");
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    // The contains condition is added only to the second-level query, so each
                    // group keeps just its children whose names match the text.
                    dtKol = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString() + "'  AND Name_Hesab_Sarfasl LIKE N'%" + txtKol.Text.Trim().Replace("'", "''") + "%'");
                    // A group with no matching second-level child is still shown as a group-only
                    // row; a search therefore never empties the grid while any level-one record
                    // exists.
                    if (dtKol.Rows.Count == 0)
                    {
                        // The same fallback row the full load uses, so an unmatched group looks
                        // the same as a group that has no children at all.
                        dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), "", "", "", dtGroup.Rows[i]["Code_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["Mahiyat_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString());
                        continue;
                    }
                    for (int j = 0; j < dtKol.Rows.Count; j++)
                    {
                        dtMoein = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString() + "'");
                        if (dtMoein.Rows.Count == 0)
                        {
                            dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), "", "", dtKol.Rows[j]["Code_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Mahiyat_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString());
                            continue;
                        }
                        for (int k = 0; k < dtMoein.Rows.Count; k++)
                        {
                            dtTafsil = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString() + "'");
                            if (dtTafsil.Rows.Count == 0)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), "", dtMoein.Rows[k]["Code_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Mahiyat_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString());
                                continue;
                            }
                            for (int l = 0; l < dtTafsil.Rows.Count; l++)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Code_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Mahiyat_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["ID_tbl_Sarfasl"].ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Filters on the third-level name. Every group and every second-level record is walked;
        /// only the third-level queries are narrowed.
        /// </summary>
        private void txtMoein_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMoein.Text.Trim() == "")
                {
                    frmView_All_Sarfasl_Load(null, null);
                    return;
                }
                dg.Rows.Clear();
                dtGroup = sarfasl_class.select("select * from tbl_Sarfasl where Code_Level_Sarfasl=1");
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    dtKol = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString() + "'");
                    if (dtKol.Rows.Count == 0)
                    {
                        dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), "", "", "", dtGroup.Rows[i]["Code_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["Mahiyat_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString());
                        continue;
                    }
                    for (int j = 0; j < dtKol.Rows.Count; j++)
                    {
                        // When nothing under a second-level record matches, that record falls
                        // through to the branch below and is shown as a row ending at the second
                        // level.
                        dtMoein = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString() + "'  AND Name_Hesab_Sarfasl LIKE N'%" + txtMoein.Text.Trim().Replace("'", "''") + "%'");
                        if (dtMoein.Rows.Count == 0)
                        {
                            // For example, a second-level record with three children, none
                            // matching, produces one row here instead of three or more.
                            dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), "", "", dtKol.Rows[j]["Code_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Mahiyat_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString());
                            continue;
                        }
                        for (int k = 0; k < dtMoein.Rows.Count; k++)
                        {
                            dtTafsil = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString() + "'");
                            if (dtTafsil.Rows.Count == 0)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), "", dtMoein.Rows[k]["Code_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Mahiyat_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString());
                                continue;
                            }
                            for (int l = 0; l < dtTafsil.Rows.Count; l++)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Code_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Mahiyat_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["ID_tbl_Sarfasl"].ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Filters on the fourth-level name, the last level the walk reaches.
        /// </summary>
        private void txtTafsil_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTafsil.Text.Trim() == "")
                {
                    frmView_All_Sarfasl_Load(null, null);
                    return;
                }
                dg.Rows.Clear();
                dtGroup = sarfasl_class.select("select * from tbl_Sarfasl where Code_Level_Sarfasl=1");
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    dtKol = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString() + "'");
                    if (dtKol.Rows.Count == 0)
                    {
                        dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), "", "", "", dtGroup.Rows[i]["Code_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["Mahiyat_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString());
                        continue;
                    }
                    for (int j = 0; j < dtKol.Rows.Count; j++)
                    {
                        dtMoein = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString() + "'");
                        if (dtMoein.Rows.Count == 0)
                        {
                            dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), "", "", dtKol.Rows[j]["Code_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Mahiyat_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString());
                            continue;
                        }
                        for (int k = 0; k < dtMoein.Rows.Count; k++)
                        {
                            // Only the fourth-level query carries the condition; a third-level
                            // record whose children do not match still appears, ending at the
                            // third level.
                            dtTafsil = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString() + "'  AND Name_Hesab_Sarfasl LIKE N'%" + txtTafsil.Text.Trim().Replace("'", "''") + "%'");
                            if (dtTafsil.Rows.Count == 0)
                            {
                                // This fallback row also covers third-level records that truly
                                // have no children, so the two cases look the same in the grid.
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), "", dtMoein.Rows[k]["Code_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Mahiyat_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString());
                                continue;
                            }
                            for (int l = 0; l < dtTafsil.Rows.Count; l++)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Code_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Mahiyat_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["ID_tbl_Sarfasl"].ToString());

                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Filters on the account code. Unlike the name searches, the same condition is applied at
        /// levels two, three and four, but never to level one.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtCode.Text.Trim() == "")
                {
                    frmView_All_Sarfasl_Load(null, null);
                    return;
                }
                dg.Rows.Clear();
                // The level-one query has no code condition, so every group is listed whether or
                // not its code matches.
                dtGroup = sarfasl_class.select("select * from tbl_Sarfasl where Code_Level_Sarfasl=1");
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    // A second-level record whose code does not contain the text is left out
                    // together with everything under it, even if a deeper code would have matched.
                    dtKol = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString() + "'  AND Code_Hesab_Sarfasl LIKE N'%" + txtCode.Text.Trim().Replace("'", "''") + "%'");
                    if (dtKol.Rows.Count == 0)
                    {
                        // A group whose second-level children all fail the code test is shown
                        // alone, with the group's own code in the code cell.
                        dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), "", "", "", dtGroup.Rows[i]["Code_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["Mahiyat_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString());
                        continue;
                    }
                    for (int j = 0; j < dtKol.Rows.Count; j++)
                    {
                        // The same condition again: a third-level record is kept only if its own
                        // code matches, and its parent has already passed the test above.
                        dtMoein = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString() + "'  AND Code_Hesab_Sarfasl LIKE N'%" + txtCode.Text.Trim().Replace("'", "''") + "%'");
                        if (dtMoein.Rows.Count == 0)
                        {
                            dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), "", "", dtKol.Rows[j]["Code_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Mahiyat_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString());
                            continue;
                        }
                        for (int k = 0; k < dtMoein.Rows.Count; k++)
                        {
                            // Fourth-level records are kept only when all three levels above them
                            // passed; if none match, the third-level record is shown as the end of
                            // its row.
                            dtTafsil = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString() + "'  AND Code_Hesab_Sarfasl LIKE N'%" + txtCode.Text.Trim().Replace("'", "''") + "%'");
                            if (dtTafsil.Rows.Count == 0)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), "", dtMoein.Rows[k]["Code_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Mahiyat_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString());
                                continue;
                            }
                            for (int l = 0; l < dtTafsil.Rows.Count; l++)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Code_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Mahiyat_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["ID_tbl_Sarfasl"].ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Filters on the nature column with the same three-level pattern as the code search: level
        /// one is never filtered, and each lower level must match for its subtree to be walked.
        /// </summary>
        private void txtMahyat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMahyat.Text.Trim() == "")
                {
                    frmView_All_Sarfasl_Load(null, null);
                    return;
                }
                dg.Rows.Clear();
                // Every group is listed, so the grid shows all level-one records whatever their
                // nature.
                dtGroup = sarfasl_class.select("select * from tbl_Sarfasl where Code_Level_Sarfasl=1");
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    // The nature value is compared as text with a contains match, so the typed
                    // text may be any part of the stored value.
                    dtKol = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString() + "'  AND Mahiyat_Hesab_Sarfasl LIKE N'%" + txtMahyat.Text.Trim().Replace("'", "''") + "%'");
                    if (dtKol.Rows.Count == 0)
                    {
                        dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), "", "", "", dtGroup.Rows[i]["Code_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["Mahiyat_Hesab_Sarfasl"].ToString(), dtGroup.Rows[i]["ID_tbl_Sarfasl"].ToString());
                        continue;
                    }
                    for (int j = 0; j < dtKol.Rows.Count; j++)
                    {
                        // A second-level record that passed the test but has no matching children
                        // is shown as a row ending at the second level.
                        dtMoein = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString() + "'  AND Mahiyat_Hesab_Sarfasl LIKE N'%" + txtMahyat.Text.Trim().Replace("'", "''") + "%'");
                        if (dtMoein.Rows.Count == 0)
                        {
                            dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), "", "", dtKol.Rows[j]["Code_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Mahiyat_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["ID_tbl_Sarfasl"].ToString());
                            continue;
                        }
                        for (int k = 0; k < dtMoein.Rows.Count; k++)
                        {
                            // Fourth-level records are kept only when their own nature contains
                            // the text, as well as every ancestor below level one.
                            dtTafsil = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString() + "'  AND Mahiyat_Hesab_Sarfasl LIKE N'%" + txtMahyat.Text.Trim().Replace("'", "''") + "%'");
                            if (dtTafsil.Rows.Count == 0)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), "", dtMoein.Rows[k]["Code_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Mahiyat_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["ID_tbl_Sarfasl"].ToString());
                                continue;
                            }
                            for (int l = 0; l < dtTafsil.Rows.Count; l++)
                            {
                                dg.Rows.Add("", dtGroup.Rows[i]["Name_Hesab_Sarfasl"].ToString(), dtKol.Rows[j]["Name_Hesab_Sarfasl"].ToString(), dtMoein.Rows[k]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Name_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Code_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["Mahiyat_Hesab_Sarfasl"].ToString(), dtTafsil.Rows[l]["ID_tbl_Sarfasl"].ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview to true, so this handler sees keys first even while a
        /// search box has focus.
        /// </summary>
        private void frmView_All_Sarfasl_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form from any control; other keys pass through unchanged.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Releases the five scratch tables once the form is gone; nothing in this form reads them
        /// after this point.
        /// </summary>
        private void frmView_All_Sarfasl_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtGroup.Dispose();
            dtKol.Dispose();
            dtMoein.Dispose();
            dtTafsil.Dispose();
            dtSearch.Dispose();
        }
    }
}
