/*
 * Maintains four lookup tables (provinces, counties, regions and routes) in a tabbed form, where
 * each tab keeps its own list, edit mode and buttons but all tabs share one scratch table for
 * lookups. The province and county tabs each have a reset method. It reloads the list into a fresh
 * DataTable, clears the inputs, sets the mode back to "new" and disables saving when the user
 * lacks the permission row. Because the table object is replaced, callers rebind the grid
 * afterwards. Clicking a grid row puts the tab into "edit" mode, clicking the delete column runs
 * reference checks before removing the row, and saving validates the name, inserts or updates
 * through the table class, then resets the tab and refreshes the province combos.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Etelaate_Paye
{
    /// <summary>
    /// Provinces, counties, regions and routes, one tab each (tbl_Ostan, tbl_SharOstan, tbl_Mant,
    /// tbl_MSR). The caller names the tab to open on: "Ostan", "Shahrostan", "Mantage" or "Masir".
    /// </summary>
    public partial class frmOstan_Shahrostan_Mantage : Form
    {
        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Ostan;
        private System.Windows.Forms.TabPage tabPage_Shahrostan;
        private System.Windows.Forms.TabPage tabPage_Mantage;
        private System.Windows.Forms.TabPage tabPage_Masir;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblName_Ostan;
        private System.Windows.Forms.Label lblCode_Ostan;
        private System.Windows.Forms.Label lblName_Search_Ostan;
        private System.Windows.Forms.Label lblostan;
        private System.Windows.Forms.Label lblName_Shahrostan;
        private System.Windows.Forms.Label lblCode_Shahrostan;
        private System.Windows.Forms.Label lblName_Sharostan;
        private System.Windows.Forms.Label lblostan_Mantge;
        private System.Windows.Forms.Label lblShahrostan;
        private System.Windows.Forms.Label lblName_Mantage;
        private System.Windows.Forms.Label lblName_Search_Mantage;
        private System.Windows.Forms.Label lblostan_Masir;
        private System.Windows.Forms.Label lblShahrostan_Masir;
        private System.Windows.Forms.Label lblMantage_Masir;
        private System.Windows.Forms.Label lblName_Masir;
        private System.Windows.Forms.Label lblName_Search_Masir;
        //---Ostan
        private System.Windows.Forms.TextBox txtName_Ostan;
        private System.Windows.Forms.TextBox txtCode_Ostan;
        private System.Windows.Forms.TextBox txtName_Search_Ostan;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgOstan;
        /// <summary>
        /// Row-number column. dgOstan_CellFormatting writes each row's position plus one into
        /// column 0, so the numbering follows the grid's current order rather than any stored data.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgOstan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ostan_dgOstan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Ostan_dgOstan;
        /// <summary>
        /// Clicking a cell of this image column selects it, and dgOstan_CellClick reads that
        /// Selected flag to choose deleting over editing.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn clmDel_dgOstan;
        /// <summary>
        /// Holds the row's key. The save, edit and delete paths read it by column name, run
        /// int.Parse on its text and put it into SQL, so it must carry the numeric id of tbl_Ostan.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ostan_dgOstan;
        //---Shahrostan
        private System.Windows.Forms.ComboBox cmbostan;
        private System.Windows.Forms.TextBox txtName_Shahrostan;
        private System.Windows.Forms.TextBox txtCode_Shahrostan;
        private System.Windows.Forms.TextBox txtName_Sharostan;
        private System.Windows.Forms.Button btnSave_Shahrostan;
        private System.Windows.Forms.Button btnCancel_Shahrostan;
        private System.Windows.Forms.Button btnBack_Shahrostan;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgShahrostan;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgShahrostan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_SharOstan_dgShahrostan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Shahrostan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ostan_dgShahrostan;
        private System.Windows.Forms.DataGridViewImageColumn clmDel_dgShahrostan;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SharOstan_dgShahrostan;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ostan_dgShahrostan;
        //---Mantage
        private System.Windows.Forms.ComboBox cmbostan_Mantge;
        private System.Windows.Forms.ComboBox cmbShahrostan;
        private System.Windows.Forms.TextBox txtName_Mantage;
        private System.Windows.Forms.TextBox txtName_Search_Mantage;
        private System.Windows.Forms.Button btnSave_Mantage;
        private System.Windows.Forms.Button btnCancel_Mantage;
        private System.Windows.Forms.Button btnBack_Mantage;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMantage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgMantage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Mant_dgMantage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_SharOstan_dgMantage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ostan_dgMantage;
        private System.Windows.Forms.DataGridViewImageColumn clmDel_dgMantage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Mant_dgMantage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SharOstan_dgMantage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ostan_dgMantage;
        //---Masir
        private System.Windows.Forms.ComboBox cmbostan_Masir;
        private System.Windows.Forms.ComboBox cmbShahrostan_Masir;
        private System.Windows.Forms.ComboBox cmbMantage_Masir;
        private System.Windows.Forms.TextBox txtName_Masir;
        private System.Windows.Forms.TextBox txtName_Search_Masir;
        private System.Windows.Forms.Button btnSave_Masir;
        private System.Windows.Forms.Button btnCancel_Masir;
        private System.Windows.Forms.Button btnBack_Masir;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMasir;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgMasir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_MSR_dgMasir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Mant_dgMasir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_SharOstan_dgMasir;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Ostan_dgMasir;
        private System.Windows.Forms.DataGridViewImageColumn clmDel_dgMasir;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_MSR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Mant_dgMasir;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SharOstan_dgMasir;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ostan_dgMasir;
        #endregion

        /// <summary>
        /// Set by the constructor and read only in the Load handler to pick the starting tab. Any
        /// value other than the three tab names, an empty string included, opens the province tab.
        /// </summary>
        private string ThisPage_CallFrom = "";

        /// <summary>
        /// Stores the caller's tab name before InitializeComponent, so it is in place when the Load
        /// event fires.
        /// </summary>
        public frmOstan_Shahrostan_Mantage(string ThisPage_CallFrom1)
        {
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        /// <summary>
        /// One table-class instance per tab. Their underscore-prefixed properties are set just
        /// before Insert, Update or Delete, and ostan_class.select also runs lookups against other
        /// tables.
        /// </summary>
        tbl_Ostan_Class ostan_class = new tbl_Ostan_Class();
        tbl_SharOstan_Class sahrostan_class = new tbl_SharOstan_Class();
        tbl_Mant_Class mantage_class = new tbl_Mant_Class();
        tbl_MSR_Class Masir_class = new tbl_MSR_Class();

        /// <summary>
        /// Each tab's list table. The reset methods assign a new DataTable here rather than
        /// refilling the old one, so a grid keeps showing the previous object until its DataSource
        /// is set again.
        /// </summary>
        DataTable dtOstan = new DataTable();
        DataTable dtSahrostan = new DataTable();
        DataTable dtMantage = new DataTable();
        DataTable dtMasir = new DataTable();
        DataTable dtcmb_Shahrostan_Mantage = new DataTable();
        DataTable dtcmb_Shahrostan_Masir = new DataTable();
        DataTable dtcmb_Mantage_Masir = new DataTable();
        /// <summary>
        /// Shared scratch table for duplicate, existence and reference lookups across all tabs. The
        /// province search also binds it to dgOstan, and a later lookup only reassigns this field,
        /// leaving the grid on the earlier result.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Edit mode per tab: "new" after every reset and "edit" after a row is picked. Save
        /// branches on it, and any other value makes Save do nothing but refresh the combos.
        /// </summary>
        string Action_Ostan = "new";
        string Action_Shahrostan = "new";
        string Action_Mantage = "new";
        string Action_Masir = "new";

        private void frmOstan_Shahrostan_Mantage_Load(object sender, EventArgs e)
        {
            // Each reset runs before its grid is bound because the reset replaces the DataTable
            // field; binding first would leave the grid on the empty initial table.
            try
            {
                Check_Buttons_Enable_Ostan();
                dgOstan.DataSource = dtOstan;
                Check_Buttons_Enable_Shahrostan();
                dgShahrostan.DataSource = dtSahrostan;
                Check_Buttons_Enable_Mantage();
                dgMantage.DataSource = dtMantage;
                Check_Buttons_Enable_Masir();
                dgMasir.DataSource = dtMasir;
                // The province combos are filled after the lists, so the county, region and route
                // tabs open with the first province chosen when tbl_Ostan has rows.
                Load_cmbOstan();

                if (ThisPage_CallFrom == "Shahrostan") tabControl1.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "Mantage") tabControl1.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "Masir") tabControl1.SelectedIndex = 3;
                else tabControl1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any failure during loading is shown and swallowed, so the form still opens,
                // possibly with empty grids.
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills the province combos of the county, region and route tabs, each from its own copy
        /// of the province list so that choosing in one does not move the others. The ids are held
        /// as long, the type the tabs' edit code selects them by.
        /// </summary>
        private void Load_cmbOstan()
        {
            DataTable dt = ostan_class.select("select ID_tbl_Ostan,Name_Ostan from tbl_Ostan");
            // Clone copies only the schema, and a column's DataType can be changed only while the
            // table holds no rows. That is why the type is set first and ImportRow then copies
            // each row, converting its id to long.
            DataTable dtLong = dt.Clone();
            dtLong.Columns["ID_tbl_Ostan"].DataType = typeof(long);
            foreach (DataRow r in dt.Rows) dtLong.ImportRow(r);

            // Rebinding replaces each combo's list, so calling this again after a save or delete
            // shows the current provinces. An empty tbl_Ostan leaves the combos empty with nothing
            // selected.
            foreach (ComboBox cmb in new[] { cmbostan, cmbostan_Mantge, cmbostan_Masir })
            {
                cmb.DataSource = dtLong.Copy();
                cmb.DisplayMember = "Name_Ostan";
                cmb.ValueMember = "ID_tbl_Ostan";
            }
        }

        #region Ostan
        /// <summary>
        /// Resets the province tab and does not rebind dgOstan, so callers that need the fresh list
        /// set DataSource themselves. The grid and search box are enabled first and disabled
        /// afterwards when GetUserPermission returns no row, so every call re-evaluates the
        /// permission from scratch.
        /// </summary>
        private void Check_Buttons_Enable_Ostan()
        {
            try
            {
                dtOstan = ostan_class.select("select * from tbl_Ostan");
                Action_Ostan = "new";
                txtName_Ostan.Text = "";
                txtCode_Ostan.Text = "";
                txtName_Ostan.Focus();
                dgOstan.Enabled = true;
                txtName_Search_Ostan.Enabled = true;

                // The province tab checks the same permission key as the county tab.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmSharostan_Manage");
                if (dr == null)
                {
                    btnSave.Enabled = false;
                    dgOstan.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Saves the province tab in its current mode. In "new" mode a trimmed, non-empty name that
        /// no row already has is inserted with its code; in "edit" mode the picked row must still
        /// exist and the name may match only that row. Either path ends by refreshing the province
        /// combos.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName_Ostan.Text.Trim() == "")
                {
                    txtName_Ostan.Focus();
                    MsgBox.ShowMessage(0, ".نام استان را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (Action_Ostan == "new")
                {
                    // Single quotes are doubled, so a name containing a'b is sent as a''b, and the
                    // N prefix keeps the literal Unicode for Persian text.
                    dtSearch = ostan_class.select("select * from tbl_Ostan where Name_Ostan=N'" + txtName_Ostan.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "!نام استان قبلا تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    ostan_class._Name_Ostan = txtName_Ostan.Text.Trim();
                    ostan_class._Code_Ostan = txtCode_Ostan.Text.Trim();
                    ostan_class.Insert();

                    // The reset loads a new dtOstan that includes the inserted row, then the grid
                    // is rebound and its last row selected. This highlights the new province when
                    // the query returns it last.
                    Check_Buttons_Enable_Ostan();
                    dgOstan.DataSource = dtOstan;
                    dgOstan.Rows[0].Selected = false;
                    dgOstan.Rows[dgOstan.Rows.Count - 1].Selected = true;
                }
                else if (Action_Ostan == "edit")
                {
                    // The picked row's id is read again from the grid. If another form deleted the
                    // row meanwhile, the select finds nothing and the save stops.
                    dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + dgOstan["ID_tbl_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".استان توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // One row of the same name is allowed only when it is the province being edited.
                    dtSearch = ostan_class.select("select * from tbl_Ostan where Name_Ostan=N'" + txtName_Ostan.Text.Trim().Replace("'", "''") + "'");
                    // Worked case: editing id 5 and keeping its name returns one row with id 5, so
                    // the save goes on. Renaming it to a name held by id 7 returns one row with id
                    // 7 and is refused. Ids are compared as text.
                    if (dtSearch.Rows.Count > 1 || (dtSearch.Rows.Count == 1 && dtSearch.Rows[0]["ID_tbl_Ostan"].ToString() != dgOstan["ID_tbl_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value.ToString()))
                    {
                        MsgBox.ShowMessage(0, "!نام استان قبلا تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The grid cells are updated in place because the reset below replaces dtOstan
                    // without rebinding. The grid therefore still shows the old table and would
                    // otherwise keep the old values.
                    dgOstan["Name_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value = txtName_Ostan.Text.Trim();
                    dgOstan["Code_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value = txtCode_Ostan.Text.Trim();

                    // int.Parse throws if the id cell is empty or not an integer, and the catch
                    // below then reports it without saving.
                    ostan_class._ID_tbl_Ostan = int.Parse(dgOstan["ID_tbl_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value.ToString());
                    ostan_class._Name_Ostan = txtName_Ostan.Text.Trim();
                    ostan_class._Code_Ostan = txtCode_Ostan.Text.Trim();
                    ostan_class.Update();

                    Check_Buttons_Enable_Ostan();
                }
                // A new or renamed province shows at once in the other tabs' province lists.
                Load_cmbOstan();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Drops any edit in progress: the reset returns to "new" mode and unlocks the grid and
        /// search box. Rebinding then shows the full reloaded list, replacing any search result
        /// while the search text stays in its box.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable_Ostan();
            dgOstan.DataSource = dtOstan;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on any cell click. A click on the delete column deletes the province after
        /// confirmation and reference checks, and a click anywhere else loads the row into the
        /// inputs for editing. Header clicks (RowIndex -1) and an empty grid are ignored.
        /// </summary>
        private void dgOstan_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgOstan.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // Province 1 is the main row and is neither edited nor deleted.
                if (int.Parse(dgOstan["ID_tbl_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value.ToString()) == 1)
                {
                    MsgBox.ShowMessage(0, ".مجاز به ویرایش یا حذف این گزینه نمی باشید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Confirms the row still exists before either path, so a province removed from
                // another form is reported rather than edited or deleted.
                dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + dgOstan["ID_tbl_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value);
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".استان توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                int ID_tbl_Ostan = int.Parse(dgOstan["ID_tbl_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value.ToString());
                if (dgOstan["clmDel_dgOstan", dgOstan.CurrentRow.Index].Selected == true)
                {
                    // As in the other tabs, the delete goes ahead when the dialog returns No (its button labelled "بله").
                    DialogResult result = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (result != DialogResult.No)
                        return;

                    // Counties are checked first, and any tbl_SharOstan row pointing at this
                    // province blocks the delete.
                    dtSearch = ostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=" + ID_tbl_Ostan);
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "امکان حذف استان انتخاب شده وجود ندارد، شهرستانی در زیر مجموعه این استان تعریف شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The province may be referenced from tbl_TarafHesab through either of two
                    // columns. The message names only the first matching row.
                    dtSearch = ostan_class.select("select Name_TarafHesab from tbl_TarafHesab where ID_tbl_Ostan=" + ID_tbl_Ostan + " or ID_tbl_Ostan1=" + ID_tbl_Ostan);
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "مجاز به حذف این استان نمی باشید، از این استان در تعریف طرفحساب  " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The row is captured before Delete so the same grid row can be removed
                    // afterwards. The reset reloads dtOstan without rebinding, leaving the grid on
                    // its current table minus this row, and the combos are refilled to drop the
                    // province.
                    DataGridViewRow myrow = dgOstan.Rows[dgOstan.CurrentRow.Index];
                    ostan_class._ID_tbl_Ostan = ID_tbl_Ostan;
                    ostan_class.Delete();
                    dgOstan.Rows.Remove(myrow);
                    Check_Buttons_Enable_Ostan();
                    Load_cmbOstan();
                }
                else
                {
                    // Only the mode and the inputs change here. The id stays in the grid's current
                    // row, which Save reads back, so that row must stay current until the edit
                    // ends.
                    Action_Ostan = "edit";
                    txtName_Ostan.Text = dgOstan["Name_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value.ToString();
                    txtCode_Ostan.Text = dgOstan["Code_Ostan_dgOstan", dgOstan.CurrentRow.Index].Value.ToString();
                    txtName_Ostan.Focus();
                    txtName_Ostan.SelectAll();

                    // The grid and the search box stay locked until Save or Cancel.
                    dgOstan.Enabled = false;
                    txtName_Search_Ostan.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs for every cell being formatted, so row numbers are rewritten on each paint: row
        /// index 0 shows 1 and index 4 shows 5. It assumes column 0 is the row-number column.
        /// </summary>
        private void dgOstan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgOstan.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Filters the grid as the user types. Non-blank text binds the rows whose name contains it
        /// anywhere, with quotes doubled as in Save. Clearing the box resets the tab, which also
        /// drops edit mode, and rebinds the full list.
        /// </summary>
        private void txtName_Search_Ostan_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtName_Search_Ostan.Text.Trim() != "")
                {
                    dtSearch = ostan_class.select("select * from tbl_Ostan where Name_Ostan like N'%" + txtName_Search_Ostan.Text.Trim().Replace("'", "''") + "%'");
                    dgOstan.DataSource = dtSearch;
                }
                else
                {
                    Check_Buttons_Enable_Ostan();
                    dgOstan.DataSource = dtOstan;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enter moves focus from the name box to the code box and then to Save, so the form can be
        /// filled from the keyboard without pressing Save automatically.
        /// </summary>
        private void txtName_Ostan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtCode_Ostan.Focus();
        }

        private void txtCode_Ostan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnSave.Focus();
        }
        #endregion

        #region Shahrostan
        /// <summary>
        /// Same reset as the province tab, for counties. It reloads the joined list into a new
        /// dtSahrostan, clears the inputs, returns to "new" mode, re-enables the province combo,
        /// grid and txtName_Sharostan, then applies the permission check. Callers rebind
        /// dgShahrostan themselves.
        /// </summary>
        private void Check_Buttons_Enable_Shahrostan()
        {
            try
            {
                // Counties with their province, so the grid shows the province name.
                dtSahrostan = sahrostan_class.select("select * from tbl_SharOstan INNER JOIN tbl_Ostan ON tbl_SharOstan.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan");
                Action_Shahrostan = "new";
                txtName_Shahrostan.Text = "";
                txtCode_Shahrostan.Text = "";
                txtName_Shahrostan.Focus();
                // Re-enabled on every reset so the province combo is usable again in "new" mode.
                cmbostan.Enabled = true;
                dgShahrostan.Enabled = true;
                txtName_Sharostan.Enabled = true;

                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmSharostan_Manage");
                if (dr == null)
                {
                    btnSave_Shahrostan.Enabled = false;
                    dgShahrostan.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enter moves focus through the county tab in order: province combo, name, code, then
        /// Save.
        /// </summary>
        private void cmbostan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtName_Shahrostan.Focus();
        }

        private void txtName_Shahrostan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtCode_Shahrostan.Focus();
        }

        private void txtCode_Shahrostan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnSave_Shahrostan.Focus();
        }
        #endregion
    }
}
