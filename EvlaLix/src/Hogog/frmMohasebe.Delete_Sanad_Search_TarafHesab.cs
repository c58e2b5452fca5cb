/*
 * Views and deletes the tbl_S1 voucher linked to the current tbl_Moh_Hog row (ID_tbl_Moh_Hog1),
 * and lists parties with recorded work (tbl_Sabt_Karkard) for the selected month. Both delete
 * paths run the same chain of *_Taransaction calls: attached files, tbl_S2 rows, the tbl_S1
 * header, then resetting the row's ID_tbl_S1 to 0. They then commit or roll back the shared
 * DataAccessLayer.objTrans and close con1 in finally. Month radio handlers set Current_Index_Mah
 * and Current_Text_Mah; Search_TarafHesab filters by the first and the delete log records the
 * second.
 */
using ClassLayer;
using DataLayer;
using EvlaLix.AmaliyatKala_Anbar;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMohasebe : Form
    {
        private void btnView_Sanad_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the voucher link of the current row within the active fiscal year; a
                // stored ID_tbl_S1 of 0 means no voucher, which is the value both delete paths
                // write back.
                dtSearch = S1_Class.select("select ID_tbl_S1 from tbl_Moh_Hog where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0)
                    if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                    {
                        // The voucher form opens modally, so the caller waits until it is closed;
                        // "frmMohasebe" is passed as the opening form's name.
                        Amaliyat_Maly.frmSanad x = new Amaliyat_Maly.frmSanad(long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()), "frmMohasebe", "");
                        x.ShowDialog();
                    }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnDel_Sanad_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-positive ID_tbl_Moh_Hog1 means no row is loaded, so nothing is queried.
                if (ID_tbl_Moh_Hog1 <= 0) return;
                // Any voucher of type Ekhtetamye in the fiscal year blocks deletion, and the
                // method returns before the confirmation is shown.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Mohasebe");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Likewise, once a Bastan_HesabHaye_Sod_Zyany voucher exists for the year,
                // deletion is refused.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "Mohasebe");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                DialogResult s1 = FarsiMessageBox.MsgBox.ShowMessage(0, "سند محاسبه حقوق حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (s1 == DialogResult.Yes) return;
                // The link is read again after the confirmation because another form may have
                // removed the voucher in the meantime; a non-positive ID_tbl_S1 is reported as
                // deleted elsewhere.
                dtSearch = S1_Class.select("select N_Moh,ID_tbl_S1 from tbl_Moh_Hog where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0 || long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " سند محاسبه حقوق به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // dtSearch is overwritten here. From now on, row 0 is the tbl_S1 row, and its
                // ID_tbl_S1 feeds the file, line, header and log steps below.
                dtSearch = S1_Class.select("select Vazyat_S1,ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A voucher whose Vazyat_S1 equals this literal is reported as permanent and is
                // not deleted.
                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "سند محاسبه حقوق دائمی شده است، امکان حذف وجد ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Cursor = Cursors.Default;
                    return;
                }

                // A local tbl_Files_S1_Class instance, typed "tbl_S1", removes the files attached
                // to this voucher; Delete_Sanad_Hogog uses the form field files_S1_class for the
                // same step.
                ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class f = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
                f._ID_tbl = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                f._Typ_Tbl = "tbl_S1";
                // Each step returns false on failure. Throwing an empty Exception sends control to
                // the catch block, which rolls back objTrans, so earlier steps in the chain are
                // undone too.
                if (!f.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();


                // Line rows (tbl_S2) are removed before the header (tbl_S1), so no line is left
                // pointing at a deleted header.
                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                S1_Class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                if (!S1_Class.Delete_Taransaction()) throw new Exception();
                // Setting _ID_tbl_S1 to 0 on the tbl_Moh_Hog row clears its voucher link;
                // btnView_Sanad then finds 0 and opens nothing.
                Mohsbe_Hog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                Mohsbe_Hog_Class._ID_tbl_S1 = 0;
                if (!Mohsbe_Hog_Class.Update_ID_tbl_S1_Taransaction()) throw new Exception();



                // The log text is built fresh, with a heading line, the month label from the
                // selected month radio (Current_Text_Mah), and the deleted ID_tbl_S1 as reference.
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف سند محاسبه حقوق*" + Environment.NewLine;
                log_class._Log_Description += "ماه : " + Current_Text_Mah + Environment.NewLine;
                log_class._Log_Description += "عطف : " + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + Environment.NewLine;
                log_class._Form_Name = "فرم حقوق";
                if (!log_class.insert1()) throw new Exception();




                // The commit comes only after every step, including the log insert, has returned
                // true. Afterwards objTrans is disposed and set to null, so the catch and later
                // callers see no open transaction.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                // With the voucher gone, only registering a voucher (btnSabt_Sanad) or deleting
                // the calculation (btnDel_Mohasebe) stays enabled. Voucher delete and view are
                // disabled, and the month, search and grid controls stay locked.
                Change_Enable_Tools(false);
                txtDt.Enabled = false;
                Group_Mah.Enabled = false;
                Group_Search.Enabled = false;
                dg.Enabled = false;
                btnMohasebe.Enabled = false;
                btnDel_Mohasebe.Enabled = true;
                btnSabt_Sanad.Enabled = true;
                btnDel_Sanad.Enabled = false;
                btnView_Sanad.Enabled = false;
                chkKsr_Mos.Enabled = false;
                chkSelect_TarafHesab.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند حسابداری حقوق با موفقیت حذف گردید", "حذف", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The null check covers failures raised before any transaction was started, such
                // as the lookups above, where there is nothing to roll back.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every exit from the try block, including the early
                // returns after the guard messages.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Deletes voucher ID together with its files, lines and header, clears the tbl_Moh_Hog
        /// link, and reverses the advance settlements tied to ID_tbl_Moh_Hog1. It shows no
        /// confirmation, runs no year-closed checks, writes no log and shows no success message.
        /// </summary>
        private void Delete_Sanad_Hogog(long ID)
        {
            try
            {
                // Any transaction still open on entry is rolled back and dropped before the
                // deletion chain starts.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                files_S1_class._ID_tbl = ID;
                files_S1_class._Typ_Tbl = "tbl_S1";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                s2_class._ID_tbl_S1 = ID;
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                S1_Class._ID_tbl_S1 = ID;
                if (!S1_Class.Delete_Taransaction()) throw new Exception();
                Mohsbe_Hog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                Mohsbe_Hog_Class._ID_tbl_S1 = 0;
                if (!Mohsbe_Hog_Class.Update_ID_tbl_S1_Taransaction()) throw new Exception();
                // Each returned row pairs an advance (ID_tbl_Aglm_Ms) with its settlement record
                // for this tbl_Moh_Hog row. The query uses select_Taransaction so it runs
                // alongside the deletes above.
                dtSearch = S1_Class.select_Taransaction(@"select ID_tbl_Aglm_Ms,ID_tbl_Moh_Hog,ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog from tbl_Aglm_Tasviye_Ms_In_Moh_Hog 
                                                 where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1.ToString());
                // The loop counter i is a form field, not a local. With no settlement rows the
                // loop is skipped and the commit follows directly.
                for (i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // The advance is first marked as not settled (Is_Tasviye false), and then the
                    // record linking it to this calculation is deleted. With two rows, two updates
                    // and two deletes run in the same transaction.
                    Aglm_Mosaede_Class._Is_Tasviye = false;
                    Aglm_Mosaede_Class._ID_tbl_Aglm_Ms = long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_Ms"].ToString());
                    if (!Aglm_Mosaede_Class.Update_Is_Tasviye_Taransaction()) throw new Exception();

                    Aglm_Tasviye_Ms_In_Moh_Hog_Class._ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog = long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog"].ToString());
                    if (!Aglm_Tasviye_Ms_In_Moh_Hog_Class.Delete_Taransaction()) throw new Exception();
                }
                // The commit is reached only if every delete and update returned true; any false
                // throws and is rolled back in the catch block.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                // The control states match those set after btnDel_Sanad_Click, and the cursor is
                // reset here because no message box follows.
                Change_Enable_Tools(false);
                txtDt.Enabled = false;
                Group_Mah.Enabled = false;
                Group_Search.Enabled = false;
                dg.Enabled = false;
                btnMohasebe.Enabled = false;
                btnDel_Mohasebe.Enabled = true;
                btnSabt_Sanad.Enabled = true;
                btnDel_Sanad.Enabled = false;
                btnView_Sanad.Enabled = false;
                chkKsr_Mos.Enabled = false;
                chkSelect_TarafHesab.Enabled = false;
                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the attachment form modally for the current tbl_Moh_Hog row, passing the
                // form name as the owner tag.
                frmPeyvast_Factor pv = new frmPeyvast_Factor(ID_tbl_Moh_Hog1, "frmMohasebe");
                pv.ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {

        }
        private void frmMohasebe_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void frmMohasebe_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks for confirmation with a three-button box whose default is the third button, and
            // sets e.Cancel according to the result.
            DialogResult msg = FarsiMessageBox.MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
            if (msg == DialogResult.Cancel)
            {
                return;
            }
            else if (msg == DialogResult.Yes)
                e.Cancel = true;
            else if (msg == DialogResult.No)
                e.Cancel = true;
            return;
        }
        /// <summary>
        /// Reloads the grid with the parties that have tbl_Sabt_Karkard records for the active
        /// fiscal year and month Current_Index_Mah. The three filter radios choose all of them,
        /// those with no matching tbl_Moh_Hog entry, or only those with one.
        /// </summary>
        private void Search_TarafHesab()
        {
            try
            {
                // While Fisrt_Page_Load is true, the radio events that call this method do
                // nothing, so no query runs until the flag is cleared.
                if (Fisrt_Page_Load) return;
                Cursor = Cursors.WaitCursor;
                if (rdoAll_TarafHesab.Checked)
                {
                    // Ksr_Mos and Select_TarafHesab come back as the constant string 'False' on
                    // every row, not as stored values.
                    dtSearch = S1_Class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,
                                                'False' as Ksr_Mos,'False' as Select_TarafHesab
		                                        from tbl_Sabt_Karkard 
		                                        inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
		                                        inner join tbl_TarafHesab on tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
		                                        where tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" and tbl_Sabt_Karkard.Mh=" + Current_Index_Mah.ToString());
                }
                // The NOT IN subquery drops parties that appear in tbl_Aglm_Moh_Hog under any
                // tbl_Moh_Hog of the same year and month.
                if (rdoNo_Mohasebe_TarafHesab.Checked)
                {
                    dtSearch = S1_Class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,
                                                'False' as Ksr_Mos,'False' as Select_TarafHesab
		                                        from tbl_Sabt_Karkard 
		                                        inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
		                                        inner join tbl_TarafHesab on tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
		                                        where tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" and tbl_Sabt_Karkard.Mh=" + Current_Index_Mah.ToString() + @" and tbl_TarafHesab.ID_tbl_TarafHesab not in
                          ( select ID_tbl_TarafHesab
					        from tbl_Moh_Hog
					        inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
					        where tbl_Moh_Hog.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString() + " )");
                }
                // This is the same query with IN, so it keeps only parties already present in a
                // tbl_Moh_Hog of that year and month. Together with the previous branch it splits
                // the result of the first branch.
                if (rdoMohasebe_TarafHesab.Checked)
                {
                    dtSearch = S1_Class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,
                                                'False' as Ksr_Mos,'False' as Select_TarafHesab
		                                        from tbl_Sabt_Karkard 
		                                        inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
		                                        inner join tbl_TarafHesab on tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
		                                        where tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" and tbl_Sabt_Karkard.Mh=" + Current_Index_Mah.ToString() + @" and tbl_TarafHesab.ID_tbl_TarafHesab in
                          ( select ID_tbl_TarafHesab
					        from tbl_Moh_Hog
					        inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
					        where tbl_Moh_Hog.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString() + " )");

                }
                // If none of the three radios is checked, dtSearch still holds the result of its
                // last use and is bound as is.
                dg.DataSource = dtSearch;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void rdoAll_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }
        private void rdoNo_Mohasebe_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }
        private void rdoMohasebe_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }
        /// <summary>
        /// Month radios map to Mh values 1 to 12. The Checked guard skips the event raised for the
        /// radio being cleared, so the month and label change only for the newly checked one.
        /// </summary>
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo1.Checked)
            {
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;
                Search_TarafHesab();
            }
        }
        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo2.Checked)
            {
                Current_Index_Mah = 2;
                Current_Text_Mah = rdo2.Text;
                Search_TarafHesab();
            }
        }
        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo3.Checked)
            {
                Current_Index_Mah = 3;
                Current_Text_Mah = rdo3.Text;
                Search_TarafHesab();
            }
        }
        private void rdo4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo4.Checked)
            {
                Current_Index_Mah = 4;
                Current_Text_Mah = rdo4.Text;
                Search_TarafHesab();
            }
        }
        private void rdo5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo5.Checked)
            {
                Current_Index_Mah = 5;
                Current_Text_Mah = rdo5.Text;
                Search_TarafHesab();
            }
        }
        private void rdo6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo6.Checked)
            {
                Current_Index_Mah = 6;
                Current_Text_Mah = rdo6.Text;
                Search_TarafHesab();
            }
        }
        private void rdo7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo7.Checked)
            {
                Current_Index_Mah = 7;
                Current_Text_Mah = rdo7.Text;
                Search_TarafHesab();
            }
        }
        private void rdo8_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo8.Checked)
            {
                Current_Index_Mah = 8;
                Current_Text_Mah = rdo8.Text;
                Search_TarafHesab();
            }
        }
        private void rdo9_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo9.Checked)
            {
                Current_Index_Mah = 9;
                Current_Text_Mah = rdo9.Text;
                Search_TarafHesab();
            }
        }
        private void rdo10_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo10.Checked)
            {
                Current_Index_Mah = 10;
                Current_Text_Mah = rdo10.Text;
                Search_TarafHesab();
            }
        }
        private void rdo11_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo11.Checked)
            {
                Current_Index_Mah = 11;
                Current_Text_Mah = rdo11.Text;
                Search_TarafHesab();
            }
        }
        private void rdo12_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo12.Checked)
            {
                Current_Index_Mah = 12;
                Current_Text_Mah = rdo12.Text;
                Search_TarafHesab();
            }
        }
        /// <summary>
        /// Writes the 1-based row number into column 0 each time a cell of the row is formatted;
        /// row index 0 shows 1, index 4 shows 5.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        /// <summary>
        /// Disposes the designer's component container only when called from Dispose(), not from
        /// the finalizer, then lets the base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
