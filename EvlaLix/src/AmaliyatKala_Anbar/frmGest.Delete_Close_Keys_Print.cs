/*
 * Deletes a whole installment plan, handles closing the form with an optional save or a write-back
 * of the loaded values, and wires keyboard shortcuts and Enter-key focus moves on the installment
 * form. Both deleting and writing back run a chain of *_Taransaction calls on shared class
 * instances and then commit DataLayer.DataAccessLayer.objTrans. Any call that returns false
 * throws, so the catch block rolls back and the finally block closes con1. The fields ID_tbl_G11,
 * dtOld_Gest, dtSearch, Save_Gest and Close_This_Page_Without_Update are shared with the form's
 * other partial files. dtOld_Gest supplies the plan amount for the invoice balance on delete and
 * every value written back on close.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer;
using FarsiMessageBox;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        /// <summary>
        /// Removes the loaded plan's header from tbl_G1 and its rows from tbl_G2 after
        /// confirmation. It first adds the plan amount J_G1 back to the balance of the invoice that
        /// created it, then writes a log entry, and commits everything at the end. frmGest_KeyDown
        /// also calls it with null arguments when F4 is pressed.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // A value of zero or less means no plan is loaded, and the method does nothing and
                // shows no message.
                if (ID_tbl_G11 > 0)
                {
                    // A Yes result returns without deleting; the delete goes on for any other
                    // result.
                    DialogResult dr = MsgBox.ShowMessage(0, "آیا مایل به حذف کل تقسط جاری می باشید؟", "پرســـش؟", "خیر",
                    "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (dr == DialogResult.Yes)
                        return;

                    // A nonzero ID_tbl_D_P_A on any row of this plan blocks the whole delete
                    // before anything is written.
                    dtSearch = gest1_class.select("select ID_tbl_D_P_A from tbl_G2 where ID_tbl_D_P_A!=0 and ID_tbl_G1=" + ID_tbl_G11.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "!پرداختی/پرداختی برای این تقسیط صورت گرفته است، امکان حذف اقساط وجود ندارد", "خطا", "تایید",
                                              "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Rechecks that the header row still exists. If another form removed it, the
                    // form closes with the flag set, so frmGest_FormClosing skips its prompt and
                    // write-back.
                    dtSearch = gest1_class.select("select * from tbl_G1 where ID_tbl_G1=" + ID_tbl_G11.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".قسط جاری توسط فرم دیگری حذف شده است", "خطا", "تایید",
                                              "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return;
                    }

                    // Created_By_Tb_N_G1 names the source table and Created_By_Tb_I_G1 its row.
                    // Because the four names compared below differ, at most one branch runs. Any
                    // other value skips the balance adjustment and goes straight to the deletes.
                    if (Created_By_Tb_N_G1 == "tbl_F_Kh")
                    {
                        // The lookup is limited to GlobalVars.Global_ID_tbl_SalMaly. If no row
                        // matches, Rows[0] throws and the catch rolls back.
                        dtSearch = gest1_class.select("select BAG_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + Created_By_Tb_I_G1.ToString()
                                             + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // New balance is the stored BAG_F_Kh plus J_G1 from dtOld_Gest row 0. For
                        // example, 250 + 750 gives 1000, stored both in the form field and on the
                        // class. An empty dtOld_Gest throws here, before any write.
                        Mablagh_Bagimande_Factor = double.Parse(dtSearch.Rows[0]["BAG_F_Kh"].ToString()) + double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                        factor_Kharid_class._BAG_F_Kh = double.Parse(dtSearch.Rows[0]["BAG_F_Kh"].ToString()) + double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                        factor_Kharid_class._ID_tbl_F_Kh = Created_By_Tb_I_G1;

                        // Three updates follow in order: the balance, then the link to the plan,
                        // then the last-update stamp. Any false result throws, so none of them
                        // stays without the others.
                        if (!factor_Kharid_class.Update_BAG_F_Kh_Taransaction())
                            throw new Exception();


                        // Setting _ID_tbl_G1 to 0 detaches the invoice from the tbl_G1 row that is
                        // about to be deleted.
                        factor_Kharid_class._ID_tbl_G1 = 0;
                        factor_Kharid_class._ID_tbl_F_Kh = Created_By_Tb_I_G1;
                        if (!factor_Kharid_class.Update_ID_tbl_G1_Taransaction())
                            throw new Exception();


                        // The date is stored as the Shamsi string from
                        // Tarikh_Shamsi.miladi_to_shamsi, and the time as 24-hour HH:mm:ss.
                        factor_Kharid_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        factor_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        factor_Kharid_class._ID_tbl_F_Kh = Created_By_Tb_I_G1;
                        if (!factor_Kharid_class.Update_LastUp_Taransaction())
                            throw new Exception();

                    }

                    else if (Created_By_Tb_N_G1 == "tbl_BB")
                    {
                        // Same three-step pattern as above, for tbl_BB and its column BAG_BB.
                        dtSearch = gest1_class.select("select BAG_BB from tbl_BB where ID_tbl_BB=" + Created_By_Tb_I_G1.ToString()
                                            + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // The balance is BAG_BB plus the plan amount J_G1, so the deleted plan's
                        // amount returns to this record.
                        Mablagh_Bagimande_Factor = double.Parse(dtSearch.Rows[0]["BAG_BB"].ToString()) + double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                        factor_Bargasht_AZ_Kharid_class._BAG_BB = double.Parse(dtSearch.Rows[0]["BAG_BB"].ToString()) + double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Created_By_Tb_I_G1;

                        if (!factor_Bargasht_AZ_Kharid_class.Update_BAG_BB_Taransaction())
                            throw new Exception();


                        factor_Bargasht_AZ_Kharid_class._ID_tbl_G1 = 0;
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Created_By_Tb_I_G1;
                        if (!factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_G1_Taransaction())
                            throw new Exception();


                        factor_Bargasht_AZ_Kharid_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Created_By_Tb_I_G1;
                        if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction())
                            throw new Exception();

                    }

                    // This starts a separate if rather than an else-if. The name checks still keep
                    // it from running together with the two branches above.
                    if (Created_By_Tb_N_G1 == "tbl_FF")
                    {
                        dtSearch = gest1_class.select("select BG_F from tbl_FF where ID_tbl_FF=" + Created_By_Tb_I_G1.ToString()
                                            + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // The balance is BG_F plus J_G1, computed and saved the same way as for
                        // tbl_F_Kh.
                        Mablagh_Bagimande_Factor = double.Parse(dtSearch.Rows[0]["BG_F"].ToString()) + double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                        factor_Forosh_class._BG_F = double.Parse(dtSearch.Rows[0]["BG_F"].ToString()) + double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                        factor_Forosh_class._ID_tbl_FF = Created_By_Tb_I_G1;

                        if (!factor_Forosh_class.Update_BG_F_Taransaction())
                            throw new Exception();


                        factor_Forosh_class._ID_tbl_G1 = 0;
                        factor_Forosh_class._ID_tbl_FF = Created_By_Tb_I_G1;
                        if (!factor_Forosh_class.Update_ID_tbl_G1_Taransaction())
                            throw new Exception();


                        factor_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        factor_Forosh_class._ID_tbl_FF = Created_By_Tb_I_G1;
                        if (!factor_Forosh_class.Update_LastUp_Taransaction())
                            throw new Exception();

                    }


                    else if (Created_By_Tb_N_G1 == "tbl_FBB")
                    {
                        // Same pattern for tbl_FBB, using column BG_FBB.
                        dtSearch = gest1_class.select("select BG_FBB from tbl_FBB where ID_tbl_FBB=" + Created_By_Tb_I_G1.ToString()
                                            + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        Mablagh_Bagimande_Factor = double.Parse(dtSearch.Rows[0]["BG_FBB"].ToString()) + double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                        factor_Bargasht_AZ_Forosh_class._BG_FBB = double.Parse(dtSearch.Rows[0]["BG_FBB"].ToString()) + double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                        factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Created_By_Tb_I_G1;

                        if (!factor_Bargasht_AZ_Forosh_class.Update_BG_FBB_Taransaction())
                            throw new Exception();


                        factor_Bargasht_AZ_Forosh_class._ID_tbl_G1 = 0;
                        factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Created_By_Tb_I_G1;
                        if (!factor_Bargasht_AZ_Forosh_class.Update_ID_tbl_G1_Taransaction())
                            throw new Exception();


                        factor_Bargasht_AZ_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        factor_Bargasht_AZ_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Created_By_Tb_I_G1;
                        if (!factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction())
                            throw new Exception();
                    }



                    // The tbl_G2 rows are deleted by their ID_tbl_G1 before the tbl_G1 header
                    // itself, so child rows go first.
                    gest2_class._ID_tbl_G1 = ID_tbl_G11;
                    if (!gest2_class.Delete_By_ID_tbl_G1_Taransaction())
                        throw new Exception();

                    gest1_class._ID_tbl_G1 = ID_tbl_G11;
                    if (!gest1_class.Delete_Taransaction())
                        throw new Exception();


                    // The log text is built from the controls' current text, one field per line,
                    // starting from an empty string so no earlier description is carried over.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف قسط*" + System.Environment.NewLine;
                    log_class._Log_Description += "شماره قسط : " + txtN_G.Text + System.Environment.NewLine;
                    log_class._Log_Description += "طرفحساب : " + cmbTaraf_Hesab.Text + System.Environment.NewLine;
                    log_class._Log_Description += "نوع قسط : " + cmbType.Text + System.Environment.NewLine;
                    log_class._Log_Description += "مبلغ قسط : " + txtMablagh.Text + System.Environment.NewLine;
                    log_class._Form_Name = "فرم ثبت قسط";

                    // A failed log insert throws before Commit, so the catch rolls back the
                    // balance updates and deletes as well.
                    if (!log_class.insert1())
                        throw new Exception();

                    // After committing, the transaction is disposed and set to null so later code
                    // and the catch block's null check see no open transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    // Clears the form so the deleted plan's values no longer show.
                    Clear_TextBoxes();
                    LState.Text = "اقساط حذف گردید.";
                }
            }
            catch (Exception ex)
            {
                // An exception from a false result carries only the default exception message,
                // which is what the box shows.
                LState.Text = "حذف با خطا مواجه گردید.";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                            "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // objTrans is null when the commit already ran or nothing set it; rollback runs
                // only otherwise.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including the early returns inside the try.
                DataLayer.DataAccessLayer.con1.Close();

            }

        }

        /// <summary>
        /// Close raises frmGest_FormClosing, so the save prompt applies here too.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ModifierKeys must equal Control exactly, so Ctrl+Shift+S does not match. Each shortcut
        /// checks its button's Enabled state, so a disabled action cannot be reached by keyboard.
        /// Escape closes through the usual FormClosing path.
        /// </summary>
        private void frmGest_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
                btnSave_Click(null, null);

            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDaryaft_Gest.Enabled == true)
                btnDaryaft_Gest_Click(null, null);

            else if (e.KeyCode == Keys.F4 && btnDel.Enabled == true)
                btnDel_Click(null, null);

            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Disposes and clears the two shared tables only when they hold rows.
        /// </summary>
        private void frmGest_FormClosed(object sender, FormClosedEventArgs e)
        {

            if (dtOld_Gest.Rows.Count > 0)
            {
                dtOld_Gest.Dispose();
                dtOld_Gest.Clear();
            }

            if (dtSearch.Rows.Count > 0)
            {
                dtSearch.Dispose();
                dtSearch.Clear();
            }
        }

        /// <summary>
        /// Before the form closes, offers to save an unsaved plan. If the user declines, writes the
        /// values in dtOld_Gest back to tbl_G1 and tbl_G2. Setting e.Cancel keeps the form open.
        /// </summary>
        private void frmGest_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                // The flag set by the delete path and by the check below lets the form close with
                // no prompt and no write-back.
                if (Close_This_Page_Without_Update == "Close_Without_Update")
                    return;

                // If the stored procedure returns any document of type Ekhtetamye for
                // GlobalVars.Global_ID_tbl_SalMaly, the form closes without prompting.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmGest");
                if (dtSearch.Rows.Count > 0)
                    return;

                // Same check for documents of type Bastan_HesabHaye_Sod_Zyany; any row found also
                // ends the handler and lets the close proceed.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmGest");
                if (dtSearch.Rows.Count > 0)
                    return;


                // Prompts only when a plan is loaded and Save_Gest still reads Not_Saved; any
                // other Save_Gest value closes without asking.
                if (ID_tbl_G11 != 0 && Save_Gest == "Not_Saved")
                {
                    // Three buttons with Farsi captions and Button3 as default; the branches below
                    // act on the DialogResult returned.
                    DialogResult dr = MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف",
                   "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    // A Cancel result calls btnSave_Click, then reads Save_Gest to see whether the
                    // save succeeded.
                    if (dr == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);

                        // Is_Saved lets the close go ahead. Not_Saved cancels it so the user can
                        // correct the form; any other value also lets it close.
                        if (Save_Gest == "Is_Saved")
                        {
                        }
                        else if (Save_Gest == "Not_Saved")
                        {
                            e.Cancel = true;
                            return;
                        }

                    }
                    else if (dr == DialogResult.Yes)
                    {
                        // A Yes result keeps the form open with nothing changed.
                        e.Cancel = true;
                        return;
                    }
                    else if (dr == DialogResult.No)
                    {

                        // A No result writes the values in dtOld_Gest back, but only when that
                        // table has rows; otherwise the form closes with the database left as is.
                        if (dtOld_Gest.Rows.Count > 0)
                        {

                            // When Chek_AllReady_Updated with dt_Old_Update returns false, the
                            // write-back is skipped and the form closes with the flag set.
                            if (!gest1_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_G11))
                            {
                                Close_This_Page_Without_Update = "Close_Without_Update";
                                return;
                            }


                            // Header fields all come from row 0 of dtOld_Gest. Each Parse throws
                            // on an empty or malformed cell, which leads to the rollback.
                            gest1_class._ID_tbl_TarafHesab = long.Parse(dtOld_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString());
                            gest1_class._ID_tbl_TarafHesab_Zamen = long.Parse(dtOld_Gest.Rows[0]["ID_tbl_TarafHesab_Zamen"].ToString());
                            gest1_class._J_G1 = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString());
                            gest1_class._Mdat_G1 = int.Parse(dtOld_Gest.Rows[0]["Mdat_G1"].ToString());
                            gest1_class._Td_G1 = int.Parse(dtOld_Gest.Rows[0]["Td_G1"].ToString());
                            gest1_class._T_Bh_G1 = dtOld_Gest.Rows[0]["T_Bh_G1"].ToString();
                            gest1_class._D_Bh_G1 = int.Parse(dtOld_Gest.Rows[0]["D_Bh_G1"].ToString());
                            gest1_class._Jar_D_G = int.Parse(dtOld_Gest.Rows[0]["Jar_D_G"].ToString());
                            gest1_class._Date_S_G1 = dtOld_Gest.Rows[0]["Date_S_G1"].ToString();
                            gest1_class._Dsc_G1 = dtOld_Gest.Rows[0]["Dsc_G1"].ToString();
                            gest1_class._ID_tbl_Users = int.Parse(dtOld_Gest.Rows[0]["ID_tbl_Users"].ToString());
                            gest1_class._Cd_Moen_DirKard = dtOld_Gest.Rows[0]["Cd_Moen_DirKard"].ToString();
                            gest1_class._Cd_Tafsl_DirKard = dtOld_Gest.Rows[0]["Cd_Tafsl_DirKard"].ToString();
                            gest1_class._Name_tbl_Hesab_DirKard = dtOld_Gest.Rows[0]["Name_tbl_Hesab_DirKard"].ToString();
                            gest1_class._ID_tbl_Hesab_DirKard = long.Parse(dtOld_Gest.Rows[0]["ID_tbl_Hesab_DirKard"].ToString());
                            gest1_class._Cd_Moen_Bahre = dtOld_Gest.Rows[0]["Cd_Moen_Bahre"].ToString();
                            gest1_class._Cd_Tafsl_Bahre = dtOld_Gest.Rows[0]["Cd_Tafsl_Bahre"].ToString();
                            gest1_class._Name_tbl_Hesab_Bahre = dtOld_Gest.Rows[0]["Name_tbl_Hesab_Bahre"].ToString();
                            gest1_class._ID_tbl_Hesab_Bahre = long.Parse(dtOld_Gest.Rows[0]["ID_tbl_Hesab_Bahre"].ToString());

                            // The header update runs before the last-update stamp and before the
                            // installment rows, all inside the same transaction.
                            gest1_class._ID_tbl_G1 = ID_tbl_G11;
                            if (!gest1_class.Update_Taransaction())
                                throw new Exception();

                            // The stamp uses the Shamsi date and HH:mm:ss time, with the user
                            // taken again from row 0.
                            gest1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_Users = int.Parse(dtOld_Gest.Rows[0]["ID_tbl_Users"].ToString());
                            if (!gest1_class.Update_LastUp_Taransaction())
                                throw new Exception();

                            // Each row of dtOld_Gest stands for one installment row in tbl_G2.
                            for (int i = 0; i < dtOld_Gest.Rows.Count; i++)
                            {
                                // Checks inside the transaction whether the installment row still
                                // exists, so deletes made during editing show up here.
                                dtSearch = gest1_class.select_Taransaction("select ID_tbl_G2 from  tbl_G2 where ID_tbl_G2="
                                    + long.Parse(dtOld_Gest.Rows[i]["ID_tbl_G2"].ToString()).ToString());

                                // An existing row is updated in place by its ID_tbl_G2.
                                if (dtSearch.Rows.Count > 0)
                                {
                                    gest2_class._Date_S_G2 = dtOld_Gest.Rows[i]["Date_S_G2"].ToString();
                                    gest2_class._M_G2 = double.Parse(dtOld_Gest.Rows[i]["M_G2"].ToString());
                                    gest2_class._M_B_G2 = double.Parse(dtOld_Gest.Rows[i]["M_B_G2"].ToString());
                                    gest2_class._M_J_G2 = double.Parse(dtOld_Gest.Rows[i]["M_J_G2"].ToString());
                                    gest2_class._M_GT_G2 = double.Parse(dtOld_Gest.Rows[i]["M_GT_G2"].ToString());
                                    gest2_class._Dirkard_G2 = int.Parse(dtOld_Gest.Rows[i]["Dirkard_G2"].ToString());
                                    gest2_class._Desc_G2 = dtOld_Gest.Rows[i]["Desc_G2"].ToString();
                                    gest2_class._Date_T_G2 = dtOld_Gest.Rows[i]["Date_T_G2"].ToString();
                                    gest2_class._State_Farsi_T_G2 = dtOld_Gest.Rows[i]["State_Farsi_T_G2"].ToString();
                                    gest2_class._State_T_G2 = Convert.ToBoolean(dtOld_Gest.Rows[i]["State_T_G2"].ToString());
                                    gest2_class._ID_tbl_D_P_A = long.Parse(dtOld_Gest.Rows[i]["ID_tbl_D_P_A"].ToString());
                                    gest2_class._ID_tbl_G2 = long.Parse(dtOld_Gest.Rows[i]["ID_tbl_G2"].ToString());

                                    if (!gest2_class.Update_Taransaction())
                                        throw new Exception();
                                }
                                else
                                {
                                    // A missing row is inserted again under ID_tbl_G11 with the
                                    // same values. It gets no _ID_tbl_G2 set here, so it does not
                                    // reuse the old key.
                                    gest2_class._Date_S_G2 = dtOld_Gest.Rows[i]["Date_S_G2"].ToString();
                                    gest2_class._M_G2 = double.Parse(dtOld_Gest.Rows[i]["M_G2"].ToString());
                                    gest2_class._M_B_G2 = double.Parse(dtOld_Gest.Rows[i]["M_B_G2"].ToString());
                                    gest2_class._M_J_G2 = double.Parse(dtOld_Gest.Rows[i]["M_J_G2"].ToString());
                                    gest2_class._M_GT_G2 = double.Parse(dtOld_Gest.Rows[i]["M_GT_G2"].ToString());
                                    gest2_class._Dirkard_G2 = int.Parse(dtOld_Gest.Rows[i]["Dirkard_G2"].ToString());
                                    gest2_class._Desc_G2 = dtOld_Gest.Rows[i]["Desc_G2"].ToString();
                                    gest2_class._Date_T_G2 = dtOld_Gest.Rows[i]["Date_T_G2"].ToString();
                                    gest2_class._State_Farsi_T_G2 = dtOld_Gest.Rows[i]["State_Farsi_T_G2"].ToString();
                                    gest2_class._State_T_G2 = Convert.ToBoolean(dtOld_Gest.Rows[i]["State_T_G2"].ToString());
                                    gest2_class._ID_tbl_G1 = ID_tbl_G11;
                                    gest2_class._ID_tbl_D_P_A = long.Parse(dtOld_Gest.Rows[i]["ID_tbl_D_P_A"].ToString());

                                    if (!gest2_class.Insert_Taransaction())
                                        throw new Exception();
                                }
                            }
                            // Commit runs only after every header and row write has succeeded.
                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                        }
                    }
                }



            }
            catch (Exception ex)
            {
                // Shows the error; the form still closes, since e.Cancel is not set on this path.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                           "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Rolls back only if a transaction is still held, then clears it the same way as
                // after a commit.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path through the handler, including the early
                // returns.
                DataLayer.DataAccessLayer.con1.Close();

            }

        }

        /// <summary>
        /// Enter moves focus from cmbType to cmbMored.
        /// </summary>
        private void cmbType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMored.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus from txtDesc to txtModat_Gest, starting the chain through the term,
        /// count, rate and penalty fields to txtDate_Start_Gest.
        /// </summary>
        private void txtDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtModat_Gest.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus from the amount field to the account selector.
        /// </summary>
        private void txtMablagh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbTaraf_Hesab.Focus();
            }
        }


        /// <summary>
        /// Enter moves from the term field to the count field.
        /// </summary>
        private void txtModat_Gest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTedad_Gest.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the count field to the rate type selector.
        /// </summary>
        private void txtTedad_Gest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbType_Bahre_Gest.Focus();
            }
        }


        /// <summary>
        /// Enter moves from the rate type selector to the rate percentage field.
        /// </summary>
        private void cmbType_Bahre_Gest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDarsad_Bahre_Gest.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the rate percentage field to the penalty field.
        /// </summary>
        private void txtDarsad_Bahre_Gest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtJarime_Gest.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the penalty field to the start date, the last field in the chain.
        /// </summary>
        private void txtJarime_Gest_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDate_Start_Gest.Focus();
            }
        }

        private void Printt(int indexx)
        {
        }

        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

    }
}
