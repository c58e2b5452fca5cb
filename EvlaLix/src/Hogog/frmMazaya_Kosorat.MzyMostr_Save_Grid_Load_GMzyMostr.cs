/*
 * Handles the continuing-benefit tab of the form: it saves a benefit as new or edited, loads a
 * clicked row back into the editor, deletes a row after checking it is unused, and filters the
 * list by name. The shared field ID_tbl_MzyMostr1 selects the mode: the row-click handler sets it
 * to the loaded record's ID, and the save handler inserts while it is 0 and updates otherwise.
 * MzyMostr_Class is filled property by property from the controls before Insert, Update or Delete
 * is called, and dtSearch is reused as scratch space by every lookup. Each save also builds a
 * readable description and writes it through log_class. A last helper resets the non-continuing
 * tab, giving it the next free code and an empty editor.
 */
#region ClassLayer class
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;
using ClassLayer.Hogog;
#endregion
// libraries
using DevComponents.DotNetBar;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        /// <summary>
        /// Saves the editor's contents, choosing insert or update from ID_tbl_MzyMostr1, then logs
        /// the action and reloads the list; any exception, including a failed parse or a missing
        /// lookup row, is shown in a message box instead of being thrown.
        /// </summary>
        private void btnSave_MzyMostr_Click(object sender, EventArgs e)
        {
            try
            {
                // Either validation failing stops the save before any query runs; both checks must
                // pass in this order.
                if (!Check_Valid_Values()) return;

                if (!Check_Hesabs()) return;
                // Zero means no existing row was loaded by a click, so this branch creates a new
                // record.
                if (ID_tbl_MzyMostr1 == 0)
                {
                    // بررسی تکراری نبودن نام مزایا هنگام ذخیره
                    dtSearch = MzyMostr_Class.select("select Cod_MzyMostr from tbl_MzyMostr where Nam_MzyMostr=N'" + txtNam_MzyMostr.Text.Trim().Replace("'", "''") + "'");
                    // The duplicate-name check runs only when inserting, so an edit may keep its
                    // own name without matching itself.
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".نام مزایای مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }
                    // تکراری نبودن کد مزایا هنگام ذخیره
                    int Cod_Tekrari = 1;
                    // Repeats until the typed code is not found in the table, so the code that
                    // gets saved may differ from the one the user entered. For example, if 105 is
                    // typed and 105 and 106 both exist, the loop stops at 107.
                    while (Cod_Tekrari == 1)
                    {
                        dtSearch = MzyMostr_Class.select("select Cod_MzyMostr from tbl_MzyMostr where Cod_MzyMostr=N'"
                            + txtCod_MzyMostr.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Cod_Tekrari = 1;
                            dtSearch = MzyMostr_Class.select("select max(Cod_MzyMostr) as Last_Cod_MzyMostr from tbl_MzyMostr");
                            // When the table has a maximum code, the typed code is raised by one;
                            // when the table is empty, the code falls back to 100.
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod_MzyMostr"].ToString() != "") txtCod_MzyMostr.Text = (Int64.Parse(txtCod_MzyMostr.Text) + 1).ToString(); else txtCod_MzyMostr.Text = "100";
                        }
                        else
                            Cod_Tekrari = 0;
                    }
                    #region save tbl_MzyMostr

                    MzyMostr_Class._Nam_MzyMostr = txtNam_MzyMostr.Text.Trim();
                    MzyMostr_Class._Cod_MzyMostr = int.Parse(txtCod_MzyMostr.Text.Trim());
                    MzyMostr_Class._rdoMzyMostr1 = rdoMzyMostr1.Checked;
                    // Day and hour are cleared first and then filled only for the first
                    // calculation basis, so records saved under the other two bases store zero for
                    // both.
                    MzyMostr_Class._Day_MzyMostr = 0; MzyMostr_Class._Houer_MzyMostr = 0;
                    if (rdoMzyMostr1.Checked)
                    {
                        MzyMostr_Class._Day_MzyMostr = int.Parse(txtDay_MzyMostr.Text);
                        MzyMostr_Class._Houer_MzyMostr = int.Parse(txtHouer_MzyMostr.Text);
                    }
                    MzyMostr_Class._rdoMzyMostr2 = rdoMzyMostr2.Checked;
                    MzyMostr_Class._rdoMzyMostr3 = rdoMzyMostr3.Checked;
                    // The deduction-account fields are set only when the first row of the account
                    // grid has a ledger code; an empty code leaves them unassigned by this
                    // handler.
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", 0].Value.ToString().Trim() != "")
                    {
                        MzyMostr_Class._Cd_Moen_Haz_MzyMostr = dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", 0].Value.ToString();
                        MzyMostr_Class._Cd_Tafsl_Haz_MzyMostr = dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", 0].Value.ToString();
                        // Looks up the ledger code in the chart of accounts to learn whether it
                        // accepts a detail account. The code is quoted with doubled apostrophes,
                        // like every other text value in these queries.
                        dtSearch = MzyMostr_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        // If the code does not exist, Rows[0] throws and the catch block reports
                        // it. A ledger that takes no detail account is stored with an empty detail
                        // code and linked directly to its tbl_Sarfasl row by ID.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            MzyMostr_Class._Cd_Tafsl_Haz_MzyMostr = "";
                            MzyMostr_Class._Name_tbl_Hesab_Haz_MzyMostr = "tbl_Sarfasl";
                            MzyMostr_Class._ID_tbl_Hesab_Haz_MzyMostr = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            // A ledger that accepts a detail account keeps the table name and ID
                            // carried in the grid row, so those hidden cells must be filled when
                            // the user picks the account.
                            MzyMostr_Class._Name_tbl_Hesab_Haz_MzyMostr = dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", 0].Value.ToString();
                            MzyMostr_Class._ID_tbl_Hesab_Haz_MzyMostr = Int64.Parse(dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", 0].Value.ToString());
                        }
                    }
                    MzyMostr_Class._rdoMzyMostr1 = rdoMzyMostr1.Checked;
                    // The type is stored as the combo box index rather than its text.
                    MzyMostr_Class._Typ_MzyMostr = cmbTyp_MzyMostr.SelectedIndex;
                    MzyMostr_Class._chkMalyat_MzyMostr = chkMalyat_MzyMostr.Checked;
                    MzyMostr_Class._chkBime_MzyMostr = chkBime_MzyMostr.Checked;
                    MzyMostr_Class._chkEydi_MzyMostr = chkEydi_MzyMostr.Checked;
                    MzyMostr_Class._chkPayankar_MzyMostr = chkPayankar_MzyMostr.Checked;
                    MzyMostr_Class._chkEzefeK_MzyMostr = chkEzefeK_MzyMostr.Checked;
                    MzyMostr_Class._chkLst_Malyat_MzyMostr = chkLst_Malyat_MzyMostr.Checked;
                    MzyMostr_Class._chkLst_Bime_MzyMostr = chkLst_Bime_MzyMostr.Checked;
                    MzyMostr_Class._chkApply_Fish_MzyMostr = chkApply_Fish_MzyMostr.Checked;
                    MzyMostr_Class.Insert();
                    #endregion
                    #region save tbl_Log

                    // The description is reset before appending, because log_class is shared and
                    // may still hold the text of an earlier entry.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف مزایای مستمر*" + Environment.NewLine;
                    log_class._Log_Description += "نام مزایای مستمر : " + txtNam_MzyMostr.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نوع : " + cmbTyp_MzyMostr.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_MzyMostr.Text.Trim() + Environment.NewLine;
                    // One line is written for each checked basis radio button, using the button's
                    // own caption as the value.
                    if (rdoMzyMostr1.Checked)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoMzyMostr1.Text.Trim() + Environment.NewLine;
                    if (rdoMzyMostr2.Checked)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoMzyMostr2.Text.Trim() + Environment.NewLine;
                    if (rdoMzyMostr3.Checked)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoMzyMostr3.Text.Trim() + Environment.NewLine;


                    log_class._Form_Name = "فرم تعریف مزایای مستمر";
                    log_class.insert();

                    #endregion
                    // Reloads the list after saving so the new row appears.
                    Load_dgMazayaye_Mostar();
                }
                else if (ID_tbl_MzyMostr1 != 0)
                {
                    #region save tbl_MzyMostr

                    // The record ID is read from the grid's current row, not from
                    // ID_tbl_MzyMostr1; the grid is disabled after a row is loaded, so the current
                    // row stays the one being edited.
                    MzyMostr_Class._ID_tbl_MzyMostr = int.Parse(dgMazayaye_Mostar["ID_tbl_MzyMostr", dgMazayaye_Mostar.CurrentRow.Index].Value.ToString());
                    MzyMostr_Class._Nam_MzyMostr = txtNam_MzyMostr.Text.Trim();
                    MzyMostr_Class._Cod_MzyMostr = int.Parse(txtCod_MzyMostr.Text.Trim());
                    MzyMostr_Class._rdoMzyMostr1 = rdoMzyMostr1.Checked;
                    MzyMostr_Class._Day_MzyMostr = 0; MzyMostr_Class._Houer_MzyMostr = 0;
                    if (rdoMzyMostr1.Checked)
                    {
                        MzyMostr_Class._Day_MzyMostr = int.Parse(txtDay_MzyMostr.Text);
                        MzyMostr_Class._Houer_MzyMostr = int.Parse(txtHouer_MzyMostr.Text);
                    }
                    MzyMostr_Class._rdoMzyMostr2 = rdoMzyMostr2.Checked;
                    MzyMostr_Class._rdoMzyMostr3 = rdoMzyMostr3.Checked;
                    // Same account resolution as the insert branch: ledgers without detail
                    // accounts link to tbl_Sarfasl, others use the grid's hidden table name and
                    // ID.
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", 0].Value.ToString().Trim() != "")
                    {
                        MzyMostr_Class._Cd_Moen_Haz_MzyMostr = dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", 0].Value.ToString();
                        MzyMostr_Class._Cd_Tafsl_Haz_MzyMostr = dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", 0].Value.ToString();
                        dtSearch = MzyMostr_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            MzyMostr_Class._Cd_Tafsl_Haz_MzyMostr = "";
                            MzyMostr_Class._Name_tbl_Hesab_Haz_MzyMostr = "tbl_Sarfasl";
                            MzyMostr_Class._ID_tbl_Hesab_Haz_MzyMostr = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            MzyMostr_Class._Name_tbl_Hesab_Haz_MzyMostr = dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", 0].Value.ToString();
                            MzyMostr_Class._ID_tbl_Hesab_Haz_MzyMostr = Int64.Parse(dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", 0].Value.ToString());
                        }
                    }
                    MzyMostr_Class._Typ_MzyMostr = cmbTyp_MzyMostr.SelectedIndex;
                    MzyMostr_Class._chkMalyat_MzyMostr = chkMalyat_MzyMostr.Checked;
                    MzyMostr_Class._chkBime_MzyMostr = chkBime_MzyMostr.Checked;
                    MzyMostr_Class._chkEydi_MzyMostr = chkEydi_MzyMostr.Checked;
                    MzyMostr_Class._chkPayankar_MzyMostr = chkPayankar_MzyMostr.Checked;
                    MzyMostr_Class._chkLst_Malyat_MzyMostr = chkLst_Malyat_MzyMostr.Checked;
                    MzyMostr_Class._chkLst_Bime_MzyMostr = chkLst_Bime_MzyMostr.Checked;
                    MzyMostr_Class._chkEzefeK_MzyMostr = chkEzefeK_MzyMostr.Checked;
                    MzyMostr_Class._chkApply_Fish_MzyMostr = chkApply_Fish_MzyMostr.Checked;
                    // Update relies on _ID_tbl_MzyMostr set above to pick the row to change.
                    MzyMostr_Class.Update();
                    #endregion
                    #region save tbl_Log

                    // Built like the insert log, with a different heading marking the entry as an
                    // edit.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات مزایای مستمر*" + Environment.NewLine;
                    log_class._Log_Description += "نام مزایای مستمر : " + txtNam_MzyMostr.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نوع : " + cmbTyp_MzyMostr.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_MzyMostr.Text.Trim() + Environment.NewLine;
                    if (rdoMzyMostr1.Checked)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoMzyMostr1.Text.Trim() + Environment.NewLine;
                    if (rdoMzyMostr2.Checked)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoMzyMostr2.Text.Trim() + Environment.NewLine;
                    if (rdoMzyMostr3.Checked)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoMzyMostr3.Text.Trim() + Environment.NewLine;

                    log_class._Form_Name = "فرم تعریف مزایای مستمر";
                    log_class.insert();

                    #endregion
                    Load_dgMazayaye_Mostar();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Discards the edit by reloading the list and rebinding the grid to dtMazayaye_Mostar.
        /// </summary>
        private void btnCancel_MzyMostr_Click(object sender, EventArgs e)
        {
            Load_dgMazayaye_Mostar();
            dgMazayaye_Mostar.DataSource = dtMazayaye_Mostar;
        }
        /// <summary>
        /// Replaces the value of the first column with a 1-based row number, so row index 0 shows 1
        /// and row index 4 shows 5, whatever the data source holds there.
        /// </summary>
        private void dgMazayaye_Mostar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }

        /// <summary>
        /// A click in the delete column removes the record after confirmation and a usage check; a
        /// click anywhere else loads the record into the editor.
        /// </summary>
        private void dgMazayaye_Mostar_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (row index −1) and an empty grid are ignored.
                if (dgMazayaye_Mostar.Rows.Count <= 0 || e.RowIndex < 0) return;
                // Confirms the row still exists in the database, since the grid may be out of date
                // after another form deleted it.
                dtSearch = MzyMostr_Class.select("select ID_tbl_MzyMostr from tbl_MzyMostr where ID_tbl_MzyMostr="
                    + dgMazayaye_Mostar["ID_tbl_MzyMostr", dgMazayaye_Mostar.CurrentRow.Index].Value.ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".مزایای مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Whether the click targets the delete column is read from the Selected state of
                // the clmDel1 cell in the current row.
                if (dgMazayaye_Mostar["clmDel1", dgMazayaye_Mostar.CurrentRow.Index].Selected)
                {
                    //////////////////////////////// Mouse_Click_clmDel //////////////////////////////
                    DialogResult result = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The delete branch runs only when the custom MsgBox returns DialogResult.No.
                    if (result == DialogResult.No)
                    {
                        // Finds decrees in which this benefit has an amount greater than zero; any
                        // match blocks deletion.
                        dtSearch = MzyMostr_Class.select(@"select N_Sdr_Hkm,Name_TarafHesab 
                                                          from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
                                                          inner join tbl_Sdr_Hkm on tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm=tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Sdr_Hkm
                                                          inner join tbl_TarafHesab on tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                          where Type_tbl=N'tbl_MzyMostr' and mbg>0 and ID_tbl=" + dgMazayaye_Mostar["ID_tbl_MzyMostr", dgMazayaye_Mostar.CurrentRow.Index].Value.ToString());
                        // Only the first matching decree number and party name are shown, even
                        // when several decrees use the benefit.
                        if (dtSearch.Rows.Count > 0)
                        {
                            string str = " مزایای مستمر انتخاب شده " + Environment.NewLine;
                            str += " در حکم شماره " + dtSearch.Rows[0]["N_Sdr_Hkm"].ToString() + Environment.NewLine;
                            str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                            str += " استفاده شده است. امکان حذف وجود ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    // delete

                    MzyMostr_Class._ID_tbl_MzyMostr = int.Parse(dgMazayaye_Mostar["ID_tbl_MzyMostr", dgMazayaye_Mostar.CurrentRow.Index].Value.ToString());
                        MzyMostr_Class.Delete();
                        // The row is removed from the grid directly instead of reloading the whole
                        // list.
                        DataGridViewRow rw = dgMazayaye_Mostar.Rows[dgMazayaye_Mostar.CurrentRow.Index];
                        dgMazayaye_Mostar.Rows.Remove(rw);
                    }
                }
                else
                {
                    ///////////////////////////// Mouse_Click_Row_Load ///////////////////////////
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_MzyMostr", "Load_Mzy", long.Parse(dgMazayaye_Mostar["ID_tbl_MzyMostr", dgMazayaye_Mostar.CurrentRow.Index].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                    // A nonzero ID switches the next save to the update branch.
                    ID_tbl_MzyMostr1 = Int32.Parse(dtSearch.Rows[0]["ID_tbl_MzyMostr"].ToString());
                    txtNam_MzyMostr.Text = dtSearch.Rows[0]["Nam_MzyMostr"].ToString();
                    txtCod_MzyMostr.Text = dtSearch.Rows[0]["Cod_MzyMostr"].ToString();

                    rdoMzyMostr1.Checked = Convert.ToBoolean(dtSearch.Rows[0]["rdoMzyMostr1"].ToString());
                    txtDay_MzyMostr.Text = dtSearch.Rows[0]["Day_MzyMostr"].ToString();
                    txtHouer_MzyMostr.Text = dtSearch.Rows[0]["Houer_MzyMostr"].ToString();
                    rdoMzyMostr2.Checked = Convert.ToBoolean(dtSearch.Rows[0]["rdoMzyMostr2"].ToString());
                    rdoMzyMostr3.Checked = Convert.ToBoolean(dtSearch.Rows[0]["rdoMzyMostr3"].ToString());
                    // The account grid is cleared and given exactly one row, because the save code
                    // reads only row 0. The six values are added in the grid's column order.
                    dgHaz_MzyMostr.Rows.Clear();
                    dgHaz_MzyMostr.Rows.Add(dtSearch.Rows[0]["Cd_Moen_Haz_MzyMostr"].ToString(), dtSearch.Rows[0]["Nam_Moen_Haz_MzyMostr"].ToString(), dtSearch.Rows[0]["Cd_Tafsl_Haz_MzyMostr"].ToString(),
                        dtSearch.Rows[0]["Nam_Tafsl_Haz_MzyMostr"].ToString(), dtSearch.Rows[0]["Name_tbl_Hesab_Haz_MzyMostr"].ToString(), dtSearch.Rows[0]["ID_tbl_Hesab_Haz_MzyMostr"].ToString());

                    // A stored type of 0 or 1 selects the matching index; any other value leaves
                    // the current selection unchanged.
                    if (dtSearch.Rows[0]["Typ_MzyMostr"].ToString() == "0")
                        cmbTyp_MzyMostr.SelectedIndex = 0;
                    else if (dtSearch.Rows[0]["Typ_MzyMostr"].ToString() == "1")
                        cmbTyp_MzyMostr.SelectedIndex = 1;

                    chkMalyat_MzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_MzyMostr"].ToString());
                    chkBime_MzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkBime_MzyMostr"].ToString());
                    chkEydi_MzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkEydi_MzyMostr"].ToString());
                    chkPayankar_MzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkPayankar_MzyMostr"].ToString());
                    chkEzefeK_MzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkEzefeK_MzyMostr"].ToString());
                    chkLst_Malyat_MzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkLst_Malyat_MzyMostr"].ToString());
                    chkLst_Bime_MzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkLst_Bime_MzyMostr"].ToString());
                    chkApply_Fish_MzyMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkApply_Fish_MzyMostr"].ToString());
                    // Locking the grid and the search box keeps the current row fixed while
                    // editing, which the update branch depends on for the record ID.
                    dgMazayaye_Mostar.Enabled = false; txtSerach_MzyMostr.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Filters the list by a substring match on the name, wrapping the trimmed text in %
        /// wildcards; blank text reloads the full list instead.
        /// </summary>
        private void txtSerach_MzyMostr_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSerach_MzyMostr.Text.Trim() != "")
                {
                    dtMazayaye_Mostar = MzyMostr_Class.select("select * from tbl_MzyMostr where Nam_MzyMostr like N'%" + txtSerach_MzyMostr.Text.Trim().Replace("'", "''") + "%'");
                }
                else Load_dgMazayaye_Mostar();
                // Rebinds in both cases, so the grid shows either the filtered table or the
                // reloaded one.
                dgMazayaye_Mostar.DataSource = dtMazayaye_Mostar;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        #region Gheir_Mostamar_Functions

        /// <summary>
        /// Prepares the non-continuing tab for a new entry. It proposes the next code, reloads the
        /// list newest first, clears every editor control and resets ID_tbl_GMzyMostr1 to 0, so the
        /// next save on that tab inserts.
        /// </summary>
        private void Load_dgMazayaye_GMostar()
        {

            // load code gmzy
            dtSearch = GMzyMostr_Class.select("select max(Cod_GMzyMostr) as Last_Cod_GMzyMostr from tbl_GMzyMostr");

            // MAX over an empty table yields NULL, which becomes an empty string here; in that
            // case numbering starts at 100. Otherwise the largest code plus one is proposed, so a
            // table whose highest code is 104 proposes 105.
            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod_GMzyMostr"].ToString() != "")
                txtCod_GMzyMostr.Text = (Int64.Parse(dtSearch.Rows[0]["Last_Cod_GMzyMostr"].ToString()) + 1).ToString();
            else
                txtCod_GMzyMostr.Text = "100";
            // The list is sorted by descending ID, so the most recently added rows come first.
            dtMazayaye_GMostar = GMzyMostr_Class.select("select * from tbl_GMzyMostr order by ID_tbl_GMzyMostr desc");
            dgMazayaye_GMostar.DataSource = dtMazayaye_GMostar;
            ID_tbl_GMzyMostr1 = 0;
            txtNam_GMzyMostr.Text = "";
            txtNam_GMzyMostr.Focus();
            cmbTyp_GMzyMostr.SelectedIndex = 0;
            chkMalyat_GMzyMostr.Checked = false;
            chkLst_Malyat_GMzyMostr.Checked = false;
            chkBime_GMzyMostr.Checked = false;
            chkLst_Bime_GMzyMostr.Checked = false;
            chkApply_Fish_GMzyMostr.Checked = false;
            txtSerach_GMzyMostr.Text = "";
            dgHaz_GMzyMostr.Rows.Clear();
            // Leaves one blank row of six empty cells, so the account grid always has a row 0 for
            // the user to fill.
            dgHaz_GMzyMostr.Rows.Add("", "", "", "", "", "");
            // Re-enables the list and search box, which may have been locked while a record was
            // being edited.
            dgMazayaye_GMostar.Enabled = true; txtSerach_GMzyMostr.Enabled = true;
        }

        #endregion
    }
}
