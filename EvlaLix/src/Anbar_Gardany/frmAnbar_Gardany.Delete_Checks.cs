/*
 * Deletes the currently loaded stock-taking record and holds helper checks that scan other records
 * or grid rows before stock documents are recorded or removed. btnDel_Click runs a fixed sequence:
 * confirm with the user, validate, delete rows keyed by ID_tbl_Anb_G across three data classes,
 * write a log entry, then commit DataAccessLayer.objTrans. Any step that fails throws, and the
 * shared catch rolls back. The two Check_Sanad_* methods run the same ordered scan of tbl_Anb_G
 * for the current fiscal year. Check_Mojodi_Anbar_When_Deleting_Sanad_Ezafi checks each qualifying
 * grid row against balances returned by Proc_Mnd_Kala.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmAnbar_Gardany : Form
    {
        /// <summary>
        /// Every exit path, including the early returns, goes through the finally block, so
        /// DataAccessLayer.con1 is closed no matter where the handler stops.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            
            try
            {
                // With no loaded record (ID of zero or less) there is nothing to delete, so the
                // handler returns without prompting.
                if (ID_tbl_Anb_G <= 0)
                    return;

                DialogResult dlgres;
                dlgres = FarsiMessageBox.MsgBox.ShowMessage(0, "?انبارگردانی جاری حذف می شود، آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                // Deletion continues only when the dialog result is not DialogResult.Yes. The
                // custom captions passed above decide which visible button produces each result.
                if (dlgres == DialogResult.Yes)
                    return;

                // When Chek_AllReady_Updated returns false for dt_Old_Update and this ID, nothing
                // is deleted. The form is closed instead.
                if (ID_tbl_Anb_G > 0 && !anbar_gardany_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Anb_G))
                {
                    // The marker string is set before Close() so that code reacting to the form
                    // closing can see it.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();

                    return;
                }

                //ابتدای حذف ان بار گردانی ابتدا چک شود که سندهای اضافی و کسری برای این رکوردهای رشته های آن در سند ها به ثبت نرسیده باشد

                if (long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) > 0)
                {
                    // This branch runs when the first row of dtOldAnbar_Gardany has
                    // ID_tbl_S1_Ezafi above zero. Deletion is refused until that document is
                    // removed.
                    string Message;
                    Message = "";
                    Message = Message + "،امکان حذف انبار گردانی انتخاب شده وجود ندارد" + Environment.NewLine;
                    Message = Message + ".سند اضافی انبار برای این انبار گردانی به ثبت رسیده است" + Environment.NewLine;
                    Message = Message + ".ابتدا سند اضافی انبار مربوطه را حذف نمایید" + Environment.NewLine;
                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return;
                }

                // This is the same guard for ID_tbl_S1_Kasr. Both checks read Rows[0], so an empty
                // table or a DBNull value (whose ToString is empty, which makes long.Parse throw)
                // ends up in the catch with the parse or index error shown.
                if (long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Kasr"].ToString()) > 0)
                {
                    string Message;
                    Message = "";
                    Message = Message + "،امکان حذف انبار گردانی انتخاب شده وجود ندارد" + Environment.NewLine;
                    Message = Message + ".سند کسری انبار برای این انبار گردانی به ثبت رسیده است" + Environment.NewLine;
                    Message = Message + ".ابتدا سند کسری انبار مربوطه را حذف نمایید" + Environment.NewLine;
                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return;
                }

                // The ID must be assigned to the data class before each delete call, because the
                // delete methods take no arguments. Each call that returns false throws, which
                // sends control to the catch and its rollback.
                Aglam_AnbarGardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                if (!Aglam_AnbarGardany_class.Delete_By_ID_tbl_Anb_G_Taransaction())
                    throw new Exception();

                // The files table is filtered by both the ID and the type string "tbl_Anb_G". Only
                // file rows of this record type are targeted, not rows of other types that share
                // the same numeric ID.
                files_F_class._ID_tbl_F = ID_tbl_Anb_G;
                files_F_class._Type_tbl_F = "tbl_Anb_G";
                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                    throw new Exception();


                // The tbl_Anb_G row itself is deleted last, after the rows keyed by its ID in the
                // other two classes.
                anbar_gardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                if (!anbar_gardany_class.Delete_Taransaction())
                    throw new Exception();

                //ثبت عملیات کاربر در جدول لاگ
                log_class._Log_Description = "";
                // The description is built from the form's controls while they still show the
                // deleted record. btnNew_Click runs only after the commit, so moving it earlier
                // would log the reset values.
                log_class._Log_Description += "*حذف انبار گردانی*" + Environment.NewLine;
                log_class._Log_Description += "تاریخ : " + txtDt.Text + Environment.NewLine;
                log_class._Log_Description += "مسئول انبار گردانی : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                log_class._Log_Description += "نام انبار : " + cmbAnbar.Text + Environment.NewLine;
                log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + txtUsername.Text + Environment.NewLine;
                // Reads the first row of the global permission table. An empty table throws here,
                // and the whole deletion is rolled back.
                log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                log_class._Form_Name = "فرم لیست نبار گردانی";
                // The log insert is part of the same throw-on-false chain. A failed log write
                // therefore undoes the deletes as well.
                if (!log_class.insert1())
                    throw new Exception();

                // The commit happens only after all three deletes and the log insert returned
                // true.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                // Setting objTrans to null after disposal keeps the catch's guard from rolling
                // back an already committed transaction, and marks no transaction as open for
                // later calls.
                DataAccessLayer.objTrans = null;

                // The new-record handler is called with null sender and args, so it must not rely
                // on them.
                btnNew_Click(null, null);
            }
            catch (Exception ex)
            {
                // The failing steps throw a bare Exception, so the user sees its default message
                // text. Parse and index errors show their own messages.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Rollback runs only when a transaction object exists. Failures before the first
                // delete call reach this point with nothing to undo unless a transaction was
                // already open.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closing here also covers the early returns and the path where the form was
                // closed.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Returns false when any tbl_Anb_G row of the current fiscal year with a larger ID than
        /// the loaded one has ID_tbl_S1_Ezafi or ID_tbl_S1_Kasr above zero. It returns true
        /// otherwise, including when the loaded ID is not found.
        /// </summary>
        private bool Check_Sanad_Ezafi_Kasry_Next_AnbarGardany_When_Deleting()
        {
            try
            {
                string Message;
                DataTable dt = new DataTable();

                // Rows are ordered by ID ascending, so "after" in the scan below means a larger
                // ID. The fiscal-year ID is concatenated into the SQL text.
                dt = anbar_gardany_class.select(@"select ID_tbl_Anb_G,ID_tbl_S1_Kasr,ID_tbl_S1_Ezafi from tbl_Anb_G
                                                      where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Anb_G asc");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only the row matching the loaded ID starts the forward scan. Every other row
                    // is passed over.
                    if (ID_tbl_Anb_G == long.Parse(dt.Rows[i]["ID_tbl_Anb_G"].ToString()))
                    {
                        // The highest ID has no later rows to check, so the loop just moves on and
                        // ends. Example: with IDs 5, 8 and 12 loaded as 12, the method returns
                        // true.
                        if (i == dt.Rows.Count - 1) //اخرین انبار گردانی باشد
                            continue;
                        else if (i < dt.Rows.Count - 1)
                        {
                            // Example: IDs 5, 8 and 12 with 12 having ID_tbl_S1_Kasr = 40, and 8
                            // loaded. Then i = 1, n = 2 finds 40 > 0, the message is shown and the
                            // method returns false. The first hit stops the scan.
                            for (int n = i + 1; n < dt.Rows.Count; n++)
                            {
                                if (long.Parse(dt.Rows[n]["ID_tbl_S1_Ezafi"].ToString()) > 0 || long.Parse(dt.Rows[n]["ID_tbl_S1_Kasr"].ToString()) > 0)
                                {
                                    if (long.Parse(dt.Rows[n]["ID_tbl_S1_Ezafi"].ToString()) > 0 || long.Parse(dt.Rows[n]["ID_tbl_S1_Kasr"].ToString()) > 0)
                                    {
                                        Message = "";
                                        Message = Message + "،امکان حذف سند اضافی و کسری انبار وجود ندارد" + Environment.NewLine;
                                        Message = Message + ".سند اضافی یا سند کسری برای انبار گردانی های بعد از این به ثبت رسیده است";
                                        Message = Message + ".جهت حذف باید به ترتیب از اخرین انبار گردانی حذف گردد";
                                        FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when the loaded ID is absent, is the last row, or no later row has
                // either document ID above zero.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while querying or parsing counts as a refusal. A DBNull document ID,
                // for example, makes long.Parse throw here.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Runs the same ordered forward scan as the deletion check, with its own refusal message.
        /// It blocks when any later-ID record of the fiscal year already has ID_tbl_S1_Ezafi or
        /// ID_tbl_S1_Kasr above zero.
        /// </summary>
        private bool Check_Sanad_Ezafi_Kasry_Next_AnbarGardany_When_Sabat_Sanad_Ezafi_Kasry()
        {
            try
            {
                string Message;
                DataTable dt = new DataTable();

                dt = anbar_gardany_class.select(@"select ID_tbl_Anb_G,ID_tbl_S1_Kasr,ID_tbl_S1_Ezafi from tbl_Anb_G
                                                      where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Anb_G asc");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (ID_tbl_Anb_G == long.Parse(dt.Rows[i]["ID_tbl_Anb_G"].ToString()))
                    {
                        if (i == dt.Rows.Count - 1) //اخرین انبار گردانی باشد
                            continue;
                        else if (i < dt.Rows.Count - 1)
                        {
                            for (int n = i + 1; n < dt.Rows.Count; n++)
                            {
                                // The check is a single condition. The first later row with either
                                // ID above zero returns false.
                                if (long.Parse(dt.Rows[n]["ID_tbl_S1_Ezafi"].ToString()) > 0 || long.Parse(dt.Rows[n]["ID_tbl_S1_Kasr"].ToString()) > 0)
                                {
                                    Message = "";
                                    Message = Message + "،امکان ثبت سند اضافی و کسری انبار وجود ندارد" + Environment.NewLine;
                                    Message = Message + ".سند اضافی یا سند کسری برای انبار گردانی های بعد از این به ثبت رسیده است";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Returns false at the first grid row where subtracting its positive Diff_Mnd_Kala from
        /// the Mnd_Kala balance gives a negative number. Each row is checked twice: once for the
        /// range from the fiscal-year start to txtDt, and once for the full fiscal year.
        /// cmbCheck_Sh_Kala picks which rows take part.
        /// </summary>
        private bool Check_Mojodi_Anbar_When_Deleting_Sanad_Ezafi()
        {
            try
            {
                string Message, Kind_Date;
                Message = "";


                // Only SelectedIndex values 0, 1 and 2 have branches. Any other value, such as -1
                // with nothing selected, skips every row, and the method returns true.
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    //اگر سند اضافی باشد حذف شود در همان تاریخ و در انتهای سال مالی ، موجودی کالا منفی نشود
                    if (cmbCheck_Sh_Kala.SelectedIndex == 0)
                    {
                        // Rows with a null or empty Diff_Mnd_Kala are skipped without any database
                        // call.
                        if (dg["Diff_Mnd_Kala", i].Value != null && dg["Diff_Mnd_Kala", i].Value.ToString() != string.Empty)
                        {
                            // Index 0 checks every row whose difference is above zero. Zero or
                            // negative differences are never checked.
                            if (double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) > 0)
                            {
                                // Builds a quoted "'start' AND 'date'" range for the procedure.
                                // txtDt.Text has single quotes doubled before it is placed inside
                                // the quotes.
                                Kind_Date = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt.Text.Replace("'", "''") + "'";
                                // dtSearch is a form field and is overwritten on each call, so
                                // after this method it holds the last balance that was fetched.
                                // The range string carries "@frmAnbar_Gardany" appended to it.
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Kind_Date + "@frmAnbar_Gardany");
                                // Example: Mnd_Kala 10 with Diff_Mnd_Kala 12 gives 10 - 12 = -2 <
                                // 0, so the method refuses. With Diff_Mnd_Kala 8 the result is 2,
                                // and the year-end check runs next. An empty result table throws,
                                // and the catch reports it.
                                if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                                {
                                    Message = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                    Message = Message + " تا تاریخ انبارگردانی جاری : " + txtDt.Text + Environment.NewLine;
                                    Message = Message + " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                    Message = Message + " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }

                                //مقدار کالا در انتهای سال مالی
                                Kind_Date = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                                // The second call uses the fiscal-year end date as the upper
                                // bound. A row that passes at txtDt can still fail against the
                                // whole year's balance.
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Kind_Date + "@frmAnbar_Gardany");
                                if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                                {
                                    Message = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                    Message = Message + " در حالت کلی " + Environment.NewLine;
                                    Message = Message + " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                    Message = Message + " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                    else if (cmbCheck_Sh_Kala.SelectedIndex == 1)
                    {
                        // Index 1 limits the check to rows whose Check_Sh_Kala cell is true. The
                        // balance logic is otherwise the same as in index 0.
                        if (dg["Diff_Mnd_Kala", i].Value != null && dg["Diff_Mnd_Kala", i].Value.ToString() != string.Empty)
                        {
                            // Convert.ToBoolean on the cell text accepts only "True" or "False" in
                            // any case. An empty string throws FormatException, and a null value
                            // throws on ToString. Either one sends control to the catch.
                            if (double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) > 0 && Convert.ToBoolean(dg["Check_Sh_Kala", i].Value.ToString()))
                            {
                                Kind_Date = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt.Text.Replace("'", "''") + "'";
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Kind_Date + "@frmAnbar_Gardany");
                                if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                                {
                                    Message = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                    Message = Message + " تا تاریخ انبارگردانی جاری : " + txtDt.Text + Environment.NewLine;
                                    Message = Message + " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                    Message = Message + " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }

                                //مقدار کالا در انتهای سال مالی
                                Kind_Date = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Kind_Date + "@frmAnbar_Gardany");
                                if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                                {
                                    Message = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                    Message = Message + " در حالت کلی " + Environment.NewLine;
                                    Message = Message + " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                    Message = Message + " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                    else if (cmbCheck_Sh_Kala.SelectedIndex == 2)
                    {
                        if (dg["Diff_Mnd_Kala", i].Value != null && dg["Diff_Mnd_Kala", i].Value.ToString() != string.Empty)
                        {
                            // Index 2 is the opposite filter: only rows whose Check_Sh_Kala is
                            // false are checked.
                            if (double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) > 0 && !Convert.ToBoolean(dg["Check_Sh_Kala", i].Value.ToString()))
                            {
                                Kind_Date = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt.Text.Replace("'", "''") + "'";
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Kind_Date + "@frmAnbar_Gardany");
                                if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                                {
                                    Message = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                    Message = Message + " تا تاریخ انبارگردانی جاری : " + txtDt.Text + Environment.NewLine;
                                    Message = Message + " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                    Message = Message + " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }

                                //مقدار کالا در انتهای سال مالی
                                Kind_Date = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Kind_Date + "@frmAnbar_Gardany");
                                if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dg["Diff_Mnd_Kala", i].Value.ToString()) < 0)
                                {
                                    Message = "،امکان حذف سند اضافی انبار وجود ندارد" + Environment.NewLine;
                                    Message = Message + " در حالت کلی " + Environment.NewLine;
                                    Message = Message + " موجودی کالا در انبار " + cmbAnbar.Text + ".منفی می شود";
                                    Message = Message + " .کالا مجوز منفی شدن ندارد " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                // Reached only when every selected row passed both the date-limited check and the
                // year-end check.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a parse failure or a missing result row, is shown and
                // treated as a refusal.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
