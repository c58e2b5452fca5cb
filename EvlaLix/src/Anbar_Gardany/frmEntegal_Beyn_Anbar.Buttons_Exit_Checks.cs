/*
 * Handles the toolbar buttons, keyboard shortcuts and closing of the inter-warehouse transfer
 * form, plus two stock checks run on exit. btnNew_Click decides whether the current transfer may
 * be discarded, saved or rewritten before the form is cleared, using the shared flags
 * Save_Final_Factor and Close_This_Page_Without_Update and the loaded record id ID_tbl_EAnb1. The
 * other buttons open related dialogs for the loaded transfer. The two Check_Mojodi methods walk
 * the rows in dtOld_EAnb and return false with a warning when a row's quantity exceeds the stock
 * left in the source warehouse. Both reuse the shared dtSearch table, so its contents change with
 * every call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using ClassLayer.Anbar_Gardany;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmEntegal_Beyn_Anbar : Form
    {
        #region btnNew_Click


        /// <summary>
        /// Starts a new transfer only after the closing checks below pass; every early return
        /// leaves the current form contents in place.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // When the form is already flagged to close without updating, it is cleared at
                // once with no queries or prompts.
                if (Close_This_Page_Without_Update == "Close_Without_Update")
                {
                    Clear_Values(); return;
                }

                // Looks up vouchers of one type for the current fiscal year; any row found blocks
                // a new transfer silently, with no message shown.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                        Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmEntegal_Beyn_Anbar");

                if (dtSearch.Rows.Count > 0) { return; }

                // A second voucher type is checked the same way, so either query returning rows is
                // enough to stop here.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                      Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmEntegal_Beyn_Anbar");

                if (dtSearch.Rows.Count > 0) { return; }

                // The prompt is only needed when a transfer is loaded (non-zero id) and its
                // changes are still marked Not_Saved.
                if (ID_tbl_EAnb1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    if (Close_This_Page_Without_Update == "Close_Without_Update") { return; }

                    DialogResult D_Result = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات انتقال بین انبار جاری ثبت گردد؟",
                       "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                    // A Cancel result runs the save handler, which is expected to set
                    // Save_Final_Factor; if it is still Not_Saved afterwards the form is kept as
                    // it is.
                    if (D_Result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved")
                        {

                        }
                        else if (Save_Final_Factor == "Not_Saved")
                        {
                            return;
                        }
                    }
                    else if (D_Result == System.Windows.Forms.DialogResult.Yes) { return; }
                    else if (D_Result == System.Windows.Forms.DialogResult.No)
                    {
                        // A false result marks the form to close without updating and closes it,
                        // so Clear_Values is not reached on this path.
                        if (!EntegalAnbar_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_EAnb1))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close(); return;
                        }
                        // When the rewrite of the transfer and its voucher fails, the form keeps
                        // its data so the user can retry.
                        if (!Rewrite_Factor_And_Sanad_Function())
                        {
                            return;
                        }
                    }
                }
                // Reached when nothing was loaded, the record was already saved, the save
                // succeeded, or the rewrite succeeded.
                Clear_Values();
            }
            catch (Exception Ex)
            {
                // Any exception in the checks or dialogs is shown to the user and the form is left
                // unchanged.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // The voucher form receives Variable_ID_tbl_S1, not the transfer id, so it shows
                // the voucher tied to the loaded transfer; nothing opens when no transfer is
                // loaded.
                if (ID_tbl_EAnb1 != 0) new Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "frmEntegal_Beyn_Anbar", "").ShowDialog();

            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing needs a positive transfer id; zero or negative means nothing is loaded,
                // so nothing is printed.
                if (ID_tbl_EAnb1 <= 0) { return; }

                // The report is built from dtOld_EAnb, the rows as loaded, so edits that have not
                // been reloaded into that table do not appear.
                new Reports.frmReport_Factor(dtOld_EAnb, "انتقال بین انبار", "", "", "frmEntegal_Beyn_Anbar").ShowDialog();



            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike view and print this opens even when ID_tbl_EAnb1 is zero, passing the
                // table name so the attachment form knows which record type the id refers to.
                new AmaliyatKala_Anbar.frmPeyvast_Factor(ID_tbl_EAnb1, "tbl_EAnb").ShowDialog();
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmEntegal_Beyn_Anbar_KeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut fires only while its button is enabled, so shortcuts follow the same
            // state as the toolbar; ModifierKeys must equal Control exactly, so Ctrl+Shift+N and
            // similar combinations do nothing.
            if (e.KeyCode == Keys.Escape)
            { this.Close(); }
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled)
            { btnNew_Click(null, null); }
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
            { btnSave_Click(null, null); }
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint.Enabled)
            { btnPrint_Click(null, null); }
            else if (e.KeyCode == Keys.F3 && btnView.Enabled)
            { btnView_Click(null, null); }
            else if (e.KeyCode == Keys.F8 && btnPeyvast.Enabled) { btnPeyvast_Click(null, null); }
        }

        private void frmEntegal_Beyn_Anbar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared attachment table is a global, so it is reset here to keep it from
            // carrying over into the next form that reads it.
            ClassLayer.GlobalVars.dtPeyvast_Factors = null;
            dtSearch.Dispose(); dtAglam_Search.Dispose(); dtAnbar.Dispose();
        }






        /// <summary>
        /// Returns true only if every row in dtOld_EAnb passes; it stops and returns false at the
        /// first row whose stock would go negative.
        /// </summary>
        private bool Check_Mojodi_Kala_In_Anbar_Mabda_When_Exit()
        {
            try
            {
                for (int i = 0; i < dtOld_EAnb.Rows.Count; i++)
                {
                    // Parsing the id as long makes a non-numeric value throw, which the catch
                    // turns into a false result.
                    dtSearch = EntegalAnbar_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dtOld_EAnb.Rows[i]["ID_tbl_F_Aglm"].ToString()).ToString());

                    // A row whose id still exists in tbl_F_Aglm needs no stock check; only rows
                    // missing there, i.e. deleted from the transfer, are checked.
                    if (dtSearch.Rows.Count > 0) { }
                    else
                    {
                        // The date range runs from the fiscal year start to the transfer date,
                        // taken from the first row because every row shares one transfer date;
                        // with start B and date D this yields 'B' AND 'D', with the form name
                        // appended after '@'.
                        string DtEnd = "'" + Global_BeginDate_SalMaly + "' AND '" + dtOld_EAnb.Rows[0]["Dt_EAnb"].ToString() + "'";
                        // Asks the stock procedure for the remaining quantity of this item in the
                        // row's source warehouse within that date range.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_EAnb.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_EAnb.Rows[i]["ID_tbl_Anbar_Mbda"].ToString()),
                            Global_ID_tbl_SalMaly, "One_To_Date", DtEnd + "@frmEntegal_Beyn_Anbar");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // Example: a row with Tedad 5 and Mnd_Kala 3 fails because 5 > 3;
                            // Tedad 3 with Mnd_Kala 3 passes, so stock may reach exactly zero.
                            if (double.Parse(dtOld_EAnb.Rows[i]["Tedad"].ToString()) > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                            {
                                string msg = " موجودی کالای " + dtOld_EAnb.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                                msg = msg + " قبلا در ردیف انتقال بین انبار بود، و شما آن را حذف نموده اید. " + Environment.NewLine;
                                msg = msg + " تا تاریخ انتقال بین انبار جاری : " + dtOld_EAnb.Rows[0]["Dt_EAnb"].ToString() + Environment.NewLine;
                                msg = msg + " .بدلیل منفی شدن موجودی نمی تواند دوباره ثبت گردد " + Environment.NewLine;
                                msg = msg + " .کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else
                        {
                            // No stock row at all is treated as a failure, giving the same warning
                            // as too little stock.
                            string msg = " موجودی کالای " + dtOld_EAnb.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            msg = msg + " قبلا در ردیف انتقال بین انبار بود، و شما آن را حذف نموده اید. " + Environment.NewLine;
                            msg = msg + " تا تاریخ انتقال بین انبار جاری : " + dtOld_EAnb.Rows[0]["Dt_EAnb"].ToString() + Environment.NewLine;
                            msg = msg + " .بدلیل منفی شدن موجودی نمی تواند دوباره ثبت گردد " + Environment.NewLine;
                            msg = msg + " .کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;

                        }
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                // Parse errors or query failures count as a failed check, so the caller treats the
                // exit as not allowed.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }


        /// <summary>
        /// Runs the same row-by-row check as Check_Mojodi_Kala_In_Anbar_Mabda_When_Exit but reads
        /// stock from Proc_Mnd_Kala1, so the two can give different results for the same rows.
        /// </summary>
        private bool Check_Mojodi_Kala_In_Anbar_Mabda_When_Exit1()
        {
            try
            {
                for (int i = 0; i < dtOld_EAnb.Rows.Count; i++)
                {
                    // As in the first check, a row still present in tbl_F_Aglm is skipped.
                    dtSearch = EntegalAnbar_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dtOld_EAnb.Rows[i]["ID_tbl_F_Aglm"].ToString()).ToString());

                    if (dtSearch.Rows.Count > 0) { }
                    else
                    {
                        string DtEnd = "'" + Global_BeginDate_SalMaly + "' AND '" + dtOld_EAnb.Rows[0]["Dt_EAnb"].ToString() + "'";
                        // Only the procedure name differs from the first check; the item, source
                        // warehouse, fiscal year and date range arguments are built the same way.
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_EAnb.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_EAnb.Rows[i]["ID_tbl_Anbar_Mbda"].ToString()),
                            Global_ID_tbl_SalMaly, "One_To_Date", DtEnd + "@frmEntegal_Beyn_Anbar");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // A row fails when its transferred quantity is strictly greater than
                            // the stock Proc_Mnd_Kala1 reports.
                            if (double.Parse(dtOld_EAnb.Rows[i]["Tedad"].ToString()) > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                            {
                                string msg = " موجودی کالای " + dtOld_EAnb.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                                msg = msg + " قبلا در ردیف انتقال بین انبار بود، و شما آن را حذف نموده اید. " + Environment.NewLine;
                                msg = msg + " تا تاریخ انتقال بین انبار جاری : " + dtOld_EAnb.Rows[0]["Dt_EAnb"].ToString() + Environment.NewLine;
                                msg = msg + " .بدلیل منفی شدن موجودی نمی تواند دوباره ثبت گردد " + Environment.NewLine;
                                msg = msg + " .کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else
                        {
                            // An empty stock result also fails the check here.
                            string msg = " موجودی کالای " + dtOld_EAnb.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            msg = msg + " قبلا در ردیف انتقال بین انبار بود، و شما آن را حذف نموده اید. " + Environment.NewLine;
                            msg = msg + " تا تاریخ انتقال بین انبار جاری : " + dtOld_EAnb.Rows[0]["Dt_EAnb"].ToString() + Environment.NewLine;
                            msg = msg + " .بدلیل منفی شدن موجودی نمی تواند دوباره ثبت گردد " + Environment.NewLine;
                            msg = msg + " .کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;

                        }
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                // Exceptions give false, just as in the first check.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }



    }
}
