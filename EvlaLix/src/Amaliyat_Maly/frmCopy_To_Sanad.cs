/*
 * Lets the user search the current fiscal year's tbl_S1 records and copy tbl_S2 rows into them, or
 * into one new tbl_S1 record. The constructor receives a list of source ids that ends at the first
 * entry of 0 or less, and its first entry picks the mode. When that entry is 0, the rows to copy
 * are the checked rows of DGS2 on the open Sanad_frm form (Copy_Sanad_Radif). Otherwise every
 * tbl_S2 row of the listed source records is copied, either into the records checked in this
 * form's grid (Copy_Sanad) or into a freshly numbered record (btnSave1_Click). btnSearch_Click
 * builds an SQL where fragment that fills the grid; both save paths stop early when an Ekhtetamye
 * or Bastan_HesabHaye_Sod_Zyany record exists, and then commit or roll back
 * DataLayer.DataAccessLayer.objTrans and close con1.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmCopy_To_Sanad : Form
    {
        /// <summary>
        /// Keeps the caller's array itself rather than a copy, so later changes the caller makes to
        /// it are seen here. The form reads entry 0 in Load and in both save handlers, so the array
        /// must have at least one element.
        /// </summary>
        public frmCopy_To_Sanad(Int64[] arr_ID_tbl_S11)
        {
            // Field initializers run before this constructor body, so this assignment replaces the
            // 300-element array that the field declaration creates.
            arr_ID_tbl_S1 = arr_ID_tbl_S11;
            // The designer wires the event handlers, including Load and the grid's CellFormatting,
            // so nothing in the form can run before this call.
            InitializeComponent();
        }
        /// <summary>
        /// Source tbl_S1 ids. Loops in btnSave1_Click and in Copy_Sanad's copy step stop at the
        /// first value of 0 or less, so the live ids must come first, e.g. {17, 23, 0, ...} means
        /// sources 17 and 23. If entry 0 is 0, the form is in row-copy mode.
        /// </summary>
        Int64[] arr_ID_tbl_S1 = new Int64[300];
        /// <summary>
        /// Used both for raw select queries and as the holder of the header fields for the single
        /// Insert_Taransaction call in btnSave1_Click.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        /// <summary>
        /// A single instance is reused for every inserted row; each loop pass sets all of its
        /// fields before Insert_Taransaction, so no value carries over from the previous row.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        
        /// <summary>
        /// Supplies today's date for the search box and validates the new record's date in
        /// btnSave1_Click.
        /// </summary>
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        /// <summary>
        /// Result of the last search. It is bound to dg, so the grid's ID_tbl_S1, Number_S1 and
        /// Copy_Selected_Sanad cells come from its columns.
        /// </summary>
        DataTable dtS1 = new DataTable();
        /// <summary>
        /// Scratch table that many steps overwrite in turn. Each check reads it right after filling
        /// it, so it holds nothing between steps.
        /// </summary>
        DataTable dtSearch=new DataTable();
        /// <summary>
        /// Kept apart from dtSearch because Copy_Sanad_Radif reads the account's Tafsir_Pazir flag
        /// while dtSearch still holds the existence check for the current target record.
        /// </summary>
        DataTable dtSearch1 = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Where fragment for the search. It is rebuilt from scratch on each click and cleared when
        /// the search fails.
        /// </summary>
        string Where_Querey_In_Sanad = "";
        
      
        #region Control Events

        /// <summary>
        /// Prepares the grid and the search controls, then sets the save buttons' captions from the
        /// mode chosen by arr_ID_tbl_S1[0].
        /// </summary>
        private void frmCopy_To_Sanad_Load(object sender, EventArgs e)
        {
            try
            {
                // Turned off so the grid keeps only the designer columns; each is bound to a dtS1
                // column through its DataPropertyName.
                dg.AutoGenerateColumns = false;
                
                // Index 0 makes Number_S1 the default search field in btnSearch_Click's switch.
                cmbSearch.SelectedIndex = 0;

                // Only the start date is filled. txtDate2 stays blank until the user types it, and
                // both boxes stay disabled until chkDate is checked.
                txtDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                // Entry 0 equal to 0 means row-copy mode, where only btnSave is offered. Any other
                // value enables the second path, which needs txtDate for the new record's date.
                if (arr_ID_tbl_S1[0] == 0)
                    btnSave.Text = "ثبت";
                else
                {
                    btnSave.Text = "ثبت به صورت کپی";
                    btnSave1.Visible = true;
                    lblDate.Visible = true;
                    txtDate.Visible = true;
                }
                // Runs last, so a failure while loading users still leaves the mode set up.
                Load_Cmb_User();
                
            }
            catch (Exception ex)
            {
                // Any exception here, including a null array passed to the constructor, is shown
                // as a message and the form stays open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Fills cmbUser from tbl_Users. The display text is Username and SelectedValue is
        /// ID_tbl_Users, which btnSearch_Click parses as an int.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                // Loads every user with no filter.
                dtUsers = s1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // With an empty tbl_Users, index 0 does not exist; the exception is caught below
                // and the combo stays empty.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// The user filter is applied only while chkUser is checked, so the combo is enabled only
        /// then.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
        }

        /// <summary>
        /// Both date boxes follow chkDate, because btnSearch_Click reads them only when it is
        /// checked.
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
        /// Turns the search controls into a where fragment, then asks action List_S1 of Proc_tbl_S1
        /// for the current fiscal year's records and binds the result to dg.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the fragment so conditions from an earlier search are not added again.
                Where_Querey_In_Sanad = "";
                //---------------------------------------------------query search in  sanad----------------------------------------------------------
                switch (cmbSearch.SelectedIndex)
                {
                    // Each case opens a condition with "AND(" followed by the column name and a
                    // space. The comparison text added below closes the parenthesis.
                    case 0:
                        Where_Querey_In_Sanad += "AND(" + "Number_S1 ";
                        break;
                    case 1:
                        // Qualified with tbl_S1, which suggests the query joins another table that
                        // also has an ID_tbl_S1 column.
                        Where_Querey_In_Sanad += "AND(" + "tbl_S1.ID_tbl_S1 ";
                        break;
                    case 2:
                        Where_Querey_In_Sanad += "AND(" + "Desc_S1 ";
                        break;
                    case 3:
                        Where_Querey_In_Sanad += "AND(" + "Type_S1 ";
                        break;
                    case 4:
                        Where_Querey_In_Sanad += "AND(" + "Vazyat_S1 ";
                        break;


                }
                // The radio buttons are tested in order, and a checked option whose text box is
                // empty falls through to the else. The designer makes txtMosavi, txtNaMosavi,
                // txtBozorgtar and txtKochektar read-only, so with only the designer settings the
                // LIKE branch is the one that can be filled in.
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    // Example: field 0 with text 12 gives "AND(Number_S1  LIKE N'%12%')". Single
                    // quotes are doubled, so O'Neil becomes O''Neil inside the N'...' literal.
                    Where_Querey_In_Sanad = Where_Querey_In_Sanad + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Sanad = Where_Querey_In_Sanad + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Sanad = Where_Querey_In_Sanad + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                }
                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // Both bounds are needed. The range is inclusive, and because both are N''
                    // strings it compares as text: the range '5' to '50' holds '10' but not '6'.
                    Where_Querey_In_Sanad = Where_Querey_In_Sanad + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                }
                else
                {
                    // Drops the half-built "AND(column " text, so an unfinished comparison never
                    // reaches the query.
                    Where_Querey_In_Sanad = "";
                }

                // The user id passes through int.Parse and ToString, so only digits are added to
                // the SQL.
                if (chkUser.Checked)
                {
                    if (Where_Querey_In_Sanad == "")
                    {
                        // Example: user id 3 with no other condition gives
                        // "AND(tbl_S1.ID_tbl_Users=3)".
                        Where_Querey_In_Sanad = "AND(" + "tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    }
                    else if (Where_Querey_In_Sanad != "")
                    {
                        // Conditions are joined directly, with no space between them:
                        // "AND(...)AND(tbl_S1.ID_tbl_Users=3)".
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "tbl_S1.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    }
                }
                // The date range uses the masked box text as it is, slashes included, and compares
                // it as a string. An inclusive range works on these strings only because every
                // part has a fixed width.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Sanad == "")
                    {
                        Where_Querey_In_Sanad = "AND(" + "Date_S1" + " BETWEEN N'" + txtDate1.Text.Trim() + "' AND N'" + txtDate2.Text.Trim() + "')";
                    }
                    else if (Where_Querey_In_Sanad != "")
                    {
                        Where_Querey_In_Sanad = Where_Querey_In_Sanad + "AND(" + "Date_S1" + " BETWEEN N'" + txtDate1.Text.Trim() + "' AND N'" + txtDate2.Text.Trim() + "')";
                    }
                }
               
                // "@@" stands for a search with no filter. Any other fragment is wrapped in @ at
                // both ends before it is passed to the procedure.
                if (Where_Querey_In_Sanad == "")
                {
                    Where_Querey_In_Sanad = "@@";
                    // Argument 0 is a placeholder id. The filter goes to the procedure together
                    // with Global_ID_tbl_SalMaly, so results stay inside the current fiscal year.
                    dtS1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sanad, "frmSanad_List");
                }
                else
                {
                    // Example: "AND(Number_S1  LIKE N'%12%')" becomes "@AND(Number_S1  LIKE
                    // N'%12%')@".
                    Where_Querey_In_Sanad = "@" + Where_Querey_In_Sanad + "@";
                    dtS1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "List_S1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Sanad, "frmSanad_List");
                }
                // Setting the data source clears any checks made in Copy_Selected_Sanad on the
                // earlier result.
                dg.DataSource = dtS1;
            }
            catch (Exception ex)
            {
                // Cleared so that a fragment left half-built by the failure is not kept.
                Where_Querey_In_Sanad = "";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Shows a 1-based row number in clmRadif. The value is written while each cell is
        /// formatted, not stored in dtS1.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The value depends only on the position: the third visible row shows 3 whatever the
            // sort order.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        
        /// <summary>
        /// Checks or clears Copy_Selected_Sanad on every grid row, to match the select-all box.
        /// </summary>
        private void chkSelected_Asnad_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSelected_Asnad.Checked)
                {
                    // Uses the shared field i. This handler and the copy routines never run at the
                    // same time on the UI thread, so sharing it is harmless here.
                    for (i = 0; i < dg.Rows.Count; i++) dg["Copy_Selected_Sanad", i].Value = true;

                }
                else
                {
                    for (i = 0; i < dg.Rows.Count; i++) dg["Copy_Selected_Sanad", i].Value = false;

                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Shared save entry for the button and Ctrl+S. It blocks the save while certain closing
        /// records exist, then picks the copy routine by mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Any tbl_S1 record of type Ekhtetamye in this fiscal year blocks the save before
                // anything is written.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'"+"Ekhtetamye"+"')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                // The second guard, the same kind of lookup for Bastan_HesabHaye_Sod_Zyany. Both
                // must return no rows before the copy runs.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'" + "Bastan_HesabHaye_Sod_Zyany" + "')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Set only after both guards pass, so an early return never leaves the wait cursor
                // on.
                this.Cursor = Cursors.WaitCursor;
                // Entry 0 equal to 0 means row-copy mode: checked DGS2 rows go to the checked grid
                // records. Otherwise whole source records are copied.
                if (arr_ID_tbl_S1[0] == 0)
                    Copy_Sanad_Radif();
                else
                    Copy_Sanad();



                // Both copy routines also reset the cursor in their own finally blocks, so this
                // line only runs after they return.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Exceptions the copy routines catch themselves never reach here; this handles
                // failures of the guard lookups.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Creates one new tbl_S1 record with a fresh Number_S1 and ID_tbl_S1 and copies every
        /// tbl_S2 row of all source records into it. Validation, numbering and inserts all happen
        /// before a single commit.
        /// </summary>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            try
            {
                // A button that is only visible in whole-copy mode, but this guard also stops a
                // call when no source id is set.
                if (arr_ID_tbl_S1[0] <= 0) return;

                // The same closing-record guards as btnSave_Click. They are repeated because this
                // button runs separately from that handler.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'" + "Ekhtetamye" + "')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'" + "Bastan_HesabHaye_Sod_Zyany" + "')", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The cursor is reset in catch and finally, so every later exit leaves it at the
                // default. Only the early returns above run before it is set.
                this.Cursor = Cursors.WaitCursor;


                string meg = "";
                // Checks each source id before any insert. The loop stops at the first entry of 0
                // or less, e.g. {17, 23, 0} checks 17 and 23.
                for (int k = 0; k < arr_ID_tbl_S1.Length; k++)
                {
                    if (arr_ID_tbl_S1[k] <= 0)
                    {
                        break;
                    }

                    // A source counts as present only if it still exists in the current fiscal
                    // year. A missing one stops the whole save with a message naming its id.
                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + arr_ID_tbl_S1[k].ToString()+" and ID_tbl_SalMaly="+ ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        meg = " سند انتخاب شده از صفحه قبل " + Environment.NewLine;
                        meg += " به شماره عطف : " + arr_ID_tbl_S1[k].ToString() + Environment.NewLine;
                        meg += " از سیستم حذف شده است. امکان کپی وجود ندارد " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, meg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }
                // The date must pass Check_Date and then Check_Date_With_SalMaly. On failure focus
                // and selection go back to txtDate so the user can retype it.
                if (!Shamsi_Date.Check_Date(txtDate.Text))
                {

                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ سند نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate.Focus();
                    txtDate.SelectAll();
                    return;
                }
                if (!Shamsi_Date.Check_Date_With_SalMaly(txtDate.Text))
                {

                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ سند در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate.Focus();
                    txtDate.SelectAll();
                    return;
                }

                // Both start at 0 and are set by the two loops below. ID_S1 goes back to 0 each
                // time a drawn id is already taken.
                Int64 ID_S1 = 0;
                Int64 N_ID_S1 = 0;
                int v = 1;
                
                // Next Number_S1 is the fiscal year's maximum plus one, read inside the
                // transaction. Example: a maximum of 41 gives 42, and 2 is used when there is no
                // row or the MAX is NULL.
                while (v == 1)
                {

                      dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly="+ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                        if (dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            N_ID_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else
                            N_ID_S1 = 2;
                    else
                        N_ID_S1 = 2;


                    // The loop ends only when no tbl_S1 row in this fiscal year has the chosen
                    // number. If one is found, v stays 1 and the maximum is read again.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + N_ID_S1.ToString()+ " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                        v = 1;
                    else
                        v = 0;


                }



                // v is reused as the flag for the second loop, so it must be set back to 1 here.
                v = 1;
                while (v == 1)
                {
                    // Each fiscal year has its own sequence: fiscal year id 5 gives
                    // Seq_ID_tbl_S1_5.
                    string seq = "Seq_ID_tbl_S1_"+ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();

                    // NEXT VALUE FOR moves the sequence on with every call, so a drawn value that
                    // is later dropped is never handed out again.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR "+ seq + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        ID_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        // A drawn id that already exists in this fiscal year is dropped and the
                        // loop draws again, until it gets an id no row uses.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            v = 1;
                            ID_S1 = 0;
                        }
                        else
                            v = 0;
                    }
                    else
                    {
                        // If the sequence returns no row the save stops here, before any insert.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }
                

                // Header fields for the new record. Number_S1 comes from the max+1 loop and
                // ID_tbl_S1 from the sequence loop.
                s1_class._ID_tbl_S1 = ID_S1;
                s1_class._Number_S1 = N_ID_S1;
                s1_class._Date_S1 = txtDate.Text;
                // The time fields come from the clock, while both dates come from the validated
                // txtDate text.
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The description is built from the new Number_S1, not from ID_S1.
                s1_class._Desc_S1 = " ثبت سند به شماره " + N_ID_S1.ToString();
                s1_class._Type_ES1 = "Omomy";
                s1_class._Type_S1 = "فرم سند";
                s1_class._Vazyat_S1 = "موقت";
                s1_class._J_S1 = 0;
                s1_class._Date_C_S1 =txtDate.Text;
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The creating user is read from the first row of GlobalVars.dtPermissionUser.
                s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()); ;
                // A false result is turned into an exception, so the catch rolls back whatever
                // objTrans holds and no partial copy is committed.
                if (!s1_class.Insert_Taransaction()) throw new System.Exception();

                // The header goes in first so every tbl_S2 row inserted below can point at ID_S1.
                // Sources are read until the first id of 0 or less.
                for (i = 0; i < arr_ID_tbl_S1.Length; i++)
                {
                    if (arr_ID_tbl_S1[i] <= 0)
                    {
                        break;
                    }

                    // Reads the source's tbl_S2 rows through the transactional executor. Example:
                    // sources with 3 and 4 rows give 7 rows in the new record.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Select_S11", arr_ID_tbl_S1[i], ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmCopySanad");
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        s2_class._Code_Hst_S2 = dtSearch.Rows[j]["Code_Hst_S2"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[j]["Name_Hst_S2"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[j]["Code_HsMt_S2"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[j]["Name_HsMt_S2"].ToString();
                        // The first four and the first two characters of the account code fill the
                        // two shorter code fields, e.g. 10230045 gives 1023 and 10. A code shorter
                        // than four characters throws, and the catch rolls everything back.
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[j]["Code_HsMt_S2"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[j]["Code_HsMt_S2"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[j]["ID_tbl_Self_Hesab_S2"].ToString());
                        s2_class._Desc_S2 = dtSearch.Rows[j]["Desc_S2"].ToString();
                        // Amounts are copied exactly as stored, with no rounding. Only the
                        // row-copy path in Copy_Sanad_Radif rounds.
                        s2_class._Bedehkar_S2 = Convert.ToDouble(dtSearch.Rows[j]["Bedehkar_S2"].ToString());
                        s2_class._Bestankar_S2 = Convert.ToDouble(dtSearch.Rows[j]["Bestankar_S2"].ToString());
                        s2_class._ID_tbl_Arz1 = int.Parse(dtSearch.Rows[j]["ID_tbl_Arz1"].ToString());
                        s2_class._Mbg_Arz1 = Convert.ToDouble(dtSearch.Rows[j]["Mbg_Arz1"].ToString());
                        s2_class._Tmbg = Convert.ToDouble(dtSearch.Rows[j]["Tmbg"].ToString());
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(dtSearch.Rows[j]["ID_tbl_Arz_Mabna"].ToString());
                        s2_class._Mbg_Arz_Mabna = Convert.ToDouble(dtSearch.Rows[j]["Mbg_Arz_Mabna"].ToString());
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(dtSearch.Rows[j]["Mbg_Arz_Riyal"].ToString());
                        // Only the parent link and the creation fields change; every other value
                        // comes from the source row.
                        s2_class._ID_tbl_S1 = ID_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم سند";
                        s2_class._Created_By_Tb_N_S2 = "tbl_S1";
                        s2_class._Created_By_Tb_I_S2 = ID_S1;
                        // As with the header, a false result becomes an exception, so one failed
                        // row undoes the whole copy.
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();


                    }







                }
                // The commit, success message and button locking only run when objTrans is set.
                // Otherwise nothing is committed, no message appears and the buttons stay enabled.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    // Setting it to null stops the next operation from reusing a transaction that
                    // has already been committed.
                    DataLayer.DataAccessLayer.objTrans = null;

                    // The message gives ID_S1, the sequence-based id, not the Number_S1 shown in
                    // the description.
                    FarsiMessageBox.MsgBox.ShowMessage(0, " سند جدید به شماره عطف " + ID_S1.ToString()+ " با موفقیت ایجاد شد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Both save buttons are disabled after one success, so the same copy cannot be
                    // saved twice from this form; Ctrl+S also checks btnSave.Enabled.
                    btnSave.Enabled = false;
                    btnSave1.Enabled = false;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Shown before the rollback, so the message appears even if the rollback itself
                // fails.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back, disposes and clears objTrans only when it is set, so the next
                // operation starts without a transaction.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Runs on every exit, including the early validation returns, so con1 is closed
                // after each attempt.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Row-copy mode. It first checks and completes the account data of every DGS2 row on
        /// Sanad_frm, then checks each checked target record, and only then inserts the checked
        /// DGS2 rows into each target.
        /// </summary>
        void Copy_Sanad_Radif()
        {
            try
            {
              
                // Every DGS2 row is checked here, whether or not it is marked for copying, so one
                // bad row anywhere blocks the copy.
                for (i = 0; i < EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows.Count; i++)
                {
                    // An empty code or name for the account stops the copy with the 1-based row
                    // number. A null cell value throws instead and ends up in the catch.
                    if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_HsMt_S2"].Value.ToString().Trim() == "" ||
                        EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_HsMt_S2"].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای اقلام سند در ردیف شماره " + (i + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The code is trimmed and its quotes doubled before the lookup. A code not in
                    // tbl_Sarfasl stops the copy.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_HsMt_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    
                    // The stored account name replaces the typed one in the DGS2 cell, so
                    // Sanad_frm's grid is changed even if the copy stops later.
                    EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_HsMt_S2"].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsir_Pazir is stored as text and read as "True" or "False". Only when it
                    // is true does the detail code and name pair get checked.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))//اگر درحساب معین قابل تشخیل تفصیل وجود داشت
                    {


                        // Both detail fields empty: the row is linked to the tbl_Sarfasl account
                        // itself through Name_tbl_Self_Hesab_S2 and ID_tbl_Self_Hesab_S2.
                        if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim() == "" &&
                            EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value.ToString().Trim() == "")//اگر تفصیل وارد نشده بود
                        {
                            EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Sarfasl";
                            EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();

                        }
                        else if ((EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim() != "" &&
                            EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value.ToString().Trim() == "") ||
                        (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim() == "" &&
                            EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value.ToString().Trim() != ""))//اگر تفصیل وارد شده بدرستی وارد نشده بودند
                        {
                            // Exactly one of the detail code and name filled in counts as invalid
                            // and stops the copy.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده در ردیف شماره " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else //اگر حساب تفصیل وارد شده بود
                        {


                            // Both detail fields filled: the table named in Name_tbl_Self_Hesab_S2
                            // chooses where to look up Code_Hst_S2. Each branch writes the stored
                            // name back into Name_Hst_S2, or stops when nothing matches.
                            if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                // The detail code is looked up in tbl_Sarfasl by its own code, the
                                // same way as the account above.
                                dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // Matches Code_Anbar and copies Name_Anbar back into the row.
                                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                // Matches Code_Hesab_Sarfasl_Tafsil_Sandog and copies Name_Sandog
                                // back into the row.
                                dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_Sandog"].ToString(); ;

                            }
                            else if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                // Matches Code_Hesab_Sarfasl_Tafsil_Hesab and writes Number_Hesab,
                                // not a name, into Name_Hst_S2.
                                dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_SA")
                            {
                                // Matches Code_Hesab_Sarfasl_Tafsil_SA and copies N_Taraf_SA back
                                // into the row.
                                dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }

                            else if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // The name shown comes from tbl_TarafHesab through the join on
                                // ID_tbl_TarafHesab, matched by Code_Hesab_Sarfasl_Tafsil_Tankhah.
                                dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                              " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString(); ;
                            }


                            else if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Tld_Prj")
                            {
                                // Matches Code_Tld_Prj and copies Name_Tld_Prj back into the row.
                                dtSearch = s1_class.select("select Name_Tld_Prj from tbl_Tld_Prj where Code_Tld_Prj=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پروژه وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                            }
                            else if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_TarafHesab")
                            {
                                // This branch and the next look the row up by the
                                // ID_tbl_Self_Hesab_S2 id, not by the code. long.Parse means a
                                // non-numeric id throws and ends up in the catch.
                                dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString().Trim()).ToString());
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_SayerTafsil")
                            {
                                // Same lookup by id as the tbl_TarafHesab branch, against
                                // tbl_SayerTafsil.
                                dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString().Trim()).ToString());
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[i].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }

                            else
                            {
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده در ردیف شماره " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                        }



                    }
                }
                // Shared message text for each stop below. Each message names the 1-based grid row
                // and the record's Number_S1.
                string meg = "";
                // Every checked target is checked before any insert, so a bad target stops the
                // copy with nothing written.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // An unchecked box can hold null or an empty string, so both are tested before
                    // Convert.ToBoolean reads the "True" or "False" text.
                    if (dg["Copy_Selected_Sanad", i].Value != null && dg["Copy_Selected_Sanad", i].Value.ToString() != "")
                        if (Convert.ToBoolean(dg["Copy_Selected_Sanad", i].Value.ToString()))//اگر سند مورد نظر برای کپی انتخاب شده بود
                        {
                            // The source record is taken from the ID_tbl_S1 of the first DGS2 row.
                            // A target with the same id is refused, so rows are never copied back
                            // into their own record.
                            if (dg["ID_tbl_S1", i].Value.ToString() == EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[0].Cells["ID_tbl_S1"].Value.ToString())
                            {
                                meg = " سند انتخاب شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                meg += " به شماره سند : " + dg["Number_S1", i].Value.ToString() + Environment.NewLine;
                                meg += " سندی است که از آنجا کپی برداشته شده است " + Environment.NewLine;
                                meg += " امکان کپی وجود ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, meg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }


                           


                            // The target is read again from the database rather than the grid's
                            // Vazyat_S1 column, so a change made after the search is still seen.
                            dtSearch = s1_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + dg["ID_tbl_S1", i].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                // A target whose stored Vazyat_S1 equals that literal is refused.
                                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    meg = " سند انتخاب شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                    meg += " به شماره سند : " + dg["Number_S1", i].Value.ToString() + Environment.NewLine;
                                    meg += " دائمی شده است. امکان کپی وجود ندارد " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, meg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            else
                            {
                                // No row means the target is gone from this fiscal year since the
                                // search, so the copy stops.
                                meg = " سند انتخاب شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                meg += " به شماره سند : " + dg["Number_S1", i].Value.ToString() + Environment.NewLine;
                                meg += " از سیستم حذف شده است. امکان کپی وجود ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, meg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }



                        }
                }
                // Insert pass. All checks have passed, and each checked target gets every checked
                // DGS2 row, e.g. 2 targets and 3 checked rows give 6 inserts.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    if (dg["Copy_Selected_Sanad", i].Value != null && dg["Copy_Selected_Sanad", i].Value.ToString() != "")
                        if (Convert.ToBoolean(dg["Copy_Selected_Sanad", i].Value.ToString()))//اگر سند مورد نظر برای کپی انتخاب شده بود
                        {

                            // Existence is checked once more just before inserting. A target
                            // missing here is skipped without a message instead of stopping the
                            // copy.
                            dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + dg["ID_tbl_S1", i].Value.ToString()+" and ID_tbl_SalMaly="+ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                                // Only DGS2 rows whose Copy_Selected_Rows cell holds the text
                                // "True" are inserted. Null or empty cells count as unchecked.
                                for (int j = 0; j < EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows.Count; j++)
                                {
                                    if (EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Copy_Selected_Rows"].Value != null &&
                                        EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Copy_Selected_Rows"].Value.ToString() != "")
                                        if (Convert.ToBoolean(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Copy_Selected_Rows"].Value.ToString()))//اگر سطر مورد نظر برای کپی انتخاب شده بود
                                        {
                                            s2_class._Code_Hst_S2 = EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Code_Hst_S2"].Value.ToString();
                                            s2_class._Name_Hst_S2 = EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Name_Hst_S2"].Value.ToString();
                                            s2_class._Code_HsMt_S2 = EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Code_HsMt_S2"].Value.ToString();
                                            s2_class._Name_HsMt_S2 = EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Name_HsMt_S2"].Value.ToString();
                                            // Prefix split as in btnSave1_Click: account code
                                            // 10230045 gives 1023 and 10.
                                            s2_class._Code_HsKt_S2 = EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Code_HsMt_S2"].Value.ToString().Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Code_HsMt_S2"].Value.ToString().Substring(0, 2);
                                            
                                            // The validation loop above already required a match
                                            // for every DGS2 row's code, which is why Rows[0] is
                                            // read below without a count check.
                                            dtSearch1 = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Code_HsMt_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                                            
                                            // If the account does not take details, any detail
                                            // typed in the row is dropped and the row is linked to
                                            // the tbl_Sarfasl account instead.
                                            if (!Convert.ToBoolean(dtSearch1.Rows[0]["Tafsir_Pazir"].ToString()))
                                            {
                                                s2_class._Code_Hst_S2 = "";
                                                s2_class._Name_Hst_S2 = "";
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                s2_class._ID_tbl_Self_Hesab_S2 =long .Parse( dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            }
                                            else
                                            {
                                                // If details are allowed, the link kept on the DGS2
                                                // row is used; the validation loop has already
                                                // confirmed it or filled it in.
                                                s2_class._Name_tbl_Self_Hesab_S2 = EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString();
                                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString());
                                            }
                                            s2_class._Desc_S2 = EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Desc_S2"].Value.ToString();
                                            // Grid text can contain thousands separators, so
                                            // commas are removed before parsing, and the amount is
                                            // rounded to a whole number. Example: "1,250.6" gives
                                            // 1251, while 1250.5 gives 1250 because Math.Round
                                            // rounds halves to even.
                                            s2_class._Bedehkar_S2 = Math.Round(Convert.ToDouble(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()));
                                            s2_class._Bestankar_S2 = Math.Round(Convert.ToDouble(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()));
                                            s2_class._ID_tbl_Arz1 = int.Parse(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["ID_tbl_Arz1"].Value.ToString());
                                            // Currency amounts have their commas removed but are
                                            // not rounded, unlike the two amount columns above.
                                            s2_class._Mbg_Arz1 = Convert.ToDouble(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Mbg_Arz1"].Value.ToString().Replace(",", "").Trim());
                                            s2_class._Tmbg = Convert.ToDouble(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Tmbg"].Value.ToString().Replace(",", "").Trim());
                                            s2_class._ID_tbl_Arz_Mabna = int.Parse(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["ID_tbl_Arz_Mabna"].Value.ToString());
                                            s2_class._Mbg_Arz_Mabna =  Convert.ToDouble(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Mbg_Arz_Mabna"].Value.ToString().Replace(",", "").Trim());
                                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(EvlaLix.Open_Forms.Sanad_frm.DGS2.Rows[j].Cells["Mbg_Arz_Riyal"].Value.ToString().Replace(",", "").Trim());
                                            // The parent and the creation-source id are both the
                                            // target's id from the grid, so a copied row records
                                            // where it was put, not where it came from.
                                            s2_class._ID_tbl_S1 = long.Parse(dg["ID_tbl_S1", i].Value.ToString());
                                            s2_class._Create_By_Frm_P_s2 = "فرم سند";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_S1";
                                            s2_class._Created_By_Tb_I_S2 = long.Parse(dg["ID_tbl_S1", i].Value.ToString());
                                            // A false result becomes an exception, so the catch
                                            // rolls back every insert already done for earlier
                                            // targets.
                                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();


                                        }
                                }

                            }


                        }
                }

                // Commits whenever the grid has rows, even if nothing was checked, and then shows
                // the success message and disables btnSave.
                if (dg.Rows.Count > 0)
                {

                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    // btnSave is disabled after this message, so Ctrl+S cannot run the same copy
                    // twice.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کپی با موفقیت انجام شد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including parse failures on grid cells, shows its message and
                // then rolls back objTrans if it is set.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Runs after every exit, including the validation returns that come before any
                // insert.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Whole-copy mode into existing records. Every checked target is checked against every
        /// source id, then all tbl_S2 rows of every source are inserted into each checked target.
        /// </summary>
        void Copy_Sanad()
        {
            try
            {
               
                string meg = "";
                // Stays false unless at least one checked target passes every check. Without it
                // the copy returns before any insert or commit.
                bool Flg_Selected_Any_Sanad = false;
               
                // Checks every checked target first, so a failure stops the copy with nothing
                // written.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    if (dg["Copy_Selected_Sanad", i].Value != null && dg["Copy_Selected_Sanad", i].Value.ToString() != "")
                        if (Convert.ToBoolean(dg["Copy_Selected_Sanad", i].Value.ToString()))//اگر سند مورد نظر برای کپی انتخاب شده بود
                        {
                            // The whole array is scanned and entries of 0 or less are skipped
                            // rather than ending the scan. Each source is checked again for every
                            // checked target.
                            for (int k = 0; k < arr_ID_tbl_S1.Length; k++)
                            {
                                if (arr_ID_tbl_S1[k] > 0)
                                {
                                    // A source that has disappeared from the current fiscal year
                                    // stops the copy with a message naming its id.
                                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + arr_ID_tbl_S1[k].ToString()+ " and ID_tbl_SalMaly="+ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        meg = " سند انتخاب شده از صفحه قبل " + Environment.NewLine;
                                        meg += " به شماره عطف : " + arr_ID_tbl_S1[k].ToString() + Environment.NewLine;
                                        meg += " از سیستم حذف شده است. امکان کپی وجود ندارد " + Environment.NewLine;
                                        FarsiMessageBox.MsgBox.ShowMessage(0, meg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    // Refuses a target that is also one of the sources, so a
                                    // record is never copied into itself.
                                    if (Int64.Parse(dg["ID_tbl_S1", i].Value.ToString()) == arr_ID_tbl_S1[k])
                                    {
                                        meg = " سند انتخاب شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                        meg += " به شماره سند : " + dg["Number_S1", i].Value.ToString() + Environment.NewLine;
                                        meg += " سندی است که از آنجا کپی برداشته شده است " + Environment.NewLine;
                                        meg += " امکان کپی وجود ندارد " + Environment.NewLine;
                                        FarsiMessageBox.MsgBox.ShowMessage(0, meg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }

                            }



                            // As in Copy_Sanad_Radif, the stored Vazyat_S1 is read again, and a
                            // target that is missing or has the refused status stops the copy.
                            dtSearch = s1_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + dg["ID_tbl_S1", i].Value.ToString()+" and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    meg = " سند انتخاب شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                    meg += " به شماره سند : " + dg["Number_S1", i].Value.ToString() + Environment.NewLine;
                                    meg += " دائمی شده است. امکان کپی وجود ندارد " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, meg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            else
                            {
                                meg = " سند انتخاب شده در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                meg += " به شماره سند : " + dg["Number_S1", i].Value.ToString() + Environment.NewLine;
                                meg += " از سیستم حذف شده است. امکان کپی وجود ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, meg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            
                            // Reached only after this target passed every source check and the
                            // status check.
                            Flg_Selected_Any_Sanad = true;
                        }

                }

                // Nothing checked means no insert and no commit.
                if (!Flg_Selected_Any_Sanad) return;
                // Example: sources with 3 and 4 tbl_S2 rows and 2 checked targets give 14 inserts,
                // all in one transaction.
                for (i = 0; i < dg.Rows.Count; i++)
                {

                    if (dg["Copy_Selected_Sanad", i].Value != null && dg["Copy_Selected_Sanad", i].Value.ToString() != "")
                        if (Convert.ToBoolean(dg["Copy_Selected_Sanad", i].Value.ToString()))//اگر سند مورد نظر برای کپی انتخاب شده بود

                            for (int k = 0; k < arr_ID_tbl_S1.Length; k++)
                            {
                                // Here sources are read only up to the first id of 0 or less,
                                // unlike the check loop above, so ids after a 0 entry are checked
                                // but not copied.
                                if (arr_ID_tbl_S1[k] <= 0)
                                {
                                    break;
                                }
                                // Reads each source's tbl_S2 rows through the transactional
                                // executor, once per checked target.
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Select_S11", arr_ID_tbl_S1[k], ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmCopySanad");
                                for (int j = 0; j < dtSearch.Rows.Count; j++)
                                {

                                    s2_class._Code_Hst_S2 = dtSearch.Rows[j]["Code_Hst_S2"].ToString();
                                    s2_class._Name_Hst_S2 = dtSearch.Rows[j]["Name_Hst_S2"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[j]["Code_HsMt_S2"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[j]["Name_HsMt_S2"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[j]["Code_HsMt_S2"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[j]["Code_HsMt_S2"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[j]["ID_tbl_Self_Hesab_S2"].ToString());
                                    s2_class._Desc_S2 = dtSearch.Rows[j]["Desc_S2"].ToString();
                                    s2_class._Bedehkar_S2 = Convert.ToDouble(dtSearch.Rows[j]["Bedehkar_S2"].ToString());
                                    s2_class._Bestankar_S2 = Convert.ToDouble(dtSearch.Rows[j]["Bestankar_S2"].ToString());
                                    s2_class._ID_tbl_Arz1 = int.Parse(dtSearch.Rows[j]["ID_tbl_Arz1"].ToString());
                                    s2_class._Mbg_Arz1 = Convert.ToDouble(dtSearch.Rows[j]["Mbg_Arz1"].ToString());
                                    s2_class._Tmbg = Convert.ToDouble(dtSearch.Rows[j]["Tmbg"].ToString());
                                    s2_class._ID_tbl_Arz_Mabna = int.Parse(dtSearch.Rows[j]["ID_tbl_Arz_Mabna"].ToString());
                                    s2_class._Mbg_Arz_Mabna = Convert.ToDouble(dtSearch.Rows[j]["Mbg_Arz_Mabna"].ToString());
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(dtSearch.Rows[j]["Mbg_Arz_Riyal"].ToString());
                                    // Amounts are copied as stored. Only the parent link and the
                                    // creation fields point at the target.
                                    s2_class._ID_tbl_S1 =  long.Parse( dg["ID_tbl_S1", i].Value.ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم سند";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_S1";
                                    s2_class._Created_By_Tb_I_S2 =  long.Parse(dg["ID_tbl_S1", i].Value.ToString());
                                    // A failed insert becomes an exception, so all inserts already
                                    // done for this copy are rolled back.
                                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                                }

                            }

                }
                // As in Copy_Sanad_Radif, commits when the grid has rows; the checks above have
                // already made sure at least one target is checked.
                if (dg.Rows.Count > 0)
                {
                    
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کپی با موفقیت انجام شد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Only btnSave is disabled; btnSave1 can still create a new record from the
                    // same sources.
                    btnSave.Enabled = false;
                  
                }
            }
            catch (Exception ex)
            {
                // Parse errors on grid or source values end here; the message comes first, then
                // the rollback.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Closes con1 whether the copy was committed, rolled back or stopped by a check.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Closes the form without saving; the FormClosed handler then disposes its tables.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form receives these keys before the focused
        /// control.
        /// </summary>
        private void frmCopy_To_Sanad_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S calls the save handler only while btnSave is enabled, so after a successful
            // copy the shortcut does nothing. Passing null sender and args is fine because the
            // handler ignores both.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);

            else if (e.KeyCode == Keys.Escape)
                Close();

        }
        #endregion



        /// <summary>
        /// Loop counter shared by the grid loops in several handlers; each loop sets it to 0 before
        /// using it.
        /// </summary>
        int i = 0;

        /// <summary>
        /// Frees the form's DataTables when it closes; dtS1 is still bound to dg at this point.
        /// </summary>
        private void frmCopy_To_Sanad_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtS1.Dispose();
            dtSearch.Dispose();
            dtSearch1.Dispose();
            dtUsers.Dispose();
        }
    }
}
