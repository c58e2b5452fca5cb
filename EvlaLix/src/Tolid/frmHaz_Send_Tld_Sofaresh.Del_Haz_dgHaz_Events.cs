/*
 * Deletes one expense line from the dgHaz grid. When that line already exists in the database, it
 * is removed inside a database transaction after a series of guard checks, and the parent send
 * record's total expense amount is recomputed. The same partial form also formats the grid with
 * row numbers and thousand-separated amounts. It also lets the user pick a Moein account and then
 * a Tafsil account for a row through modal search dialogs. Those dialogs and this form pass the
 * selection through shared Global_ fields such as Global_Code_Hesab_Sarfasl, which are seeded from
 * the row before a dialog opens and read back after it closes. The delete handler relies on the
 * form having already loaded dt_Old_S, dtOld_Haz, dt_Old_Update_Haz and dt_Old_Update_SendTld.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using ClassLayer.Tolid;
using ClassLayer.Amaliyat_Maly_Class;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmHaz_Send_Tld_Sofaresh : Form
    {
        //===========================================================================
        //===========================================================================

        #region Button

        private void btnDel_Haz_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset on every click, before any of the early returns below.
                tbl_Haz_STld_Sofaresh_Descript1_KeyDown = "";

                // An empty grid has no current row, so reading CurrentRow.Index below would fail.
                if (dgHaz.Rows.Count <= 0)
                    return;
              
                // Nothing has been changed yet, so returning on the dialog result below leaves
                // both the grid and the database untouched.
                DialogResult msg = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (msg == DialogResult.Yes)
                    return;

                // The row object is captured now so that this same row is removed from the grid at
                // the end, after the dialogs and database calls.
                DataGridViewRow row = dgHaz.Rows[dgHaz.CurrentRow.Index];

                // A positive ID means the line is already stored. An ID of 0 or less marks a row
                // that exists only in the grid; it skips every check and all database work and is
                // simply removed below. An empty or non-numeric ID makes long.Parse throw, and the
                // catch reports it.
                if (long.Parse(dgHaz["ID_tbl_Aglm_Haz_STld", dgHaz.CurrentRow.Index].Value.ToString()) > 0)
                {

                    // Any closing document of type Ekhtetamye in the current fiscal year blocks
                    // the delete. The form is then closed with Close_Without_Update set, and the
                    // finally block still closes con1.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmHaz_Send_Tld_Sofaresh");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        //========
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return;
                    }

                    // Same guard as above, for the document type that closes the profit-and-loss
                    // accounts.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmHaz_Send_Tld_Sofaresh");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".بستن حساب های سود و زیانی انجام شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        //========
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return;
                    }

                    //========

                    DataRow DR = userr_class.GetUserPermission("itmHaz_Send_Tld_Sofaresh");
                    // A null permission row means the user may not edit or delete expenses. Unlike
                    // the fiscal-year guards, this one leaves the form open.
                    if (DR == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش و حذف هزینه را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    //========

                    dtSearch = Send_sofaresh_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + dt_Old_S.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                    // The status is read from the tbl_S1 record whose ID is in the first row of
                    // dt_Old_S. The status "دائم" marks a finalized expense document, so the form
                    // closes without update. If the query returns no row, Rows[0] throws and the
                    // catch reports it.
                    if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        MsgBox.ShowMessage(0, ".سند هزینه قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        //========
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return;
                    }

                    //========

                    if (ID_tbl_Haz_STld_Sofaresh1 > 0)
                    {

                        //========== ست کردن آخرین تغییر 

                        //بررسی کن این هزینه همراه اصلاحیه روز قبل، سند صادر شده، وویرایش یا حذف شده باشد - بگو مجددا آزمایش وانجام دهد
                        if (Hazine_Class.Chek_AllReady_Updated(dt_Old_Update_Haz, ID_tbl_Haz_STld_Sofaresh1) == false)
                        {
                            // A false result from the check against the dt_Old_Update_Haz snapshot
                            // ends the delete and closes the form without update.
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;

                        }

                        //========

                        //بررسی کن این ارسال هزینه همراه اصلاحیه روز قبل، سند صادر شده، وویرایش یا حذف شده باشد - بگو مجددا آزمایش وانجام دهد
                        if (Send_sofaresh_class.Chek_AllReady_Updated(dt_Old_Update_SendTld, long.Parse(dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString())) == false)
                        {
                            // Same check for the parent send record, using the send ID from the
                            // first row of dtOld_Haz against the dt_Old_Update_SendTld snapshot.
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;

                        }


                    }//If (ID_tbl_Haz_STld_Sofaresh1 > 0)


                    //========

                    aglam_Hazine_Class._ID_tbl_Aglm_Haz_STld = long.Parse(dgHaz["ID_tbl_Aglm_Haz_STld",dgHaz.CurrentRow.Index].Value.ToString());
                    // Each step from here turns a false result into an exception, so control jumps
                    // to the catch, which rolls back DataAccessLayer.objTrans. new Exception()
                    // carries only the default message, so that is what the user sees.
                    if (aglam_Hazine_Class.Delete_Taransaction() == false)
                        throw new System.Exception();
                    //------
                    Hazine_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    // The last-update stamp combines the Shamsi date from tarikh_shamsi with the
                    // 24-hour time, e.g. 14:05:09, and is written to the parent expense record
                    // ID_tbl_Haz_STld_Sofaresh1.
                    Hazine_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                    if(Hazine_Class.Update_LastUp_Taransaction()==false)
                        throw new System.Exception();
                    //------
                    dtSearch = s2_class.select_Taransaction("select sum(Mblg_Bed) as Mablag_Hazine from tbl_Aglm_Haz_STld where ID_tbl_Send_Tld_Sofaresh=" + dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    // The total is recomputed from the Mblg_Bed lines still stored for the send
                    // record. SUM over no rows yields NULL, which reads back as an empty string,
                    // so in that case the fallback parses the text box amount with its separators
                    // removed; e.g. "1,250,000" becomes 1250000.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Mablag_Hazine"].ToString().Trim() != "")
                          Send_sofaresh_class._Mblg_Haz = double.Parse(dtSearch.Rows[0]["Mablag_Hazine"].ToString());
                    else Send_sofaresh_class._Mblg_Haz = double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                    // The same send-record ID is parsed again from dtOld_Haz to select which
                    // record gets the new total.
                    Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString());
                    if (Send_sofaresh_class.Update_Mblg_Haz_Taransaction() == false)
                        throw new System.Exception();


                    //ست جدید برای آخرین آخرین تغییر

                    dt_Old_Update_Haz = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Haz_STld_Sofaresh1, Global_ID_tbl_SalMaly, "tbl_Haz_STld_Sofaresh", "frmHaz_Send_Tld_Sofaresh");

                    //=========

                    DataAccessLayer.objTrans.Commit();
                    // After the commit, the transaction is disposed and set to null; the catch
                    // tests for null to decide whether to roll back. The dt_Old_Update_Haz
                    // snapshot refreshed just before the commit gives later checks in this form
                    // the state that was just written.
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                }//If(dgHaz["ID_tbl_Aglm_Haz_STld",dgHaz.CurrentRow.Index].Value.ToString()>0)

                // Reached by both stored and unsaved rows. A stored row leaves the grid only after
                // a successful commit, because any failure above jumps to the catch.
                // dgHaz_CellEndEdit is then called with null arguments only to rerun the totals,
                // so that handler must accept a null sender and null args.
                dgHaz.Rows.Remove(row);

                //-- برای دو تابع محاسبه جمع و تقسیم 

                dgHaz_CellEndEdit(null, null);

                //-----------------
            }
            catch (Exception ff)
            {
                // The message is shown first. Exceptions from parsing or from the guard queries
                // also land here, at a point where no transaction may exist yet, which is why
                // objTrans is tested for null.
                MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including each early return and each Close call, so con1 is
                // closed after every click.
                DataAccessLayer.con1.Close();
            }

        }

        #endregion       
          

        //===========================================================================
        //===========================================================================

        #region Gerd Haz

        private void dgHaz_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 is rewritten with a 1-based row number on each formatting pass, so the
                // numbering stays sequential after rows are removed.
                dgHaz.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Only the Mblg_Bed column gets number formatting. Setting e.Value changes the
                // displayed text only, not the stored cell value.
                if (e.ColumnIndex == dgHaz["Mblg_Bed", e.RowIndex].ColumnIndex)
                {
                    // "#,##0" rounds to whole units and adds group separators; e.g. 1234567.6
                    // shows as 1,234,568. Null or empty values are left as they are.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }//If

            }//try
            catch (Exception)
            {
                // An unparsable amount is replaced in the cell itself with "0", which then
                // displays as 0 on the next pass.
                dgHaz["Mblg_Bed", e.RowIndex].Value = "0";

            }

        }

        #region Code Name Hesab

        /// <summary>
        /// Opens an account search for the current row. The Moein part acts when the Moein code or
        /// name cell is selected, and the Tafsil part when the Tafsil code or name cell is
        /// selected.
        /// </summary>
        private void dgHaz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Without rows there is no CurrentRow to read.
                if (dgHaz.Rows.Count <= 0)
                    return;


                if (dgHaz["Name_Hesab_Sarfasl_Moein", dgHaz.CurrentRow.Index].Selected == true || dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Selected == true)
                {
                    // The row's own values seed the shared globals before the dialog opens. After
                    // ShowDialog they are read back as the selection, so if the dialog leaves them
                    // unchanged the row keeps its account.
                    Global_Code_Hesab_Sarfasl = dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                    Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Moein", dgHaz.CurrentRow.Index].Value.ToString().Trim();


                    if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Selected == true)
                    {
                        Global_Search_Str = "";
                        // Both branches open the same modal Moein search; they differ only in
                        // whether focus starts on the code field or the name field.
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    else if (dgHaz["Name_Hesab_Sarfasl_Moein", dgHaz.CurrentRow.Index].Selected == true)
                    {
                        Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }

                    //------

                    if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                    {
                        // When the Moein code has changed, the Tafsil code and name chosen under
                        // the old code are cleared.
                        dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Value = "";
                    }


                    //-------

                    if (Global_Code_Hesab_Sarfasl == "")
                    {
                        // An empty selection clears all of the row's account fields and resets the
                        // self-account ID to "0".
                        dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_Hesab_Sarfasl_Moein", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";

                    }
                    else
                    {
                        dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgHaz["Name_Hesab_Sarfasl_Moein", dgHaz.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;

                        // The account ID is looked up by code, with single quotes doubled inside
                        // the N'' literal; the row is then pointed at tbl_Sarfasl with that ID. If
                        // no record has the code, the row keeps the new code and name but its
                        // previous self-account fields, and only a warning is shown.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                             dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                             dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();

                        }//If                        
                        else MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }


                    LState.Text = "";
                }//If  

                #endregion


                //=========================================================================
                //=========================================================================

                #region Code Name Tafsil

                if (dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Selected == true || dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Selected == true)
                {
                    //========  اگر حساب معین روند
                    if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        // Without a Moein code no Tafsil can be chosen. The Tafsil fields are
                        // cleared, the row falls back to tbl_Sarfasl with ID "0", and no dialog
                        // opens.
                        dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";

                        return;
                    }

                    //========== حساب معین باید پذیرش تفصیل باشد

                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If the Moein code is not found in tbl_Sarfasl, every account field of the
                    // row is cleared before the warning is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        //------
                        dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_Hesab_Sarfasl_Moein", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Value = "";                        
                        dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                        //------

                        MsgBox.ShowMessage(0, ".حساب معین در ردیف جاری برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }


                    //=========

                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        //------
                        dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                        // Tafsir_Pazir tells whether the Moein account accepts a Tafsil account;
                        // Convert.ToBoolean parses its string form, such as "True". When it is
                        // false, the Tafsil fields are cleared without a message and no dialog
                        // opens.
                        dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Value = "";
                        dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                        //------

                        return;
                    }

                    //========

                    if (dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Selected == true)
                    {
                        // The code, name, type and ID of the row's current Tafsil account are
                        // seeded into the globals. The dialog receives the Moein code to search
                        // under.
                        Global_Search_Str = "";
                        Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();


                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    else if (dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Selected == true)
                    {
                        // Identical to the code-cell branch, including "Focus_On_Name" as the
                        // focus mode.
                        Global_Search_Str = "";
                        Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }


                    //----------

                    dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                    // Whatever the dialog left in the four globals becomes the row's Tafsil code,
                    // name, table type and ID.
                    dgHaz["Name_Hesab_Sarfasl", dgHaz.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                    dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = Global_Type_Hesab;
                    dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = Global_ID_tbl;


                }//If  

                #endregion



            }//try
            catch (Exception ff)
            {
                // Errors from parsing, queries or the dialogs are only reported. Cells changed
                // before the error keep their new values.
                MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        #endregion
    }
}
