/*
 * Supports the sales invoice form, working on the line grid DG and the text boxes under it. It
 * fills each line's store choices and checks lines, stock and sale price before a save. It totals
 * the invoice with its cash discount, works out the marketer's commission and posts it as two
 * voucher lines. It also numbers invoices, creates a typed-in customer, and locks an invoice that
 * may no longer change. The currency, marketer and customer pickers pass values to and from modal
 * search forms through shared GlobalVars fields. The methods share the form fields dtSearch,
 * dtSearch1, i and Mablagh. The stock checks read the ID_tbl_Anbar column, which Check_Factor
 * fills from each line's store name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {

         /// <summary>
         /// Fills the store drop-down of one grid line with the stores the item may be held in,
         /// then picks either the given store or the item's parent store. arr_Vahed is reused here
         /// to hold the store names.
         /// </summary>
         void Load_cmbAnbar_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Anbar)
         {
             try
             {
                 arr_Vahed = null;
                 string Anbar_Parent="";
                 // One item row supplies both the '-' separated list of allowed store ids and the
                 // parent store id ID_tbl_A_P, which is used when no store is given.
                 dtSearch = s1_class.select("select ID_tbl_AnbarHa,ID_tbl_A_P from tbl_Kala where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 Anbar_Parent = dtSearch.Rows[0]["ID_tbl_A_P"].ToString();
                 // For a value such as "4-9-12", the array has three ids, and three name lookups
                 // follow. An empty or non-numeric part makes long.Parse throw, and the catch
                 // shows the message.
                 string[] Arr_Anbar_Ha = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                 arr_Vahed = new string[Arr_Anbar_Ha.Length];
                 // Each name goes into the same position as its id, so the drop-down lists the
                 // stores in the order they are stored on the item.
                 for (int a = 0; a < Arr_Anbar_Ha.Length;a++ )
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Arr_Anbar_Ha[a]));
                     arr_Vahed[a] = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 // Cell index 3 is the store combo column. Its list becomes the name array, so the
                 // Name_Anbar value set below should be one of those names.
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells[3];
                 R.DataSource = arr_Vahed;
                 // The string "0" means that no store was chosen for this line, so the item's
                 // parent store is shown instead.
                 if (ID_Selected_Anbar != "0")
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_Selected_Anbar));
                     DG["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 else
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Anbar_Parent));
                     DG["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

        /// <summary>
        /// Stock check used when the receipt/issue based check is off. For each line, it totals the
        /// quantity that the invoice adds for the line's item and store. It sets this first against
        /// the balance up to the invoice date and then against the whole fiscal year. It returns
        /// false as soon as a shortfall is refused.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            try
            {
                // The row cursor is the form field i, not a local. Any other method that uses i
                // sees the value it is left with here.
                this.i = 0;
                while (this.i < this.DG.Rows.Count)
                {
                    // Both the total and the list of saved line ids start fresh for each row,
                    // because each row's item and store pair is checked separately.
                    double totalQuantity = 0.0;
                    string editedRowIds = "";
                    // Scans every row, including row i itself, and picks up all lines with the
                    // same item id and the same store id.
                    for (int index = 0; index < this.DG.Rows.Count; ++index)
                    {
                        if (long.Parse(this.DG["ID_tbl_Kala", index].Value.ToString().Trim()) == long.Parse(this.DG["ID_tbl_Kala", this.i].Value.ToString().Trim()) && int.Parse(this.DG["ID_tbl_Anbar", index].Value.ToString().Trim()) == int.Parse(this.DG["ID_tbl_Anbar", this.i].Value.ToString().Trim()))
                        {
                            // This branch runs when a saved invoice is loaded and the date check
                            // of the typed date against the saved date Dt_F returns false. Every
                            // line then counts in full, and the ids of its saved lines are
                            // collected for the year-wide query.
                            if (this.dtOld_Factor.Rows.Count > 0 && !this.Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(this.txtDate_Factor.Text, this.dtOld_Factor.Rows[0]["Dt_F"].ToString()))
                            {
                                totalQuantity += this.Tedad_Radif_Str[index];
                                // A comma is added only when ids are already in the string and the
                                // line is a saved one on a non-suspended save. This builds a list
                                // such as "12,15" with no leading comma.
                                if (index > 0 && editedRowIds.Length > 0 && long.Parse(this.DG["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                                    editedRowIds += ",";
                                if (long.Parse(this.DG["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                                    editedRowIds += this.DG["ID_tbl_F_Aglm", index].Value.ToString();
                            }
                            else if (long.Parse(this.DG["ID_tbl_F_Aglm", index].Value.ToString().Trim()) > 0L && this.Save_Factor_For_Suspending == "no")
                            {
                                // For a saved line, the quantity stored in the database is read so
                                // that only the change made in this edit counts against the
                                // balance.
                                this.dtSearch1 = this.Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(this.DG["ID_tbl_F_Aglm", index].Value.ToString().Trim()).ToString());
                                // Stored 5 and now 8 adds 3. Stored 5 and now 2 subtracts 3. An
                                // unchanged quantity adds nothing.
                                if (this.Tedad_Radif_Str[index] > double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()))
                                {
                                    totalQuantity += this.Tedad_Radif_Str[index] - double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString());
                                }
                                else
                                {
                                    if (this.Tedad_Radif_Str[index] < double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()))
                                        totalQuantity -= double.Parse(this.dtSearch1.Rows[0]["Tedad"].ToString()) - this.Tedad_Radif_Str[index];
                                }
                            }
                            else
                                totalQuantity += this.Tedad_Radif_Str[index];
                        }
                    }
                    // The range runs from the start of the fiscal year to the invoice date.
                    // Apostrophes in the typed date are doubled because the range is sent as SQL
                    // text.
                    string dateRange = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + this.txtDate_Factor.Text.Replace("'", "''") + "'";
                    // The date range and the form name are joined with '@' into one argument. The
                    // returned row carries Mnd_Kala, the balance, and Alw_To_Mnus, whether the
                    // item may go negative.
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(this.DG["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DG["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", dateRange + "@frmFactor_Forosh");
                    // Set only when the user chooses to go on at the date check. That choice also
                    // skips the fiscal-year check for this row.
                    bool skipYearCheck = false;
                    if (totalQuantity > double.Parse(this.dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string message;
                        // For a dispatch note (chkIsHavale), a shortfall is never offered as a
                        // choice: the save stops with an error.
                        if (this.chkIsHavale.Checked)
                        {
                            message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                            message = message + " جهت فروش و خروج از انبار کمتر می باشد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // An item without permission for negative stock also stops the save
                        // outright.
                        if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                            message = message + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                        message = message + " تا تاریخ فاکتور جاری : " + this.txtDate_Factor.Text + Environment.NewLine;
                        message = message + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                        message = message + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        // The second button is the default. A Yes result stops the save, and a No
                        // result goes on without the year-wide check.
                        DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (dialogResult == DialogResult.Yes)
                            return false;
                        if (dialogResult == DialogResult.No)
                            skipYearCheck = true;
                    }
                    // The year-wide check also runs when there was no shortfall at the invoice
                    // date. Stock that is enough by that date can still be short once later
                    // documents in the year are counted.
                    if (!skipYearCheck)
                    {
                        string yearRange = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";
                        // When saved line ids were collected, the balance comes from
                        // Proc_Mnd_Kala_WhenEdit1, with those ids and table name tbl_FF. Otherwise
                        // it comes from the same procedure as before, over the whole year.
                        this.dtSearch = !(editedRowIds.Length > 0) ? ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(this.DG["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DG["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", yearRange + "@frmFactor_Forosh") : ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_WhenEdit("Proc_Mnd_Kala_WhenEdit1", editedRowIds, "tbl_FF", long.Parse(this.DG["ID_tbl_Kala", this.i].Value.ToString().Trim()), int.Parse(this.DG["ID_tbl_Anbar", this.i].Value.ToString().Trim()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", yearRange + "@frmFactor_Forosh");
                        // The outcomes are the same as at the date check, except that a No answer
                        // simply leaves this row accepted.
                        if (totalQuantity > double.Parse(this.dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            string message;
                            if (this.chkIsHavale.Checked)
                            {
                                message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                                message = message + "در حالت کلی" + Environment.NewLine;
                                message = message + " جهت فروش و خروج از انبار کمتر می باشد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                                message = message + "در حالت کلی" + Environment.NewLine;
                                message = message + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            message = " موجودی کالای " + this.DG["Name_Kala", this.i].Value.ToString().Trim() + Environment.NewLine;
                            message = message + "در حالت کلی" + Environment.NewLine;
                            message = message + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            message = message + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult dialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dialogResult == DialogResult.Yes)
                                return false;
                        }
                    }
                    // Rows that share an item and store repeat the same totals and queries, so the
                    // user can be asked once per such row.
                    ++this.i;
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Stock check by receipt and issue documents (the chkMnd_Kala_From_Rasid_Havale
        /// setting): for each item and store the quantity on the invoice is set against the
        /// Proc_Mnd_Kala1 balance up to the invoice date, then over the whole fiscal year. A
        /// shortfall stops the save unless the item may go negative and the user goes on.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1()
        {
            try
            {
                // Each row starts a check of its item and store. Rows that share a pair run the
                // same check again.
                for (int q = 0; q < DG.Rows.Count; q++)
                {
                    double Tedad_Kol = 0;
                    // The ids are compared as trimmed strings. Two lines of item 7 in store 2 with
                    // 3 and 4 units give Tedad_Kol 7 for both rows.
                    for (int z = 0; z < DG.Rows.Count; z++)
                        if (DG["ID_tbl_Kala", z].Value.ToString().Trim() == DG["ID_tbl_Kala", q].Value.ToString().Trim()
                            && DG["ID_tbl_Anbar", z].Value.ToString().Trim() == DG["ID_tbl_Anbar", q].Value.ToString().Trim())
                            Tedad_Kol += Tedad_Radif_Str[z];
                    // Index 0 is the range from year start to the invoice date, and index 1 is the
                    // whole fiscal year. The matching message text is at the same index in Titles.
                    string[] Ranges = { "'" + Global_BeginDate_SalMaly + "' AND '" + txtDate_Factor.Text.Replace("'", "''") + "'", "'" + Global_BeginDate_SalMaly + "' AND '" + Global_EndDate_SalMaly + "'" };
                    string[] Titles = { " تا تاریخ فاکتور جاری : " + txtDate_Factor.Text, " در حالت کلی " };
                    // k goes through the date range first and then the year range. Proc_Mnd_Kala1
                    // is the procedure used by the receipt/issue based check.
                    for (int k = 0; k < 2; k++)
                    {
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(DG["ID_tbl_Kala", q].Value.ToString().Trim()), int.Parse(DG["ID_tbl_Anbar", q].Value.ToString().Trim()), Global_ID_tbl_SalMaly, "One_To_Date", Ranges[k] + "@frmFactor_Forosh");
                        // With enough stock in this range, the loop moves on to the next range, so
                        // an unbroken pass checks both.
                        if (Tedad_Kol <= double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString())) continue;
                        string S = " موجودی کالای " + DG["Name_Kala", q].Value.ToString().Trim() + Environment.NewLine + Titles[k] + Environment.NewLine;
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, S + " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Yes stops the save. After a No answer, break leaves the range loop, so
                        // accepting a shortfall at the invoice date also skips the year-wide check
                        // for this row.
                        if (MsgBox.ShowMessage(0, S + "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + Environment.NewLine + "آیا مایل به ادامه عملیات می باشید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                            return false;
                        break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Stops or warns when a line is sold below the item's purchase price. Each line is read
        /// from its own item row, and the first refused line ends the check with false.
        /// </summary>
        private bool Check_Gimat_Forosh_Az_Kharid_Payin_Ast()
        {
            try
            {
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    // One query per line. The item row gives the purchase price and the flag that
                    // forbids selling below it.
                    dtSearch = Aglam_Factor_class.select(@"select Fo_Payn_Kh_No,Price_Kharid_Kala,Price_Kharid_Kala_Farei
                                                         from tbl_Kala  
                                                         where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                    // Thousand separators are removed from the line price before parsing. For
                    // example, a price of "95,000" against a purchase price of 100000 enters this
                    // branch.
                    if (double.Parse(dtSearch.Rows[0]["Price_Kharid_Kala_Farei"].ToString()) > double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")))
                    {
                        // When Fo_Payn_Kh_No is true, the item may never be sold below cost, so
                        // the save stops without asking.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Fo_Payn_Kh_No"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "در ردیف شماره  " + (i + 1).ToString() + " قیمت فروش کالا از قیمت خرید کالا کوچکتر وارد شده است و کالا اجازه این عملیات را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Otherwise the user is asked. Yes stops the save, and No moves on to the
                        // next line.
                        DialogResult DR = MsgBox.ShowMessage(0, "در ردیف شماره  " + (i + 1).ToString() + " قیمت فروش کالا از قیمت خرید کالا کوچکتر وارد شده است. آیا مایل به ادامه عملیات می باشید؟", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (DR == DialogResult.Yes)
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        private bool Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Stores each line's price as the item's last sale price: the price goes to the main or
        /// the secondary unit's price, by the unit the line was sold in; the other one stays.
        /// </summary>
        private void Update_Last_Price_Forosh_Kala()
        {
            try
            {
                for (int r = 0; r < DG.Rows.Count; r++)
                {
                    // The item id is kept on kala_class, because both the queries and the final
                    // update read it from there.
                    kala_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", r].Value.ToString().Trim());
                    dtSearch = kala_class.select("select Price_Forosh_Kala,Price_Forosh_Kala_Farei from tbl_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    // A line whose item row is missing is skipped, and no price is written for it.
                    if (dtSearch.Rows.Count == 0) continue;
                    // Both current prices are loaded first, so the update writes back unchanged
                    // the price that this line does not replace.
                    kala_class._Price_Forosh_Kala = double.Parse(dtSearch.Rows[0]["Price_Forosh_Kala"].ToString());
                    kala_class._Price_Forosh_Kala_Farei = double.Parse(dtSearch.Rows[0]["Price_Forosh_Kala_Farei"].ToString());
                    // Looks up the name of the item's main unit through tbl_Zarayeb's
                    // ID_tblVahede_Asli.
                    dtSearch = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala where ID_tbl_Kala=" + kala_class._ID_tbl_Kala);
                    double Fi = double.Parse(DG["Fi_Bed_Haz", r].Value.ToString().Trim().Replace(",", ""));
                    // A line sold in the main unit, or an item with no unit row, sets the main
                    // sale price. A line in any other unit sets the secondary price. With two
                    // lines of the same item, the later row's price is the one that stays.
                    if (dtSearch.Rows.Count == 0 || DG["Vahede_Name", r].Value.ToString() == dtSearch.Rows[0]["Vahede_Name"].ToString())
                        kala_class._Price_Forosh_Kala = Fi;
                    else
                        kala_class._Price_Forosh_Kala_Farei = Fi;
                    // Writes one item per grid line, so an item on several lines is updated
                    // several times.
                    kala_class.Update_Last_Price_Forosh_Kala();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// محاسبه فاکتور 
        /// </summary>
        private void Calculate_Factor()
        {
            try
            {
                // Any recalculation marks the invoice as not saved in its final state.
                Save_Final_Factor = "Not_Saved";

                // MablaghKhales_Factor is the sum of the lines' net amounts. The field Mablagh is
                // first the gross total and is then reused for the discount amount or percentage.
                double MablaghKhales_Factor = 0;
                Mablagh = 0;

                //بازنشانی فاکتور
                txtKol_Tedad_Farei.Text = "0";
                txtKol_Tedad_Asli.Text = "0";
                txtMablagh_Koll.Text = "0";
                txtJam_Takhfifat.Text = "0";
                TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                txtMablagh_Khales_Radif.Text = "0";
                TCount_Kol_Mablagh2.Text = "0";
                TBagimande.Text = "0";
                TCount_Kol_Mablagh3.Text = "";


                // The totals were reset above, so an empty grid leaves every total at zero and the
                // words box blank.
                if (DG.Rows.Count <= 0) return;

                //محاسبه زیر فاکتور
                txtKol_Tedad_Asli.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                          select double.Parse(sum.Cells["V_Asl"].Value.ToString())).Sum().ToString();

                txtKol_Tedad_Farei.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                           select double.Parse(sum.Cells["Tedad"].Value.ToString())).Sum().ToString();

                // The line discounts are shown with thousand separators (N0). Later readers strip
                // the commas before parsing.
                TMablagh_Takhfif_RadifHaye_KalaHa.Text = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                                          select double.Parse(sum.Cells["Takhfif_Radif_Megdar_Kala"].Value.ToString())).Sum().ToString("N0");

                // Gross total before any discount. It goes to txtMablagh_Koll, which the
                // commission code later reads.
                Mablagh = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                           select double.Parse(sum.Cells["Mablagh_Kol_Radif"].Value.ToString())).Sum();

                MablaghKhales_Factor = (from System.Windows.Forms.DataGridViewRow sum in DG.Rows
                                        select double.Parse(sum.Cells["Mablagh_Khales_Radif"].Value.ToString())).Sum();

                // The displayed net and gross amounts are rounded to whole units. The unrounded
                // net is kept for the cash discount.
                txtMablagh_Khales_Radif.Text = Math.Round(MablaghKhales_Factor).ToString();


                txtMablagh_Koll.Text = Math.Round(Mablagh).ToString();

                //محاسبه تخفیف نقدی به صورت درصدی
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Darsad" && Takhfif_Nagdi_Megdar > 0)
                {
                    // For example, a net of 2,000,000 at 5 percent gives 100,000. That becomes
                    // both Takhfif_Nagdi_Megdar and the amount box, and it is remembered as the
                    // old amount.
                    Mablagh = ((MablaghKhales_Factor * Takhfif_Nagdi_Megdar) / 100);
                    Takhfif_Nagdi_Megdar = Math.Round(Mablagh);
                    txtTakhfif_Nagdi_Megdar_Factor.Text = Math.Round(Mablagh).ToString();
                    Old_Takhfif_Nagdi_Megdar = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }

                //محاسبه تخفیف نقدی به صورت مقداری
                if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Megdar")
                {
                    // A cash discount larger than the net amount is cleared back to zero, and the
                    // user is warned.
                    if (Takhfif_Nagdi_Megdar > MablaghKhales_Factor)
                    {
                        txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
                        txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
                        Takhfif_Nagdi_Megdar = 0;
                        // Clearing the mode has no lasting effect, because the mode is set to
                        // "Megdar" unconditionally after this block.
                        Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تخفیف نقدی اعمال شده نباید بیشتر از مبلغ فاکتور باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                    else
                    {
                        if (Takhfif_Nagdi_Megdar > 0 && Takhfif_Nagdi_Megdar < MablaghKhales_Factor)
                        {
                            // The amount is turned back into a percentage for display. For
                            // example, 100,000 on 2,000,000 gives 5.
                            Mablagh = (Takhfif_Nagdi_Megdar * 100) / MablaghKhales_Factor;
                            // The percentage text is split on '/' and kept to at most two fraction
                            // digits, so 3/14159 shows as 3/14. Text with no '/' is shown whole,
                            // and the old percentage is then left unchanged.
                            string[] Csplit = Mablagh.ToString().Split('/');
                            txtTakhfif_Nagdi_Darsad_Factor.Text = Csplit[0];
                            if (Csplit.Length > 1)
                            {
                                if (Csplit[1].Length >= 2) txtTakhfif_Nagdi_Darsad_Factor.Text += "/" + Csplit[1].Substring(0, 2);
                                else txtTakhfif_Nagdi_Darsad_Factor.Text += "/" + Csplit[1];
                                Old_Takhfif_Nagdi_Darsad = double.Parse(txtTakhfif_Nagdi_Darsad_Factor.Text.Trim().Replace(",", ""));
                            }
                        }
                    }
                }
                // From here on, Takhfif_Nagdi_Megdar holds an amount, so the next recalculation
                // treats it as money and not as a percentage.
                Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";

                //محاسبه زیر فاکتور نهایی
                MablaghKhales_Factor -= Takhfif_Nagdi_Megdar;
                // The total of all discounts is the line discounts plus the cash discount amount,
                // both read back from their boxes with commas removed.
                txtJam_Takhfifat.Text = (double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))).ToString();
                TCount_Kol_Mablagh2.Text = Math.Round(MablaghKhales_Factor).ToString();

                // The remaining balance subtracts what was already recorded as paid for this
                // invoice, Old_Mablagh_Pardakht_Factor.
                TBagimande.Text = Math.Round(MablaghKhales_Factor - Old_Mablagh_Pardakht_Factor).ToString();

                // The rounded payable amount is written out in words, and the currency word is
                // appended after it. The commission display is then recalculated from the gross
                // total.
                TCount_Kol_Mablagh3.Text = Number_To_Harf_class.num2str(Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Replace(",", "").Trim())).ToString());
                TCount_Kol_Mablagh3.Text += " ریال";

                //محاسبه پورسانت فروش بازاریاب
                Mohasebe_Darsad_Forosh_Bazaryab();

            }
            catch (Exception exception)
            {
                // After a failure, Mablagh is set back to zero. Totals already written above keep
                // whatever values they had.
                Mablagh = 0;
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        /// <summary>
        /// Removes the line (the last remaining line is blanked) and refreshes the totals.
        /// </summary>
        private void DG_Dell_Rows(int Row_Index)
        {
            Factor_Grid.Delete_Row(DG, Row_Index);
            DG_CellEndEdit(null, null);
        }

        /// <summary>
        /// Shows the item's figures in the boxes under the grid, for the current line's store.
        /// </summary>
        private void Show_Seleted_Rows_Information(long ID_tbl_Kala)
        {
            try
            {
                // The store id stays 0 when there is no current line, the cell is empty, or its
                // text is not a number, because TryParse leaves 0 on failure.
                int ID_tbl_Anbar = 0;
                if (DG.CurrentRow != null && DG["ID_tbl_Anbar", DG.CurrentRow.Index].Value != null)
                    int.TryParse(DG["ID_tbl_Anbar", DG.CurrentRow.Index].Value.ToString(), out ID_tbl_Anbar);
                Factor_Grid.Show_Kala_Information(ID_tbl_Kala, ID_tbl_Anbar, "frmFactor_Forosh", T1, T2, T3, T4, T5, T6, T7);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Brings the grid up to date after a line changed or the cursor moved up: the totals
        /// are recalculated and the current line's item is shown under the grid.
        /// </summary>
        private void Up_DG()
        {
            DG_CellEndEdit(null, null);
            // Items are shown only for a line whose item id is set and is not "0", so a blank new
            // line shows nothing.
            if (DG.CurrentRow != null && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value != null
                && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() != "" && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() != "0")
                Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim()));
        }

        /// <summary>
        /// Adds a blank line under the last one, ready to pick an item.
        /// </summary>
        private void DG_Add_Rows()
        {
            Factor_Grid.Add_Row(DG);
        }

        /// <summary>
        /// Posts the marketer's commission for the saved invoice inside the open transaction. The
        /// tier rules are the same as in Mohasebe_Darsad_Forosh_Bazaryab, and the two must stay in
        /// step. Any failure shows the message and returns false.
        /// </summary>
        private bool Sabat_Darsad_Forosh_Bazaryab()
        {
            try
            {
                bool sabt = false;
                double DarsadBazaryab = 0, Porsant = 0;

                // The commission is worked on the gross total from txtMablagh_Koll, so
                // Calculate_Factor must have filled that box before this runs.
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                // Read through the transaction connection. The row carries the two tiers (each
                // with an enable flag, lower bound, upper bound and percentage), the reward
                // settings, the commission state and type, and the marketer's counterparty code.
                dtSearch = s1_class.select_Taransaction(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());
                // When commission is off for this marketer, or the calculation type is 1, nothing
                // is stored and nothing is posted, and the save still counts as successful.
                if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                    return true;

                if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                    return true;

                // Tier 2 is tested first. Tier 1 is tried only when tier 2 is off or its band does
                // not hold the amount.
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        Porsant += Math.Round(DarsadBazaryab);
                        sabt = true;
                    }
                    else
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            // Bands are open below and closed above. An amount equal to a lower
                            // bound does not fall in that band.
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                                Porsant += Math.Round(DarsadBazaryab);
                                sabt = true;
                            }
                        }
                    }
                }
                else
                {

                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                            Porsant += Math.Round(DarsadBazaryab);
                            sabt = true;
                        }
                    }
                }

                // An amount above the top of tier 2 still earns the tier 2 percentage. For
                // example, with a tier 2 band of 10,000,000 to 50,000,000 at 3 percent, a total of
                // 60,000,000 gives 1,800,000.
                if (!sabt)
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                    {
                        DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        Porsant += Math.Round(DarsadBazaryab);
                        sabt = true;
                    }
                }

                // The fixed reward Mblgh_PAD_Bzy is paid whenever the reward is enabled and the
                // total is above the tier 2 upper bound, whether or not tier 2 is enabled.
                factor_Forosh_class._Pdsh_Bzy = 0;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        factor_Forosh_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }

                // Commission and reward are stored separately on the invoice row. A false result
                // is turned into an exception, so the catch returns false.
                factor_Forosh_class._Prsnt_Bzy = Porsant;
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                if (!factor_Forosh_class.Update_Porsant_Padash_Bazaryab_Taransaction())
                    throw new Exception();


                // The voucher lines carry commission and reward together, so 1,800,000 plus a
                // 200,000 reward posts 2,000,000.
                Porsant += factor_Forosh_class._Pdsh_Bzy;
                // Two lines with equal debit and credit are posted only when there is something to
                // pay. The debit side goes to the commission expense accounts taken from the
                // account settings row.
                if (Porsant > 0)
                {
                    //*** detail debitor ***//
                    //*** commission expense account from settings ***//
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Pors_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Pors_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Pors_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString();
                    // The higher-level account codes are prefixes of the subsidiary code: its
                    // first four characters, and its first two characters.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Pors_F_D"].ToString();
                    s2_class._Desc_S2 = " بابت فاکتور فروش به شماره" + cmbNumber_Factor.Text + " -ثبت هزینه پورسانت بازاریاب " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = Porsant;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    // Each line is tied to the current voucher Variable_ID_tbl_S1 and to this
                    // invoice through tbl_FF and ID_FF1.
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();

                    // The credit side uses the fixed subsidiary account 210209, and its name is
                    // read from the chart of accounts.
                    dtSearch1 = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    //*** detail creditor ***//
                    //*** bazaryab ***//
                    s2_class._Name_Hst_S2 = cmbBazaryab.Text.Trim();
                    // The marketer's own counterparty code and the marketer id identify the
                    // credited detail account.
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = "210209";
                    s2_class._Code_HsKt_S2 = "2102";
                    s2_class._Code_HsGt_S2 = "21";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab_Bzy.Text);
                    s2_class._Desc_S2 = " بابت فاکتور فروش به شماره" + cmbNumber_Factor.Text + " -ثبت هزینه پورسانت بازاریاب " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit equals the earlier debit, so the two lines balance.
                    s2_class._Bestankar_S2 = Porsant;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }
                return true;

            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

         void Create_Number_Factor()
         {
             try
             {
                 // Asks the invoice procedure for the highest invoice number in the current fiscal
                 // year.
                 dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "N_F", 0, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
 
                 // For example, a last number of 124 gives 125. With no invoice yet, or an empty
                 // result, numbering starts at 1.
                 if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F"].ToString() != "")
                     cmbNumber_Factor.Text = (long.Parse(dtSearch.Rows[0]["Last_N_F"].ToString()) + 1).ToString();
                 else
                     cmbNumber_Factor.Text = ("1");
                 // After numbering, the cursor goes to the customer box, the next field to fill.
                 cmbTarafHesab_Factor.Focus();
             }
             catch (Exception ex)
             {
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

        private bool Check_Factor()
        {
            // i is set before the try so that the catch can still point at the row being checked
            // when a parse fails.
            i = 0;
            try
            {
                // An empty grid, or a net total of zero or less, counts as no items chosen. The
                // totals are cleared and the check fails.
                if (DG.Rows.Count <= 0 || double.Parse(txtMablagh_Khales_Radif.Text.Trim().Replace(",", "")) <= 0)
                {
                    txtKol_Tedad_Farei.Text = "0";
                    TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                    TMablagh_Maliyat.Text = "0";
                    TMablagh_Avarez.Text = "0";
                    txtMablagh_Khales_Radif.Text = "0";
                    TCount_Kol_Mablagh2.Text = "0";
                    TCount_Kol_Mablagh3.Text = "";

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ کالایی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                for (; i < DG.Rows.Count; i++)
                {
                    // Every line's comparison flag is set back to "False" before the save goes on.
                    DG["Mogayese_Shode_Ast", i].Value = "False";
                    if (DG["Name_Anbar", i].Value != null && DG["Name_Anbar", i].Value.ToString() != "0")
                    {
                        // The grid shows store names. The id is looked up by name and written into
                        // ID_tbl_Anbar, where the stock checks read it.
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DG["Name_Anbar", i].Value.ToString().Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        DG["ID_tbl_Anbar", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The quantity must be present and above zero. A blank cell is reported before
                    // any parse is tried.
                    if (DG["Tedad", i].Value.ToString().Trim() == string.Empty)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (double.Parse(DG["Tedad", i].Value.ToString().Trim()) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // A blank unit price is set to "0" and refused. A price of zero or less is
                    // refused too.
                    if (DG["Fi_Bed_Haz", i].Value.ToString().Trim() != string.Empty)
                    {
                        if (double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim()) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        DG["Fi_Bed_Haz", i].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // A missing discount amount or percentage sets both to "0" and fails, so the
                    // next attempt sees zeros.
                    if (DG["Takhfif_Radif_Megdar_Kala", i].Value == null || DG["Takhfif_Radif_Darsad_Kala", i].Value == null)
                    {
                        DG["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                        DG["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در تخفیف کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }


                return true;
            }
            catch (Exception ex)
            {
                // A parse failure in any row resets that row's discounts to zero before the
                // message is shown.
                DG["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                DG["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

         void Mohasebe_Darsad_Forosh_Bazaryab()
         {
             try
             {
                 // The box is set to zero first, so every early return below leaves a commission
                 // of zero.
                 txtPorsant_Bzy.Text = "0";
                 // No marketer chosen, whether the box is empty or holds an id of 0, means no
                 // commission.
                 if (txtID_tbl_TarafHesab_Bzy.Text.Trim() == "" || txtID_tbl_TarafHesab_Bzy.Text.Trim() == "0" || long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) == 0)
                     return;
                 bool FlagSagf = false;
                 double Result = 0;
                 double Porsant_Bzyab = 0;
                 // The commission is shown on the gross total, the same base used when it is
                 // posted. A total of zero or less shows nothing.
                 Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                 if (Mablagh <= 0)
                 {
                     txtPorsant_Bzy.Text = "0";
                     return;
                 }
                 dtSearch = Tarafhesab_class.select(
                                     @"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                 // Commission turned off, or calculation type 1, leaves the zero shown.
                 if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString())) return;
                 if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                     return;
 
                 // The tier order, the open-below and closed-above bands, and the fall-back to
                 // tier 2 above its top bound all match Sabat_Darsad_Forosh_Bazaryab.
                 if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                 {
                     if (Mablagh > (double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())))
                     {
                         Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()))) / 100;
                         Porsant_Bzyab += Math.Round(Result);
                         FlagSagf = true;
                     }
                     else
                     {
                         if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                         {
                             if (Mablagh > (double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString())))
                             {
                                 Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()))) / 100;
                                 Porsant_Bzyab += Math.Round(Result);
                                 FlagSagf = true;
                             }
                         }
                     }
                 }
                 else
                 {
                     if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                     {
                         if (Mablagh > (double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString())))
                         {
                             Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()))) / 100;
                             Porsant_Bzyab += Math.Round(Result);
                             FlagSagf = true;
                         }
                     }
                 }
                 // Above the tier 2 upper bound with tier 2 enabled, tier 2's percentage applies
                 // when no band matched.
                 if (!FlagSagf && Mablagh > (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                 {
                     Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()))) / 100;
                     Porsant_Bzyab += Math.Round(Result);
                     FlagSagf = true;
                 }
                 // This also sets the reward on factor_Forosh_class as a side effect, so the
                 // object holds the current reward even before a save.
                 factor_Forosh_class._Pdsh_Bzy = 0;
                 if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                 {
                     if (Mablagh > (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())))
                     {
                         factor_Forosh_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                     }
                 }
                 // The displayed figure is commission plus reward, the same sum that the voucher
                 // lines carry.
                 Porsant_Bzyab += factor_Forosh_class._Pdsh_Bzy;
                 txtPorsant_Bzy.Text = Porsant_Bzyab.ToString();
             }
             catch (Exception ex)
             {
                 txtPorsant_Bzy.Text = "0";
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

         private bool Save_TarafHesab()
        {
            try
            {
                // A name already used by a counterparty is refused, and the user is sent back to
                // pick from the list.
                dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "نام طرف حساب قبلا در سیستم به ثبت رسیده است، از لیست طرف حساب ها انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // A name that matches an account title in the chart of accounts is refused too,
                // and that account's code is shown.
                dtSearch = Tarafhesab_class.select("select Code_Hesab_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " نام طرف حساب قبلا در سرفصل های حسابداری با کد " + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString() + " به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The new code is the highest existing code plus one, or 1000 when there are none.
                // The loop repeats the lookup while that code is already taken.
                int Z = 1;
                while (Z == 1)
                {
                    dtSearch = Tarafhesab_class.select("select MAX(Code_TarafHesab) as Last_Code_TarafHesab from tbl_TarafHesab");
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString() != "")
                        txtDev_Code_TarafHesab.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString()) + 1).ToString();
                    else
                        txtDev_Code_TarafHesab.Text = "1000";

                    dtSearch1 = s1_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                    if (dtSearch1.Rows.Count > 0)
                        Z = 1;
                    else
                        Z = 0;
                }

                // Codes are kept within fifteen digits, from 1000 to 999999999999999.
                if (long.Parse(txtDev_Code_TarafHesab.Text.Trim()) > 999999999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "کد تولید شده برای طرف حساب به حداکثر مقدار خودش رسیده است. محدوده کد طرف حساب 1000 - 999999999999999", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The code is checked once more just before the insert.
                dtSearch = Tarafhesab_class.select("select Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=" + long.Parse(txtDev_Code_TarafHesab.Text.Trim()));
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا در سیستم به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // The new counterparty is saved with the type "Moshtary".
                if (Tarafhesab_class.Save_TarafHesab(cmbTarafHesab_Factor.Text.Trim(), long.Parse(txtDev_Code_TarafHesab.Text.Trim()), "Moshtary") == false) return false;

                // The new id is read back by name, which relies on the name check above having
                // made the name unique.
                dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where 
                                                            Name_TarafHesab=N'" + cmbTarafHesab_Factor.Text.Trim().Replace("'", "''") + "'");
                txtID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

                // An empty or zero id means the insert did not produce a usable row, so the
                // invoice cannot use this customer.
                if (txtID_tbl_TarafHesab.Text == "" || txtID_tbl_TarafHesab.Text == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ثبت طرفحساب در سیستم", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.SelectAll();
                    txtID_tbl_TarafHesab.Text = "0";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // A failure leaves no customer id, and the status label says that saving the
                // counterparty failed.
                txtID_tbl_TarafHesab.Text = "0";
                LState.Text = "خطا در ثبت طرف حساب فاکتور.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        private void chkArz_CheckedChanged(object sender, EventArgs e)
        {
            // Checkbox changes made while the form is first loading do not trigger any of this.
            if (First_Load_Page)
                return;
            if (chkArz.Checked)
            {
                string str1 = ":با انتخاب گزینه ارزی" + Environment.NewLine;
                str1 += "امکان ثبت کالای جایزه(اشانتیون) وجود نخواهد داشت_" + Environment.NewLine;
                str1 += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                DialogResult t = FarsiMessageBox.MsgBox.ShowMessage(0, str1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // Yes cancels the choice. Unchecking raises this handler again, which runs the
                // branch below and restores the controls.
                if (t == DialogResult.Yes)
                {
                    chkArz.Checked = false;
                    return;
                }
                rdoForosh_Khareji.Checked = true;
                cmbName_Arz.Enabled = true;
                txtMbg_Arz.Enabled = true;
                // Foreign-currency sales cannot be suspended, and btnGest is disabled along with
                // the suspend button.
                btnSuspend.Enabled = false;
                btnGest.Enabled = false;
                // The jj column is cleared on every line and made read-only, so no line can keep
                // that mark. The loop uses the form field i.
                for (i = 0; i < DG.Rows.Count; i++)
                    DG["jj", i].Value = false;
                DG.Columns["jj"].ReadOnly = true;
            }
            else if (!chkArz.Checked)
            {
                // Leaving currency mode turns the controls back on and makes the jj column
                // editable again. Values that were cleared stay cleared.
                rdoForosh_Khareji.Checked = false;
                cmbName_Arz.Enabled = false;
                txtMbg_Arz.Enabled = false;
                btnSuspend.Enabled = true;
                btnGest.Enabled = true;
                DG.Columns["jj"].ReadOnly = false;
            }
            // Totals are refreshed after either change.
            DG_CellEndEdit(null, null);
        }

        private void cmbName_Arz_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Global_ID_tbl_Kala carries the currency id in both directions here: the current
                // id goes in, and the search form's choice comes back.
                ClassLayer.GlobalVars.Global_Search_Str = "";
                ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz.Text);
                Search_Select.frmSearch_Select_Kala F = new Search_Select.frmSearch_Select_Kala("tbl_Arz");
                // The search form opens above the box, with its right edge aligned to the box's
                // right edge.
                System.Drawing.Point loc = new Point(cmbName_Arz.Right - F.Width, cmbName_Arz.Top - F.Height);
                System.Drawing.Point pClient = this.PointToScreen(loc);
                F.Location = pClient;
                F.ShowDialog();
                // An id of 0 after the dialog means nothing was picked, so the currency name, code
                // and id are cleared.
                if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmbName_Arz.Text = "";
                    lblCode_Arz.Text = "";
                    txtID_tbl_Arz.Text = "0";
                    return;
                }
                dtSearch = s1_class.select("select * from tbl_Arz where ID_tbl_Arz=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                cmbName_Arz.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                lblCode_Arz.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                txtID_tbl_Arz.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
                // The rate comes from tbl_TArz, from the row whose ID_tbl_Arz2 is 1. If no row is
                // found, the rate already in the box stays.
                dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz2=1 and ID_tbl_Arz1=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                if (dtSearch.Rows.Count > 0)
                    txtMbg_Arz.Text = dtSearch.Rows[0]["Tmbg"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbName_Arz_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz.Text);
                    Search_Select.frmSearch_Select_Kala F = new Search_Select.frmSearch_Select_Kala("tbl_Arz");
                    // Unlike the drop-down, the Space key opens the search below the box.
                    System.Drawing.Point loc = new Point(cmbName_Arz.Right - F.Width, cmbName_Arz.Bottom + 2);
                    System.Drawing.Point pClient = this.PointToScreen(loc);
                    F.Location = pClient;
                    F.ShowDialog();
                    if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        cmbName_Arz.Text = "";
                        lblCode_Arz.Text = "";
                        txtID_tbl_Arz.Text = "0";
                        return;
                    }
                    dtSearch = s1_class.select("select * from tbl_Arz where ID_tbl_Arz=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmbName_Arz.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                    lblCode_Arz.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                    txtID_tbl_Arz.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
                    dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz2=1 and ID_tbl_Arz1=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                    if (dtSearch.Rows.Count > 0)
                        txtMbg_Arz.Text = dtSearch.Rows[0]["Tmbg"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbName_Arz_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key in these categories is swallowed, so the currency name comes from the
            // search form and not from typing.
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsSeparator(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsSurrogate(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

         private void cmbBazaryab_DropDown(object sender, EventArgs e)
         {
             // The current marketer name and id are handed to the search form through the shared
             // fields. The search form may change them.
             Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
             Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();
             EvlaLix.Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");
             Point One_Bond = new Point((this.cmbBazaryab.Right) - frm.Width, this.cmbBazaryab.Bottom + 2);
             Point One_Point = this.PointToScreen(One_Bond);
             frm.Location = One_Point;
             frm.ShowDialog();
 
             // After the modal search closes, whatever the shared fields hold becomes the
             // marketer, and the totals are refreshed for the new marketer.
             cmbBazaryab.Text = Global_Name_Hesab_Sarfasl;
             txtID_tbl_TarafHesab_Bzy.Text = Global_ID_tbl;
 
             DG_CellEndEdit(null, null);
         }

         private void cmbBazaryab_KeyDown(object sender, KeyEventArgs e)
         {
             try
             {
                 // Space opens the same marketer search as the drop-down, below the box, with the
                 // shared search text cleared first.
                 if (e.KeyCode == Keys.Space)
                 {
                     Global_Search_Str = "";
                     Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
                     Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();
                     EvlaLix.Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");
                     Point One_Bond = new Point((this.cmbBazaryab.Right) - frm.Width, this.cmbBazaryab.Bottom + 2);
                     Point One_Point = this.PointToScreen(One_Bond);
                     frm.Location = One_Point;
                     frm.ShowDialog();
 
                     cmbBazaryab.Text = Global_Name_Hesab_Sarfasl;
                     txtID_tbl_TarafHesab_Bzy.Text = Global_ID_tbl;
                     DG_CellEndEdit(null, null);
                 }
                 // Enter moves on to the order number box.
                 if (e.KeyCode == Keys.Return)
                     txtShomare_Sofaresh.Focus();
                 // Backspace, Delete, Ctrl+X and Ctrl+V are suppressed, so the marketer name
                 // cannot be edited or pasted by hand.
                 if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                     e.SuppressKeyPress = true;
                 if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                     e.SuppressKeyPress = true;
             }
             catch (Exception ex)
             {
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

         private void cmbBazaryab_KeyPress(object sender, KeyPressEventArgs e)
         {
             // As with the currency box, typed characters are swallowed, so the name comes from
             // the search form.
             if (char.IsDigit(e.KeyChar))
                 e.Handled = true;
             else if (char.IsControl(e.KeyChar))
                 e.Handled = true;
             else if (char.IsLetter(e.KeyChar))
                 e.Handled = true;
             else if (char.IsPunctuation(e.KeyChar))
                 e.Handled = true;
             else if (char.IsSeparator(e.KeyChar))
                 e.Handled = true;
             else if (char.IsSurrogate(e.KeyChar))
                 e.Handled = true;
             else if (char.IsSymbol(e.KeyChar))
                 e.Handled = true;
             else
                 e.Handled = false;
         }

        /// <summary>
        /// After a saved invoice is loaded, locks what may no longer change: a closed fiscal year,
        /// closed profit-and-loss accounts, a final voucher, a received payment or instalments, or
        /// an invoice filed with the tax system; and what the user has no permission for.
        /// </summary>
        private void Check_After_Load()
        {
            try
            {
                // A year-closing voucher in the current fiscal year locks the invoice, and no
                // later check runs.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_Forosh");
                if (dtSearch.Rows.Count > 0) { Lock_Factor("سال مالی بسته شده است."); return; }
                // A voucher that closes the profit and loss accounts also locks it.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_Forosh");
                if (dtSearch.Rows.Count > 0) { Lock_Factor("عملیات بستن حساب های سود و زیانی صورت گرفته است."); return; }
                // A voucher whose status is marked permanent locks the invoice against editing.
                if (dt_Old_S.Rows.Count > 0 && dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم") { Lock_Factor(".سند فاکتور قطعی شده است، امکان ویرایش وجود ندارد"); return; }
                // A receipt and instalments each lock the invoice without returning. A later lock
                // reason therefore replaces the text shown in LState.
                if (dtOld_Factor.Rows.Count > 0 && dtOld_Factor.Columns.Contains("ID_tbl_DA") && long.Parse(dtOld_Factor.Rows[0]["ID_tbl_DA"].ToString()) > 0)
                    Lock_Factor(".دریافتی برای فاکتور صورت گرفته، امکان ویرایش وجود ندارد");
                if (dtOld_Factor.Rows.Count > 0 && dtOld_Factor.Columns.Contains("ID_tbl_G1") && long.Parse(dtOld_Factor.Rows[0]["ID_tbl_G1"].ToString()) > 0)
                    Lock_Factor(".برای فاکتور اقساط تعریف شده، امکان ویرایش وجود ندارد");
                // The invoice is looked up in tbl_Samane_Moadayan by type tbl_FF, its id and the
                // fiscal year.
                dtSearch = s1_class.select("select ID_tbl_Samane_Moadayan from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1 + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0) { Lock_Factor(".فاکتور در سامانه مودیان به ثبت رسیده است، امکان ویرایش وجود ندارد"); return; }
                // A null permission means the user lacks it. Without the save permission the form
                // is locked. Without the voucher permission only the voucher view button is
                // disabled.
                if (userr_class.GetUserPermission("itmFactor_Forosh_Save") == null)
                    Lock_Factor("کاربر مجوز ثبت و ویرایش فاکتور را ندارد.");
                if (userr_class.GetUserPermission("itmSanad_Save_Edit") == null)
                    btnView_Sanad.Enabled = false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Shows why the invoice is read-only and leaves only starting a new invoice and leaving.
        /// </summary>
        private void Lock_Factor(string Reason)
        {
            // Only the form's top-level controls are disabled. Controls inside them follow their
            // container's state.
            foreach (Control ctl in Controls) ctl.Enabled = false;
            btnNew.Enabled = true;
            btnBack.Enabled = true;
            LState.Enabled = true;
            LState.Text = Reason;
        }

        /// <summary>
        /// Picks the customer in the account search under the box; the chosen name, code and
        /// id come back through the shared search variables.
        /// </summary>
        private void Select_TarafHesab()
        {
            // The current name, code and id go into the shared fields, and the code doubles as the
            // starting search text.
            Global_Name_Hesab_Sarfasl = cmbTarafHesab_Factor.Text;
            Global_Code_Hesab_Sarfasl = txtDev_Code_TarafHesab.Text;
            Global_ID_tbl = txtID_tbl_TarafHesab.Text;
            Global_Search_Str = txtDev_Code_TarafHesab.Text;
            // The search is limited to customer counterparties and opens with focus on the code.
            Search_Select.frmSearch_Select_Tafsil1 Search_Tarafhesab = new Search_Select.frmSearch_Select_Tafsil1("frmFactor_Forosh", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
            Point One_Bond = new Point(cmbTarafHesab_Factor.Right - Search_Tarafhesab.Width, cmbTarafHesab_Factor.Bottom + 2);
            Search_Tarafhesab.Location = PointToScreen(One_Bond);
            Search_Tarafhesab.ShowDialog();
            // The name is set from the shared field first, so TextChanged finds it equal to the
            // shared name and clears the new-customer flag. The code and id are then set again.
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
            txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = Global_ID_tbl;
            cmbNumber_Factor.Focus();
        }

        private void cmbTarafHesab_Factor_DropDown(object sender, EventArgs e)
        {
            Select_TarafHesab();
        }

        private void cmbTarafHesab_Factor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) Select_TarafHesab();
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V)) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// A name typed by hand that is not the picked customer marks the customer as new, to be
        /// saved with the invoice.
        /// </summary>
        private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
        {
            // The shared name tells a pick from typing. If "A" was picked and the text becomes
            // "AB", the id becomes 0 and the flag is set. Going back to "A" restores the picked
            // code and id.
            if (cmbTarafHesab_Factor.Text != Global_Name_Hesab_Sarfasl)
            {
                txtID_tbl_TarafHesab.Text = "0";
                txtDev_Code_TarafHesab.Text = "";
                chkSave_TarafHesab.Checked = true;
            }
            else
            {
                txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
                txtID_tbl_TarafHesab.Text = Global_ID_tbl;
                chkSave_TarafHesab.Checked = false;
            }
        }
    }
}
