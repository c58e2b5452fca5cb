/*
 * Maintains the list of projects sent to custom production: shows them in a grid, lets the user
 * add, rename, activate or deactivate one, and deletes a project only when nothing else refers to
 * it. Clear_TextBoxes is the central reset: it proposes the next project code, reloads the grid
 * from the stored procedure and puts the form back into new-entry mode. Clicking a grid row either
 * starts a guarded delete or loads that project into the editor, and btnSave_Click then inserts or
 * updates depending on whether tbl_Tld_Prj1 is zero. During an edit the grid is disabled, so
 * dg.CurrentRow still points at the edited project when Save reads its ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;

namespace EvlaLix.Tolid
{
    public partial class frmDefine_Project : Form
    {
        //--------- Class
            ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
            /// <summary>
            /// One instance serves every insert, update and delete; its underscore properties are
            /// filled just before each call, and values not set on a call remain from earlier use.
            /// </summary>
            ClassLayer.Tolid.tbl_Tld_Prj_Class project_class = new ClassLayer.Tolid.tbl_Tld_Prj_Class();
            /// <summary>
            /// Used only when a project is renamed, to carry the new name into the S2 records
            /// created from this project.
            /// </summary>
            ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
            /// <summary>
            /// Shared log writer; the save paths reset _Log_Description to empty before building
            /// each entry.
            /// </summary>
            ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        //--------- Data Table
            DataTable dtProject = new DataTable();
            /// <summary>
            /// Scratch table reused by every lookup in the form; each query replaces it, so a value
            /// must be read before the next query runs.
            /// </summary>
            DataTable dtSearch = new DataTable();
            /// <summary>
            /// Old_NameProject holds the name as loaded for editing, so Save can tell whether a
            /// rename happened; where holds the last filter passed to the list procedure.
            /// </summary>
            string Old_NameProject = "", where = "";
            /// <summary>
            /// Zero means the form is in new-entry mode; otherwise it is the ID of the project
            /// loaded for editing, and it decides which branch btnSave_Click takes.
            /// </summary>
            long tbl_Tld_Prj1 = 0;

        public frmDefine_Project() { InitializeComponent(); }

        private void frmDefine_Project_Load(object sender, EventArgs e)
        {
            try
            {
                // The project ledger account is fixed; its name is looked up from tbl_Sarfasl by
                // this code.
                txtCode_Moein_Tld_Prj.Text = "110801";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein_Tld_Prj.Text.Trim() + "'");
                // Rows[0] throws if no heading has this code; the catch then shows the message and
                // Clear_TextBoxes never runs, leaving the grid empty.
                TName_Hesab_Moein.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                // Must be set before the first DataSource assignment in Clear_TextBoxes, so only
                // the designer columns appear, bound by their DataPropertyName.
                this.dg.AutoGenerateColumns = false;
                Clear_TextBoxes();
            }

            catch (Exception e1)
            {
                FarsiMessageBox.MsgBox.ShowMessage(default, e1.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void Determin_Last_Code_Project()
        {
            try
            {
                // MAX over an empty table yields a single row whose value is DBNull, which
                // ToString turns into an empty string, so the check below falls back to the
                // starting code.
                dtSearch = sarfasl_class.select("select MAX(Code_Tld_Prj) as Last_Code from tbl_Tld_Prj");
                // Example: a largest code of 1042 proposes 1043; an empty table proposes 1000. A
                // stored value that long.Parse cannot read ends in the catch and leaves the text
                // box unchanged.
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code"].ToString() != "")
                    txtCode_Tld_Prj.Text = (long.Parse(dtSearch.Rows[0]["Last_Code"].ToString()) + 1).ToString();
                else txtCode_Tld_Prj.Text = "1000";
            }

            catch (Exception e1)
            {
                FarsiMessageBox.MsgBox.ShowMessage(default, e1.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void Clear_TextBoxes()
        {
            // Runs first so the read-only code box already holds a fresh code when the form
            // returns to new-entry mode.
            Determin_Last_Code_Project();

            // Empty filter argument, so every project for the current fiscal year context is
            // returned.
            dtProject = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors
                ("Proc_tbl_Tld_Prj", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDefine_Project");
            dg.DataSource = dtProject;

            // Print, account-movement and Excel buttons are only useful with rows to act on, so
            // they follow the row count.
            if (dtProject.Rows.Count > 0)
            {
                btnPrint_List.Enabled = true;
                btnGardesh_Hesab.Enabled = true;
                btnExport_Excel.Enabled = true;
            }

            else
            {
                btnPrint_List.Enabled = false;
                btnGardesh_Hesab.Enabled = false;
                btnExport_Excel.Enabled = false;
            }

            // Returning this to zero is what makes the next Save insert rather than update.
            tbl_Tld_Prj1 = 0;
            txtName_Tld_Prj.Text = "";
            txtName_Tld_Prj.Focus();
            // Re-enables the grid and search that an edit disabled.
            this.dg.Enabled = true;
            TSearch_Name_Tankhah.Enabled = true;

            this.rdoActive.Checked = true;
            this.rdoPassive.Checked = false;

            // Checked after the row-count toggling above so that a missing permission overrides it
            // and leaves save, export and print disabled.
            DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDefine_Project");
            if (userPermission == null)
            {
                btnSave.Enabled = false;
                btnExport_Excel.Enabled = false;
                btnPrint_List.Enabled = false;
            }
        }

        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1 and are ignored.
                if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // The list may be stale, so the row is looked up again; if another form has
                // deleted it, nothing further happens.
                dtSearch = project_class.select("select ID_tbl_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value);
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(default, ".پروژه توسط فرم دیگری حذف شده است",
                        "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                //----------- Del
                if (dg["clmDel", dg.CurrentRow.Index].Selected)
                {
                    // Delete is allowed only when the user has a permission row for this menu
                    // item.
                    DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDefine_Project");
                    if (userPermission == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(default, ".کاربر مجوز دسترسی حذف پروژه را ندارد",
                        "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // First blocker: the project is classified under an account heading; the first
                    // match's heading name is shown.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors
                        ("Proc_Serch_Select_Srfsl", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "where Type_tbl=N'tbl_Tld_Prj' and ID_tbl=" + dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value.ToString(), "frmDefine_Project");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(default, " پروژه انتخاب شده در حساب " + dtSearch.Rows[0]["Name_Tbg_Sarfasl"].ToString() +
                            " طبقه بندی شده است، امکان حذف وجود ندارد ",
                            "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The message is built up in str; the accounting-document and production-send
                    // checks append their details to it.
                    string str = "";
                    str = " ،مجاز به حذف پروژه نمی باشید " + Environment.NewLine;
                    // Second blocker: an accounting voucher line (tbl_S2) was created from this
                    // project; the fiscal year title and voucher number of the first match are
                    // reported.
                    dtSearch = sarfasl_class.select("select ID_tbl_S2,Number_S1,Title_SalMaly from tbl_S2 " + Environment.NewLine +
                                                    "inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1" + Environment.NewLine +
                                                    "inner join tbl_SalMaly on tbl_S1.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly" + Environment.NewLine +
                                                    "where Created_By_Tb_N_S2=N'tbl_Tld_Prj' AND Created_By_Tb_I_S2=" + dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += " از این پروژه در سند حسابداری، سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        str += " به شماره سند " + dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                        str += " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(default, str,
                            "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Third blocker: the project is used in a send to custom production; the first
                    // match's fiscal year and send number are reported.
                    dtSearch = sarfasl_class.select("select ID_tbl_Tld_Prj,Number_Send_Tld_Sofaresh,Title_SalMaly from tbl_Send_Tld_Sofaresh " + Environment.NewLine +
                                                    "inner join tbl_SalMaly on tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly" + Environment.NewLine +
                                                    "where ID_tbl_Tld_Prj=" + dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += " از این پروژه در ارسال به تولید سفارشی در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        str += " به شماره ارسال " + dtSearch.Rows[0]["Number_Send_Tld_Sofaresh"].ToString() + Environment.NewLine;
                        str += " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(default, str,
                            "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Only after all three checks find nothing is the user asked to confirm.
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(default,
                        "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // On the result checked here, the log entry is written before the row is
                    // deleted, then the grid row is removed and the whole form is reset and
                    // reloaded.
                    if (result == DialogResult.No)
                    {
                        log_class._Log_Description += "*حذف پروژه*" + Environment.NewLine;
                        log_class._Log_Description += "نام : " + dg["Name_Tld_Prj", dg.CurrentRow.Index].Value.ToString();
                        log_class._Form_Name = "فرم تعریف پروژه";
                        log_class.insert();

                        // Delete acts on whatever ID is placed in the shared instance, so it is
                        // set from the clicked row immediately before the call.
                        project_class._ID_tbl_Tld_Prj = Convert.ToInt64(dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value);
                        project_class.Delete();
                        DataGridViewRow row = this.dg.Rows[this.dg.CurrentRow.Index];
                        this.dg.Rows.Remove(row);
                        Determin_Last_Code_Project();
                        Clear_TextBoxes();
                        ClassLayer.GlobalVars.Update_Action = "ok";
                    }
                }

                else
                //------------- Edit
                {
                    // Setting a nonzero ID switches Save to the update branch.
                    tbl_Tld_Prj1 = Convert.ToInt64(dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value);
                    // The assignment inside the argument also stores this single-row filter in the
                    // where field.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors
                        ("Proc_tbl_Tld_Prj", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                        where = " where ID_tbl_Tld_Prj=" + dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value, "frmDefine_Project");

                    txtCode_Moein_Tld_Prj.Text = dtSearch.Rows[0]["Code_Moein_Tld_Prj"].ToString();
                    txtCode_Tld_Prj.Text = dtSearch.Rows[0]["Code_Tld_Prj"].ToString();
                    txtName_Tld_Prj.Text = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();

                    // The cast expects State to hold a boolean; the radio pair is set explicitly
                    // both ways to mirror it.
                    if ((bool)dtSearch.Rows[0]["State"])
                    {
                        this.rdoActive.Checked = true;
                        this.rdoPassive.Checked = false;
                    }
                    else
                    {
                        this.rdoActive.Checked = false;
                        this.rdoPassive.Checked = true;
                    }
                    // Captured after the text box is filled, so Save can compare against the name
                    // as loaded.
                    Old_NameProject = txtName_Tld_Prj.Text;
                    // Locking the grid and search keeps dg.CurrentRow on the edited project, which
                    // the update path reads for its ID.
                    this.dg.Enabled = false;
                    TSearch_Name_Tankhah.Enabled = false;
                }
            }

            catch (Exception e1)
            {
                FarsiMessageBox.MsgBox.ShowMessage(default, e1.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row numbers are written on every formatting pass, so they stay 1..n after sorting,
            // filtering or removal.
            dg.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);

            // Only the two balance columns get number formatting.
            if (e.ColumnIndex == dg["Aval_Mnd", e.RowIndex].ColumnIndex || e.ColumnIndex == dg["Mnd", e.RowIndex].ColumnIndex)
            {
                // Example: 1234567.8 is shown as "1,234,568"; empty or null values are left as
                // they are.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //---------------- Check Empty
                if (TName_Hesab_Moein.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(default, ".معین پروژه انتخاب نشده است",
                        "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TName_Hesab_Moein.SelectAll();
                    return;
                }

                if (txtName_Tld_Prj.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(default, ".نام پروژه را وارد نمایید",
                        "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Tld_Prj.SelectAll();
                    return;
                }

                // A code that is empty or not a number makes long.Parse throw; the outer catch
                // shows that error instead of this message.
                if (long.Parse(txtCode_Tld_Prj.Text) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(default, ".کد پروژه انتخاب نشده است",
                        "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (tbl_Tld_Prj1 == 0)
                {
                    //--------------- Check Code
                    if (long.Parse(txtCode_Tld_Prj.Text) > 999999999999999)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(default, ".تعداد کد تعریف شده برای پروژه ریالی به حداکثر رسیده است ",
                            "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    //--------------- Chrck Duplicate code
                    dtSearch = project_class.select("select Name_Tld_Prj from tbl_Tld_Prj where Code_Tld_Prj=N'" + txtCode_Tld_Prj.Text + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(default, ".کد پروژه تکراری می باشد",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Determin_Last_Code_Project();
                        txtCode_Tld_Prj.SelectAll();
                        return;
                    }

                    // Single quotes are doubled so the name stays inside the SQL literal, e.g. a
                    // name with ' is sent with ''.
                    dtSearch = project_class.select("select Name_Tld_Prj from tbl_Tld_Prj where Name_Tld_Prj=N'" + txtName_Tld_Prj.Text.Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(default, ".نام پروژه تکراری می باشد",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtName_Tld_Prj.SelectAll();
                        return;
                    }

                    //--------------- Insert
                    project_class._Name_Tld_Prj = this.txtName_Tld_Prj.Text.Trim();
                    // The ledger account code comes from the read-only box, so every new project
                    // carries the fixed account code set at load.
                    project_class._Code_Moein_Tld_Prj = txtCode_Moein_Tld_Prj.Text.Trim();
                    project_class._Code_Tld_Prj = txtCode_Tld_Prj.Text.Trim();
                        if (this.rdoActive.Checked) project_class._State = true;
                        else project_class._State = false;

                    // The insert uses only the properties set just above.
                    project_class.Insert();

                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف پروژه*" + Environment.NewLine;
                    log_class._Log_Description += "نام پروژه : " + txtName_Tld_Prj.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد سرفصل پروژه : " + txtCode_Tld_Prj.Text.Trim();
                    log_class._Form_Name = "فرم تعریف پروژه";
                    log_class.insert();

                    // The reset reloads the grid with the new project included.
                    Clear_TextBoxes();
                    // The reload leaves the first row selected; selection is moved to the last row
                    // of the new list.
                    this.dg.Rows[0].Selected = false;
                    this.dg.Rows[this.dg.Rows.Count - 1].Selected = true;

                }

                else if (tbl_Tld_Prj1 != 0)
                {
                    // Confirms again that the project being edited still exists before updating
                    // it.
                    dtSearch = project_class.select("select ID_tbl_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(default, ".پروژه توسط فرم دیگری حذف شده است",
                            "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Name uniqueness for an edit: zero matches is fine, more than one match is a
                    // duplicate, and a single match passes only if it is the project being edited.
                    dtSearch = project_class.select("select ID_tbl_Tld_Prj from tbl_Tld_Prj where Name_Tld_Prj=N'" + txtName_Tld_Prj.Text.Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(default, ".نام پروژه تکراری می باشد",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtName_Tld_Prj.Focus();
                            txtName_Tld_Prj.SelectAll();
                            return;
                        }

                        if (Convert.ToInt32(dtSearch.Rows[0]["ID_tbl_Tld_Prj"]) != Convert.ToInt64(dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(default, ".نام پروژه تکراری می باشد",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtName_Tld_Prj.Focus();
                            txtName_Tld_Prj.SelectAll();
                            return;
                        }
                    }

                    //--------------- Edit
                    project_class._Name_Tld_Prj = this.txtName_Tld_Prj.Text.Trim();
                    if (this.rdoActive.Checked) project_class._State = true;
                    else project_class._State = false;
                    project_class._ID_tbl_Tld_Prj = Convert.ToInt64(dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value);
                    project_class.Update();

                    // A rename is copied into the S2 records whose owning table is tbl_Tld_Prj and
                    // whose owner ID is this project.
                    if (txtName_Tld_Prj.Text != Old_NameProject)
                    {
                        s2_class._Name_Hst_S2 = txtName_Tld_Prj.Text.Trim();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tld_Prj";
                        s2_class._ID_tbl_Self_Hesab_S2 = Convert.ToInt64(dg["ID_tbl_Tld_Prj", dg.CurrentRow.Index].Value);
                        s2_class.Update_Name_Hst_S2222();

                    }

                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش پروژه*" + Environment.NewLine;
                    // Records both the old and new names, even when the name did not change.
                    log_class._Log_Description += "نام قبلی پروژه : " + Old_NameProject + Environment.NewLine;
                    log_class._Log_Description += "نام جدید پروژه : " + txtName_Tld_Prj.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف پروژه";
                    log_class.insert();

                    // Leaves edit mode: ID back to zero, grid and search re-enabled, list
                    // reloaded.
                    Clear_TextBoxes();
                }
            }

            catch (Exception e1)
            {
                FarsiMessageBox.MsgBox.ShowMessage(default, e1.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnNew_Click(object sender, EventArgs e) { Clear_TextBoxes(); }

        private void btnBack_Click(object sender, EventArgs e) { Close(); }

        private void btnPrint_List_Click(object sender, EventArgs e) { }

        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            // With rows present, the account-movement form opens for the current row's project
            // name and code; otherwise it opens with blank arguments.
            if (dg.Rows.Count > 0)
                new Amaliyat_Maly.frmGardesh("tbl_Tld_Prj", dg["Name_Tld_Prj", dg.CurrentRow.Index].Value.ToString(),
                    dg["Code_Tld_Prj", dg.CurrentRow.Index].Value.ToString(), "").ShowDialog();
            else new Amaliyat_Maly.frmGardesh("", "", "", "").ShowDialog();
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست پروژه Ctrl+P", btnPrint_List);
        }
        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("گردش حساب", btnGardesh_Hesab);
        }
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست پروژه Ctrl+E", btnExport_Excel);

        }

        private void TSearch_Name_Tankhah_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank search clears the filter and lists every project again.
                if (TSearch_Name_Tankhah.Text.Trim() == "")
                {
                    where = "";
                    dtProject = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors
                        ("Proc_tbl_Tld_Prj", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, where, "frmDefine_Project");

                }

                else
                {
                    where = " where Name_Tld_Prj LIKE N'%" + TSearch_Name_Tankhah.Text.Trim().Replace("'", "''") + "%'";
                    // Example: typing ab sends the filter  where Name_Tld_Prj LIKE N'%ab%' , so
                    // any name containing ab matches.
                    dtProject = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors
                        ("Proc_tbl_Tld_Prj", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, where, "frmDefine_Project");
                }

                // Rebinding replaces the grid contents with the filtered table.
                dg.DataSource = dtProject;

                if (dtProject.Rows.Count > 0)
                {
                    btnPrint_List.Enabled = true;
                    btnGardesh_Hesab.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }

                else
                {
                    btnPrint_List.Enabled = false;
                    btnGardesh_Hesab.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }

            catch (Exception e1)
            {
                FarsiMessageBox.MsgBox.ShowMessage(default, e1.Message,
                    "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmDefine_Project_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the focused control; ModifierKeys
            // must equal Control exactly, so Ctrl+Shift+S does nothing, and each shortcut also
            // respects its button's Enabled state.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnNew_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled) btnPrint_List_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled) btnExport_Excel_Click(null, null);
            // Escape closes the form whatever modifiers are held.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void frmDefine_Project_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both tables are released when the form closes; later handlers must not touch them.
            dtProject.Dispose();
            dtSearch.Dispose();
        }
    }
}
