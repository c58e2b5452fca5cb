/*
 * Handles the grid of non-continuous deductions (tbl_GKosMostr) and the form-wide keyboard
 * shortcuts. A click on a grid row first checks that the record still exists in the database. It
 * then either deletes the record or loads it into the edit controls, depending on whether the
 * delete column was clicked. A delete is refused while any rial entry with a positive amount still
 * references the record. The search box re-binds the same grid, and the form's KeyDown handler
 * sends Esc, Ctrl+S and Ctrl+N to the handlers of whichever of the four tabs is selected.
 */
using ClassLayer;
using ClassLayer.Hogog;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        #region DGKosorat Gheyr Mosatamar
        private void dgKosorat_GMostr_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1 and an empty grid has no current row, so both
                // cases stop here before any cell is read.
                if (dgKosorat_GMostr.Rows.Count <= 0 || e.RowIndex < 0)
                    return;
                // The row's ID is looked up again so that a record removed elsewhere since the
                // grid was filled is reported rather than deleted or loaded.
                dtSearch = GKosMostr_Class.select("select ID_tbl_GKosMostr from tbl_GKosMostr where ID_tbl_GKosMostr=" + dgKosorat_GMostr["ID_tbl_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".کسورات غیر مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // A selected clmDel4 cell means the click landed on the delete column; any other
                // cell opens the record for editing.
                if (dgKosorat_GMostr["clmDel4", dgKosorat_GMostr.CurrentRow.Index].Selected)
                {
                    var mse = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The delete steps below run only when the dialog returns DialogResult.No; any
                    // other result leaves the record untouched.
                    if (mse == DialogResult.No)
                    {
                        // Finds one rial entry with Mbg above zero that points to this record
                        // through Type_tbl and ID_tbl. The CASE turns the zero-based month index
                        // Mh into a month name, so Mh 0 gives the first month and Mh 11 the last.
                        dtSearch = GKosMostr_Class.select(@"select top(1)
                                                           case when Mh=0 then N'فروردین'
		                                                   when Mh=1 then N'اردیبهشت'
		                                                   when Mh=2 then N'خرداد'
		                                                   when Mh=3 then N'تیر'
		                                                   when Mh=4 then N'مرداد'
		                                                   when Mh=5 then N'شهریور'
		                                                   when Mh=6 then N'مهر'
		                                                   when Mh=7 then N'آبان'
		                                                   when Mh=8 then N'آذر'
		                                                   when Mh=9 then N'دی'
		                                                   when Mh=10 then N'بهمن'
		                                                   when Mh=11 then N'اسفند'
		                                                   end Mh,
		                                                   Name_TarafHesab,Mbg,Title_SalMaly
		                                                from  tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy
		                                                inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy
		                                                inner join tbl_Ghyr_Mzy_Kos_Rialy on tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy=tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
		                                                inner join tbl_TarafHesab on tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
		                                                inner join tbl_SalMaly on tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                                where Type_tbl=N'tbl_GKosMostr' AND Mbg>0 
                                                        AND ID_tbl=" + dgKosorat_GMostr["ID_tbl_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString());
                        // Any such entry blocks the delete. The message names the deduction, and
                        // the fiscal year, month and account party of the first matching entry.
                        if (dtSearch.Rows.Count > 0)
                        {
                            string msg = dgKosorat_GMostr["Nam_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString().Trim() + Environment.NewLine;
                            msg += " در سال مالی" + " : " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                            msg += " در ماه" + " : " + dtSearch.Rows[0]["Mh"].ToString() + Environment.NewLine;
                            msg += " برای طرفحساب" + " : " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                            msg += "در قسمت ثبت ریالی کسورات غیر مستمر" + Environment.NewLine;
                            msg += ".استفاده شده است بنابراین مجاز به حذف نمی باشید" + Environment.NewLine;
                            MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The master record is deleted first. Then its detail rows in the rial
                        // table are deleted, matched by the same ID together with the type name
                        // "tbl_GKosMostr".
                        GKosMostr_Class._ID_tbl_GKosMostr = int.Parse(dgKosorat_GMostr["ID_tbl_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString());
                        GKosMostr_Class.Delete();
                        Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dgKosorat_GMostr["ID_tbl_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString());
                        Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GKosMostr";
                        Riz_Ghyr_Mzy_Kos_Rialy_Class.Delete_BY_ID_tbl_Type();
                        // Removing the row from the grid keeps the grid in step with the database
                        // without reloading it.
                        var drc = dgKosorat_GMostr.Rows[dgKosorat_GMostr.CurrentRow.Index];
                        dgKosorat_GMostr.Rows.Remove(drc);
                    }
                }
                else
                {
                    // Loads the full record through the stored procedure for the current fiscal
                    // year. Row 0 is read directly, so an empty result throws and ends in the
                    // catch below.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_GKosMostr", "Load_GKos", long.Parse(dgKosorat_GMostr["ID_tbl_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                    // ID_tbl_GKosMostr1 holds the ID of the record being edited.
                    ID_tbl_GKosMostr1 = int.Parse(dtSearch.Rows[0]["ID_tbl_GKosMostr"].ToString());
                    txtNam_GKosMostr.Text = dtSearch.Rows[0]["Nam_GKosMostr"].ToString();
                    txtCod_GKosMostr.Text = dtSearch.Rows[0]["Cod_GKosMostr"].ToString();
                    // The offset-account grid is cleared and then always gets exactly one row: the
                    // ledger code and name, the detail code and name, and the account name and ID.
                    dgHaz_GKosMostr.Rows.Clear();
                    dgHaz_GKosMostr.Rows.Add(dtSearch.Rows[0]["Cd_Moen_Haz_GKosMostr"].ToString(), dtSearch.Rows[0]["Nam_Moen_Haz_GKosMostr"].ToString(),
                    dtSearch.Rows[0]["Cd_Tafsl_Haz_GKosMostr"].ToString(), dtSearch.Rows[0]["Nam_Tafsl_Haz_GKosMostr"].ToString(),
                   dtSearch.Rows[0]["Name_tbl_Hesab_Haz_GKosMostr"].ToString(), dtSearch.Rows[0]["ID_tbl_Hesab_Haz_GKosMostr"].ToString());
                    // Convert.ToBoolean needs the text "True" or "False"; any other text throws
                    // and is shown by the catch.
                    chkMalyat_GKosMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_GKosMostr"].ToString());
                    chkBime_GKosMostr.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkBime_GKosMostr"].ToString());
                    // The grid and search box are disabled so that the selection cannot change
                    // while the loaded record is being edited.
                    dgKosorat_GMostr.Enabled = false;
                    txtSerach_GKosMostr.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Each keystroke re-queries the table. Non-blank text filters Nam_GKosMostr with a LIKE
        /// match, and single quotes are doubled, so O'Neil is sent as O''Neil. Blank text reloads
        /// the full list through Load_dgKosorat_GMostr. In both cases the grid is then bound to
        /// dtMazayaye_Mostar.
        /// </summary>
        private void txtSerach_GKosMostr_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSerach_GKosMostr.Text.Trim() != "")
                {
                    dtMazayaye_Mostar = GKosMostr_Class.select(@"select * from tbl_GKosMostr where Nam_GKosMostr like N'%" + txtSerach_GKosMostr.Text.Trim().Replace("'", "''") + "%'");
                }
                else
                    Load_dgKosorat_GMostr();
                dgKosorat_GMostr.DataSource = dtMazayaye_Mostar;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// The same three shortcuts apply on tabs 0 to 3, each wired to that tab's own buttons: 0
        /// continuous benefits, 1 non-continuous benefits, 2 continuous deductions, 3
        /// non-continuous deductions. Esc closes the form. Ctrl+S saves only while that tab's save
        /// button is enabled. Ctrl+N calls the tab's cancel handler. The handlers receive null
        /// sender and args. ModifierKeys must equal Control exactly, so Ctrl+Shift+S does nothing,
        /// and any other tab index ignores the key.
        /// </summary>
        private void frmMazaya_Kosorat_KeyDown(object sender, KeyEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_MzyMostr.Enabled)
                    btnSave_MzyMostr_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_MzyMostr_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_GMzyMostr.Enabled)
                    btnSave_GMzyMostr_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_GMzyMostr_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_KosMostr.Enabled)
                    btnSave_KosMostr_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_KosMostr_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_GKosMostr.Enabled)
                    btnSave_GKosMostr_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_GKosMostr_Click(null, null);
            }
        }
        #endregion


        #region Infrastructure
        /// <summary>
        /// Releases the designer's component container when disposing is true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
