/*
 * Manages two grids on the fmKala form: tbl_Anbar rows in dgAnbar and tblVahede_Kala rows in
 * dgVahede_Kala. Clicking a dgAnbar row either loads it into the edit fields and switches
 * Action_Anbar to "Edit", or, when the clmDel cell is selected, checks permission, asks for
 * confirmation and runs a chain of reference lookups before deleting. The search box rebuilds
 * dtAnbar and rebinds the grid, and printing hands that same table to frmReport_Factor. For units,
 * Action_VehedKala decides whether btnAdd_VahedKala_Click inserts or updates, and
 * Clear_VahedeKala_TextBoxes reloads the grid and resets the mode to "New". Fields such as
 * dtSearch are shared by several handlers, so each handler reads them straight after filling them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Anbar_Gardany;
using FarsiMessageBox;
using EvlaLix.Reports;
using DorlaRex;

namespace EvlaLix.Etelaate_Paye {
    public partial class fmKala : Form {

        /// <summary>
        /// Every lookup reads the ID from the grid's CurrentRow rather than from e.RowIndex. It
        /// first re-reads that ID from tbl_Anbar, so a row removed elsewhere gets a message instead
        /// of an edit or delete.
        /// </summary>
        private void dgAnbar_CellClick(object sender, DataGridViewCellEventArgs e) {
            try {
                // Header clicks arrive with RowIndex -1 and an empty grid has nothing to act on.
                // Both are ignored.
                if (dgAnbar.Rows.Count > 0 && e.RowIndex >= 0) {
                    dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0) {
                        // The delete path runs only when the clmDel cell of the current row is
                        // selected. A click on any other cell opens the row for editing.
                        if (dgAnbar["clmDel", dgAnbar.CurrentRow.Index].Selected) {
                            // A null row from GetUserPermission sends the user to the
                            // no-permission message, and nothing is checked or deleted.
                            DataRow userRows = GlobalVars.userr_class.GetUserPermission("itmAnbar_Del");
                            if (userRows != null) {
                                DialogResult msg = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟"
                                    , "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // The reference checks and the delete run only when the dialog
                                // returns DialogResult.No. Any other result leaves the row as it
                                // is.
                                if (msg == DialogResult.No) {
                                    // Each tbl_Kala row holds its ID_tbl_AnbarHa as a
                                    // dash-separated list of IDs. All rows are loaded and scanned
                                    // in memory.
                                    dtSearch1 = anbar_class.select("select ID_tbl_AnbarHa from tbl_Kala");
                                    for (int i = 0; i < dtSearch1.Rows.Count; i++) {
                                        // For example, "3-7-12" splits into 3, 7 and 12, and a
                                        // current ID of 7 matches the second piece. An empty or
                                        // non-numeric piece makes int.Parse throw, and the outer
                                        // catch shows the exception text.
                                        string[] str = dtSearch1.Rows[i]["ID_tbl_AnbarHa"].ToString().Split('-');
                                        for (int j = 0; j < str.Length; j++) {
                                            if (int.Parse(dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString()) == int.Parse(str[j])) {
                                                MsgBox.ShowMessage(0, ".مجاز به حذف این انبار نمی باشید، کالایی در این انبار تعریف شده است"
                                                    , "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                // The return at the first match stops all later
                                                // checks, so a single referencing product is enough
                                                // to block the delete.
                                                return;
                                            }
                                        }
                                    }

                                    // This check looks for products that use this ID in
                                    // Avl_ID_tbl_Anbar. The message names only the first such
                                    // product returned.
                                    dtSearch = anbar_class.select($"select Name_Kala from tbl_Kala where Avl_ID_tbl_Anbar={dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString()}");
                                    if (dtSearch.Rows.Count > 0) {
                                        MsgBox.ShowMessage(0, $"مجاز به حذف این انبار نمی باشید، از این انبار در کالای {dtSearch.Rows[0]["Name_Kala"].ToString()} به عنوان انبار اول دوره استفاده شده است"
                                          , "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    // Any tbl_HV row carrying this ID blocks the delete.
                                    dtSearch = anbar_class.select("select ID_tbl_HV from tbl_HV where ID_tbl_Anbar=" + dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                                    if (dtSearch.Rows.Count > 0) {
                                        MsgBox.ShowMessage(0, "مجاز به حذف این انبار نمی باشید، از این انبار در حواله خروج انیار استفاده شده است",
                                              "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    // Any tbl_Rsd row carrying this ID blocks the delete.
                                    dtSearch = anbar_class.select("select ID_tbl_Rsd from tbl_Rsd where ID_tbl_Anbar=" + dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                                    if (dtSearch.Rows.Count > 0) {
                                        MsgBox.ShowMessage(0, "مجاز به حذف این انبار نمی باشید، از این انبار در رسید انیار استفاده شده است",
                                               "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    // tbl_F_Aglm rows are scanned by Type_tbl_F. Only tbl_HV,
                                    // tbl_Rsd, tbl_EAnb_Up and tbl_EAnb_Down block the delete;
                                    // rows of any other type fall through to the next check.
                                    dtSearch = anbar_class.select("select Type_tbl_F from tbl_F_Aglm where ID_tbl_Anbar=" + dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                                    for (int i = 0; i < dtSearch.Rows.Count; i++) {
                                        if (dtSearch.Rows[i]["Type_tbl_F"].ToString() == "tbl_HV") {
                                            MsgBox.ShowMessage(0, "مجاز به حذف این انیار نمی باشید، از این انیار در حواله خروج انیار استفاده شده است",
                                                   "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }

                                        if (dtSearch.Rows[i]["Type_tbl_F"].ToString() == "tbl_Rsd") {
                                            MsgBox.ShowMessage(0, "مجاز به حذف این انیار نمی باشید، از این انیار در رسید انیار استفاده شده است",
                                                   "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }

                                        if (dtSearch.Rows[i]["Type_tbl_F"].ToString() == "tbl_EAnb_Up" || dtSearch.Rows[i]["Type_tbl_F"].ToString() == "tbl_EAnb_Down") {
                                            MsgBox.ShowMessage(0, "مجاز به حذف این انیار نمی باشید، از این انیار در انتقال بین انیار استفاده شده است"
                                                 , "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                    }

                                    // This is the last reference check. If no tbl_Ers_Aglm row
                                    // points at this ID, the delete goes ahead.
                                    dtSearch = anbar_class.select("select ID_tbl_Ers from tbl_Ers_Aglm where ID_tbl_Anbar=" + dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                                    if (dtSearch.Rows.Count > 0) {
                                        MsgBox.ShowMessage(0, "مجاز به حذف این انیار نمی باشید، از این انیار در ارسال فاکتور استفاده شده است",
                                              "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    // The grid row is captured before Delete is called. It is
                                    // removed from dgAnbar only if Delete returns without
                                    // throwing, so a failed delete leaves the grid unchanged.
                                    DataGridViewRow x1 = dgAnbar.Rows[dgAnbar.CurrentRow.Index];
                                    // The target ID is passed to anbar_class through
                                    // _ID_tbl_Anbar, set just before Delete.
                                    anbar_class._ID_tbl_Anbar = int.Parse(dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());

                                    anbar_class.Delete();
                                    dgAnbar.Rows.Remove(x1);
                                }
                            } else {
                                MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                                       , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        } else {
                            // Both joins are inner joins. If the row has no matching
                            // tbl_TarafHesab or tbl_Sarfasl record, no rows come back, Rows[0]
                            // throws, and the catch shows the exception message.
                            dtSearch = anbar_class.select(@"select tbl_Anbar.*,Name_Hesab_Sarfasl,tbl_Sarfasl.ID_tbl_Sarfasl,
                                                         tbl_TarafHesab.ID_tbl_TarafHesab,
                                                         tbl_TarafHesab.Name_TarafHesab,Code_TarafHesab 
                                                         from tbl_Anbar 
                                                         INNER JOIN tbl_TarafHesab ON tbl_Anbar.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab 
                                                         INNER JOIN tbl_Sarfasl ON tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                         where ID_tbl_Anbar=" + dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                            txtName_Anbar.Text = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            txtName_Anbar.Focus();
                            cmbName_Hesab_Sarfasl.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            txtCode_Hesab_Sarfasl_Moein_Anbar.Text = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            txtID_tbl_Sarfasl.Text = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            txtCode_Anbar.Text = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            txtid_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                            txtCode_TarafHesab.Text = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                            // The loaded name and the loaded tbl_TarafHesab name are kept here so
                            // later code can compare them with the edited values.
                            Old_NameAnabar = txtName_Anbar.Text;
                            Old_Name_Masol_Anabar = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            // Edit mode disables the grid and the search box, so the current row
                            // cannot change until editing ends.
                            Action_Anbar = "Edit";
                            dgAnbar.Enabled = false;
                            txtSerach_Anbar.Enabled = false;
                        }
                    } else {
                        MsgBox.ShowMessage(0, ".انبار توسط فرم دیگری حذف شده است", "خطا"
                              , "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
            } catch (Exception q) {
                // Any exception in the handler, including parse failures and an empty result
                // indexed at Rows[0], ends here as a warning box.
                MsgBox.ShowMessage(0, q.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes a 1-based row number into the first column each time a cell is formatted. For
        /// example, row index 0 shows 1 and row index 4 shows 5.
        /// </summary>
        private void dgAnbar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            dgAnbar.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Non-blank text filters tbl_Anbar by a LIKE match on Name_Anbar, with single quotes
        /// doubled so they stay inside the N'' literal. Blank text calls Load_Dg_Anbar instead. In
        /// both cases the grid is then bound to whatever dtAnbar holds.
        /// </summary>
        private void txtSerach_Anbar_TextChanged(object sender, EventArgs e) {
            try {
                if (txtSerach_Anbar.Text.Trim() != "") {
                    dtAnbar = anbar_class.select(@"select tbl_Anbar.*,Name_Hesab_Sarfasl,tbl_Sarfasl.ID_tbl_Sarfasl,
                                                         tbl_TarafHesab.ID_tbl_TarafHesab,
                                                         tbl_TarafHesab.Name_TarafHesab,Code_TarafHesab 
                                                         from tbl_Anbar 
                                                         INNER JOIN tbl_TarafHesab ON tbl_Anbar.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab 
                                                         INNER JOIN tbl_Sarfasl ON tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                         where Name_Anbar like N'%" + txtSerach_Anbar.Text.Trim().Replace("'", "''") + "%'");
                } else
                    Load_Dg_Anbar();
                dgAnbar.DataSource = dtAnbar;
            } catch (Exception a) {
                MsgBox.ShowMessage(0, a.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Pressing Enter in the name box moves focus on to the account combo box.
        /// </summary>
        private void txtName_Anbar_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
                cmbName_Hesab_Sarfasl.Focus();
        }

        /// <summary>
        /// The report receives dtAnbar, so it prints the list as last filtered by the search box.
        /// </summary>
        private void btnPrint_List_Anbar_Click(object sender, EventArgs e) {
            new frmReport_Factor(dtAnbar, "لیست انبار", "", "", "frmAnbar").ShowDialog();
        }

        /// <summary>
        /// Hovering over the print button shows its Ctrl+P shortcut in a tooltip.
        /// </summary>
        private void btnPrint_List_MouseHover(object sender, EventArgs e) {
            toolTip1.Show("چاپ لیست انبار Ctrl+P", btnPrint_List_Anbar);
        }

        /// <summary>
        /// The combo is bound to every tblVahede_Kala_Moadyan row. The handler is then called
        /// directly so that lblVahede_Code_Moadyan matches the initial selection.
        /// </summary>
        void Load_Cmb_VahedKala_Moadyan() {
            dtVahede_Kala_Moadyan = kala_class.select("select * from tblVahede_Kala_Moadyan");
            cmbVahed_Modayan.DataSource = dtVahede_Kala_Moadyan;
            cmbVahed_Modayan.DisplayMember = "Vahede_Name_Moadyan";
            cmbVahed_Modayan.ValueMember = "ID_tblVahede_Kala_Moadyan";
            cmbVahed_Modayan_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// The label is reset to "0" first. It keeps "0" when the guard fails or the lookup finds
        /// no row.
        /// </summary>
        private void cmbVahed_Modayan_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                lblVahede_Code_Moadyan.Text = "0";
                // The lookup is skipped until ValueMember has been assigned and the combo shows
                // some text. SelectedValue is then parsed as an int, so a non-numeric value throws
                // into the catch.
                if (cmbVahed_Modayan.ValueMember != null && cmbVahed_Modayan.ValueMember != "" && cmbVahed_Modayan.Text.Trim() != "") {
                    dtSearch = kala_class.select("select Vahede_Code_Moadyan from tblVahede_Kala_Moadyan where ID_tblVahede_Kala_Moadyan=" + int.Parse(cmbVahed_Modayan.SelectedValue.ToString()).ToString());
                    if (dtSearch.Rows.Count > 0)
                        lblVahede_Code_Moadyan.Text = dtSearch.Rows[0]["Vahede_Code_Moadyan"].ToString();
                }
            } catch (Exception q) {
                MsgBox.ShowMessage(0, q.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                       , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        } 

        /// <summary>
        /// Reloads every unit joined to its tblVahede_Kala_Moadyan row and rebinds the grid. It
        /// then puts the panel back in "New" mode with an empty name and re-enables the grid and
        /// its search box. If a unit has no matching tblVahede_Kala_Moadyan row, the inner join
        /// leaves it out of the grid.
        /// </summary>
        void Clear_VahedeKala_TextBoxes() {
            try {
                dtVahede_Kala = vahedeKala_class.select(@"select tblVahede_Kala.*,Vahede_Name_Moadyan,Vahede_Code_Moadyan
                                                         from tblVahede_Kala
                                                         inner join tblVahede_Kala_Moadyan on tblVahede_Kala.ID_tblVahede_Kala_Moadyan=tblVahede_Kala_Moadyan.ID_tblVahede_Kala_Moadyan");
                dgVahede_Kala.DataSource = dtVahede_Kala;
                Action_VehedKala = "New";
                TVahede_Name.Text = "";
                TVahede_Name.Focus();
                dgVahede_Kala.Enabled = true;
                TVahede_Asli_Name_Search.Enabled = true;
            } catch (Exception a) {
                MsgBox.ShowMessage(0, a.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Action_VehedKala chooses between insert and update. Any other value does nothing after
        /// the empty-name check.
        /// </summary>
        private void btnAdd_VahedKala_Click(object sender, EventArgs e) {
            try {
                // A blank or whitespace-only name is rejected before any database call.
                if (TVahede_Name.Text.Trim() == "") {
                    MsgBox.ShowMessage(0, ".محتوی مقدار اصلی وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                        , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TVahede_Name.Focus();
                    TVahede_Name.SelectAll();
                    return;
                }

                if (Action_VehedKala == "New") {
                    // A duplicate is an exact Vahede_Name match on the trimmed text. Any existing
                    // row stops the insert.
                    dtSearch_Vahede_Kala = vahedeKala_class.select("select * from tblVahede_Kala where Vahede_Name=N'" + TVahede_Name.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch_Vahede_Kala.Rows.Count > 0) {
                        MsgBox.ShowMessage(0, "!واحد اصلی کالای وارد شده قبلا در سیستم تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                        , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch_Vahede_Kala.Dispose();
                        return;
                    } else {
                        dtSearch_Vahede_Kala.Dispose();
                    }

                    vahedeKala_class._Vahede_Name = TVahede_Name.Text.Trim();
                    // A null SelectedValue makes ToString throw here, and the catch reports it.
                    vahedeKala_class._ID_tblVahede_Kala_Moadyan = int.Parse(cmbVahed_Modayan.SelectedValue.ToString());
                    vahedeKala_class.Insert();
                    // Clear_VahedeKala_TextBoxes reloads dtVahede_Kala, so the newly inserted row
                    // is in the rebound grid. The selection then moves from the first row to the
                    // last.
                    Clear_VahedeKala_TextBoxes();
                    dgVahede_Kala.DataSource = dtVahede_Kala;
                    dgVahede_Kala.Rows[0].Selected = false;
                    dgVahede_Kala.Rows[dgVahede_Kala.Rows.Count - 1].Selected = true;
                } else if (Action_VehedKala == "Edit") {
                    // The edited ID is re-read first. A row that has vanished gets the
                    // deleted-elsewhere message instead of an update.
                    dtSearch = anbar_class.select("select ID_tblVahede_Kala from tblVahede_Kala where ID_tblVahede_Kala=" + dgVahede_Kala["ID_tblVahede_Kala", dgVahede_Kala.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0) {
                        // The duplicate check runs only when the trimmed name differs from
                        // Old_NameVahede_Kala. Saving an unchanged name skips the lookup.
                        if (Old_NameVahede_Kala != TVahede_Name.Text.Trim()) {
                            dtSearch_Vahede_Kala = vahedeKala_class.select("select * from tblVahede_Kala where Vahede_Name=N'" + TVahede_Name.Text.Trim().Replace("'", "''") + "'");
                            if (dtSearch_Vahede_Kala.Rows.Count > 0) {
                                // More than one row with the new name is always a conflict. A
                                // single row is allowed only when it is the row being edited. For
                                // example, renaming ID 5 to a name held by ID 9 is blocked, while
                                // a match on ID 5 itself passes.
                                if (dtSearch_Vahede_Kala.Rows.Count > 1) {
                                    dtSearch_Vahede_Kala.Dispose();
                                    MsgBox.ShowMessage(0, "!واحد اصلی کالای وارد شده قبلا در سیستم تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK
         , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                } else {
                                    if (int.Parse(dtSearch_Vahede_Kala.Rows[0]["ID_tblVahede_Kala"].ToString()) != int.Parse(dgVahede_Kala["ID_tblVahede_Kala", dgVahede_Kala.CurrentRow.Index].Value.ToString())) {
                                        dtSearch_Vahede_Kala.Dispose();
                                        MsgBox.ShowMessage(0, "!واحد اصلی کالای وارد شده قبلا در سیستم تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK
         , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                            }
                            dtSearch_Vahede_Kala.Dispose();
                        }

                        // The grid cells are updated before Update is called.
                        // Clear_VahedeKala_TextBoxes then reloads the table from the database
                        // anyway.
                        dgVahede_Kala["Vahede_Name", dgVahede_Kala.CurrentRow.Index].Value = TVahede_Name.Text.Trim();
                        dgVahede_Kala["Vahede_Name_Moadyan", dgVahede_Kala.CurrentRow.Index].Value = cmbVahed_Modayan.Text.Trim();
                        dgVahede_Kala["Vahede_Code_Moadyan", dgVahede_Kala.CurrentRow.Index].Value = lblVahede_Code_Moadyan.Text.Trim();
                        vahedeKala_class._Vahede_Name = TVahede_Name.Text.Trim();
                        vahedeKala_class._ID_tblVahede_Kala_Moadyan = int.Parse(cmbVahed_Modayan.SelectedValue.ToString());
                        // The row's ID, name and selected tblVahede_Kala_Moadyan ID are set on
                        // vahedeKala_class right before Update.
                        vahedeKala_class._ID_tblVahede_Kala = int.Parse(dgVahede_Kala["ID_tblVahede_Kala", dgVahede_Kala.CurrentRow.Index].Value.ToString());
                        vahedeKala_class.Update();
                        Clear_VahedeKala_TextBoxes();
                    } else {
                        MsgBox.ShowMessage(0, ".واحد کالا توسط فرم دیگری حذف شده است", "خطا"
                             , "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
            } catch (Exception a) {
                MsgBox.ShowMessage(0, a.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK
                    , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Cancel discards the current edit by reloading the grid and returning to "New" mode.
        /// </summary>
        private void btnCancel_VahedKala_Click(object sender, EventArgs e) {
            Clear_VahedeKala_TextBoxes();
        }
    }
}
