/*
 * Maintains two lookup tables on this form, organisational jobs (tbl_MshSzman) and fields of study
 * (tbl_Rsht), and also filters the organisational-units grid by name. Each table runs the same
 * cycle. A Load method fills the grid and resets the edit ID to 0, so the next save inserts. A
 * grid click copies a row into the text boxes, stores its ID and locks the grid and search box. A
 * save runs a Check_Valid_Values method, writes through the table's class object, adds an entry
 * through log_class and reloads. Queries are built as strings with single quotes doubled, and
 * their results go into shared DataTable fields such as dtSearch.
 */
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Hogog;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DorlaRex;
namespace EvlaLix.Hogog
{
    public partial class frmMahale_Sazeman : Form
    {
        /// <summary>
        /// Filters the organisational-units grid as the user types; an empty box falls back to the
        /// full reload, and either branch leaves dtVahedhaye_Sazemany holding the rows to bind.
        /// </summary>
        private void txtSearch_Vahedhaye_Sazemany_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only input counts as empty, so typing spaces shows the full list
                // rather than searching for spaces.
                if (txtSearch_Vahedhaye_Sazemany.Text.Trim() != "")
                {
                    // Apostrophes are doubled so a name containing one stays inside the N'...'
                    // literal; the % on both sides makes this a contains-match anywhere in
                    // Nam_VSzman.
                    dtVahedhaye_Sazemany = VSzman_Class.select("select * from tbl_VSzman where Nam_VSzman like N'%" + txtSearch_Vahedhaye_Sazemany.Text.Trim().Replace("'", "''") + "%'");
                }
                else
                    Load_dgVahedhaye_Sazemany();
                // Binding here serves the filter branch; on the reload branch the grid is bound to
                // the same table again.
                dgVahedhaye_Sazemany.DataSource = dtVahedhaye_Sazemany;
            }
            catch (Exception ex)
            {
                // A failed query is only reported, and the grid keeps whatever data source it had
                // before.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

//************************************************ Mashagel_Sazemany ***********************************************
        private void Load_dgMashagel_Sazemany()
        {
            // Rows are ordered by descending ID, so the most recently inserted job appears at the
            // top.
            dtMashagel_Sazemany = MshSzman_Class.select("select * from tbl_MshSzman order by ID_tbl_MshSzman desc");
            dgMashagel_Sazemany.DataSource = dtMashagel_Sazemany;
            // Zero means no row is being edited, so the next save inserts; save, cancel and an
            // emptied search box all pass through here and so end edit mode.
            ID_tbl_MshSzman1 = 0;

            txtCod_MshSzman.Text = "";
            txtNam_MshSzman.Text = "";
            txtNam_MshSzman.Focus();

            // If the box held text, clearing it raises TextChanged, whose empty-text branch calls
            // this method once more; on that second pass the text no longer changes, so the calls
            // stop.
            txtSearch_Mashagel_Sazemany.Text = "";

            // Re-enables the two controls that a row click disables while a row is being edited.
            dgMashagel_Sazemany.Enabled = true;
            txtSearch_Mashagel_Sazemany.Enabled = true;
        }

//------------------------------------------------------------------------------------------------------------------
        private bool Check_Valid_Values3()
        {
            // Returns true only when both boxes have text and, in edit mode, the row still exists
            // and its new name collides with no other row; each failure shows a warning and
            // returns false.
            try
            {
                if (txtCod_MshSzman.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد مشاغل سازمانی وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_MshSzman.Focus();
                    return false;
                }
                if (txtNam_MshSzman.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مشاغل سازمانی وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_MshSzman.Focus();
                    return false;
                }

                // Insert mode skips these checks because the save handler tests insert duplicates
                // itself; edit mode reads the ID from the grid's current row, which stays on the
                // clicked row while the grid is disabled.
                if (ID_tbl_MshSzman1 != 0)
                {
                    dtSearch = MshSzman_Class.select("select ID_tbl_MshSzman from tbl_MshSzman where ID_tbl_MshSzman=" + dgMashagel_Sazemany["ID_tbl_MshSzman", dgMashagel_Sazemany.CurrentRow.Index].Value.ToString() + "");
                    // An empty result means the row was deleted elsewhere after it was clicked, so
                    // the save is refused.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مشاغل سازمانی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Only a changed name is looked up, so saving a row under its own unchanged
                    // name never matches itself as a duplicate.
                    if (dgMashagel_Sazemany["Nam_MshSzman", dgMashagel_Sazemany.CurrentRow.Index].Value.ToString() != txtNam_MshSzman.Text.Trim())
                    {
                        dtSearch = MshSzman_Class.select("select * from tbl_MshSzman where Nam_MshSzman=N'" + txtNam_MshSzman.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Two or more rows already holding the name is a duplicate whatever
                            // their IDs are.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مشاغل سازمانی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // A single match passes only if it is the row being edited; for
                            // example, renaming ID 7 to a name held by ID 3 returns false.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_MshSzman"].ToString()) != int.Parse(dgMashagel_Sazemany["ID_tbl_MshSzman", dgMashagel_Sazemany.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مشاغل سازمانی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }


                }



                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed query or an int.Parse failure, counts as
                // invalid, so the calling save stops.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }

//------------------------------------------------------------------------------------------------------------------

        private void btnSave_Mashagel_Sazemany_Click(object sender, EventArgs e)
        {
            try
            {
                // The save stops at the first failed check, after the warning has been shown.
                if (!Check_Valid_Values3()) return;

                // ID zero means no row has been clicked since the last reload, so the form holds a
                // new record.
                if (ID_tbl_MshSzman1 == 0)
                {

                    // Any existing row with the same trimmed name blocks the insert before a code
                    // is chosen.
                    dtSearch = MshSzman_Class.select("select * from tbl_MshSzman where Nam_MshSzman=N'" + txtNam_MshSzman.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مشاغل سازمانی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }

                    // Repeats until the code in the box is unused. Each time the code is taken,
                    // the box value is raised by one, or set to 100 when the max query returns no
                    // value. For example, typing 105 while 105 and 106 exist ends with 107, which
                    // is then saved and logged.
                    int Bool = 1;
                    while (Bool == 1)
                    {
                        dtSearch = MshSzman_Class.select("select * from tbl_MshSzman where Cod_MshSzman=N'" + txtCod_MshSzman.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Bool = 1;
                            dtSearch = MshSzman_Class.select("select max(Cod_MshSzman) as Last_Cod from tbl_MshSzman");
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod"].ToString() != "")
                                txtCod_MshSzman.Text = (long.Parse(txtCod_MshSzman.Text) + 1).ToString();
                            else
                                txtCod_MshSzman.Text = "100";
                        }
                        else
                            Bool = 0;
                    }

                    // Insert takes its values from these properties, so they must be set before
                    // the call.
                    MshSzman_Class._Nam_MshSzman = txtNam_MshSzman.Text.Trim();
                    MshSzman_Class._Cod_MshSzman = txtCod_MshSzman.Text.Trim();

                    MshSzman_Class.Insert();

                    // The description is reset before appending so no text from an earlier entry
                    // carries over; this entry records the name and the code that was finally
                    // saved.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف مشاغل سازمانی*" + Environment.NewLine;
                    log_class._Log_Description += "نام مشاغل سازمانی : " + txtNam_MshSzman.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_MshSzman.Text.Trim();
                    log_class._Form_Name = "فرم تعریف مشاغل سازمانی";
                    log_class.insert();

                    // The reload clears the boxes, leaves edit mode and shows the new row at the
                    // top.
                    Load_dgMashagel_Sazemany();
                }


                else if (ID_tbl_MshSzman1 != 0)
                {

                    // This ID equals ID_tbl_MshSzman1 because both come from the same grid row,
                    // and the grid stays locked while editing.
                    MshSzman_Class._ID_tbl_MshSzman = int.Parse(dgMashagel_Sazemany["ID_tbl_MshSzman", dgMashagel_Sazemany.CurrentRow.Index].Value.ToString());

                    MshSzman_Class._Nam_MshSzman = txtNam_MshSzman.Text.Trim();
                    MshSzman_Class._Cod_MshSzman = txtCod_MshSzman.Text.Trim();

                    MshSzman_Class.Update();

                    // The edit entry records only the name, not the code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات مشاغل سازمانی*" + Environment.NewLine;
                    log_class._Log_Description += "نام مشاغل سازمانی : " + txtNam_MshSzman.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف مشاغل سازمانی";
                    log_class.insert();

                    Load_dgMashagel_Sazemany();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

//------------------------------------------------------------------------------------------------------------------

        private void btnCancel_Mashagel_Sazemany_Click(object sender, EventArgs e)
        {
            // Cancel simply reloads, which drops unsaved text and returns the form to insert mode.
            Load_dgMashagel_Sazemany();
        }

//------------------------------------------------------------------------------------------------------------------

        private void dgMashagel_Sazemany_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 shows a 1-based row number, e.g. the row at index 0 shows 1; it is
            // rewritten whenever a cell is formatted, so the numbers follow the current display
            // order.
            dgMashagel_Sazemany.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

//------------------------------------------------------------------------------------------------------------------
        private void dgMashagel_Sazemany_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored, as are clicks on an empty
                // grid.
                if (dgMashagel_Sazemany.Rows.Count <= 0 || e.RowIndex < 0) return;

                // Confirms the row still exists before either deleting it or loading it for
                // editing.
                dtSearch = MshSzman_Class.select("select ID_tbl_MshSzman from tbl_MshSzman where ID_tbl_MshSzman=" + dgMashagel_Sazemany["ID_tbl_MshSzman", dgMashagel_Sazemany.CurrentRow.Index].Value.ToString() + "");
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مشاغل سازمانی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                // If the clmDel3 cell is the selected one, the click is a delete request; a click
                // on any other cell loads the row for editing.
                if (dgMashagel_Sazemany["clmDel3", dgMashagel_Sazemany.CurrentRow.Index].Selected)
                {
                    DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Deletion proceeds only when the dialog returns DialogResult.No; any other
                    // result leaves the row untouched.
                    if (Result == DialogResult.No)
                    {
                        // Looks for tbl_Sdr_Hkm rows that refer to this job, joining
                        // tbl_TarafHesab to get a party name for the message.
                        dtSearch = MshSzman_Class.select(@"select N_Sdr_Hkm,Name_TarafHesab from tbl_Sdr_Hkm
                                                          inner join tbl_TarafHesab on tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                          where ID_tbl_MshSzman=" + dgMashagel_Sazemany["ID_tbl_MshSzman", dgMashagel_Sazemany.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Only the first referring row is named in the message, even when
                            // several exist, and the delete is refused.
                            string Message=" مشاغل سازمانی انتخاب شده "+Environment.NewLine;
                            Message += " در شماره حکم " + dtSearch.Rows[0]["N_Sdr_Hkm"].ToString() + Environment.NewLine;
                            Message += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                            Message += " استفاده شده است. امکان حذف وجود ندارد " + Environment.NewLine;

                            FarsiMessageBox.MsgBox.ShowMessage(0,  Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        MshSzman_Class._ID_tbl_MshSzman = int.Parse(dgMashagel_Sazemany["ID_tbl_MshSzman", dgMashagel_Sazemany.CurrentRow.Index].Value.ToString());
                        MshSzman_Class.Delete();
                        // The row is removed from the grid directly, with no reload, so the edit
                        // ID and text boxes keep their current values.
                        DataGridViewRow Row = dgMashagel_Sazemany.Rows[dgMashagel_Sazemany.CurrentRow.Index];
                        dgMashagel_Sazemany.Rows.Remove(Row);
                    }
                }
                else
                {
                    // Values are read back from the table rather than from grid cells, so the
                    // boxes show what is stored now.
                    dtSearch = MshSzman_Class.select("select * from tbl_MshSzman where ID_tbl_MshSzman=" + dgMashagel_Sazemany["ID_tbl_MshSzman", dgMashagel_Sazemany.CurrentRow.Index].Value.ToString() + "");
                    ID_tbl_MshSzman1 = int.Parse(dtSearch.Rows[0]["ID_tbl_MshSzman"].ToString());
                    txtNam_MshSzman.Text = dtSearch.Rows[0]["Nam_MshSzman"].ToString();
                    txtCod_MshSzman.Text = dtSearch.Rows[0]["Cod_MshSzman"].ToString();

                    // Locking the grid and search box keeps CurrentRow on this row, which
                    // validation and save rely on until Load_dgMashagel_Sazemany unlocks them.
                    dgMashagel_Sazemany.Enabled = false;
                    txtSearch_Mashagel_Sazemany.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

//------------------------------------------------------------------------------------------------------------------

        private void txtSearch_Mashagel_Sazemany_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same contains-match filter as the units search, applied to Nam_MshSzman; an
                // empty box reloads the full list.
                if (txtSearch_Mashagel_Sazemany.Text.Trim() != "")
                {
                    dtMashagel_Sazemany = MshSzman_Class.select("select * from tbl_MshSzman where Nam_MshSzman like N'%" + txtSearch_Mashagel_Sazemany.Text.Trim().Replace("'", "''") + "%'");
                }
                else
                    Load_dgMashagel_Sazemany();
                dgMashagel_Sazemany.DataSource = dtMashagel_Sazemany;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        //********************************************** Reshte_Tahsily *******************************************
        private void Load_dgReshte_Tahsily()
        {
            // Newest fields of study come first; this reload is the only place ID_tbl_Rsht1
            // returns to zero.
            dtReshte_Tahsily = Rsht_Class.select("select * from tbl_Rsht order by ID_tbl_Rsht desc");
            dgReshte_Tahsily.DataSource = dtReshte_Tahsily;
            ID_tbl_Rsht1 = 0;

            txtNam_Rsht.Text = "";
            txtNam_Rsht.Focus();

            txtCod_Rsht.Text = "";

            txtSearch_Reshte_Tahsily.Text = "";

            dgReshte_Tahsily.Enabled = true;
            txtSearch_Reshte_Tahsily.Enabled = true;
        }

        //----------------------------------------------------------------------------------------------------------
        private bool Check_Valid_Values4()
        {
            // Works like the jobs validation, except that edit mode here checks both the name and
            // the code against other rows.
            try
            {
                if (txtCod_Rsht.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد رشته تحصیلی وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_Rsht.Focus();
                    return false;
                }
                if (txtNam_Rsht.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام رشته تحصیلی وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_Rsht.Focus();
                    return false;
                }



                // Edit mode only: the ID again comes from the locked grid's current row.
                if (ID_tbl_Rsht1 != 0)
                {
                    dtSearch = Rsht_Class.select("select ID_tbl_Rsht from tbl_Rsht where ID_tbl_Rsht=" + dgReshte_Tahsily["ID_tbl_Rsht", dgReshte_Tahsily.CurrentRow.Index].Value.ToString() + "");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".رشته تحصیلی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // An unchanged name is skipped; a changed one must match no other row's ID.
                    if (dgReshte_Tahsily["Nam_Rsht", dgReshte_Tahsily.CurrentRow.Index].Value.ToString() != txtNam_Rsht.Text.Trim())
                    {
                        dtSearch = Rsht_Class.select("select * from tbl_Rsht where Nam_Rsht=N'" + txtNam_Rsht.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام رشته تحصیلی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Rsht"].ToString()) != int.Parse(dgReshte_Tahsily["ID_tbl_Rsht", dgReshte_Tahsily.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام رشته تحصیلی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // The same rule applies to the code; for example, changing ID 4's code to one
                    // held by ID 9 returns false, while keeping ID 4's own code passes.
                    if (dgReshte_Tahsily["Cod_Rsht", dgReshte_Tahsily.CurrentRow.Index].Value.ToString() != txtCod_Rsht.Text.Trim())
                    {
                        dtSearch = Rsht_Class.select("select * from tbl_Rsht where Cod_Rsht=N'" + txtCod_Rsht.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کد رشته تحصیلی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Rsht"].ToString()) != int.Parse(dgReshte_Tahsily["ID_tbl_Rsht", dgReshte_Tahsily.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کد رشته تحصیلی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }

        //---------------------------------------------------------------------------------------------------------

        private void btnSave_Reshte_Tahsily_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Check_Valid_Values4()) return;

                // Insert mode rejects a duplicate name or a duplicate code outright; unlike jobs,
                // no free code is picked automatically.
                if (ID_tbl_Rsht1 == 0)
                {

                    dtSearch = Rsht_Class.select("select * from tbl_Rsht where Nam_Rsht=N'" + txtNam_Rsht.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام رشته تحصیلی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }

                    // The code check runs only after the name check passes, so at most one warning
                    // is shown per save.
                    dtSearch = Rsht_Class.select("select * from tbl_Rsht where Cod_Rsht=N'" + txtCod_Rsht.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کد رشته تحصیلی تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }

                    // Insert takes its values from these properties, so they must be set before
                    // the call.
                    Rsht_Class._Nam_Rsht = txtNam_Rsht.Text.Trim();
                    Rsht_Class._Cod_Rsht = txtCod_Rsht.Text.Trim();

                    Rsht_Class.Insert();

                    // The insert entry records both the name and the code of the new field of
                    // study.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف رشته تحصیلی*" + Environment.NewLine;
                    log_class._Log_Description += "نام رشته تحصیلی : " + txtNam_Rsht.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_Rsht.Text.Trim();
                    log_class._Form_Name = "فرم تعریف رشته تحصیلی";
                    log_class.insert();

                    Load_dgReshte_Tahsily();
                }


                else if (ID_tbl_Rsht1 != 0)
                {

                    // The ID comes from the grid's current row, which stays on the edited row
                    // while the grid is disabled.
                    Rsht_Class._ID_tbl_Rsht = int.Parse(dgReshte_Tahsily["ID_tbl_Rsht", dgReshte_Tahsily.CurrentRow.Index].Value.ToString());

                    Rsht_Class._Nam_Rsht = txtNam_Rsht.Text.Trim();
                    Rsht_Class._Cod_Rsht = txtCod_Rsht.Text.Trim();

                    Rsht_Class.Update();

                    // The edit entry records only the name, not the code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات رشته تحصیلی*" + Environment.NewLine;
                    log_class._Log_Description += "نام رشته تحصیلی : " + txtNam_Rsht.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف رشته تحصیلی";
                    log_class.insert();

                    Load_dgReshte_Tahsily();
                }


            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //----------------------------------------------------------------------------------------------------------

        private void btnCancel_Reshte_Tahsily_Click(object sender, EventArgs e)
        {
            // Cancel reloads, dropping unsaved text and returning the form to insert mode.
            Load_dgReshte_Tahsily();
        }
        //----------------------------------------------------------------------------------------------------------

        private void dgReshte_Tahsily_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 shows a 1-based row number, e.g. index 2 shows 3, rewritten whenever a cell
            // is formatted.
            dgReshte_Tahsily.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
    }
}
