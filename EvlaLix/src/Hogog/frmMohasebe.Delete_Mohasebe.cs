/*
 * Deletes one saved monthly payroll calculation and the rows that depend on it, then resets the
 * form so a new calculation can be made. btnDel_Mohasebe_Click first runs a chain of checks and a
 * confirmation prompt, and any failed check returns with nothing changed: the fiscal year must not
 * be closed, the profit-and-loss accounts must not be closed, the record must still exist, no
 * accounting document may be linked, and no later leave reserve may exist for anyone in dtOld.
 * Delete_Mohasebe_Hogog runs almost the same delete chain for a given ID, but without the checks,
 * the prompt, the log entry or the success message. Both methods share the form fields dtSearch, i
 * and ID_tbl_Moh_Hog1 and the static DataAccessLayer.objTrans and con1. Each step signals failure
 * by returning false, and the code turns that into an exception so the catch can roll back
 * objTrans.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using DorlaRex;

using FarsiMessageBox;

using DataLayer;

using System.Linq;


using static ClassLayer.GlobalVars;

namespace EvlaLix.Hogog
{
    public partial class frmMohasebe : Form
    {
        /// <summary>
        /// Deletes the calculation loaded in ID_tbl_Moh_Hog1. Every check runs before the first
        /// delete call, so a refusal never leaves partial changes behind.
        /// </summary>
        private void btnDel_Mohasebe_Click(object sender, EventArgs e)
        {
            try
            {
                // Zero or a negative value means no calculation is loaded. Returning here still
                // runs the finally block, which closes con1.
                if (ID_tbl_Moh_Hog1 <= 0)
                {
                    return;
                }

                // Looks up documents of type Ekhtetamye in the current fiscal year
                // (Global_ID_tbl_SalMaly). If any row is found, the tools are disabled and the
                // closed-year warning is shown.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly,
                "AND(Type_ES1=N'Ekhtetamye')", "Mohasebe");

                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!هشدار", "تایید",
                    "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Does the same lookup for Bastan_HesabHaye_Sod_Zyany documents. Any such document
                // also blocks the delete.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly,
                "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "Mohasebe");

                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!هشدار", "تایید",
                    "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                // Builds the confirmation text from the month name and the calculation number
                // shown in txtN_Moh.
                Eror_Str = " محاسبه حقوق ماه " + Current_Text_Mah + Environment.NewLine;
                Eror_Str += " به شماره " + txtN_Moh.Text + Environment.NewLine;
                Eror_Str += "حذف می شود، آیا مطمئن هستید" + Environment.NewLine;

                DialogResult R = FarsiMessageBox.MsgBox.ShowMessage(0, Eror_Str, "پرســـش", "خیر", "بله", "انصراف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                // A Yes result returns with nothing deleted. Any other result goes on to the
                // deletion.
                if (R == DialogResult.Yes)
                {
                    return;
                }

                // Reads the row again because it may have been removed or changed since the form
                // loaded it. No row means another user deleted it.
                dtSearch = S1_Class.select("select ID_tbl_S1 from tbl_Moh_Hog where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1);

                if (dtSearch.Rows.Count <= 0)
                {
                    Change_Enable_Tools(false);
                    Eror_Str = " محاسبه حقوق ماه " + Current_Text_Mah + Environment.NewLine;
                    Eror_Str += " به شماره " + txtN_Moh.Text + Environment.NewLine;
                    Eror_Str += "توسط کاربر دیگری حذف شده است" + Environment.NewLine;
                    FarsiMessageBox.MsgBox.ShowMessage(0, Eror_Str, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // A linked accounting document blocks the delete: an ID_tbl_S1 of 0 passes, while
                // 17 stops here. A null column becomes an empty string, and long.Parse then throws
                // a FormatException that the catch displays.
                if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                {
                    this.Cursor = Cursors.Default;
                    Eror_Str = " امکان حذف محاسبه حقوق برای ماه " + Current_Text_Mah + Environment.NewLine;
                    Eror_Str += " به شماره " + txtN_Moh.Text + " وجود ندارد " + Environment.NewLine;
                    Eror_Str += "سند حسابداری برای این محاسبه حقوق به ثبت رسیده است" + Environment.NewLine;
                    FarsiMessageBox.MsgBox.ShowMessage(0, Eror_Str, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // For each person row in dtOld, searches for a leave reserve in this fiscal year
                // from the current month onward. With Current_Index_Mah = 5, reserves in months 5,
                // 6 and later all block the delete. The first match stops the whole operation.
                for (i = 0; i < dtOld.Rows.Count; i++)
                {
                    dtSearch = S1_Class.select(@"select N_Zkh_Morkhs from tbl_Zkh_Morkhs 
                                        inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Zkh_Morkhs.ID_tbl_Zkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Zkh_Morkhs'
                                        where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " and Mh>=" + Current_Index_Mah + " and ID_tbl_TarafHesab=" + dtOld.Rows[i]["ID_tbl_TarafHesab"]);

                    if (dtSearch.Rows.Count > 0)
                    {
                        string Str = " دخیره مرخصی به شماره " + dtSearch.Rows[0]["N_Zkh_Morkhs"].ToString() + Environment.NewLine;
                        Str += " برای ماه های بعدی " + Environment.NewLine;
                        Str += " برای پرسنل " + dtOld.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine;
                        Str += ".امکان حذف محاسبه حقوق، پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, Str, "!خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }

                // From here on, each step is a _Taransaction call whose false result is turned
                // into an exception, so the catch can roll back the earlier steps through
                // objTrans. Attached files registered under type tbl_Moh_Hog are removed first.
                files_F_class._ID_tbl_F = ID_tbl_Moh_Hog1;
                files_F_class._Type_tbl_F = "tbl_Moh_Hog";
                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                {
                    throw new Exception();
                }

                // Removes the rows of the three child classes keyed by ID_tbl_Moh_Hog before the
                // main row.
                Aglm_Moh_Hog_Mal_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                if (!Aglm_Moh_Hog_Mal_Class.Delete_Taransaction())
                {
                    throw new Exception();
                }

                Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                if (!Mbg_Mzy_Kos_In_MohHog_Class.Delete_Taransaction())
                {
                    throw new Exception();
                }

                Aglm_Moh_Hog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                if (!Aglm_Moh_Hog_Class.Delete_Taransaction())
                {
                    throw new Exception();
                }

                // Reads the settlement links inside the transaction before the main row is
                // deleted. For each link, the matching advance row gets _Is_Tasviye set to false,
                // and then the link row itself is deleted.
                dtSearch = S1_Class.select_Taransaction(@"select ID_tbl_Aglm_Ms,ID_tbl_Moh_Hog,ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog from tbl_Aglm_Tasviye_Ms_In_Moh_Hog 
                                                 where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1);

                for (i = 0; i < dtSearch.Rows.Count; i++)
                {
                    Aglm_Mosaede_Class._ID_tbl_Aglm_Ms = long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_Ms"].ToString());
                    Aglm_Mosaede_Class._Is_Tasviye = false;
                    if (!Aglm_Mosaede_Class.Update_Is_Tasviye_Taransaction())
                    {
                        throw new Exception();
                    }

                    Aglm_Tasviye_Ms_In_Moh_Hog_Class._ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog =
                    long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog"].ToString());

                    if (!Aglm_Tasviye_Ms_In_Moh_Hog_Class.Delete_Taransaction())
                    {
                        throw new Exception();
                    }
                }

                // The main calculation row is deleted last, after every dependent row found by its
                // ID has been handled.
                Mohsbe_Hog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                if (!Mohsbe_Hog_Class.Delete_Taransaction())
                {
                    throw new Exception();
                }

                // Writes the log entry as part of the same sequence, so a failed insert rolls back
                // the whole deletion.
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف محاسبه حقوق*" + Environment.NewLine;
                log_class._Log_Description += "ماه : " + Current_Text_Mah + Environment.NewLine;
                log_class._Form_Name = "فرم حقوق";
                if (!log_class.insert1())
                {
                    throw new Exception();
                }

                // Commit is reached only after every step above returned true. Setting objTrans to
                // null after Dispose lets the null checks in both catch blocks and in
                // Delete_Mohasebe_Hogog see that no transaction is open.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                // Clearing the ID makes a second click return at the first guard.
                // create_Number_Mohasebe then runs with no calculation loaded.
                ID_tbl_Moh_Hog1 = 0;

                create_Number_Mohasebe();

                // Puts the form back into the state for starting a new calculation: month, search,
                // grid and the calculate button are enabled, and the delete and document buttons
                // are disabled.
                Change_Enable_Tools(false);
                this.txtDt.Enabled = true;
                Group_Mah.Enabled = true;
                Group_Search.Enabled = true;
                dg.Enabled = true;
                btnMohasebe.Enabled = true;
                btnDel_Mohasebe.Enabled = false;
                btnSabt_Sanad.Enabled = false;
                btnDel_Sanad.Enabled = false;
                btnView_Sanad.Enabled = false;
                chkKsr_Mos.Enabled = true;
                chkSelect_TarafHesab.Enabled = true;

                FarsiMessageBox.MsgBox.ShowMessage(0, ".محاسبه حقوق با موفقیت حذف گردید", "حذف", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                this.Cursor = Cursors.Default;
            }
            catch (Exception E)
            {
                // Any exception, including those thrown for a false step result, is shown to the
                // user. The transaction is rolled back only if one is still held.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, E.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including the early returns before any delete.
                DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Deletes the calculation with the given ID without checks or confirmation. On success it
        /// resets the form the same way as the button handler, but shows no message and writes no
        /// log.
        /// </summary>
        private void Delete_Mohasebe_Hogog(long ID)
        {
            try
            {
                // Rolls back any transaction left open before the delete steps begin. Work that
                // was pending in it is lost.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

                // The rows deleted here match the button handler, but this class's rows go before
                // the attached files instead of after them.
                Aglm_Moh_Hog_Mal_Class._ID_tbl_Moh_Hog = ID;
                if (!Aglm_Moh_Hog_Mal_Class.Delete_Taransaction())
                {
                    throw new Exception();
                }


                files_F_class._ID_tbl_F = ID;
                files_F_class._Type_tbl_F = "tbl_Moh_Hog";
                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                {
                    throw new Exception();
                }

                Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl_Moh_Hog = ID;
                if (!Mbg_Mzy_Kos_In_MohHog_Class.Delete_Taransaction())
                {
                    throw new Exception();
                }

                Aglm_Moh_Hog_Class._ID_tbl_Moh_Hog = ID;
                if (!Aglm_Moh_Hog_Class.Delete_Taransaction())
                {
                    throw new Exception();
                }


                // As in the button handler, each settlement link first sets its advance row's
                // _Is_Tasviye to false and then is deleted.
                dtSearch = S1_Class.select_Taransaction(@"select ID_tbl_Aglm_Ms,ID_tbl_Moh_Hog,ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog from tbl_Aglm_Tasviye_Ms_In_Moh_Hog 
                                                 where ID_tbl_Moh_Hog=" + ID);

                for (i = 0; i < dtSearch.Rows.Count; i++)
                {
                    Aglm_Mosaede_Class._ID_tbl_Aglm_Ms = long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_Ms"].ToString());
                    Aglm_Mosaede_Class._Is_Tasviye = false;
                    if (!Aglm_Mosaede_Class.Update_Is_Tasviye_Taransaction())
                    {
                        throw new Exception();
                    }

                    Aglm_Tasviye_Ms_In_Moh_Hog_Class._ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog =
                    long.Parse(dtSearch.Rows[i]["ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog"].ToString());
                    if (!Aglm_Tasviye_Ms_In_Moh_Hog_Class.Delete_Taransaction())
                    {
                        throw new Exception();
                    }
                }

                Mohsbe_Hog_Class._ID_tbl_Moh_Hog = ID;
                if (!Mohsbe_Hog_Class.Delete_Taransaction())
                {
                    throw new Exception();
                }

                // Reached only after every step returned true. objTrans is nulled so that later
                // null checks see no open transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                // Clears the loaded ID and generates a new number before the controls are
                // re-enabled.
                ID_tbl_Moh_Hog1 = 0;

                create_Number_Mohasebe();

                Change_Enable_Tools(false);
                this.txtDt.Enabled = true;
                Group_Mah.Enabled = true;
                Group_Search.Enabled = true;
                dg.Enabled = true;
                btnMohasebe.Enabled = true;
                btnDel_Mohasebe.Enabled = false;
                btnSabt_Sanad.Enabled = false;
                btnDel_Sanad.Enabled = false;
                btnView_Sanad.Enabled = false;
                chkKsr_Mos.Enabled = true;
                chkSelect_TarafHesab.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            catch (Exception E1)
            {
                // Shows the error and rolls back objTrans if it is still set. The form controls
                // keep whatever state they had before the failure.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, E1.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closes the shared connection on both success and failure.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
