/*
 * Manages part of the deductions form's grids. Clicking a row of dgKosorat_Mostr does one of two
 * things: it deletes that record after a confirmation and a check that no positive amount refers
 * to it, or it loads the record through a stored procedure into the editing controls and locks the
 * grid and its search box. Typing in the search box filters the same grid by name.
 * Load_dgKosorat_GMostr resets the group editor, proposes the next group code and rebinds
 * dgKosorat_GMostr. Double-clicking dgHaz_GKosMostr opens account lookup dialogs, and values pass
 * both ways through ClassLayer.GlobalVars fields, so those fields are set before ShowDialog and
 * read right after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        /// <summary>
        /// Clicks on the header row give a negative RowIndex and are ignored. Everything after that
        /// works on CurrentRow.Index rather than e.RowIndex.
        /// </summary>
        private void dgKosorat_Mostr_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgKosorat_Mostr.Rows.Count <= 0 || e.RowIndex < 0) return;

                // Re-reads the clicked ID from tbl_KosMostr, so a row that has left the table
                // since the grid was filled is caught before any delete or load is attempted.
                dtSearch = KosMostr_Class.select("select ID_tbl_KosMostr from tbl_KosMostr where ID_tbl_KosMostr=" + dgKosorat_Mostr["ID_tbl_KosMostr", dgKosorat_Mostr.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }




                // A selected cell in the clmDel3 column means delete. A click on any other cell
                // loads the record for editing.
                if (dgKosorat_Mostr["clmDel3", dgKosorat_Mostr.CurrentRow.Index].Selected)//حذف اطلاعات
                {
                    DialogResult _Result = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Deletion goes ahead only when the dialog returns DialogResult.No. Any other
                    // result leaves the record untouched.
                    if (_Result == DialogResult.No)
                    {

                        // Looks for rows in tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm with Type_tbl =
                        // tbl_KosMostr, the same ID_tbl and mbg > 0. Any such row blocks the
                        // delete, and the joins fetch the N_Sdr_Hkm and the Name_TarafHesab to
                        // name in the warning.
                        dtSearch = MzyMostr_Class.select(@"select N_Sdr_Hkm,Name_TarafHesab 
                                                          from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
                                                          inner join tbl_Sdr_Hkm on tbl_Sdr_Hkm.ID_tbl_Sdr_Hkm=tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Sdr_Hkm
                                                          inner join tbl_TarafHesab on tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                          where Type_tbl=N'tbl_KosMostr' and mbg>0 and ID_tbl=" + dgKosorat_Mostr["ID_tbl_KosMostr", dgKosorat_Mostr.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Only the first matching row is reported, even when several match.
                            string _Str = " کسورات مستمر انتخاب شده " + Environment.NewLine;
                            _Str += " در حکم شماره " + dtSearch.Rows[0]["N_Sdr_Hkm"].ToString() + Environment.NewLine;
                            _Str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                            _Str += " استفاده شده است. امکان حذف وجود ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, _Str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The ID is assigned to KosMostr_Class before Delete is called, because
                        // Delete takes no arguments.
                        KosMostr_Class._ID_tbl_KosMostr = int.Parse(dgKosorat_Mostr["ID_tbl_KosMostr", dgKosorat_Mostr.CurrentRow.Index].Value.ToString());
                        KosMostr_Class.Delete();
                        // The grid row is removed in place instead of rebinding the grid, so the
                        // other rows and their order stay as they were.
                        DataGridViewRow Row_Delete = dgKosorat_Mostr.Rows[dgKosorat_Mostr.CurrentRow.Index];
                        dgKosorat_Mostr.Rows.Remove(Row_Delete);
                    }
                }
                else
                {
                    // Fetches the full record through Proc_tbl_KosMostr in its Load_Kos mode for
                    // the current financial year. If the result is empty, Rows[0] throws
                    // IndexOutOfRangeException, and the catch below shows that error as a message.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_KosMostr", "Load_Kos", long.Parse(dgKosorat_Mostr["ID_tbl_KosMostr", dgKosorat_Mostr.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                    ID_tbl_KosMostr1 = int.Parse(dtSearch.Rows[0]["ID_tbl_KosMostr"].ToString());
                    txtNam_KosMostr.Text = dtSearch.Rows[0]["Nam_KosMostr"].ToString();
                    txtCod_KosMostr.Text = dtSearch.Rows[0]["Cod_KosMostr"].ToString();
                    // Convert.ToBoolean on a string accepts only "True" or "False" in any letter
                    // case. Any other text, including an empty string from DBNull, throws
                    // FormatException, which the catch handles.
                    rdoKosMostr1.Checked = Convert.ToBoolean(dtSearch.Rows[0]["rdoKosMostr1"].ToString());
                    rdoKosMostr2.Checked = Convert.ToBoolean(dtSearch.Rows[0]["rdoKosMostr2"].ToString());
                    rdoKosMostr3.Checked = Convert.ToBoolean(dtSearch.Rows[0]["rdoKosMostr3"].ToString());

                    // The expense-account grid is cleared and refilled with exactly one row. Its
                    // six values go in this column order: Moen code, Moen name, Tafsil code,
                    // Tafsil name, account table name and account ID.
                    dgHaz_KosMostr.Rows.Clear();
                    dgHaz_KosMostr.Rows.Add(dtSearch.Rows[0]["Cd_Moen_Haz_KosMostr"].ToString(), dtSearch.Rows[0]["Nam_Moen_Haz_KosMostr"].ToString(), dtSearch.Rows[0]["Cd_Tafsl_Haz_KosMostr"].ToString(), dtSearch.Rows[0]["Nam_Tafsl_Haz_KosMostr"].ToString(), dtSearch.Rows[0]["Name_tbl_Hesab_Haz_KosMostr"].ToString(), dtSearch.Rows[0]["ID_tbl_Hesab_Haz_KosMostr"].ToString());

                    chkMalyat_KosMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_KosMostr"].ToString());
                    chkBime_KosMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkBime_KosMostr"].ToString());
                    chkNomayesh_Fish_KosMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkNomayesh_Fish_KosMostr"].ToString());
                    chkHaz_KosMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkHaz_KosMostr"].ToString());

                    // The list and its search box are disabled while a record is loaded into the
                    // editors, so another row cannot be clicked in the meantime.
                    dgKosorat_Mostr.Enabled = false;
                    txtSerach_KosMostr.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure in either branch ends here as a warning box, so a failed load can
                // leave the editors partly filled.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs on every change to the search text, so each keystroke runs a new query.
        /// </summary>
        private void txtSerach_KosMostr_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Single quotes are doubled so the typed text stays inside the N'...' literal. The
                // LIKE pattern has % on both sides, so it matches the text anywhere in
                // Nam_KosMostr.
                if (txtSerach_KosMostr.Text.Trim() != "")
                    dtMazayaye_Mostar = KosMostr_Class.select("select * from tbl_KosMostr where Nam_KosMostr like N'%" + txtSerach_KosMostr.Text.Trim().Replace("'", "''") + "%'");


                else Load_dgKosorat_Mostr();

                // In both branches the grid is then bound to whatever dtMazayaye_Mostar holds.
                // After a blank search, that is what Load_dgKosorat_Mostr left in it.
                dgKosorat_Mostr.DataSource = dtMazayaye_Mostar;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Resets the group section to a blank new entry: it proposes the next code, reloads the
        /// list and clears the inputs.
        /// </summary>
        private void Load_dgKosorat_GMostr()
        {



            // MAX over an empty table still returns one row, but with DBNull, whose ToString is
            // empty, so the code starts at 100. Otherwise it is the highest code plus one; for
            // example, a highest code of 137 proposes 138.
            dtSearch = KosMostr_Class.select("select max(Cod_GKosMostr) as Last_Cod_GKosMostr from tbl_GKosMostr");
            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod_GKosMostr"].ToString() == "") txtCod_GKosMostr.Text = "100";
            else txtCod_GKosMostr.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod_GKosMostr"].ToString()) + 1).ToString();

            // The list is ordered by ID descending, so the most recently inserted groups appear at
            // the top.
            dtKosorat_GMostar = GKosMostr_Class.select("select * from tbl_GKosMostr order by ID_tbl_GKosMostr desc");
            dgKosorat_GMostr.DataSource = dtKosorat_GMostar;

            // A zero ID marks that no existing group is loaded into the editors.
            ID_tbl_GKosMostr1 = 0;
            txtNam_GKosMostr.Text = "";
            txtNam_GKosMostr.Focus();
            chkMalyat_GKosMostr.Checked = false;
            chkBime_GKosMostr.Checked = false;
            txtSerach_GKosMostr.Text = "";
            dgHaz_GKosMostr.Rows.Clear();
            // Keeps a single blank account row, so later reads of the row's
            // cells find values instead of nulls.
            dgHaz_GKosMostr.Rows.Add("", "", "", "", "", "");

            // Re-enables the group list and its search box after any earlier lock.
            dgKosorat_GMostr.Enabled = true;
            txtSerach_GKosMostr.Enabled = true;
        }
        /// <summary>
        /// Has two independent parts. One handles the Moen code or name cell, and the other the
        /// Tafsil code or name cell. Each part checks which cell is selected, so a single
        /// double-click runs at most the part for its own column pair.
        /// </summary>
        private void dgHaz_GKosMostr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // No rows means no current row to read from, so the handler stops.
                if (dgHaz_GKosMostr.Rows.Count <= 0) return;

                if (dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected || dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                {
                    // The current Moen values are copied into the globals before the dialog opens.
                    // The code after the dialog reads the chosen account back from the same two
                    // fields.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();

                    // Both branches open the same Moen lookup. The last argument only sets which
                    // field of the dialog gets focus, the code field or the name field.
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein search_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        search_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        search_Select_Moein.ShowDialog();
                    }
                    else if (dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein search_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        search_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        search_Select_Moein.ShowDialog();
                    }


                    // If the Moen code changed, the Tafsil values in the row are cleared, because
                    // they were chosen under the old Moen code.
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog clears the whole row and sets the account ID
                    // to "0".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";


                        dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";

                        dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Looks up the chosen code in tbl_Sarfasl. Only the ID_tbl_Sarfasl column
                        // of the result is used below.
                        dtSearch = GKosMostr_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The Moen account's table and ID are recorded only when no Tafsil is
                            // set. Otherwise the Tafsil's table and ID stay in the row.
                            if (Convert.ToString(dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب هزینه کسورات غیر مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    }
                }

                // The Tafsil part requires a Moen code. Without one, the row falls back to
                // tbl_Sarfasl with ID "0" and the handler stops.
                if (dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected || dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                {
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "0";
                        return;
                    }


                    // Re-reads the Moen account to check Tafsir_Pazir. If the account no longer
                    // exists, the whole row is cleared and a warning is shown.
                    dtSearch = GKosMostr_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";

                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";

                        dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب هزینه کسورات غیر مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // When the Moen account does not take a Tafsil, any Tafsil is cleared and the
                    // row points back to tbl_Sarfasl with ID "0", and no lookup opens.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";

                        dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // The current Tafsil code, name, account table and ID are all placed in the
                    // globals, and the Moen code is passed to the dialog, before the lookup opens.
                    if (dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 search_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        search_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        search_Select_Tafsil2.ShowDialog();
                    }
                    else if (dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 search_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        search_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        search_Select_Tafsil2.ShowDialog();
                    }


                    // The four globals are written back to the row unconditionally. If the dialog
                    // leaves them unchanged, the row keeps the values it had.
                    dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
