/*
 * Handles deleting a purchase pre-invoice from the dgPKharid grid, toggling the grid's selection
 * column, and validating a stored pre-invoice row. The delete handler first refuses when the
 * fiscal year has a closing document or a profit-and-loss closing document. It then checks
 * permission and asks for confirmation. Next it confirms the record still exists and deletes its
 * item rows, attached files and header through the *_Taransaction methods. It writes a log entry
 * and commits DataAccessLayer.objTrans, or rolls it back on any exception. Check_TextBoxs runs a
 * series of date, counterparty, update and cost-period checks, and each failure shows a
 * numbered-row message and returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using static ClassLayer.GlobalVars;
using DataLayer;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System.Management;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        /// <summary>
        /// Does nothing on an empty grid. Every return inside the try still passes through the
        /// finally block, so con1 is closed on early exits as well.
        /// </summary>
        private void btnDel_PKharid_Click(object sender, EventArgs e)
        {
            if (dgPKharid.Rows.Count > 0)
            {
                try
                {
                    // Any document of type Ekhtetamye in the current fiscal year means the year is
                    // closed, so deletion is blocked before permission is even checked.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // A null row means the current user lacks the itmPish_Factor_Kharid_Del
                    // permission.
                    DataRow dr = userr_class.GetUserPermission("itmPish_Factor_Kharid_Del");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف پیش فاکتور خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    DialogResult diaa = MsgBox.ShowMessage(0, "پیش فاکتور خرید نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Deletion runs only when MsgBox returns DialogResult.No; any other result
                    // leaves the data and grid unchanged.
                    if (diaa == DialogResult.No)
                    {
                        // Re-reads the header by the selected grid row's ID and the current fiscal
                        // year, so a record already removed by another open form is reported
                        // rather than deleted twice.
                        dtSearch = da_class.select("select ID_tbl_P_Kh,ID_tbl_F_Kh from tbl_P_Kh where ID_tbl_P_Kh=" + long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            MsgBox.ShowMessage(0, ".پیش فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        DataTable dtIlanDet = new DataTable();
                        DataGridViewRow drowindex = dgPKharid.Rows[dgPKharid.CurrentRow.Index];
                        long LidOK = long.Parse(dgPKharid["ID_tbl_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString());
                        // Item lines are read before they are deleted because the log text built
                        // below needs their names, quantities and prices. Rows are ordered by
                        // ID_tbl_F_Aglm so the log lists them in entry order.
                        dtIlanDet = factor_Kharid_class.select("select Tedad,Fi_Ba_Haz,Name_Kala \r\n                                                                   from tbl_F_Aglm\r\n                                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala\r\n                                                                   where tbl_F_Aglm.ID_tbl_F=" + LidOK.ToString() + " AND tbl_F_Aglm.Type_tbl_F=N'tbl_P_Kh'\r\n                                                                   AND tbl_F_Aglm.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm asc");
                        Aglam_Factor_class._ID_tbl_F = LidOK;
                        Aglam_Factor_class._Type_tbl_F = "tbl_P_Kh";
                        // Children go first: item lines, then files, then the tbl_P_Kh header. A
                        // false result from any step throws, so the catch block rolls back the
                        // shared transaction and nothing is committed.
                        if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();
                        files_Factor_class._ID_tbl_F = LidOK;
                        files_Factor_class._Type_tbl_F = "tbl_P_Kh";
                        if (!files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();
                        Pish_Factor_Kharid._ID_tbl_P_Kh = LidOK;
                        if (!Pish_Factor_Kharid.Delete_ID_tbl_P_Kh_Taransaction()) throw new Exception();

                        // The description is reset before appending because log_class is shared
                        // state that may still hold text from an earlier log.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*حذف پیش فاکتور خرید*" + Environment.NewLine;
                        log_class._Log_Description += "شماره فاکتور : " + dgPKharid["N_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرف حساب : " + dgPKharid["Name_TarafHesab_dgPKharid", dgPKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "تاریخ : " + dgPKharid["Dte_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "مبلغ : " + dgPKharid["J_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم ثبت کننده : " + dgPKharid["Username_dgPKharid", dgPKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        string bb = "";
                        // Each item adds "name quantity عدد price مبلغ _ " to the text. For
                        // example, two items (Pen, 3, 1000) and (Ink, 1, 500) give "Pen 3عدد
                        // 1000مبلغ _ Ink 1عدد 500مبلغ _ ". An empty item table adds nothing.
                        for (int hh = 0; hh < dtIlanDet.Rows.Count; hh++)
                        {
                            bb = bb + dtIlanDet.Rows[hh]["Name_Kala"].ToString() + " " + dtIlanDet.Rows[hh]["Tedad"].ToString() + "عدد " + dtIlanDet.Rows[hh]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                        }
                        log_class._Log_Description += bb;
                        log_class._Form_Name = "فرم لیست پیش فاکتور خرید";
                        // The commit below happens only after the log insert returns true. A
                        // failed insert throws and rolls back the deletions too.
                        if (!log_class.insert1())
                            throw new Exception();

                        // The shared transaction is disposed and set to null, so the catch block's
                        // null test will not try to roll back a committed transaction.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        // The UI totals are adjusted locally instead of reloading. The count drops
                        // by one and the sum drops by this row's J_P_Kh after its commas are
                        // removed, e.g. "5000000" minus "1,200,000" gives "3800000". These reads
                        // happen before the row is removed.
                        lblTotal_PKharid.Text = (long.Parse(lblTotal_PKharid.Text.Trim()) - 1).ToString();
                        lblTotal_Search_PKharid.Text = "0";
                        lblMablagh_PKharid.Text = (double.Parse(lblMablagh_PKharid.Text.Trim()) - double.Parse(dgPKharid["J_P_Kh", dgPKharid.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();
                        // drowindex was captured before the deletions, so the removed row is the
                        // one the log and totals were built from.
                        dgPKharid.Rows.Remove(drowindex);
                        CheckButton_Enabled_Tab_PKharid();
                    }
                }
                catch (Exception ex)
                {
                    // Reached by a failed delete step, a failed log insert, or a parse failure on
                    // a grid value. If no transaction is open, only the message is shown.
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                    }
                }
                finally
                {
                    DataAccessLayer.con1.Close();
                }
            }
        }
        private void chkSelect_PKharid_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the selectt cell of every grid row to match the checkbox. The two ifs are
            // mutually exclusive, so exactly one loop runs.
            if (chkSelect_PKharid.Checked == true)
            {
                for (int j = 0; j < dgPKharid.Rows.Count; j++)
                {
                    dgPKharid["selectt", j].Value = true;
                }
            }
            if (chkSelect_PKharid.Checked == false)
            {
                for (int j = 0; j < dgPKharid.Rows.Count; j++)
                {
                    dgPKharid["selectt", j].Value = false;
                }
            }
        }
        /// <summary>
        /// Validates a pre-invoice using only the first row of dtOld_Factor. i is the zero-based
        /// grid row index and appears as i+1 in messages, so row 0 is reported as row 1. An empty
        /// dtOld_Factor throws on the first date read, and the catch turns that into a message and
        /// false.
        /// </summary>
        private bool Check_TextBoxs(int i, DataTable dtOld_Factor, DataTable dt_Old_Update)
        {
            try
            {
                // The date must be valid on its own and also fall inside the current fiscal year.
                // Both failures show the same message.
                if (!Shamsi_Date.Check_Date(dtOld_Factor.Rows[0]["Dte_P_Kh"].ToString()))
                {
                    MsgBox.ShowMessage(0, " تاریخ فاکتور ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!Shamsi_Date.Check_Date_With_SalMaly(dtOld_Factor.Rows[0]["Dte_P_Kh"].ToString()))
                {
                    MsgBox.ShowMessage(0, " تاریخ فاکتور ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }



                // The counterparty ID stored on the invoice must still exist in tbl_TarafHesab.
                dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, " طرفحساب فاکتور ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }


                // Returns false without showing a message of its own here. The check compares
                // dt_Old_Update with the invoice ID.
                if (!Pish_Factor_Kharid.Chek_AllReady_Updated(dt_Old_Update, long.Parse(dtOld_Factor.Rows[0]["ID_tbl_P_Kh"].ToString())))
                {
                    return false;
                }


                // Repeats the closed-year test, since it can change between loading and this
                // check.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Factor_Forosh_List");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }


                // Ordering by ID_tbl_ReC_Bah descending makes Rows[0] the most recent
                // cost-calculation record for this fiscal year. If none exists, the date
                // comparison is skipped.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtOld_Factor.Rows.Count > 0 && dtSearch.Rows.Count > 0)
                {
                    // Fails when the comparison of the invoice date with End_Date returns false.
                    // The message says cost price has already been issued for that date.
                    if (!Shamsi_Date.Check_Date_IS_LowerEqual_Or_No(dtOld_Factor.Rows[0]["Dte_P_Kh"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.ShowMessage(0, " بهای تمام شده در تاریخ فاکتور ردیف " + (i + 1).ToString() + " صادر شده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
