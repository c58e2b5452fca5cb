/*
 * Maintains the Khat_Tld records through a grid of every row and input boxes above it that create
 * a new record or edit the one clicked in the grid. The Action field chooses between the two:
 * Clear_TextBoxes reloads the grid and resets it to "new", while a grid click fills the boxes,
 * locks the grid and sets it to "edit". btnSave_Click checks the name and date and rejects
 * duplicate names. It then writes through Khat_class, adds a log entry through log_class and calls
 * Clear_TextBoxes. Clicking the delete column instead checks permission, asks for confirmation and
 * looks for uses in tbl_Send_Tld and tbl_TK_Tld before deleting.
 */
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmKhat_Tld : Form
    {
        public frmKhat_Tld()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Carries the field values for Insert, Update and Delete; btnSave_Click and dg_CellClick
        /// set its properties immediately before each call, so its values only count right after
        /// they are assigned.
        /// </summary>
        ClassLayer.Tolid.tbl_Khat_Tld_Class Khat_class = new ClassLayer.Tolid.tbl_Khat_Tld_Class();
        /// <summary>
        /// Reused for every log entry; each path sets _Log_Description and _Form_Name and then
        /// calls insert.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Turns DateTime.Now into the Shamsi text shown in txtDt_Khat_Tld, and validates that text
        /// before a save.
        /// </summary>
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Data source of the grid; Clear_TextBoxes replaces it with a fresh result on every call,
        /// and FormClosed disposes it.
        /// </summary>
        DataTable dtKhat_Tld            = new DataTable();
        /// <summary>
        /// Scratch table shared by every lookup query; each query replaces it, so its rows only
        /// hold for the check that follows that query.
        /// </summary>
        DataTable dtSearch              = new DataTable();
        /// <summary>
        /// Mode of the input boxes: "new" makes btnSave_Click insert, "edit" makes it update the
        /// record whose ID is in txtID_Khat_Tld, and any other value makes a save do nothing.
        /// </summary>
        string Action="new";

        private void frmKhat_Tld_Load(object sender, EventArgs e)
        {
            try
            {
                // With generation off, the grid shows only the columns already defined on it,
                // matched by name, rather than one column per field of the returned table.
                dg.AutoGenerateColumns = false;
                Clear_TextBoxes();
                txtDt_Khat_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            }
            catch (Exception ex)
            {
                // A failure while loading shows the exception message in a warning box, and the
                // form stays open.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Reloads the grid from the database and resets the boxes to new-record mode; it runs at
        /// load, after every save or delete, and on cancel, so the grid reflects the table after
        /// each change.
        /// </summary>
        private void Clear_TextBoxes()
        {
            // Rows come from Factors with the "Select_Khat_Tld" action of Proc_tbl_Sarbar_Tld, for
            // the current Global_ID_tbl_SalMaly.
            dtKhat_Tld = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sarbar_Tld", "Select_Khat_Tld", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmKhat_Tld");

            dg.DataSource = dtKhat_Tld;

            // Print and export are only offered when at least one row came back; an empty result
            // disables both.
            if (dtKhat_Tld.Rows.Count > 0)
            {
                btnPrint_List.Enabled           = true;
                btnExport_Excel.Enabled         = true;
            }
            else
            {
                btnPrint_List.Enabled           = false;
                btnExport_Excel.Enabled         = false;
            }
            txtName_Khat_Tld.Focus();
            txtName_Khat_Tld.Text         = "";
            // "0" marks a record not yet saved; btnSave_Click reads this box with int.Parse, so it
            // must always hold digits.
            txtID_Khat_Tld.Text           = "0";
            txtMaseol_Khat_Tld.Text       = "";
            txtDt_Khat_Tld.Text           = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            // Unlocks the grid, which dg_CellClick disables while a row is being edited.
            dg.Enabled                    = true;
            Action                        = "new";
            // Without the save/edit permission row, save, export and print are all disabled; this
            // runs after the row-count choice above, so it overrides that choice.
            DataRow drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhat_Tld_Save_Edit");
            if (drPermission == null)
            {
                btnSave.Enabled         = false;
                btnExport_Excel.Enabled = false;
                btnPrint_List.Enabled   = false;
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty name stops the save and returns focus to the name box.
                if (txtName_Khat_Tld.Text == "")
                {
                    MsgBox.ShowMessage(0, ".نام خط تولید را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف",
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                          MessageBoxOptions.RightAlign);
                    txtName_Khat_Tld.Focus();
                    return;
                }
                // The date text must pass Check_Date before anything is written.
                if (!tarikh_shamsi.Check_Date(txtDt_Khat_Tld.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "هشدار ", "تایید", "بله", "انصراف",
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                          MessageBoxOptions.RightAlign);
                    txtName_Khat_Tld.Focus();
                    return;
                }
                if (Action == "new")
                {
                    // In new mode, any existing row with the same trimmed name blocks the insert;
                    // single quotes are doubled so a name such as A'B is matched as N'A''B'.
                    dtSearch = Khat_class.select(@"select ID_tbl_Khat_Tld from tbl_Khat_Tld where Name_Khat_Tld=N'" + txtName_Khat_Tld.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        MsgBox.ShowMessage(0, ".نام خط تولید تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                        return;
                    }

                    // For a new record the box still holds the "0" set by Clear_TextBoxes.
                    Khat_class._ID_tbl_Khat_Tld                       = int.Parse(txtID_Khat_Tld.Text);
                    Khat_class._Name_Khat_Tld                         = txtName_Khat_Tld.Text.Trim();
                    Khat_class._Maseol_Khat_Tld                       = txtMaseol_Khat_Tld.Text.Trim();
                    Khat_class._Dt_Khat_Tld                           = txtDt_Khat_Tld.Text.Trim();
                    // Choosing rdoActive stores true in _State; any other choice stores false.
                    if (rdoActive.Checked) Khat_class._State = true; else Khat_class._State = false;
                    Khat_class.Insert();

                    // Reads back the ID of the row just inserted by looking up its name, which the
                    // check above keeps unique, so Rows[0] is the new row.
                    dtSearch = Khat_class.select(@"select ID_tbl_Khat_Tld from tbl_Khat_Tld where Name_Khat_Tld=N'" + txtName_Khat_Tld.Text.Trim().Replace("'", "''") + "'");
                    txtID_Khat_Tld.Text = dtSearch.Rows[0]["ID_tbl_Khat_Tld"].ToString();

                    // The description is emptied before it is built, so text from an earlier entry
                    // is not carried over.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف خط خط تولید*" + Environment.NewLine;
                    log_class._Log_Description += "نام خط تولید : " + txtName_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "تاریخ : " + txtDt_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "مسئول : " + txtMaseol_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف خط تولید";
                    log_class.insert();

                    Clear_TextBoxes();
                    // Sets the shared Update_Action flag to "ok" only after a save succeeds.
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else if (Action == "edit")
                {
                    // In edit mode the record must still exist; if another form deleted it, the
                    // update stops with a warning.
                    dtSearch = Khat_class.select(@"select ID_tbl_Khat_Tld from tbl_Khat_Tld where ID_tbl_Khat_Tld=" + txtID_Khat_Tld.Text);
                    if (dtSearch.Rows.Count > 0)
                    {
                        //Nothing
                    }
                    else
                    {
                        MsgBox.ShowMessage(0, ".خط تولید توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                 MessageBoxOptions.RightAlign);
                        return;
                    }


                    // Duplicate check for edits: a matching name is allowed only when it belongs
                    // to the record being edited. For example, while editing ID 7, a single match
                    // with ID 7 passes, but a match with ID 9 or two matches are rejected.
                    dtSearch = Khat_class.select(@"select ID_tbl_Khat_Tld from tbl_Khat_Tld where Name_Khat_Tld=N'" + txtName_Khat_Tld.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            MsgBox.ShowMessage(0, ".نام خط تولید تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                            return;
                        }
                        else
                        {
                            // Both sides are text from the ID_tbl_Khat_Tld column, so an equal ID
                            // produces equal strings.
                            if (dtSearch.Rows[0]["ID_tbl_Khat_Tld"].ToString() != txtID_Khat_Tld.Text)
                            {

                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام خط تولید تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }

                    // The ID here is the one dg_CellClick copied from the chosen grid row.
                    Khat_class._ID_tbl_Khat_Tld                       = int.Parse(txtID_Khat_Tld.Text);
                    Khat_class._Name_Khat_Tld                         = txtName_Khat_Tld.Text.Trim();
                    Khat_class._Maseol_Khat_Tld                       = txtMaseol_Khat_Tld.Text.Trim();
                    Khat_class._Dt_Khat_Tld                           = txtDt_Khat_Tld.Text.Trim();
                    if (rdoActive.Checked) Khat_class._State = true; else Khat_class._State = false;
                    // Writes the box values over the record with the ID set in _ID_tbl_Khat_Tld.
                    Khat_class.Update();

                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش خط خط تولید*" + Environment.NewLine;
                    log_class._Log_Description += "نام خط تولید : " + txtName_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "تاریخ : " + txtDt_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "مسئول : " + txtMaseol_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف خط تولید";
                    log_class.insert();

                    // Returns to new mode and unlocks the grid for the next pick.
                    Clear_TextBoxes();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }



            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Discards any typed changes and leaves edit mode through Clear_TextBoxes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// Handles a click on a grid row in one of two ways. A click on the clmDel column deletes
        /// that record, and a click on any other cell loads the row into the boxes for editing.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored.
                if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // Confirms the clicked record still exists in the database before either loading
                // or deleting it; values are read through dg.CurrentRow.
                dtSearch = Khat_class.select(@"select ID_tbl_Khat_Tld from tbl_Khat_Tld where ID_tbl_Khat_Tld="+dg["ID_tbl_Khat_Tld", dg.CurrentRow.Index].Value.ToString() );
                if (dtSearch.Rows.Count > 0)
                {
                    //Nothing
                }
                else
                {
                    MsgBox.ShowMessage(0, ".خط تولید توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                    return;
                }

                // Any cell other than clmDel puts the row into edit mode.
                if (!dg["clmDel", dg.CurrentRow.Index].Selected)
                {
                    txtName_Khat_Tld.Text = "";
                    txtID_Khat_Tld.Text = "0";
                    txtMaseol_Khat_Tld.Text = "";
                    txtDt_Khat_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    txtName_Khat_Tld.Focus();

                    txtID_Khat_Tld.Text = dg["ID_tbl_Khat_Tld", dg.CurrentRow.Index].Value.ToString();
                    txtName_Khat_Tld.Text = dg["Name_Khat_Tld", dg.CurrentRow.Index].Value.ToString();
                    txtMaseol_Khat_Tld.Text = dg["Maseol_Khat_Tld", dg.CurrentRow.Index].Value.ToString();

                    txtDt_Khat_Tld.Text = dg["Dt_Khat_Tld", dg.CurrentRow.Index].Value.ToString();

                    // The State cell is parsed from its text, so "True" or "False" works; an empty
                    // value makes Convert.ToBoolean throw, which the catch below shows as a
                    // message.
                    if (Convert.ToBoolean(dg["State", dg.CurrentRow.Index].Value.ToString()))
                        rdoActive.Checked = true;
                    else
                        rdoPassive.Checked = true;

                    // Locking the grid keeps another click from replacing the row being edited
                    // until a save or cancel calls Clear_TextBoxes.
                    dg.Enabled = false;
                    Action = "edit";
                }

                if (dg["clmDel", dg.CurrentRow.Index].Selected)
                {

                    // Deleting needs its own permission, separate from the save/edit permission.
                    DataRow drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhat_Tld_Del");
                    if (drPermission == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف خط تولید را ندارد", "!خطا", "تایید", "بله", "انصراف",
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                           MessageBoxOptions.RightAlign);
                        return;
                    }


                    DialogResult dr;
                    // The removal below runs only when this dialog returns DialogResult.No.
                    dr = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                                                   MessageBoxOptions.RightAlign);
                    if (dr == DialogResult.No)
                    {
                        // Holds the lead line of the refusal message; the details of the first
                        // blocking use are appended to it.
                        string str = "";

                        str = " ،مجاز به حذف خط تولید نمی باشید " + Environment.NewLine;

                        // A record referenced by tbl_Send_Tld cannot be removed; only the first
                        // match is reported, with its number and fiscal-year title.
                        dtSearch = Khat_class.select(@"select Number_Send_Tld,Title_SalMaly from tbl_Send_Tld 
                                                               inner join tbl_SalMaly on tbl_Send_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                               where ID_tbl_Khat_Tld=" + dg["ID_tbl_Khat_Tld", dg.CurrentRow.Index].Value.ToString() );

                        if (dtSearch.Rows.Count > 0)
                        {
                            str += " از این خط تولید در ارسال تولید به شماره " + dtSearch.Rows[0]["Number_Send_Tld"].ToString() + Environment.NewLine;
                            str += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                            str += " .استفاده شده است " + Environment.NewLine;

                            MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف",
                                               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                               MessageBoxOptions.RightAlign);
                            return;
                        }

                        // This second check runs only when the first found nothing, so the message
                        // names a single use.
                        dtSearch = Khat_class.select(@"select Number_TK_Tld,Title_SalMaly from tbl_TK_Tld 
                                                               inner join tbl_SalMaly on tbl_TK_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                               where ID_tbl_Khat_Tld=" + dg["ID_tbl_Khat_Tld", dg.CurrentRow.Index].Value.ToString());

                        if (dtSearch.Rows.Count > 0)
                        {
                            str += " از این خط تولید در تولید تک مرحله به شماره " + dtSearch.Rows[0]["Number_TK_Tld"].ToString() + Environment.NewLine;
                            str += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                            str += " .استفاده شده است " + Environment.NewLine;

                            MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف",
                                               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                               MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The log entry is written before the delete, while the grid row still
                        // supplies the name, ID and responsible person.
                        log_class._Log_Description += "*حذف خط تولید*" + Environment.NewLine;
                        log_class._Log_Description += "نام : " + dg["Name_Khat_Tld", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "کد : " + dg["ID_tbl_Khat_Tld", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "مسئول : " + dg["Maseol_Khat_Tld", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Form_Name = "فرم تعریف خط تولید";
                        log_class.insert();

                        Khat_class._ID_tbl_Khat_Tld = int.Parse(dg["ID_tbl_Khat_Tld", dg.CurrentRow.Index].Value.ToString());
                        Khat_class.Delete();

                        // The row is removed from the grid at once, and Clear_TextBoxes then
                        // reloads the whole grid from the database.
                        DataGridViewRow row = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(row);

                        Clear_TextBoxes();


                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Writes the row number into column 0 each time a cell is formatted; for example, the
        /// third displayed row shows 3, and the numbers follow the current display order.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست خط تولید Ctrl+E", btnExport_Excel);
        }
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست خط تولید Ctrl+P", btnPrint_List);
        }
        private void frmKhat_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control alone, so Ctrl+Shift+S does nothing, and a disabled
            // button also blocks its shortcut.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
                btnSave_Click(null, null);
            // Ctrl+N clears the boxes whatever the user's permissions are.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnCancel_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);
            // Escape closes the form without a prompt, and unsaved input is lost.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        private void frmKhat_Tld_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both tables are only replaced while the form is in use, and are disposed here when
            // it closes.
            dtKhat_Tld.Dispose();
            dtSearch.Dispose();

        }
   
    }
}
