/*
 * Validates a production-send form before it is saved: one method checks the header fields, and
 * the other checks that each raw-material row in grid dg can be covered by stock. Check_TextBoxs
 * checks the send number, quantity, date, formula and production line, then the last
 * cost-calculation and stocktaking dates, and finally hands over to Check_After_Load.
 * Check_Mnd_Kala picks one of three stock policies from dtFormol_Info: substitute, warn or block.
 * Each grid row is checked against stored balances, and the material ID chosen for each row is
 * written into Variable_ID_tbl_Kala. Both methods show a message and return false on the first
 * failure, and they turn any exception into an error message and a false result.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Factor;
using ClassLayer.Tolid;
using FarsiMessageBox;
using DorlaRex;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld : Form
    {
        /// <summary>
        /// Returns true when every grid row passes the stock policy stored in the formula info, or
        /// when the policy value matches none of the three known ones. For each row it totals the
        /// quantity of all rows that share the same material and warehouse, counting only the net
        /// change for rows that already have a tbl_F_Aglm record. That total is compared with the
        /// balance returned by Proc_Mnd_Kala. As a side effect, Variable_ID_tbl_Kala ends up
        /// holding, for each row, the material ID that row will issue.
        /// </summary>
        private bool Check_Mnd_Kala()
        {
            try
            {
                int i = 0;
                string mystr = "";
                // The array is reallocated on every call, with one slot per grid row, so stale IDs
                // from an earlier check never survive. If the method returns false part-way, the
                // slots for rows not yet reached stay 0.
                Variable_ID_tbl_Kala = new long[dg.Rows.Count];
                // Holds, for the current row i, the combined quantity of every row in the same
                // material/warehouse group. It is reset at the top of each outer iteration.
                double Tedad_tmp = 0.0;
                // Comma-separated list of ID_tbl_F_Aglm values, used only by the blocking policy
                // to ask for a balance that accounts for the records being edited.
                string fid="";
                //--------------
                dg_CellEndEdit(null, null);
                // The grid's end-edit handler has just been run with null sender and args, so any
                // values it refreshes are in place before the checks below read the grid and
                // Tedad_Radif_Str.
                if (tarikh_shamsi.Check_Date(txtDt_Send_Tld.Text) == false)
                {
                    MsgBox.ShowMessage(0,
                                                          ".تاریخ نامعتبر می باشد",
                                                          "خطا",
                                                          "تایید",
                                                          "بله",
                                                          "انصراف",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation,
                                                          MessageBoxDefaultButton.Button1,
                                                          MessageBoxOptions.RightAlign);
                    txtDt_Send_Tld.Focus();
                    txtDt_Send_Tld.SelectAll();
                    return false;
                }
                // The policy string in the first row of dtFormol_Info picks exactly one of three
                // branches. If the value matches none of them, no stock check runs and the method
                // falls through to return true.
                if (dtFormol_Info.Rows[0]["UseReplace_Alarm_Prevent_IS_Less_Mavad"].ToString() == "Replace_IS_Less_Mavad")
                {
                    //مواد در صورت ارسال کمتر استفاده شده بودن مواد با یکدیگر جایگزین خواهند شد
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // The total starts from zero for each row i, so each row is judged by the
                        // sum of its whole group, including its own quantity.
                        Tedad_tmp = 0.0;
                        // This pass is quadratic: every row j is compared with row i. Row i always
                        // matches itself, so its own quantity is always part of the total.
                        for (int j = 0; j < dg.Rows.Count; j++)
                        {
                            // In this branch, rows are grouped by substitute material and
                            // warehouse rather than by their own material, because the group total
                            // is later compared with the substitute's balance.
                            if (long.Parse(dg["ID_tbl_Kala_Replace", j].Value.ToString().Trim()) == long.Parse(dg["ID_tbl_Kala_Replace", i].Value.ToString().Trim()) && 
                                int.Parse(dg["ID_tbl_Anbar_Mavad", j].Value.ToString().Trim()) == int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString().Trim()))
                            {
                                // A positive ID_tbl_F_Aglm marks a row already saved, whose stored
                                // quantity is already out of stock, so only the change counts. For
                                // example, stored 10 and now 15 adds 5, stored 10 and now 4
                                // subtracts 6, and equal values add nothing.
                                if (long.Parse(dg["ID_tbl_F_Aglm", j].Value.ToString().Trim()) > 0)
                                {
                                    // Reads the saved quantity of that row. If no record matches,
                                    // Rows[0] throws and the catch block reports the error.
                                    dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + dg["ID_tbl_F_Aglm", j].Value.ToString().Trim());
                                    if (Tedad_Radif_Str[j] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Tedad_tmp = Tedad_tmp + Tedad_Radif_Str[j] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                                    else if (Tedad_Radif_Str[j] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Tedad_tmp = Tedad_tmp - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) + Tedad_Radif_Str[j];
                                }
                                else
                                {
                                    // A row with no saved record has not been issued yet, so its
                                    // full quantity counts toward the group total.
                                    Tedad_tmp = Tedad_tmp + Tedad_Radif_Str[j];
                                }
                            }
                        }
                        // The row issues its own material, unless its own stock up to the current
                        // date falls short of its quantity: then it issues the substitute, whose
                        // balance is queried.
                        Variable_ID_tbl_Kala[i] = long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim());
                        // This test compares the row's own quantity, not the group total, with the
                        // stock value held in the grid cell. For example, a cell of 8 and a
                        // quantity of 12 switches the row to its substitute, while 12 against 12
                        // keeps its own material.
                        if (double.Parse(dg["Mnd_Kala_Ta_Tarikh_Jary", i].Value.ToString()) < Tedad_Radif_Str[i])
                        {
                            // Builds a quoted date range from the fiscal year's start to the send
                            // date, and appends "@frmSend_Tld" when the range is passed to the
                            // procedure. The same pattern is reused throughout with different end
                            // dates.
                            xxx = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_Send_Tld.Text + "'";
                            // Asks Proc_Mnd_Kala, in "One_To_Date" mode, for the substitute's
                            // balance in the row's warehouse for the current fiscal year.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Replace", i].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_Tld");
                            // Compares the group total for the substitute with its balance as of
                            // the send date. Only when the total is larger does the negative-stock
                            // flag come into play.
                            if (Tedad_tmp > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                            {
                                // Alw_To_Mnus_Replace is parsed with Convert.ToBoolean, so the
                                // cell must hold text such as "True" or "False". Any other text
                                // throws and ends in the catch block.
                                if (!(Convert.ToBoolean(dg["Alw_To_Mnus_Replace", i].Value.ToString())))
                                {
                                    // The message names the row as i + 1 so the user sees 1-based
                                    // row numbers. It reports that both the material and its
                                    // substitute are short and that the substitute may not go
                                    // negative.
                                    mystr = " موجودی مواد اولیه جهت ارسال به تولید " + Environment.NewLine;
                                    mystr = mystr + " تا تاریخ ارسال به تولید جاری : " + txtDt_Send_Tld.Text + Environment.NewLine;
                                    mystr = mystr + " .در ردیف " + (i + 1).ToString() + " ناقص می باشد " + Environment.NewLine;
                                    mystr = mystr + " ،همچنین موجودی مواد مشابه نیز ناقص می باشد " + Environment.NewLine;
                                    mystr = mystr + " .و مواد مشابه مجوز موجودی منفی را ندارد " + Environment.NewLine;
                                    MsgBox.ShowMessage(0,
                                                       mystr,
                                                       "خطا",
                                                       "تایید",
                                                       "بله",
                                                       "انصراف",
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Exclamation,
                                                       MessageBoxDefaultButton.Button1,
                                                       MessageBoxOptions.RightAlign);
                                    // This is a hard stop: with the substitute barred from
                                    // negative stock, no later row is checked.
                                    return false;
                                }
                                else
                                {
                                    // The message text is the same as the blocking case except for
                                    // its last two lines, which say negative stock is allowed and
                                    // ask whether to continue.
                                    mystr = " موجودی مواد اولیه جهت ارسال به تولید " + Environment.NewLine;
                                    mystr = mystr + " تا تاریخ ارسال به تولید جاری : " + txtDt_Send_Tld.Text + Environment.NewLine;
                                    mystr = mystr + " .در ردیف " + (i + 1).ToString() + " ناقص می باشد " + Environment.NewLine;
                                    mystr = mystr + " ،همچنین موجودی مواد مشابه نیز ناقص می باشد " + Environment.NewLine;
                                    mystr = mystr + " ،و مواد مشابه مجوز موجودی منفی را دارد " + Environment.NewLine;
                                    mystr = mystr + " ?آیا مایل به ادامه عملیات می باشید ";
                                    // Button2 is the default, so pressing Enter takes the second
                                    // button rather than the first.
                                    DialogResult result = MsgBox.ShowMessage(0,
                                                    mystr,
                                                     "پرســـش",
                                                     "خیر",
                                                     "بله",
                                                     "انصراف",
                                                     MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Question,
                                                     MessageBoxDefaultButton.Button2,
                                                     MessageBoxOptions.RightAlign);
                                    // A Yes result stops the save. Any other result goes on.
                                    if (result == DialogResult.Yes)
                                        return false;
                                }
                            }
                            // The row is switched to the substitute whenever its own stock is
                            // short, even if the substitute itself is also short and the user
                            // chose to go on.
                            Variable_ID_tbl_Kala[i] = long.Parse(dg["ID_tbl_Kala_Replace", i].Value.ToString().Trim());
                        }
                    }
                }
                else if (dtFormol_Info.Rows[0]["UseReplace_Alarm_Prevent_IS_Less_Mavad"].ToString() == "Alarm_IS_Less_Mavad")
                {
                    //در صورت موجو نبودن مواد اولیه فقط آلارم زده می شود
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // In the warning policy the group is keyed by the row's own material and
                        // warehouse, because only that material's balance is checked.
                        Tedad_tmp = 0.0;
                        // The net-change rule matches the substitute branch: saved rows add only
                        // the difference between their new quantity and the stored Tedad, and new
                        // rows add their full quantity.
                        for (int j = 0; j < dg.Rows.Count; j++)
                        {
                            if (long.Parse(dg["ID_tbl_Kala_Mavad", j].Value.ToString().Trim()) == long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()) &&
                                 int.Parse(dg["ID_tbl_Anbar_Mavad", j].Value.ToString().Trim()) == int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString().Trim()))
                            {
                                if (long.Parse(dg["ID_tbl_F_Aglm", j].Value.ToString().Trim()) > 0)
                                {
                                    dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + dg["ID_tbl_F_Aglm", j].Value.ToString().Trim());
                                    if (Tedad_Radif_Str[j] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Tedad_tmp = Tedad_tmp + Tedad_Radif_Str[j] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                                    else if (Tedad_Radif_Str[j] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Tedad_tmp = Tedad_tmp - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) + Tedad_Radif_Str[j];
                                }
                                else
                                {
                                    Tedad_tmp = Tedad_tmp + Tedad_Radif_Str[j];
                                }
                            }
                        }
                        // The first check uses stock up to the send date, so issues dated after
                        // the send do not hide a shortage at that point in time.
                        xxx = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_Send_Tld.Text + "'";
                        // Gets the balance of the row's own material in its warehouse from the
                        // fiscal year's start to the send date.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_Tld");
                        // A shortage is only a warning here. The user's answer decides whether the
                        // save stops, skips the next check or goes on to it.
                        if (Tedad_tmp > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            mystr = " موجودی مواد اولیه جهت ارسال به تولید " + Environment.NewLine;
                            mystr = mystr + " تا تاریخ ارسال به تولید جاری : " + txtDt_Send_Tld.Text + Environment.NewLine;
                            mystr = mystr + " .در ردیف " + (i + 1).ToString() + " کمتر می باشد " + Environment.NewLine;
                            mystr = mystr + " ?آیا مایل به ادامه عملیات می باشید ";
                            DialogResult result = MsgBox.ShowMessage(0,
                                            mystr,
                                             "پرســـش",
                                             "خیر",
                                             "بله",
                                             "انصراف",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question,
                                             MessageBoxDefaultButton.Button2,
                                             MessageBoxOptions.RightAlign);
                            // Yes aborts the whole check. No accepts the shortage for this row.
                            // Any other result falls through to the whole-year check below.
                            if (result == DialogResult.Yes)
                                return false;
                            else if (result == DialogResult.No)
                            {
                                // The row keeps its own material. Skipping with continue means an
                                // accepted send-date shortage is never asked about again for the
                                // whole year.
                                Variable_ID_tbl_Kala[i] = long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim());
                                continue;//اگر کاربر برای ادامه عملیات با توجه به تاریخ ارسال به تولید جاری مجاز بود،
                                //دیگر نیازی به کنترل با بقیه تاریخ ها نیست
                            }
                        }
                        // The second check covers the whole fiscal year, so a send that fits up to
                        // its date but would leave a later shortage is still flagged.
                        xxx = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                        // Asks the same procedure for the balance of the same material and
                        // warehouse, this time up to the fiscal year's end date.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_Tld");
                        // It is reached when the send-date check passed, or when its dialog
                        // returned something other than Yes or No.
                        if (Tedad_tmp > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            mystr = " موجودی مواد اولیه جهت ارسال به تولید " + Environment.NewLine;
                            mystr = mystr + " در حالت کلی " + Environment.NewLine;
                            mystr = mystr + " .در ردیف " + (i + 1).ToString() + " کمتر می باشد " + Environment.NewLine;
                            mystr = mystr + " ?آیا مایل به ادامه عملیات می باشید ";
                            DialogResult result = MsgBox.ShowMessage(0,
                                            mystr,
                                             "پرســـش",
                                             "خیر",
                                             "بله",
                                             "انصراف",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question,
                                             MessageBoxDefaultButton.Button2,
                                             MessageBoxOptions.RightAlign);
                            // Only Yes stops here. Any other answer lets the row through with its
                            // own material.
                            if (result == DialogResult.Yes)
                                return false;
                        }
                        // This is reached when the user goes on after the whole-year warning,
                        // or when neither check found a shortage.
                        Variable_ID_tbl_Kala[i] = long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim());
                    }
                }
                else if (dtFormol_Info.Rows[0]["UseReplace_Alarm_Prevent_IS_Less_Mavad"].ToString() == "Prevent_IS_Less_Mavad")
                {
                    //در صورت موجود نبودن مواد اولیه عملیات انجام نخواهد شد
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // Both the total and the ID list are reset for each row i, so fid only
                        // ever lists records from row i's material/warehouse group.
                        Tedad_tmp = 0.0;
                        // An empty fid later selects the plain Proc_Mnd_Kala query instead of the
                        // edit-aware one.
                        fid = "";
                        for (int j = 0; j < dg.Rows.Count; j++)
                        {
                            if (long.Parse(dg["ID_tbl_Kala_Mavad", j].Value.ToString().Trim()) == long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()) && 
                                int.Parse(dg["ID_tbl_Anbar_Mavad", j].Value.ToString().Trim()) == int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString().Trim()))
                            {
                                // When a previous version of this send exists and the date helper
                                // returns false for the new date against the stored Dt_Send_Tld,
                                // saved rows are counted in full. Their IDs are then collected so
                                // the whole-year query can account for them.
                                if (dtOld_Send_Tolid.Rows.Count > 0 &&
                                    tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt_Send_Tld.Text, dtOld_Send_Tolid.Rows[0]["Dt_Send_Tld"].ToString()) == false)
                                {
                                            // In this branch the full quantity is added, not the
                                            // net change, because fid passes the saved records
                                            // separately to the edit-aware balance query.
                                            Tedad_tmp = Tedad_tmp + Tedad_Radif_Str[j];
                                            // A comma is added only after something is already in
                                            // the list. For example, matching rows with IDs 5 and
                                            // 9 give "5,9".
                                            if (j > 0 && fid.Length >0) fid += ",";
                                            // Only rows with a positive saved ID are added. New
                                            // rows add to the total but not to the list.
                                            if (long.Parse(dg["ID_tbl_F_Aglm", j].Value.ToString().Trim()) > 0) fid += dg["ID_tbl_F_Aglm", j].Value.ToString();
                                }
                                else
                                {
                                    // Otherwise the same net-change rule as in the other policies
                                    // applies. For example, stored 20 and now 25 adds 5.
                                    if (long.Parse(dg["ID_tbl_F_Aglm", j].Value.ToString().Trim()) > 0)
                                    {
                                        dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + dg["ID_tbl_F_Aglm", j].Value.ToString().Trim());
                                        if (Tedad_Radif_Str[j] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                            Tedad_tmp = Tedad_tmp + Tedad_Radif_Str[j] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                                        else if (Tedad_Radif_Str[j] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                            Tedad_tmp = Tedad_tmp - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) + Tedad_Radif_Str[j];
                                    }
                                    else Tedad_tmp = Tedad_tmp + Tedad_Radif_Str[j];
                                }
                            }
                        }
                        // The send-date balance is always read with the plain procedure, whichever
                        // way the total was built.
                        xxx = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_Send_Tld.Text + "'";
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_Tld");
                        // Under this policy any shortage blocks the save. There is no question
                        // dialog and no substitute.
                        if (Tedad_tmp > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            mystr = " موجودی مواد اولیه جهت ارسال به تولید " + Environment.NewLine;
                            mystr = mystr + " تا تاریخ ارسال به تولید جاری : " + txtDt_Send_Tld.Text + Environment.NewLine;
                            mystr = mystr + " .در ردیف " + (i + 1).ToString() + " کمتر می باشد ";
                            MsgBox.ShowMessage(0,
                                   mystr,
                                   "خطا",
                                   "تایید",
                                   "بله",
                                   "انصراف",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                            // Returns at the first short row, so the user sees only one row number
                            // per attempt.
                            return false;
                        }
                        // The whole-year range runs from the fiscal year's start to its end date,
                        // and is shared by both queries below.
                        xxx = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                        // With no saved records in the group, the plain balance is enough.
                        if (!(fid.Length > 0))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Mavad",i].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_Tld");
                        }
                        else
                        {
                            // With saved records listed, Proc_Mnd_Kala_WhenEdit1 gets the ID list
                            // and the table name "tbl_Send_Tld" along with the usual material,
                            // warehouse, fiscal year and range.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_WhenEdit("Proc_Mnd_Kala_WhenEdit1", fid, "tbl_Send_Tld",long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString().Trim()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_Tld");
                        }
                        // The full-quantity total from the date branch is compared with the
                        // edit-aware balance, which is why both are built together.
                        if (Tedad_tmp > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            mystr = " موجودی مواد اولیه جهت ارسال به تولید " + Environment.NewLine;
                            mystr = mystr + " در حالت کلی " + Environment.NewLine;
                            mystr = mystr + " .در ردیف " + (i + 1).ToString() + " کمتر می باشد ";
                            MsgBox.ShowMessage(0,
                                   mystr,
                                   "خطا",
                                   "تایید",
                                   "بله",
                                   "انصراف",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1,
                                   MessageBoxOptions.RightAlign);
                            // Again the first failing row ends the check, without a question
                            // dialog.
                            return false;
                        }
                        // A row that passes both checks issues its own material.
                        Variable_ID_tbl_Kala[i] = long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim());
                    }
                }
                // Reached when every row in the chosen branch passed or was accepted by the user,
                // or when the policy string matched no branch.
                return true;
            }
            catch (Exception ex)
            {
                // Any parse failure, missing table row or query error is shown as its raw
                // exception message, and the check fails.
                MsgBox.ShowMessage(0,
                                          ex.Message,
                                          "خطا",
                                          "تایید",
                                          "بله",
                                          "انصراف",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Exclamation,
                                          MessageBoxDefaultButton.Button1,
                                          MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Checks the send form's header fields in a fixed order and stops at the first failure
        /// with a message. The order places cheap field checks before database lookups. On an edit,
        /// a record changed elsewhere or a date before the last cost calculation or stocktaking
        /// closes the form without saving. If everything passes, the result of Check_After_Load is
        /// returned.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                // Runs only for an existing record (ID above 0). When the helper returns false for
                // dtOld_Update, the record is treated as changed since loading, and the form
                // closes without updating.
                if (ID_tbl_Send_Tld1 > 0 && Send_class.Chek_AllReady_Updated(dtOld_Update, ID_tbl_Send_Tld1) == false)
                {
                    // This flag is set before Close so that whatever handles the close can tell
                    // this exit apart from a normal one.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return false;
                }
                //--------
                if (txtNumber_Send_Tld.Text.Trim() == "" || long.Parse(txtNumber_Send_Tld.Text.Trim()) <= 0)
                {
                    // It is reached for an empty or non-positive number. Non-numeric text makes
                    // long.Parse throw, and that ends in the catch block.
                    MsgBox.ShowMessage(0,
                                                           ".شماره ارسال به تولید وارد نشده است",
                                                           "خطا",
                                                           "تایید",
                                                           "بله",
                                                           "انصراف",
                                                           MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1,
                                                           MessageBoxOptions.RightAlign);
                    txtNumber_Send_Tld.Focus();
                    txtNumber_Send_Tld.SelectAll();
                    return false;
                }
                // The number must be strictly below the fifteen-nines limit, so 999999999999999
                // itself is rejected.
                if (!(long.Parse(txtNumber_Send_Tld.Text.Trim()) < 999999999999999))
                {
                    MsgBox.ShowMessage(0,
                                                           ".شماره ارسال به تولید به حداکثر مقدار خودش رسیده است",
                                                           "خطا",
                                                           "تایید",
                                                           "بله",
                                                           "انصراف",
                                                           MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1,
                                                           MessageBoxOptions.RightAlign);
                    txtNumber_Send_Tld.Focus();
                    txtNumber_Send_Tld.SelectAll();
                    return false;
                }
                // A quantity of 0 or less is rejected. Text that does not parse as a double throws
                // and is reported by the catch block.
                if (double.Parse(txtTedad_Send_Tld.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0,
                                                          ".تعداد ارسال به تولید نامعتبر می باشد",
                                                          "خطا",
                                                          "تایید",
                                                          "بله",
                                                          "انصراف",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation,
                                                          MessageBoxDefaultButton.Button1,
                                                          MessageBoxOptions.RightAlign);
                    txtTedad_Send_Tld.Focus();
                    txtTedad_Send_Tld.SelectAll();
                    return false;
                }
                // TryParse leaves 0 for empty or invalid text, so the lookup below simply finds no
                // row instead of throwing.
                long ID_Formol_Tld_Check;
                long.TryParse(txtID_tbl_Formol_Tld.Text.Trim(), out ID_Formol_Tld_Check);
                dtSearch = s1_class.select("select ID_tbl_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + ID_Formol_Tld_Check.ToString());
                // No row means the selected formula no longer exists in tbl_Formol_Tld, and the
                // message reports that another user deleted it.
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0,
                                                          ".فرمول تولید انتخاب شده توسط کاربر دیگری حذف شده است",
                                                          "خطا",
                                                          "تایید",
                                                          "بله",
                                                          "انصراف",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation,
                                                          MessageBoxDefaultButton.Button1,
                                                          MessageBoxOptions.RightAlign);
                    return false;
                }
                // The date's format is checked first, then whether it falls within the current
                // fiscal year.
                if (tarikh_shamsi.Check_Date(txtDt_Send_Tld.Text) == false)
                {
                    MsgBox.ShowMessage(0,
                                                          ".تاریخ نامعتبر می باشد",
                                                          "خطا",
                                                          "تایید",
                                                          "بله",
                                                          "انصراف",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation,
                                                          MessageBoxDefaultButton.Button1,
                                                          MessageBoxOptions.RightAlign);
                    txtDt_Send_Tld.Focus();
                    txtDt_Send_Tld.SelectAll();
                    return false;
                }
                // The fiscal-year range check runs only after the date has been shown to be valid.
                if (tarikh_shamsi.Check_Date_With_SalMaly(txtDt_Send_Tld.Text) == false)
                {
                    MsgBox.ShowMessage(0,
                                                          "!تاریخ در محدوده تاریخ سال مالی سیستم نمی باشد",
                                                          "خطا",
                                                          "تایید",
                                                          "بله",
                                                          "انصراف",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation,
                                                          MessageBoxDefaultButton.Button1,
                                                          MessageBoxOptions.RightAlign);
                    txtDt_Send_Tld.Focus();
                    txtDt_Send_Tld.SelectAll();
                    return false;
                }
                // Looks up the send number within the current fiscal year only, so the same number
                // may appear in other years.
                dtSearch = Formol_Tolid_class.select("select Number_Send_Tld from tbl_Send_Tld where Number_Send_Tld=" +
                    long.Parse(txtNumber_Send_Tld.Text.Trim()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // The duplicate check applies only to new records (ID 0 or less). An edited record
                // is expected to find its own number.
                if (ID_tbl_Send_Tld1 <= 0 && dtSearch.Rows.Count > 0) //اگر این رکورد جدید باشد
                {
                    MsgBox.ShowMessage(0,
                                                          ".شماره ارسال به تولید تکراری می باشد",
                                                          "خطا",
                                                          "تایید",
                                                          "بله",
                                                          "انصراف",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation,
                                                          MessageBoxDefaultButton.Button1,
                                                          MessageBoxOptions.RightAlign);
                    // A fresh number is generated before focus returns to the field, so the user
                    // can save again straight away.
                    Create_Number();
                    txtNumber_Send_Tld.Focus();
                    txtNumber_Send_Tld.SelectAll();
                    return false;
                }
                // This test uses int.Parse, while the earlier lookup used long.TryParse on the
                // same text.
                if (txtID_tbl_Formol_Tld.Text.Trim() == "" || !(int.Parse(txtID_tbl_Formol_Tld.Text.Trim()) > 0))
                {
                    MsgBox.ShowMessage(0,
                                                           ".فرمول تولید انتخاب نشده است",
                                                           "خطا",
                                                           "تایید",
                                                           "بله",
                                                           "انصراف",
                                                           MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1,
                                                           MessageBoxOptions.RightAlign);
                    return false;
                }
                
                // Both a selected value and non-blank text are required, so text typed into the
                // combo without picking an item fails.
                if (cmbKhat_Tld.SelectedValue == null || cmbKhat_Tld.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0,
                                                            ".خط تولید انتخاب نشده است",
                                                            "خطا",
                                                            "تایید",
                                                            "بله",
                                                            "انصراف",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Exclamation,
                                                            MessageBoxDefaultButton.Button1,
                                                            MessageBoxOptions.RightAlign);
                    cmbKhat_Tld.Focus();
                    cmbKhat_Tld.SelectAll();
                    return false;
                }
                // Confirms the chosen production line still exists. SelectedValue must hold an
                // integer string, or int.Parse throws.
                dtSearch =Formol_Tolid_class.select("select ID_tbl_Khat_Tld from tbl_Khat_Tld where ID_tbl_Khat_Tld="+ int.Parse(cmbKhat_Tld.SelectedValue.ToString()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0,
                                                          ".خط تولید انتخاب شده توسط کاربر دیگری حذف شده است",
                                                          "خطا",
                                                          "تایید",
                                                          "بله",
                                                          "انصراف",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation,
                                                          MessageBoxDefaultButton.Button1,
                                                          MessageBoxOptions.RightAlign);
                    return false;
                }
                //----------
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah " +
                    "where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                // The newest cost-calculation row for the fiscal year is taken by highest ID. With
                // no such row the check is skipped.
                if (dtSearch.Rows.Count > 0)
                {
                    // Per its message, a false result from the helper means the send date falls
                    // before the last cost calculation, so the record cannot be saved.
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Send_Tld.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0,
                                                   ".تاریخ ارسال به تولید قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد",
                                                   "خطا",
                                                   "تایید",
                                                   "بله",
                                                   "انصراف",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
                        // For an edited record the form also closes without updating. A new record
                        // only returns false, so the user can change the date.
                        if (ID_tbl_Send_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                        return false;
                    }
                }
                //----------
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                // With no qualifying row, this check is skipped.
                if (dtSearch.Rows.Count > 0)
                {
                    // Uses the same helper and reading as the cost-calculation check, this time
                    // against the stocktaking date Dt.
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Send_Tld.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0,
                                                   ".تاریخ ارسال به تولید قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد",
                                                   "خطا",
                                                   "تایید",
                                                   "بله",
                                                   "انصراف",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
                        // As with the cost-calculation check, only an edited record closes the
                        // form.
                        if (ID_tbl_Send_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                        return false;
                    }
                }
                //-----------
                if (!(Check_After_Load()))
                    return false;
                // It is reached only when every header check and Check_After_Load have passed.
                return true;
            }
            catch (Exception ex)
            {
                // Any parse or query exception is shown as its message and the validation fails
                // without closing the form.
                MsgBox.ShowMessage(0,
                                                          ex.Message,
                                                          "خطا",
                                                          "تایید",
                                                          "بله",
                                                          "انصراف",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Exclamation,
                                                          MessageBoxDefaultButton.Button1,
                                                          MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }    
}
