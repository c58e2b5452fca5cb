/*
 * Handles closing, keyboard shortcuts and Enter-key navigation for frmErsal_Factor, and can write
 * the stored Ersal rows back to the database. When the form closes with a loaded record that has
 * not been saved, FormClosing asks the user what to do. It then saves through btnSave_Click, keeps
 * the form open, or calls Rewrite_Ersal_Function to write the rows held in dtOld_Ersal_Factor
 * back. Rewrite_Ersal_Function first runs Check_TexBoxes_When_Exit, which confirms that the
 * tbl_Kala, tbl_Anbar, tbl_TarafHesab, tbl_Khod and factor rows those rows reference still exist.
 * It then updates the header, inserts or updates each detail row and relinks each factor, and
 * finally commits or rolls back the shared DataAccessLayer.objTrans. The fields dtSearch,
 * dtOld_Ersal_Factor, ID_tbl_Ers1, Save_Final_Ersal and Close_This_Page_Without_Update are shared
 * with the rest of the form.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Factor;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmErsal_Factor : Form
    {
        /// <summary>
        /// Each of the four print buttons passes its own fixed number, 1 to 4, to Printt; p2
        /// through p4 follow the same pattern.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }
        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }
        /// <summary>
        /// Checks, before any write, that every record referenced by dtOld_Ersal_Factor still
        /// exists, and stops at the first missing one with a message naming its row. Returns true
        /// only when every check passes. A parse error, a database error or an empty table (Rows[0]
        /// throws) lands in the catch and also returns false.
        /// </summary>
        private bool Check_TexBoxes_When_Exit()
        {
            try
            {
                for (int i = 0; i < dtOld_Ersal_Factor.Rows.Count; i++)
                {
                    // Only the factor table named by Type_Factor_EN is checked. A row with any
                    // other value skips all three factor checks but still gets the Kala and Anbar
                    // checks below.
                    if (dtOld_Ersal_Factor.Rows[i]["Type_Factor_EN"].ToString() == "tbl_FF")
                    {
                        dtSearch = Ersal_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_F"].ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // i + 1 turns the zero-based index into the row number the user sees,
                            // so index 0 is reported as row 1.
                            MsgBox.ShowMessage(0, ".فاکتور فروش انتخاب شده قبلی در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    if (dtOld_Ersal_Factor.Rows[i]["Type_Factor_EN"].ToString() == "tbl_Z")
                    {
                        dtSearch = Ersal_class.select("select ID_tbl_Z from tbl_Z where ID_tbl_Z=" + long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_F"].ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            MsgBox.ShowMessage(0, ".فاکتور ضایعات انتخاب شده قبلی در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    if (dtOld_Ersal_Factor.Rows[i]["Type_Factor_EN"].ToString() == "tbl_BB")
                    {
                        dtSearch = Ersal_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_F"].ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            MsgBox.ShowMessage(0, "فاکتور برگشت از خرید انتخاب شده قبلی در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Kala and Anbar are checked for every row, whatever its factor type.
                    dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_Kala"].ToString()));
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, "کالا انتخاب شده قبلی در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dtSearch = kala_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_Anbar"].ToString()));
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, "انبار انتخاب شده قبلی در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // The account IDs are read only from row 0, so the header values are taken from
                // the first row alone. The lookup runs first, but its result is used only when the
                // ID is above zero, so an ID of 0 or below counts as not set and passes.
                dtSearch = Ersal_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Taraf_Gir"].ToString()));
                if (long.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Taraf_Gir"].ToString()) > 0)
                {
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب(تحویل گیرنده)انتخاب شده قبلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                dtSearch = Ersal_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Taraf_Fers"].ToString()));
                if (long.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Taraf_Fers"].ToString()) > 0)
                {
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب(تحویل دهنده)انتخاب شده قبلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Unlike the two account IDs, tbl_Khod has no zero exemption: the ID in row 0 must
                // match an existing row.
                dtSearch = Ersal_class.select("select ID_tbl_Khod from tbl_Khod where ID_tbl_Khod=" + int.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Khod"].ToString()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".خودروی انتخاب شده قبلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Bad number formats, an empty table and database errors are all reported and
                // treated as failure, so the caller writes nothing.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Writes the rows of dtOld_Ersal_Factor back as one unit: the header from row 0, then each
        /// detail row, then each factor's link to ID_tbl_Ers1. Returns true after the commit. On
        /// any failure it shows the error, rolls back the shared transaction if one is set and
        /// returns false. con1 is closed in every case.
        /// </summary>
        private bool Rewrite_Ersal_Function()
        {
            try
            {
                // Validation runs before any write, so a missing referenced record returns false
                // with nothing changed.
                if (!Check_TexBoxes_When_Exit()) return false;
                Ersal_class._ID_tbl_Khod = int.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Khod"].ToString());
                Ersal_class._ID_tbl_Taraf_Fers = long.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Taraf_Fers"].ToString());
                Ersal_class._ID_tbl_Taraf_Gir = long.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Taraf_Gir"].ToString());
                Ersal_class._Dt_Ers = dtOld_Ersal_Factor.Rows[0]["Dt_Ers"].ToString();
                Ersal_class._Tm_Ers = dtOld_Ersal_Factor.Rows[0]["Tm_Ers"].ToString();
                Ersal_class._J_Vz_Ers = dtOld_Ersal_Factor.Rows[0]["J_Vz_Ers"].ToString();
                Ersal_class._J_Haj_Ers = dtOld_Ersal_Factor.Rows[0]["J_Haj_Ers"].ToString();
                Ersal_class._Dc_Ers = dtOld_Ersal_Factor.Rows[0]["Dc_Ers"].ToString();
                Ersal_class._Dt_Dryft = dtOld_Ersal_Factor.Rows[0]["Dt_Dryft"].ToString();
                Ersal_class._Tm_Dryft = dtOld_Ersal_Factor.Rows[0]["Tm_Dryft"].ToString();
                Ersal_class._ID_tbl_Ers = long.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Ers"].ToString());
                // A false result from any *_Taransaction call is turned into an exception, so
                // control jumps to the rollback in the catch.
                if (!Ersal_class.Update_Taransaction()) throw new Exception();
                // The last-update stamp is the current moment, as a date from
                // Tarikh_Shamsi.miladi_to_shamsi and a 24-hour time such as 14:05:09.
                Ersal_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                Ersal_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                // Set again from row 0 so that Update_LastUp_Taransaction targets the same header
                // as the update above.
                Ersal_class._ID_tbl_Ers = long.Parse(dtOld_Ersal_Factor.Rows[0]["ID_tbl_Ers"].ToString());
                if (!Ersal_class.Update_LastUp_Taransaction()) throw new Exception();
                for (int i = 0; i < dtOld_Ersal_Factor.Rows.Count; i++)
                {
                    // Detail rows are tied to the form's ID_tbl_Ers1, not to the ID_tbl_Ers column
                    // of the row.
                    Aglma_ersal_class._ID_tbl_Ers = ID_tbl_Ers1;
                    Aglma_ersal_class._ID_tbl_F = long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_F"].ToString());
                    Aglma_ersal_class._Type_Factor_EN = dtOld_Ersal_Factor.Rows[i]["Type_Factor_EN"].ToString();
                    Aglma_ersal_class._Type_Factor_PA = dtOld_Ersal_Factor.Rows[i]["Type_Factor_PA"].ToString();
                    Aglma_ersal_class._ID_tbl_Kala = long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_Kala"].ToString());
                    Aglma_ersal_class._ID_tbl_Anbar = int.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_Anbar"].ToString());
                    Aglma_ersal_class._ID_tblVahede_Kala = int.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tblVahede_Kala"].ToString());
                    Aglma_ersal_class._V_Asl = double.Parse(dtOld_Ersal_Factor.Rows[i]["V_Asl"].ToString());
                    Aglma_ersal_class._V_Fare = double.Parse(dtOld_Ersal_Factor.Rows[i]["V_Fare"].ToString());
                    Aglma_ersal_class._Tedad = double.Parse(dtOld_Ersal_Factor.Rows[i]["Tedad"].ToString());
                    Aglma_ersal_class._Tedad_Ers = double.Parse(dtOld_Ersal_Factor.Rows[i]["Tedad_Ers"].ToString());
                    Aglma_ersal_class._Tedad_Bar = double.Parse(dtOld_Ersal_Factor.Rows[i]["Tedad_Bar"].ToString());
                    // Decides insert or update for each row by looking up its ID_tbl_Ers_Aglm with
                    // select_Taransaction, unlike the plain select used in validation. If no row
                    // is found, a new detail is inserted; otherwise the existing row is updated by
                    // that ID.
                    dtSearch = Ersal_class.select_Taransaction("select ID_tbl_Ers_Aglm from tbl_Ers_Aglm where ID_tbl_Ers_Aglm=" + long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_Ers_Aglm"].ToString()));
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        if (!Aglma_ersal_class.Insert_Taransaction()) throw new Exception();
                    }
                    else
                    {
                        Aglma_ersal_class._Tedad_Ers = double.Parse(dtOld_Ersal_Factor.Rows[i]["Tedad_Ers"].ToString());
                        Aglma_ersal_class._ID_tbl_Ers_Aglm = long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_Ers_Aglm"].ToString());
                        if (!Aglma_ersal_class.Update_Taransaction()) throw new Exception();
                    }
                    // Points the source factor at ID_tbl_Ers1. Because of the else-if chain, a row
                    // whose Type_Factor_EN matches none of the three names updates no factor.
                    if (dtOld_Ersal_Factor.Rows[i]["Type_Factor_EN"].ToString() == "tbl_FF")
                    {
                        factor_Forosh_class._ID_tbl_Ers = ID_tbl_Ers1;
                        factor_Forosh_class._ID_tbl_FF = long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_F"].ToString());
                        if (!factor_Forosh_class.Update_ID_tbl_Ers_Taransaction()) throw new Exception();
                    }
                    else if (dtOld_Ersal_Factor.Rows[i]["Type_Factor_EN"].ToString() == "tbl_Z")
                    {
                        factor_Zayeat_class._ID_tbl_Ers = ID_tbl_Ers1;
                        factor_Zayeat_class._ID_tbl_Z = long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_F"].ToString());
                        if (!factor_Zayeat_class.Update_ID_tbl_Ers_Taransaction()) throw new Exception();
                    }
                    else if (dtOld_Ersal_Factor.Rows[i]["Type_Factor_EN"].ToString() == "tbl_BB")
                    {
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_Ers = ID_tbl_Ers1;
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dtOld_Ersal_Factor.Rows[i]["ID_tbl_F"].ToString());
                        if (!factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_Ers_Taransaction()) throw new Exception();
                    }
                }
                // The commit is reached only after every header, detail and factor update returned
                // true. The transaction is then disposed and set to null, so the catch below sees
                // no open transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rollback runs only while objTrans is still set; after a successful commit it is
                // null.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                return false;
            }
            finally
            {
                // Runs after both success and failure, so con1 is closed even when validation
                // returned false early.
                DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Escape closes the form, which goes through FormClosing below. Ctrl+S and F4 act only
        /// while btnSave or btnDel is enabled. ModifierKeys must equal Control alone, so
        /// Ctrl+Shift+S does nothing.
        /// </summary>
        private void frmErsal_Factor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.F4 && btnDel.Enabled)
                btnDel_Click(null, null);
        }
        /// <summary>
        /// Decides whether closing needs a prompt and what happens to unsaved changes. It returns
        /// without asking in four cases: the Proc_Asnad lookup finds any row, no record is loaded
        /// (ID_tbl_Ers1 is 0), the record is already saved, or the close-without-update flag is
        /// set.
        /// </summary>
        private void frmErsal_Factor_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Looks up rows with the 'Ekhtetamye' filter for GlobalVars.Global_ID_tbl_SalMaly.
                // Any row returned lets the form close at once, skipping the prompt and the
                // rewrite.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1" , 0L , ClassLayer.GlobalVars.Global_ID_tbl_SalMaly , "AND(Type_ES1=N'Ekhtetamye')" , "frmFactor_Kharid");
                if (dtSearch.Rows.Count > 0)
                {
                    return;
                }
                if (ID_tbl_Ers1 == 0) return;
                // Save_Final_Ersal equal to Is_Saved means the record was already saved, so
                // nothing is asked.
                if (ID_tbl_Ers1 != 0 && Save_Final_Ersal == "Is_Saved") return;
                // The No branch below sets this flag just before calling Close again, so the
                // nested FormClosing returns here instead of prompting a second time.
                if (Close_This_Page_Without_Update == "Close_Without_Update") return;
                DialogResult dl = MsgBox.ShowMessage(0,"آیا مایل هستید تغییرات فاکتور خرید جاری ثبت گردد؟","پرســـش؟","انصراف","خیر","بله",MessageBoxButtons.YesNoCancel ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button3 ,MessageBoxOptions.RightAlign);
                // There are three outcomes. Cancel saves through btnSave_Click and keeps the form
                // open only if Save_Final_Ersal is then Not_Saved. Yes keeps the form open. No
                // writes dtOld_Ersal_Factor back.
                if (dl == DialogResult.Cancel)
                {
                    btnSave_Click(null, null); 
                    // Any value other than Not_Saved, including Is_Saved, lets the close go ahead.
                    if (Save_Final_Ersal == "Is_Saved")
                    {
                    }
                    else if (Save_Final_Ersal == "Not_Saved")
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (dl == DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else if (dl == DialogResult.No)
                {
                    // When Chek_AllReady_Updated returns false for this record, no rewrite is
                    // done. The flag is set and Close is called, and the nested FormClosing exits
                    // at the flag check.
                    if (ID_tbl_Ers1 > 0 && !Ersal_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Ers1))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return;
                    }
                    // A failed rewrite cancels the close so the user stays on the form; on success
                    // the close goes ahead.
                    if (!Rewrite_Ersal_Function())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // e.Cancel stays false here, so an error during these checks still lets the form
                // close.
                MsgBox.ShowMessage(0,ex.Message,"خطا","تایید","بله","انصراف",MessageBoxButtons.OK ,MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1 ,MessageBoxOptions.RightAlign);
                return;
            }
        }
        /// <summary>
        /// Disposes the two DataTables this partial class uses. dtSearch is reassigned on each
        /// lookup, so only its latest table is disposed here.
        /// </summary>
        private void frmErsal_Factor_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSearch.Dispose();
            dtOld_Ersal_Factor.Dispose();
        }
        /// <summary>
        /// Enter moves focus to the next entry control, here from cmbType_Factor to
        /// cmbNumber_Factor.
        /// </summary>
        private void cmbType_Factor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbNumber_Factor.Focus();
            }
        }
        /// <summary>
        /// Each handler in this chain moves focus one step on Enter: txtDate_Ersal, txtTime_Ersal,
        /// txtDate_Daryaft, txtTime_Daryaft, txtJ_Haj_Ers, txtJ_Vz_Ers, then
        /// cmbTarafHesab_TahvilGirande.
        /// </summary>
        private void txtDate_Ersal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtTime_Ersal.Focus();
            }
        }
        private void txtTime_Ersal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtDate_Daryaft.Focus();
            }
        }
        private void txtDate_Daryaft_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtTime_Daryaft.Focus();
            }
        }

        private void txtTime_Daryaft_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtJ_Haj_Ers.Focus();
            }
        }
        private void txtJ_Haj_Ers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtJ_Vz_Ers.Focus();
            }
        }
        private void txtJ_Vz_Ers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbTarafHesab_TahvilGirande.Focus();
            }
        }

        /// <summary>
        /// From txtDc_Ers, Enter goes to the grid when it has rows and otherwise straight to
        /// btnSave, so an empty grid is never focused.
        /// </summary>
        private void txtDc_Ers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (dg.Rows.Count > 0) dg.Focus();
                else btnSave.Focus();
            }
        }

        // <summary>
        // Clean up any resources being used.
        // </summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs whether or not components exists, so the form's own resources are
            // always released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
