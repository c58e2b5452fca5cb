/*
 * Handles the delete, view-document, close, grid-editing, shortcut-key and month-selection events
 * of a form that records a monthly amount per person (its messages call it a leave reserve)
 * together with a linked accounting document. Deletion runs a chain of guards (fiscal-year closing
 * documents, a permanent document, reserves or buyouts in later months). It then removes the
 * reserve, its item rows, and the document's lines, files and header, writes a log entry, and
 * commits everything on the shared DataAccessLayer.objTrans. Editing any grid cell recomputes
 * every row: remaining hours become a days:hours:minutes string, the entered days:hours:minutes
 * amount becomes hours and days, and the amount is hours times the hourly rate. The month radio
 * buttons set Current_Index_Mah, which the delete guards compare with the Mh column, and reload
 * the list.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data.OleDb;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Hogog;
using DataLayer;

namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : Form
    {
        /// <summary>
        /// Deletes the currently loaded reserve and its accounting document. Each failed guard
        /// returns early and leaves the data untouched. Most guards also call
        /// Change_Enable_Tools(false) and re-enable btnView_Sanad so the record can still be
        /// inspected, but the later-month guards return without changing the tool state.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // An ID_tbl_Zkh_Morkhs1 of zero or less means no saved reserve is loaded, so there
                // is nothing to delete.
                if (this.ID_tbl_Zkh_Morkhs1 <= 0)
                    return;

                var _result = FarsiMessageBox.MsgBox.ShowMessage(0, "دخیره مرخصی حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // The deletion continues only when the dialog returns DialogResult.No; any other
                // result falls through to the finally block, which still closes con1.
                if (_result == DialogResult.No)
                {

                    // When Chek_AllReady_Updated returns false for dt_Old_Update and this ID, the
                    // form is locked into view-only mode and nothing is deleted.
                    if (!Zkh_Morkhs_Class.Chek_AllReady_Updated(dt_Old_Update, this.ID_tbl_Zkh_Morkhs1))
                    {
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }
                    //بررسی بسته بودن ساز کار
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", this.Name);
                    // Any document of type Ekhtetamye in the current fiscal year
                    // (Global_ID_tbl_SalMaly) causes the delete to be refused with the
                    // fiscal-year-closed message.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }


                    //بررسی بسته بودن سود و زیان
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", this.Name);
                    // Same check for a document of type Bastan_HesabHaye_Sod_Zyany; its presence
                    // refuses the delete with the profit-and-loss-closed message.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }

                    //بازیابی قطعی یا پیش نویس
                    {
                        // Loads the header of the linked document Variable_ID_tbl_S1. The code
                        // reads Rows[0] directly, so an empty result raises an exception that the
                        // catch block shows as a message.
                        dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", this.Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", this.Name);
                        // Only a document whose Vazyat_S1 is "دائم" is refused here; any other
                        // status lets deletion continue.
                        if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سند دخیره مرخصی انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            Change_Enable_Tools(false);
                            btnView_Sanad.Enabled = true;
                            return;
                        }
                    }

                    // Checks every person row in dtOld against later months. The first conflict
                    // found shows that person's name and the conflicting number and stops the
                    // whole delete, so no row is removed.
                    for (i = 0; i < dtOld.Rows.Count; i++)
                    {
                        // Reserves count only for months strictly after Current_Index_Mah. For
                        // example, with month 5 selected, a reserve in month 6 blocks deletion but
                        // one in month 5 does not.
                        dtSearch = this.S1_Class.select
                               (@"select N_Zkh_Morkhs from tbl_Zkh_Morkhs 
            inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Zkh_Morkhs.ID_tbl_Zkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Zkh_Morkhs'
            where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                + " and Mh>" + this.Current_Index_Mah.ToString() + " and ID_tbl_TarafHesab=" + dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            String Matn = " دخیره مرخصی به شماره " + dtSearch.Rows[0]["N_Zkh_Morkhs"].ToString() + System.Environment.NewLine;
                            Matn += " برای ماه های بعدی " + System.Environment.NewLine;
                            Matn += " برای پرسنل " + dtOld.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + System.Environment.NewLine;
                            Matn += ".امکان حذف ذخیره مرخصی، پرسنل برای ماه جاری وجود ندارد" + System.Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Matn, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        
                        // Buyouts use Mh >= Current_Index_Mah, so a buyout in the same month also
                        // blocks the delete, unlike the reserve check above.
                        dtSearch = this.S1_Class.select
                               (@"select N_Bazkh_Morkhs from tbl_Bazkh_Morkhs 
            inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Bazkh_Morkhs.ID_tbl_Bazkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Bazkh_Morkhs'
            where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                + " and Mh>=" + this.Current_Index_Mah.ToString() + " and tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab=" + dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            String Matn = " باز خرید مرخصی به شماره " + dtSearch.Rows[0]["N_Bazkh_Morkhs"].ToString() + System.Environment.NewLine;
                            Matn += " برای ماه های بعدی " + System.Environment.NewLine;
                            Matn += " برای پرسنل " + dtOld.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + System.Environment.NewLine;
                            Matn += ".امکان حذف ذخیره مرخصی، پرسنل برای ماه جاری وجود ندارد" + System.Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Matn, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }

                    // Item rows are addressed by the pair (ID_tbl_F, Type_tbl_F). The type string
                    // matches the one the reserve query above joins on, and it is what separates
                    // reserve rows from buyout rows that carry the same ID_tbl_F.
                    this.Aglm_Zkh_Class._ID_tbl_F = this.ID_tbl_Zkh_Morkhs1;
                    this.Aglm_Zkh_Class._Type_tbl_F = "tbl_Zkh_Morkhs";
                    if (!this.Aglm_Zkh_Class.Delete_BY_ID_tbl_Type_Taransaction())
                        throw new Exception();

                    // Each delete returns false on failure, which is turned into an exception; the
                    // catch block then rolls back DataAccessLayer.objTrans. Rows keyed to a record
                    // are removed before the record itself.
                    this.Zkh_Morkhs_Class._ID_tbl_Zkh_Morkhs = this.ID_tbl_Zkh_Morkhs1;
                    if (!this.Zkh_Morkhs_Class.Delete_Taransaction())
                        throw new Exception();



                    // Removes the document's lines and then its attached files (type "tbl_S1")
                    // before the header, all keyed by Variable_ID_tbl_S1.
                    this.s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                    if (!this.s2_class.Delete_By_ID_tbl_S1_Taransaction())
                        throw new Exception();
                    this.files_S1_Class._ID_tbl = this.Variable_ID_tbl_S1;
                    this.files_S1_Class._Typ_Tbl = "tbl_S1";
                    if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                        throw new Exception();
                    this.S1_Class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                    if (!this.S1_Class.Delete_Taransaction())
                        throw new Exception();

                    // The log entry belongs to the same unit of work: if insert1 fails, the
                    // exception rolls back all the deletes above.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف دخیره مرخصی*" + System.Environment.NewLine;
                    log_class._Log_Description += "شماره دخیره مرخصی: " + this.txtN_Zkh_Morkhs.Text + System.Environment.NewLine;
                    log_class._Form_Name = "فرم دخیره مرخصی";
                    if (!log_class.insert1())
                        throw new Exception();

                    // Commit makes all the deletions and the log entry permanent together.
                    // objTrans is then disposed and set to null, so the catch block and later code
                    // see no open transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دخیره مرخصی با موفقیت حذف گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // Resets the form to new-entry state: a fresh number, an empty grid, Save on
                    // and Delete off, and both IDs at zero. The zero IDs also turn the
                    // view-document handler into a no-op and stop the closing prompt.
                    create_Number();
                    this.dg.Rows.Clear();
                    dg.DataSource = null;
                    Change_Enable_Tools(true);
                    this.Variable_ID_tbl_S1 = 0;
                    this.ID_tbl_Zkh_Morkhs1 = 0;
                    btnSave.Enabled = true;
                    btnDel.Enabled = false;
                    this.is_Save_Final = false;
                }
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Rolls back only if a transaction is still open. After a successful commit
                // objTrans is null, so an exception raised during the success message or the reset
                // rolls nothing back.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                }
            }
            finally
            {
                // Runs on every path, including the early returns, so the shared connection con1
                // is closed after each delete attempt.
                DataAccessLayer.con1.Close();
            }
        }

        private void btnView_Sanad_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the linked accounting document modally only when one is loaded; errors
                // from building that form are shown as a message rather than propagated.
                if (this.Variable_ID_tbl_S1 > 0)
                    new Amaliyat_Maly.frmSanad(this.Variable_ID_tbl_S1, this.Name, "").ShowDialog();
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closing goes through frmZakhire_Morakhasi_FormClosing, which may ask for
            // confirmation.
            this.Close();
        }
        
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Runs on every formatting pass, so column 0 is rewritten each time with the row's
                // 1-based position.
                dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                //قسمت مقدار ذخیره مرخصی
                
                if (e.ColumnIndex == dg["Mbg", e.RowIndex].ColumnIndex)
                {
                    // Shows Mbg with group separators and no decimals, e.g. 1950000.4 becomes
                    // "1,950,000"; null or empty values are left as they are.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception)
            {
                // A value that fails to parse, or any other error here, resets the Mbg cell itself
                // to "0".
                dg["Mbg", e.RowIndex].Value = "0";
            }
        }

        /// <summary>
        /// Recomputes every row, not only the edited cell, after any edit. The first invalid entry
        /// stops the loop with a message, leaving later rows as they were.
        /// </summary>
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                
                Cursor = Cursors.WaitCursor;
                
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // A zero in any of the ID, hours-per-day or remaining-hours columns resets the
                    // row's entered amount, days, hours and Mbg to zero.
                    if (dg["ID_tbl_Sdr_Hkm", i].Value.ToString() == "0" ||
                    dg["ID_tbl_Hkm", i].Value.ToString() == "0" ||
                    dg["ID_tbl_VSzman", i].Value.ToString() == "0" ||
                    dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString() == "0" ||
                    dg["Ted_Mande_Morks_Sat", i].Value.ToString() == "0")
                    {
                        dg["Ted_Morks_Str", i].Value = "000:00:00";
                        dg["Ted_Morks_Rz", i].Value = "0";
                        dg["Ted_Morks_Sat", i].Value = "0";
                        dg["Mbg", i].Value = "0";
                    }
                    // Rows with zero hours per full day are skipped, since that value is the
                    // divisor below.
                    if (dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString() == "0")
                        continue;

                    // Remaining days = remaining hours / hours per full day. The remaining hours
                    // may use '/' as the decimal mark, which is turned into '.' and parsed
                    // invariantly; e.g. "8/5" hours at 8 hours per day gives 1.0625 days.
                    Tempp = double.Parse(dg["Ted_Mande_Morks_Sat", i].Value.ToString().Replace('/', '.'),System.Globalization.CultureInfo.InvariantCulture);
                    Tempp /= double.Parse(dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString());
                    // The quotient is written in the current culture and any '.' is replaced by
                    // '/', so splitting on '/' separates whole days from the fraction whether the
                    // culture writes '.' or '/'.
                    a = Tempp.ToString().Replace(".", "/");
                    arr = a.Split('/');
                    if (arr.Length == 0)
                    {
                        dg["Ted_Mande_Morks_Str", i].Value = "000:00:00";
                    }
                    // Whole-day result: days are padded to three digits (0 → "000", 6 → "006", 12
                    // → "012") with zero hours and minutes. For example, 48 hours at 8 per day
                    // gives "006:00:00".
                    if (arr.Length == 1) // وقتی نیازی به تبدیل ساعت به دقیقه نباشد
                    {
                        aa = arr[0];
                        if (int.Parse(arr[0]) == 0)
                            aa = "000";
                        if (int.Parse(arr[0]) < 10 && int.Parse(arr[0]) > 0)
                            aa = "00" + arr[0];
                        if (int.Parse(arr[0]) >= 10)
                            aa = "0" + arr[0];
                        
                        aa += ":00:00";
                        dg["Ted_Mande_Morks_Str", i].Value = aa;
                    }
                    // Fractional result: days are padded as above, the fraction times hours per
                    // day gives hours, and that value's own fraction times 60 gives minutes.
                    if (arr.Length == 2) // وقتی نیاز به تبدیل ساعت به دقیقه داشته باشد
                    {
                        aa = arr[0];
                        if (int.Parse(arr[0]) == 0)
                            aa = "000";
                        if (int.Parse(arr[0]) < 10 && int.Parse(arr[0]) > 0)
                            aa = "00" + arr[0];
                        if (int.Parse(arr[0]) >= 10)
                            aa = "0" + arr[0];
                        
                        // Rebuilds the fractional part as "0.xxx" and parses it invariantly; e.g.
                        // arr[1] "0625" becomes 0.0625, which times 8 hours per day is 0.5 hours.
                        a = "0." + arr[1];
                        
                        Tempp = double.Parse(a, System.Globalization.CultureInfo.InvariantCulture);
                        Tempp *= double.Parse(dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString());
                        a = Tempp.ToString().Replace(".", "/");
                        arr = a.Split('/');
                        
                        if (arr.Length == 0)
                        {
                            aa += "00:00";
                        }

                        // Whole hours get one leading zero and zero minutes. For example, 0.25 day
                        // at 8 hours per day gives 2 hours, so "006" becomes "006:02:00".
                        if (arr.Length == 1) // وقتی نیازی به تبدیل ساعت به دقیقه نباشد
                        {
                            aa = aa + ":0" + arr[0] + ":00";
                        }
                        if (arr.Length == 2) // وقتی نیاز به تبدیل ساعت به دقیقه داشته باشد
                        {
                            // Hours are padded to two digits, then the fractional hours times 60,
                            // rounded, become minutes. Tracing 8.5 hours at 8 per day: 1.0625 days
                            // gives "001", 0.5 hours gives ":00", and 30 minutes gives
                            // "001:00:30".
                            if (int.Parse(arr[0]) == 0)
                                aa += ":00";
                            if (int.Parse(arr[0]) < 10 && int.Parse(arr[0]) > 0)
                                aa = aa + ":0" + arr[0];
                            if (int.Parse(arr[0]) >=10)
                                aa = aa + ":" + arr[0];
                            
                            a = "0." + arr[1];
                            
                            Tempp = double.Parse(a, System.Globalization.CultureInfo.InvariantCulture);
                            
                            Tempp *= 60;
                            Tempp = Math.Round(Tempp);
                            if (Tempp == 0)
                                aa += ":00";
                            else
                                aa = aa + ":" + Math.Round(Tempp).ToString();
                           
                            
                        }
                        dg["Ted_Mande_Morks_Str", i].Value = aa;


                    }
                    //بررسی صحت ورودی
                    Flag_IS_Zeroo_Field = false;
                    Flag_IS_Not_Zeroo_Field = false;
                    // Inspects the entered amount in Ted_Morks_Str character by character; a mix
                    // of blank and non-blank characters marks a partly filled value.
                    charr = dg["Ted_Morks_Str", i].Value.ToString().ToCharArray();
                    for (kk = 0; kk < charr.Length; kk++)
                    {
                        if (charr[kk].ToString().Trim() == string.Empty)
                            Flag_IS_Zeroo_Field = true;
                        else
                            Flag_IS_Not_Zeroo_Field = true;
                    }
                    // A partly filled value, or one shorter than the nine characters of
                    // "000:00:00", resets the row to zero, shows a warning with the 1-based row
                    // number and stops processing.
                    if ((Flag_IS_Zeroo_Field && Flag_IS_Not_Zeroo_Field) || charr.Length < 9)
                    {
                        dg["Ted_Morks_Str", i].Value = "000:00:00";
                        dg["Ted_Morks_Rz", i].Value = "0";
                        dg["Ted_Morks_Sat", i].Value = "0";
                        dg["Mbg", i].Value = "0";
                        Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت مقدار ذخیره مرخصی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // The entered value is days:hours:minutes. It is rejected when the hours part
                    // is blank, the days exceed 30, or the hours or minutes exceed 59.
                    if (Flag_IS_Not_Zeroo_Field)
                    {
                        arr = dg["Ted_Morks_Str", i].Value.ToString().Split(':');
                        if (arr.Length > 2)
                        {
                            if ((arr[1].Trim() == "") || (int.Parse(arr[0]) > 30) || (int.Parse(arr[1]) > 59) || (int.Parse(arr[2]) > 59))
                            {
                                dg["Ted_Morks_Str", i].Value = "000:00:00";
                                dg["Ted_Morks_Rz", i].Value = "0";
                                dg["Ted_Morks_Sat", i].Value = "0";
                                dg["Mbg", i].Value = "0";
                                Cursor = Cursors.Default;
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت مقدار ذخیره مرخصی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                    }
                    //حساب کردن مقدار کل ساعت های مرخصی
                    Tempp = double.Parse(arr[0]) * double.Parse(dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString());
                    // Total hours = days × hours per day + hours + minutes / 60. For example,
                    // "002:03:30" at 8 hours per day gives 16 + 3 + 0.5 = 19.5 hours, and
                    // Ted_Morks_Rz = 19.5 / 8 = 2.4375 days.
                    Tempp += double.Parse(arr[1].ToString());
                    d = double.Parse(arr[2].ToString()) / 60;
                    Tempp += d;
                    dg["Ted_Morks_Rz", i].Value = Tempp / double.Parse(dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString());
                    dg["Ted_Morks_Sat", i].Value = Tempp;



                    // Mbg is total hours times the hourly rate Hog_P_Sat, rounded. It is positive
                    // only when the entered hours are below the remaining hours and negative when
                    // equal or above; e.g. 19.5 hours at 100000 gives 1950000 or -1950000.
                    if (Tempp < double.Parse(dg["Ted_Mande_Morks_Sat", i].Value.ToString()))
                        dg["Mbg", i].Value = Math.Round(Tempp * double.Parse(dg["Hog_P_Sat", i].Value.ToString()));
                    else
                        dg["Mbg", i].Value = Math.Round(Tempp * double.Parse(dg["Hog_P_Sat", i].Value.ToString()) * (-1));
                }
                // Restores the cursor after the loop; each early return and the catch block do the
                // same.
                Cursor = Cursors.Default;
            }
            catch (Exception Ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

        }

        private void frmZakhire_Morakhasi_KeyDown(object sender, KeyEventArgs e)
        {
            // Each Ctrl shortcut runs a button's handler, with null sender and args, only while
            // that button is enabled. ModifierKeys must be exactly Control, so Ctrl+Shift+S does
            // nothing.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled)
                btnNew_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel.Enabled)
                btnDel_Click(null, null);
            // Escape closes the form through the same FormClosing check as the Back button.
            if (e.KeyCode == Keys.Escape)
                Close();

        }

        private void frmZakhire_Morakhasi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Confirmation is asked only while a saved reserve is loaded (ID above zero) and
            // is_Save_Final is false; with no reserve loaded the form closes without a prompt.
            if (ID_tbl_Zkh_Morkhs1 > 0 && !this.is_Save_Final)
            {
                var result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                if (result == DialogResult.Cancel)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات را ثبت مجدد کنید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    e.Cancel = true;
                }
                else if (result == DialogResult.Yes)
                    e.Cancel = true;
                else if (result == DialogResult.No)
                    e.Cancel = true;
            }
        }
        #region tarikh_mah
        //ماه ها 
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            // Each month button sets Current_Index_Mah to its month number (1–12) and reloads the
            // list. The Checked guard ignores the event raised by the button being unchecked, so
            // the list loads once per switch.
            if (this.rdo1.Checked == true)
            {
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo2.Checked == true)
            {
                Current_Index_Mah = 2;
                Current_Text_Mah = rdo2.Text;
                Call_List_TarfaHesab();
            }

        }
        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo3.Checked == true)
            {
                Current_Index_Mah = 3;
                Current_Text_Mah = rdo3.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo4.Checked == true)
            {
                Current_Index_Mah = 4;
                Current_Text_Mah = rdo4.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo5.Checked == true)
            {
                Current_Index_Mah = 5;
                Current_Text_Mah = rdo5.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo6.Checked == true)
            {
                Current_Index_Mah = 6;
                Current_Text_Mah = rdo6.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo7_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo7.Checked == true)
            {
                Current_Index_Mah = 7;
                Current_Text_Mah = rdo7.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo8_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo8.Checked == true)
            {
                Current_Index_Mah = 8;
                Current_Text_Mah = rdo8.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo9_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo9.Checked == true)
            {
                Current_Index_Mah = 9;
                Current_Text_Mah = rdo9.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo10_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo10.Checked == true)
            {
                Current_Index_Mah = 10;
                Current_Text_Mah = rdo10.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo11_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo11.Checked == true)
            {
                Current_Index_Mah = 11;
                Current_Text_Mah = rdo11.Text;
                Call_List_TarfaHesab();
            }
        }
        private void rdo12_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdo12.Checked == true)
            {
                Current_Index_Mah = 12;
                Current_Text_Mah = rdo12.Text;
                Call_List_TarfaHesab();
            }
        }
        #endregion
    }
}
