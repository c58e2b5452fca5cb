/*
 * Issues the surplus and shortfall vouchers for the stock count loaded on frmAnbar_Gardany. Each
 * handler first looks for a voucher already linked to the count, in the loaded row and then in the
 * database, and opens that voucher instead of issuing a new one. It then stops if the fiscal year
 * or its profit-and-loss accounts are closed, saves the count, asks the user, and requires the
 * matching account in the settings. Grid rows picked by cmbCheck_Sh_Kala with a positive (surplus)
 * or negative (shortfall) Diff_Mnd_Kala become stock rows through the shared Aglam_Factor_class,
 * priced at the goods' latest cost, and their total becomes a two-line voucher through s1_class
 * and s2_class. The writes go through the _Taransaction calls and are committed on
 * DataAccessLayer.objTrans only at the end; an exception rolls them back, and the finally closes
 * DataAccessLayer.con1.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using FarsiMessageBox;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmAnbar_Gardany : Form
    {
        /// <summary>
        /// Issues the surplus voucher for the loaded count. Each selected grid row with a positive
        /// difference is entered as stock coming in at the goods' latest unit cost. The summed
        /// value is debited to the warehouse's own account and credited to the surplus account from
        /// the settings. Returns before the loop leave nothing written. From the loop on, the rows,
        /// voucher header, both lines, the link on the count and the log entry all wait for the
        /// single commit at the end.
        /// </summary>
        private void btnSabtSanad_Ezafi_Click(object sender, EventArgs e)
        {
            // The finally below closes DataAccessLayer.con1 after every path through this block,
            // early returns included. The catch rolls back whatever the shared transaction holds
            // when an exception is thrown.
            try
            {
                // Stays 0 until the ID loop further down finds a free voucher ID. The header, both
                // voucher lines and the link on the count all use that one value.
                long Last_ID_tbl_S1 = 0;
                //*** اگر بار دوم بخواهیم سند جدید صادر کنیم یا اینکه ادیت شده است

                if (ID_tbl_Anb_G == 0)
                    return;

                // dtOldAnbar_Gardany holds the count as it was loaded. A positive ID_tbl_S1_Ezafi
                // there means a surplus voucher already exists, so it is shown modally in frmSanad
                // and nothing new is issued. An empty value fails long.Parse and ends in the
                // catch.
                if (long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) > 0)
                {
                    EvlaLix.Amaliyat_Maly.frmSanad frm_Sanad = new EvlaLix.Amaliyat_Maly.frmSanad(long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Ezafi"].ToString()), "frmAnbar_Gardany", "");
                    frm_Sanad.ShowDialog();
                    return;
                }
                //*** اگر تنظیمات شده باشد اما هنوز سند ثبت نشده باشد
                dtSearch = s1_class.select("select ID_tbl_S1_Ezafi from tbl_Anb_G where ID_tbl_Anb_G=" + ID_tbl_Anb_G.ToString());
                // The row is read again from the database because the loaded copy can be stale:
                // another form may have issued the voucher since the count was loaded. In that
                // case the user is warned first, then the existing voucher opens, and again
                // nothing is issued.
                if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) > 0)
                {
                    MsgBox.ShowMessage(0, "سند اضافی انبار توسط فرم دیگری برای این انبار گردانی صادر شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    EvlaLix.Amaliyat_Maly.frmSanad frm_Sanad = new EvlaLix.Amaliyat_Maly.frmSanad(long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString()), "frmAnbar_Gardany", "");
                    frm_Sanad.ShowDialog();
                    return;
                }
                // A false result from Check_TextBoxe stops the handler before any database check
                // or write.
                if (!Check_TextBoxe())
                    return;
                // Any voucher of type Ekhtetamye in the current fiscal year
                // (GlobalVars.Global_ID_tbl_SalMaly) means the year is closed. A single returned
                // row is enough to stop.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                      "AND(Type_ES1=N'Ekhtetamye')", "frmAnbar_Gardany");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا",
                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //***Sanad_Baste_Shodane_Hesabhaye_Sod_Zyany
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                      "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmAnbar_Gardany");
                // A Bastan_HesabHaye_Sod_Zyany voucher in the year means the profit-and-loss
                // accounts were already closed. The handler stops in the same way as for a closed
                // year.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا",
                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //***********
                btnSave_Click(null, null);//**/ ذخیره سند اولیه
                DialogResult result = new DialogResult();
                result = MsgBox.ShowMessage(0, "?سند اضافی انبار صادر می شود آیا مطمئن هستید", "پرســـش", "خیر",
                      "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                // A Yes result ends the handler here, after the save above but before any voucher
                // data is written. Only another result goes on.
                if (result == DialogResult.Yes)
                    return;
                // A false result from this check ends the handler. It is the last check before the
                // settings are read and the rows written.
                if (!Check_Sanad_Ezafi_Kasry_Next_AnbarGardany_When_Sabat_Sanad_Ezafi_Kasry())
                    return;
                // Reads the warehouse-count settings of the current year and uses their first row.
                // If ID_tbl_Hesab_Ez_Anb is empty or "0", no surplus account is chosen and the
                // credit line would have no account, so nothing is written. The same row later
                // supplies that account's names, codes and table.
                dtSetting_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_Anb", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Ez_Anb"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Ez_Anb"].ToString() == "0")
                {
                    MsgBox.ShowMessage(0, "ثبت سند اضافی امکانپذیر نمی باشد، حساب اضافی انبار گردانی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا",
                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //***** ثبت اسناد
                Jam_Bahaye_Tama_Shode_Kalaha = 0;
                // Walks every grid row in order, and x + 1 is the row number shown in the warning
                // below. Jam_Bahaye_Tama_Shode_Kalaha, reset just above, collects the unrounded
                // value of all entered rows and later becomes the voucher total.
                for (int x = 0; x < dg.Rows.Count; x++)
                {
                    // The flag and the difference are reset for each row. Otherwise a difference
                    // found on an earlier row could carry over to a row whose own cell is empty or
                    // not positive.
                    Shomaresh_Radif_Vared_Shode_Ast = false;
                    Ekhtelaf_Shomaresh_Radif = 0;

                    // Index 0 takes every row, index 1 only rows with Check_Sh_Kala ticked, and
                    // index 2 only rows without it. Any other index matches no case, so no row is
                    // entered, the total stays 0 and the voucher is refused after the loop.
                    switch (cmbCheck_Sh_Kala.SelectedIndex)
                    {
                        // A null or blank Diff_Mnd_Kala cell is skipped before parsing. Only a
                        // difference above 0 counts as a surplus; 0 or below leaves the flag false
                        // and the row is passed over.
                        case 0:
                            //*** همه کالاها به جز موارد غیر موجودی
                            if (dg["Diff_Mnd_Kala", x].Value != null && dg["Diff_Mnd_Kala", x].Value.ToString().Trim() != string.Empty)
                                if (double.Parse(dg["Diff_Mnd_Kala", x].Value.ToString().Trim()) > 0)
                                {
                                    Shomaresh_Radif_Vared_Shode_Ast = true;
                                    Ekhtelaf_Shomaresh_Radif = double.Parse(dg["Diff_Mnd_Kala", x].Value.ToString().Trim());
                                }
                            // Both tests hold only when this row's own cell gave a positive
                            // difference. For example, a Diff_Mnd_Kala of 2.5 enters 2.5 units,
                            // while -1 or 0 enters nothing here.
                            if (Ekhtelaf_Shomaresh_Radif > 0 && Shomaresh_Radif_Vared_Shode_Ast)
                            {
                                // The shared Aglam_Factor_class object is filled anew for each
                                // grid row: the goods, the warehouse from cmbAnbar, the unit, and
                                // the difference as both _Tedad and _V_Asl. Every other figure set
                                // here is 0, so nothing from an earlier row stays on it.
                                Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim());
                                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", x].Value.ToString().Trim());
                                Aglam_Factor_class._Tedad = Ekhtelaf_Shomaresh_Radif;
                                Aglam_Factor_class._Fi_Bed_Haz = 0;
                                Aglam_Factor_class._Fi_Ba_Takh = 0;
                                Aglam_Factor_class._Fi_Ba_Haz = 0;
                                Aglam_Factor_class._M_T_Radf_K = 0;
                                Aglam_Factor_class._D_T_Radf_K = 0;
                                Aglam_Factor_class._MA_Radf_K = 0;
                                Aglam_Factor_class._AV_Radf_K = 0;
                                Aglam_Factor_class._M_AV_Radf_K = 0;
                                Aglam_Factor_class._V_Asl = Ekhtelaf_Shomaresh_Radif;
                                Aglam_Factor_class._V_Fare = 0;
                                Aglam_Factor_class._M_KHLS = 0;
                                // The latest cost of the goods in this year is looked up in two
                                // places, Select_Last_Bah_Kala and then
                                // Select_Last_Bah_Kala_From_Eftetahye, both through the
                                // transactional executor.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                                        BahKala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim()),
                                        0, 0, "", "frmAnbar_Gardany");
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                                        BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim()),
                                        0, 0, "", "frmAnbar_Gardany");
                                // If neither lookup returns a row, the goods have no cost to enter
                                // at. The user is told the goods' name and grid row, the
                                // transaction is rolled back (undoing rows already inserted for
                                // earlier grid rows), and the handler returns.
                                if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, " برای کالای " + dg["Name_Kala", x].Value.ToString() + " در ردیف " + (x + 1).ToString() + " هیچ فاکتوری و یا سندی ثبت نشده است ", "هشدار",
                                     "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // Rollback, Dispose and setting the static reference to null
                                    // go together. No later call then finds a finished transaction
                                    // still held in DataAccessLayer.objTrans.
                                    if (DataAccessLayer.objTrans != null)
                                    {
                                        DataAccessLayer.objTrans.Rollback();
                                        DataAccessLayer.objTrans.Dispose();
                                        DataAccessLayer.objTrans = null;
                                    }
                                    return;
                                }
                                // The first lookup wins when it has a row; the second is only a
                                // fallback. Example: a last balance of 10 units worth 5000 at 500,
                                // with a surplus of 2, gives a balance of 12 units and an amount
                                // of 5000 + 2 * 500 = 6000. The unit cost stays 500, and 1000 is
                                // added to the total.
                                if (dtSearch.Rows.Count > 0)
                                {
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Ekhtelaf_Shomaresh_Radif;
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Jam_Bahaye_Tama_Shode_Kalaha = Jam_Bahaye_Tama_Shode_Kalaha + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                }
                                else if (dtSearch1.Rows.Count > 0)
                                {
                                    // The fallback reads the quantity from Avl_Td_Kala and the
                                    // unit cost from Last_Bah_Tam_Kala, while the amount comes
                                    // from a column also named Mnd_Mablagh. The arithmetic is the
                                    // same as in the first branch.
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Ekhtelaf_Shomaresh_Radif;
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Jam_Bahaye_Tama_Shode_Kalaha = Jam_Bahaye_Tama_Shode_Kalaha + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                }
                                // Every entered row carries the count's ID and the type
                                // Ezafi_Anbar. A false result from Insert_Taransaction becomes an
                                // exception, so the catch rolls back everything written so far.
                                Aglam_Factor_class._ID_tbl_F = ID_tbl_Anb_G;
                                Aglam_Factor_class._Type_tbl_F = "Ezafi_Anbar";
                                if (!Aglam_Factor_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            break;
                        // Same steps as case 0, but only for rows whose Check_Sh_Kala text
                        // converts to true. Convert.ToBoolean throws on text other than True or
                        // False, and a null cell throws before that. Either way the catch takes
                        // over.
                        case 1:
                            //*** فقط کالاهای انتخاب شده
                            if (Convert.ToBoolean(dg["Check_Sh_Kala", x].Value.ToString()))
                            {
                                if (dg["Diff_Mnd_Kala", x].Value != null && dg["Diff_Mnd_Kala", x].Value.ToString().Trim() != string.Empty)
                                    if (double.Parse(dg["Diff_Mnd_Kala", x].Value.ToString().Trim()) > 0)
                                    {
                                        Shomaresh_Radif_Vared_Shode_Ast = true;
                                        Ekhtelaf_Shomaresh_Radif = double.Parse(dg["Diff_Mnd_Kala", x].Value.ToString().Trim());
                                    }
                                if (Ekhtelaf_Shomaresh_Radif > 0 && Shomaresh_Radif_Vared_Shode_Ast)
                                {
                                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim());
                                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", x].Value.ToString().Trim());
                                    Aglam_Factor_class._Tedad = Ekhtelaf_Shomaresh_Radif;
                                    Aglam_Factor_class._Fi_Bed_Haz = 0;
                                    Aglam_Factor_class._Fi_Ba_Takh = 0;
                                    Aglam_Factor_class._Fi_Ba_Haz = 0;
                                    Aglam_Factor_class._M_T_Radf_K = 0;
                                    Aglam_Factor_class._D_T_Radf_K = 0;
                                    Aglam_Factor_class._MA_Radf_K = 0;
                                    Aglam_Factor_class._AV_Radf_K = 0;
                                    Aglam_Factor_class._M_AV_Radf_K = 0;
                                    Aglam_Factor_class._V_Asl = Ekhtelaf_Shomaresh_Radif;
                                    Aglam_Factor_class._V_Fare = 0;
                                    Aglam_Factor_class._M_KHLS = 0;
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                                            BahKala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim()),
                                          0, 0, "", "frmAnbar_Gardany");
                                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                                            BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim()),
                                            0, 0, "", "frmAnbar_Gardany");
                                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, " برای کالای " + dg["Name_Kala", x].Value.ToString() + " در ردیف " + (x + 1).ToString() + " هیچ فاکتوری و یا سندی ثبت نشده است ", "هشدار",
                                   "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        if (DataAccessLayer.objTrans != null)
                                        {
                                            DataAccessLayer.objTrans.Rollback();
                                            DataAccessLayer.objTrans.Dispose();
                                            DataAccessLayer.objTrans = null;
                                        }
                                        return;
                                    }
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Ekhtelaf_Shomaresh_Radif;
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        Jam_Bahaye_Tama_Shode_Kalaha = Jam_Bahaye_Tama_Shode_Kalaha + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    }
                                    else if (dtSearch1.Rows.Count > 0)
                                    {
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Ekhtelaf_Shomaresh_Radif;
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                        Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                        Jam_Bahaye_Tama_Shode_Kalaha = Jam_Bahaye_Tama_Shode_Kalaha + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    }
                                    Aglam_Factor_class._ID_tbl_F = ID_tbl_Anb_G;
                                    Aglam_Factor_class._Type_tbl_F = "Ezafi_Anbar";
                                    if (!Aglam_Factor_class.Insert_Taransaction())
                                        throw new Exception();
                                }
                            }
                            break;
                        // Rows whose Check_Sh_Kala reads false. Apart from this test, the steps
                        // are those of case 0, including the warning and rollback when the goods
                        // have no cost.
                        case 2:
                            //*** موارد انتخاب نشده
                            if (!Convert.ToBoolean(dg["Check_Sh_Kala", x].Value.ToString()))
                            {
                                if (dg["Diff_Mnd_Kala", x].Value != null && dg["Diff_Mnd_Kala", x].Value.ToString().Trim() != string.Empty)
                                    if (double.Parse(dg["Diff_Mnd_Kala", x].Value.ToString().Trim()) > 0)
                                    {
                                        Shomaresh_Radif_Vared_Shode_Ast = true;
                                        Ekhtelaf_Shomaresh_Radif = double.Parse(dg["Diff_Mnd_Kala", x].Value.ToString().Trim());
                                    }
                                if (Ekhtelaf_Shomaresh_Radif > 0 && Shomaresh_Radif_Vared_Shode_Ast)
                                {
                                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim());
                                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", x].Value.ToString().Trim());
                                    Aglam_Factor_class._Tedad = Ekhtelaf_Shomaresh_Radif;
                                    Aglam_Factor_class._Fi_Bed_Haz = 0;
                                    Aglam_Factor_class._Fi_Ba_Takh = 0;
                                    Aglam_Factor_class._Fi_Ba_Haz = 0;
                                    Aglam_Factor_class._M_T_Radf_K = 0;
                                    Aglam_Factor_class._D_T_Radf_K = 0;
                                    Aglam_Factor_class._MA_Radf_K = 0;
                                    Aglam_Factor_class._AV_Radf_K = 0;
                                    Aglam_Factor_class._M_AV_Radf_K = 0;
                                    Aglam_Factor_class._V_Asl = Ekhtelaf_Shomaresh_Radif;
                                    Aglam_Factor_class._V_Fare = 0;
                                    Aglam_Factor_class._M_KHLS = 0;
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                                            BahKala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim()),
                                            0, 0, "", "frmAnbar_Gardany");
                                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                                            BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim()),
                                            0, 0, "", "frmAnbar_Gardany");
                                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, " برای کالای " + dg["Name_Kala", x].Value.ToString() + " در ردیف " + (x + 1).ToString() + " هیچ فاکتوری و یا سندی ثبت نشده است ", "هشدار",
                                     "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        if (DataAccessLayer.objTrans != null)
                                        {
                                            DataAccessLayer.objTrans.Rollback();
                                            DataAccessLayer.objTrans.Dispose();
                                            DataAccessLayer.objTrans = null;
                                        }
                                        return;
                                    }
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Ekhtelaf_Shomaresh_Radif;
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        Jam_Bahaye_Tama_Shode_Kalaha = Jam_Bahaye_Tama_Shode_Kalaha + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    }
                                    else if (dtSearch1.Rows.Count > 0)
                                    {
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Ekhtelaf_Shomaresh_Radif;
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                        Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                        Jam_Bahaye_Tama_Shode_Kalaha = Jam_Bahaye_Tama_Shode_Kalaha + Ekhtelaf_Shomaresh_Radif * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    }
                                    Aglam_Factor_class._ID_tbl_F = ID_tbl_Anb_G;
                                    Aglam_Factor_class._Type_tbl_F = "Ezafi_Anbar";
                                    // As in the other cases, a failed insert becomes an exception
                                    // rather than a skipped row. The voucher is then either
                                    // complete or not written at all.
                                    if (!Aglam_Factor_class.Insert_Taransaction())
                                        throw new Exception();
                                }
                            }
                            break;
                    }
                }
                //*** سند ثبت اضافی انبار گردانی
                if (Math.Round(Jam_Bahaye_Tama_Shode_Kalaha) <= 0)
                {
                    // A total that rounds to 0 or less means no row was entered. Math.Round rounds
                    // halves to even, so totals of 0.4 and 0.5 both become 0. The rows written in
                    // the loop are rolled back, the connection is closed, and the user is told no
                    // surplus voucher can be issued.
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                    }
                    DataAccessLayer.con1.Close();
                    MsgBox.ShowMessage(0, ".امکان ثبت سند اضافی انبار وجود ندارد", "هشدار", "تایید", "بله",
                     "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The voucher number is the year's largest Number_S1 plus 1. For example, a
                // largest number of 57 gives 58. With no voucher in the year, MAX yields NULL,
                // which reads as an empty string, and numbering starts at 2. The loop repeats
                // while the candidate already exists in tbl_S1 for the year.
                long number = 0;
                int YesNowNO = 1;
                while (YesNowNO == 1)
                {
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        number = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        number = 2;
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + number.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                        YesNowNO = 1;
                    else
                        YesNowNO = 0;
                }
                //**** ID
                YesNowNO = 1;
                // The voucher ID comes from the per-year sequence named Seq_ID_tbl_S1_ plus the
                // year ID, so a year ID of 3 draws from Seq_ID_tbl_S1_3. An ID already present in
                // tbl_S1 for the year is dropped and another value is drawn. If the sequence query
                // returns no row, the user is told and the handler returns.
                while (YesNowNO == 1)
                {
                    string Name_Seq_Ok_Factor_Tedad = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Name_Seq_Ok_Factor_Tedad + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Last_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Last_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            YesNowNO = 1;
                            Last_ID_tbl_S1 = 0;
                        }
                        else
                            YesNowNO = 0;
                    }
                    else
                    {
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا",
                       "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }

                // The header takes the ID and number found above, the date from txtDt and the
                // current clock time as HH:mm:ss. _J_S1 holds the rounded total that both lines
                // also use.
                s1_class._ID_tbl_S1 = Last_ID_tbl_S1;
                s1_class._Number_S1 = number;
                s1_class._Date_S1 = txtDt.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = "سند ثبت اضافی انبار در عملیات انبار گردانی";
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                s1_class._Vazyat_S1 = "موقت";
                s1_class._J_S1 = Math.Round(Jam_Bahaye_Tama_Shode_Kalaha);
                // txtDt_C must hold a date and a time joined by '_': the part before the
                // underscore becomes _Date_C_S1 and the part after it _Time_C_S1. Text without an
                // underscore splits into one element, so reading dateandtime[1] throws
                // IndexOutOfRangeException and the catch rolls back.
                string[] dateandtime = txtDt_C.Text.Trim().Split('_');
                s1_class._Date_C_S1 = dateandtime[0];
                s1_class._Time_C_S1 = dateandtime[1];
                // The recording user comes from the first row of GlobalVars.dtPermissionUser, so
                // that table must hold at least one row.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // A failed header insert throws, which also discards the stock rows entered in the
                // loop.
                if (!s1_class.Insert_Taransaction())
                    throw new Exception();

                // Reads the selected warehouse joined to tbl_Sarfasl on
                // Code_Hesab_Sarfasl_Moein_Anbar to get that account's name. Only the first row is
                // used. If the warehouse's code has no match in tbl_Sarfasl, no row comes back and
                // Rows[0] throws.
                dtSearch = kala_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(cmbAnbar.SelectedValue.ToString()).ToString());

                // The debit line of the surplus voucher goes to the warehouse itself, recorded
                // against tbl_Anbar and the warehouse's ID.
                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                // The shorter codes are cut from the front of the moein code: the first 4
                // characters, then the first 2. For a code 110203 these are 1102 and 11. A code
                // shorter than 4 characters throws ArgumentOutOfRangeException.
                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                s2_class._Desc_S2 = " بابت ثبت اضافی انبار در عملیات انبار گردانی";
                // Debit here and credit on the next line use the same Math.Round of the total, so
                // the two lines always balance.
                s2_class._Bedehkar_S2 = Math.Round(Jam_Bahaye_Tama_Shode_Kalaha);
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Last_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "انبارگردانی";
                s2_class._Created_By_Tb_N_S2 = "tbl_Anb_G";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_Anb_G;
                if (!s2_class.Insert_Taransaction()) throw new Exception();
                //***************
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Ez_Anb"].ToString();
                // The credit line goes to the surplus account from the settings row read earlier.
                // s2_class is reused, so every field set for the debit line is set again here.
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Ez_Anb"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Ez_Anb"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Ez_Anb"].ToString();
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Ez_Anb"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Ez_Anb"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Ez_Anb"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Ez_Anb"].ToString());
                s2_class._Desc_S2 = " بابت ثبت اضافی انبار در عملیات انبار گردانی";
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = Math.Round(Jam_Bahaye_Tama_Shode_Kalaha);
                s2_class._ID_tbl_S1 = Last_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "انبارگردانی";
                s2_class._Created_By_Tb_N_S2 = "tbl_Anb_G";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_Anb_G;
                if (!s2_class.Insert_Taransaction()) throw new Exception();

                // Links the new voucher ID to the count through Update_Hesab_Ezafi_Taransaction. A
                // nonzero ID_tbl_S1_Ezafi on the count is what the checks at the top look for, so
                // a later click opens this voucher instead of issuing another.
                anbar_gardany_class._ID_tbl_S1_Ezafi = Last_ID_tbl_S1;
                anbar_gardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                if (!anbar_gardany_class.Update_Hesab_Ezafi_Taransaction()) throw new Exception();

                //*** ثبت لاگ
                log_class._Log_Description = "";
                // The log text records the warehouse, the person responsible and the date-time
                // text shown on the form. log_class.insert1 is not a _Taransaction call, but a
                // false result still throws and rolls back the voucher.
                log_class._Log_Description += "*ثبت سند اضافی انبار*" + Environment.NewLine;
                log_class._Log_Description += "انبار : " + cmbAnbar.Text + Environment.NewLine;
                log_class._Log_Description += "مسئول انبارگردانی : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                log_class._Log_Description += "تاریخ-ساعت : " + txtDt_C.Text;
                log_class._Form_Name = "فرم انبارگردانی";

                if (!log_class.insert1())
                    throw new Exception();



                // The commit comes only after every stock row, the header, both lines, the link
                // and the log entry have succeeded. The reference is then cleared, as in the
                // rollback paths.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                LState.Text = "ثبت سند اضافی انبار.";
                // Once the voucher is issued, the grid and the count's controls are locked, and
                // Load_Dt_Anbar_Gardany reloads the count, so dtOldAnbar_Gardany then carries the
                // new voucher ID.
                dg.ReadOnly = true;
                groupBox3.Enabled = false;
                txtDt.Enabled = false;
                txtDc.Enabled = false;
                cmbAnbar.Enabled = false;
                cmbTaraf_Hesab.Enabled = false;
                cmbCheck_Sh_Kala.Enabled = false;
                btnSave.Enabled = false;
                btnTag.Enabled = false;
                Load_Dt_Anbar_Gardany();
            }
            catch (Exception exp)
            {
                // The bare exceptions thrown on a failed insert carry only the default .NET
                // message. Any open transaction is then rolled back, undoing the stock rows and
                // voucher lines written before the failure.
                LState.Text = "خطا در ثبت سند اضافی انبار.";
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                return;
            }
            finally
            {
                // Runs after the commit, after every return inside the try and after the catch, so
                // the connection is closed whichever way the handler leaves.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Records the warehouse shortfall voucher for the current count, as the surplus voucher
        /// above is recorded. Every row with a negative difference goes out as a stock entry at
        /// the goods' latest cost, and their total debits the configured shortfall account and
        /// credits the warehouse account. btnDelSanad_Kasr_Click undoes all of it.
        /// </summary>
        private void btnSabtSanad_Kasr_Click(object sender, EventArgs e)
        {
            // As in the surplus handler, the finally closes DataAccessLayer.con1 on every way out,
            // and the catch rolls back the shared transaction on an exception.
            try
            {
                long Last_ID_tbl_S1 = 0;

                if (ID_tbl_Anb_G == 0)
                    return;

                // A count that already points at a shortfall voucher opens it instead of issuing
                // a second one.
                if (long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Kasr"].ToString()) > 0)
                {
                    EvlaLix.Amaliyat_Maly.frmSanad frm_Sanad = new EvlaLix.Amaliyat_Maly.frmSanad(long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Kasr"].ToString()), "frmAnbar_Gardany", "");
                    frm_Sanad.ShowDialog();
                    return;
                }
                // The count ID goes in as a parameter on s1_class.cmd, which the non-transactional
                // select uses. Clearing right after the query keeps the same name from being added
                // twice on the next use of that command.
                s1_class.cmd.Parameters.AddWithValue("@ID_tbl_Anb_G", ID_tbl_Anb_G);
                dtSearch = s1_class.select("select ID_tbl_S1_Kasr from tbl_Anb_G where ID_tbl_Anb_G=@ID_tbl_Anb_G");
                s1_class.cmd.Parameters.Clear();
                // A voucher issued by another form since the count was loaded shows up here. The
                // user is warned and that voucher opens instead.
                if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Kasr"].ToString()) > 0)
                {
                    MsgBox.ShowMessage(0, "سند کسری انبار توسط فرم دیگری برای این انبار گردانی صادر شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    EvlaLix.Amaliyat_Maly.frmSanad frm_Sanad = new EvlaLix.Amaliyat_Maly.frmSanad(long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Kasr"].ToString()), "frmAnbar_Gardany", "");
                    frm_Sanad.ShowDialog();
                    return;
                }
                if (!Check_TextBoxe())
                    return;
                // The same closed-year and closed profit-and-loss checks as in the surplus handler
                // stop the shortfall voucher before anything is saved.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                      "AND(Type_ES1=N'Ekhtetamye')", "frmAnbar_Gardany");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا",
                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                      "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmAnbar_Gardany");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا",
                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The save runs before the prompt, as in the surplus handler, so it stays done
                // even if the user then stops.
                btnSave_Click(null, null);//**/ ذخیره سند اولیه
                DialogResult result = MsgBox.ShowMessage(0, "?سند کسری انبار صادر می شود آیا مطمئن هستید", "پرســـش", "خیر",
                      "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // A Yes result returns with only the save above done; only another result goes on
                // to the checks and writes.
                if (result == DialogResult.Yes)
                    return;
                // A false result here ends the handler before the settings are read.
                if (!Check_Sanad_Ezafi_Kasry_Next_AnbarGardany_When_Sabat_Sanad_Ezafi_Kasry())
                    return;
                // The shortfall account comes from the settings screen (dgKsr_Anb); with none set
                // the debit line would have no account.
                dtSetting_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_Anb", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Ksr_Anb"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Ksr_Anb"].ToString() == "0")
                {
                    MsgBox.ShowMessage(0, "ثبت سند کسری امکانپذیر نمی باشد، حساب کسری انبار گردانی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا",
                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //***** ثبت اسناد
                Jam_Bahaye_Tama_Shode_Kalaha = 0;
                // Jam_Bahaye_Tama_Shode_Kalaha was reset just above, so it holds only this run's
                // shortfall value, summed unrounded across rows.
                for (int x = 0; x < dg.Rows.Count; x++)
                {
                    // Index 0 takes every row, index 1 only checked rows and index 2 only
                    // unchecked rows, as for the surplus.
                    if (cmbCheck_Sh_Kala.SelectedIndex != 0 && Convert.ToBoolean(dg["Check_Sh_Kala", x].Value.ToString()) != (cmbCheck_Sh_Kala.SelectedIndex == 1))
                        continue;
                    // Applies only to rows kept by the filter above; for an index other than 0 or
                    // 1, that filter keeps unchecked rows, as index 2 does. A null or blank
                    // difference is skipped before parsing, so an uncounted row enters nothing.
                    if (dg["Diff_Mnd_Kala", x].Value == null || dg["Diff_Mnd_Kala", x].Value.ToString().Trim() == string.Empty)
                        continue;
                    // The shortfall is the negative difference taken as a quantity that leaves.
                    Ekhtelaf_Shomaresh_Radif = -double.Parse(dg["Diff_Mnd_Kala", x].Value.ToString().Trim());
                    // After the sign change only positive quantities remain. A Diff_Mnd_Kala of -4
                    // gives 4 units out; 2 gives -2 and 0 gives 0, and both are skipped.
                    if (Ekhtelaf_Shomaresh_Radif <= 0)
                        continue;
                    // The same fields are set as for the surplus rows, with the shortfall quantity
                    // as both _Tedad and _V_Asl and every other figure at 0.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", x].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad = Ekhtelaf_Shomaresh_Radif;
                    Aglam_Factor_class._Fi_Bed_Haz = 0;
                    Aglam_Factor_class._Fi_Ba_Takh = 0;
                    Aglam_Factor_class._Fi_Ba_Haz = 0;
                    Aglam_Factor_class._M_T_Radf_K = 0;
                    Aglam_Factor_class._D_T_Radf_K = 0;
                    Aglam_Factor_class._MA_Radf_K = 0;
                    Aglam_Factor_class._AV_Radf_K = 0;
                    Aglam_Factor_class._M_AV_Radf_K = 0;
                    Aglam_Factor_class._V_Asl = Ekhtelaf_Shomaresh_Radif;
                    Aglam_Factor_class._V_Fare = 0;
                    Aglam_Factor_class._M_KHLS = 0;
                    // Same two cost lookups as for the surplus, with the first preferred whenever
                    // it returns a row.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                            BahKala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim()),
                            0, 0, "", "frmAnbar_Gardany");
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.
                            BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala", x].Value.ToString().Trim()),
                            0, 0, "", "frmAnbar_Gardany");
                    // If neither lookup has a row, the goods have no cost. The warning names the
                    // goods and grid row, and the rollback also undoes rows already inserted for
                    // earlier grid rows.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, " برای کالای " + dg["Name_Kala", x].Value.ToString() + " در ردیف " + (x + 1).ToString() + " هیچ فاکتوری و یا سندی ثبت نشده است ", "هشدار",
                         "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (DataAccessLayer.objTrans != null)
                        {
                            DataAccessLayer.objTrans.Rollback();
                            DataAccessLayer.objTrans.Dispose();
                            DataAccessLayer.objTrans = null;
                        }
                        return;
                    }
                    // The shortfall leaves at the last unit cost, which stays the cost after it:
                    // a balance of 18 worth 18000 at 1000 short by 1 leaves 17 worth 17000 and
                    // adds 1000 to the voucher total.
                    string Megdar = dtSearch.Rows.Count > 0 ? "Mnd_Megdar" : "Avl_Td_Kala", Fi = dtSearch.Rows.Count > 0 ? "Mnd_Fi" : "Last_Bah_Tam_Kala";
                    // Last is the row of whichever lookup answered; Megdar and Fi name its
                    // quantity and cost columns. Mnd_Mablagh is read under that name from either
                    // lookup.
                    System.Data.DataRow Last = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0] : dtSearch1.Rows[0];
                    Aglam_Factor_class._Tedad_Sadere = Ekhtelaf_Shomaresh_Radif;
                    Aglam_Factor_class._Fi_Sadere = double.Parse(Last[Fi].ToString());
                    // Example of the rounding: 3 units at 333.4 give an issued amount and balance
                    // change of 1000.2, stored rounded as 1000. The unrounded 1000.2 still goes
                    // into the total, which is rounded only once, for the voucher.
                    Aglam_Factor_class._Mablagh_Sadere = Math.Round(Ekhtelaf_Shomaresh_Radif * double.Parse(Last[Fi].ToString()));
                    Aglam_Factor_class._Mnd_Megdar = double.Parse(Last[Megdar].ToString()) - Ekhtelaf_Shomaresh_Radif;
                    Aglam_Factor_class._Mnd_Fi = double.Parse(Last[Fi].ToString());
                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(Last["Mnd_Mablagh"].ToString()) - Ekhtelaf_Shomaresh_Radif * double.Parse(Last[Fi].ToString()));
                    Jam_Bahaye_Tama_Shode_Kalaha = Jam_Bahaye_Tama_Shode_Kalaha + Ekhtelaf_Shomaresh_Radif * double.Parse(Last[Fi].ToString());
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_Anb_G;
                    // Shortfall rows carry the count's ID and the type Kasr_Anbar; a failed insert
                    // throws and the catch rolls back all of them.
                    Aglam_Factor_class._Type_tbl_F = "Kasr_Anbar";
                    if (!Aglam_Factor_class.Insert_Taransaction())
                        throw new Exception();
                }
                // The surplus handler shares this row object and sets no issued figures, so they
                // are cleared for its rows.
                Aglam_Factor_class._Tedad_Sadere = 0;
                Aglam_Factor_class._Fi_Sadere = 0;
                Aglam_Factor_class._Mablagh_Sadere = 0;
                //*** سند ثبت کسری انبار گردانی
                if (Math.Round(Jam_Bahaye_Tama_Shode_Kalaha) <= 0)
                {
                    // A total rounding to 0 or less rolls back the rows entered, closes the
                    // connection and refuses the voucher, as for the surplus.
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                    }
                    DataAccessLayer.con1.Close();
                    MsgBox.ShowMessage(0, ".امکان ثبت سند کسری انبار وجود ندارد", "هشدار", "تایید", "بله",
                     "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Number and ID of the voucher as the surplus voucher draws them.
                long number = 0;
                int YesNowNO = 1;
                while (YesNowNO == 1)
                {
                    // Parameters go on s1_class.cmd1, the command used by select_Taransaction, and
                    // are cleared after each query. That lets @ID_tbl_SalMaly be added again for
                    // the second query of the same pass.
                    s1_class.cmd1.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=@ID_tbl_SalMaly");
                    s1_class.cmd1.Parameters.Clear();
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        number = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        number = 2;
                    s1_class.cmd1.Parameters.AddWithValue("@Number_S1", number);
                    s1_class.cmd1.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=@Number_S1 AND ID_tbl_SalMaly=@ID_tbl_SalMaly");
                    s1_class.cmd1.Parameters.Clear();
                    YesNowNO = dtSearch.Rows.Count > 0 ? 1 : 0;
                }
                YesNowNO = 1;
                while (YesNowNO == 1)
                {
                    string Name_Seq_Ok_Factor_Tedad = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Name_Seq_Ok_Factor_Tedad + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Last_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        s1_class.cmd1.Parameters.AddWithValue("@ID_tbl_S1", Last_ID_tbl_S1);
                        s1_class.cmd1.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=@ID_tbl_S1 AND ID_tbl_SalMaly=@ID_tbl_SalMaly");
                        s1_class.cmd1.Parameters.Clear();
                        if (dtSearch.Rows.Count > 0)
                        {
                            YesNowNO = 1;
                            Last_ID_tbl_S1 = 0;
                        }
                        else
                            YesNowNO = 0;
                    }
                    else
                    {
                        // With no row from the sequence the handler returns here; the finally
                        // still closes the connection.
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا",
                       "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }

                s1_class._ID_tbl_S1 = Last_ID_tbl_S1;
                s1_class._Number_S1 = number;
                s1_class._Date_S1 = txtDt.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = "سند ثبت کسری انبار در عملیات انبار گردانی";
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                s1_class._Vazyat_S1 = "موقت";
                s1_class._J_S1 = Math.Round(Jam_Bahaye_Tama_Shode_Kalaha);
                // Needs the same date and time joined by '_' in txtDt_C as the surplus header;
                // text without '_' throws and rolls back.
                string[] dateandtime = txtDt_C.Text.Trim().Split('_');
                s1_class._Date_C_S1 = dateandtime[0];
                s1_class._Time_C_S1 = dateandtime[1];
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (!s1_class.Insert_Taransaction())
                    throw new Exception();

                // Debit: the configured shortfall account.
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Ksr_Anb"].ToString();
                // The shortfall voucher puts the settings account first as the debit line, where
                // the surplus voucher put the warehouse first. The codes are cut to 4 and 2
                // characters in the same way.
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Ksr_Anb"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Ksr_Anb"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Ksr_Anb"].ToString();
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Ksr_Anb"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Ksr_Anb"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Ksr_Anb"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Ksr_Anb"].ToString());
                s2_class._Desc_S2 = " بابت ثبت کسری انبار در عملیات انبار گردانی";
                // Debit and credit both take the rounded total, so the voucher balances and
                // matches _J_S1 on the header.
                s2_class._Bedehkar_S2 = Math.Round(Jam_Bahaye_Tama_Shode_Kalaha);
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Last_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "انبارگردانی";
                s2_class._Created_By_Tb_N_S2 = "tbl_Anb_G";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_Anb_G;
                if (!s2_class.Insert_Taransaction()) throw new Exception();
                // Credit: the warehouse's own account.
                kala_class.cmd1.Parameters.AddWithValue("@ID_tbl_Anbar", int.Parse(cmbAnbar.SelectedValue.ToString()));
                // The warehouse is read through kala_class.cmd1 inside the transaction, and its
                // parameter is cleared right after. Rows[0] needs a matching tbl_Sarfasl row for
                // the warehouse's moein code.
                dtSearch = kala_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=@ID_tbl_Anbar");
                kala_class.cmd1.Parameters.Clear();
                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                s2_class._Desc_S2 = " بابت ثبت کسری انبار در عملیات انبار گردانی";
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = Math.Round(Jam_Bahaye_Tama_Shode_Kalaha);
                s2_class._ID_tbl_S1 = Last_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "انبارگردانی";
                s2_class._Created_By_Tb_N_S2 = "tbl_Anb_G";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_Anb_G;
                if (!s2_class.Insert_Taransaction()) throw new Exception();

                // Stores the voucher ID as ID_tbl_S1_Kasr on the count, which the opening checks
                // of this handler read to open the voucher instead of issuing another.
                anbar_gardany_class._ID_tbl_S1_Kasr = Last_ID_tbl_S1;
                anbar_gardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                if (!anbar_gardany_class.Update_Hesab_Kasr_Taransaction()) throw new Exception();

                //*** ثبت لاگ
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت سند کسری انبار*" + Environment.NewLine;
                log_class._Log_Description += "انبار : " + cmbAnbar.Text + Environment.NewLine;
                log_class._Log_Description += "مسئول انبارگردانی : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                log_class._Log_Description += "تاریخ-ساعت : " + txtDt_C.Text;
                log_class._Form_Name = "فرم انبارگردانی";
                // The log entry is written last before the commit; a false result fails the whole
                // shortfall voucher.
                if (!log_class.insert1())
                    throw new Exception();

                // Committed only after every shortfall row, the header, both lines, the link and
                // the log entry succeeded; the static reference is then cleared.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                LState.Text = "ثبت سند کسری انبار.";
                // Once the voucher is issued, the grid and the count's controls are locked, and
                // the count is reloaded so the new ID_tbl_S1_Kasr is in dtOldAnbar_Gardany.
                dg.ReadOnly = true;
                groupBox3.Enabled = false;
                txtDt.Enabled = false;
                txtDc.Enabled = false;
                cmbAnbar.Enabled = false;
                cmbTaraf_Hesab.Enabled = false;
                cmbCheck_Sh_Kala.Enabled = false;
                btnSave.Enabled = false;
                btnTag.Enabled = false;
                Load_Dt_Anbar_Gardany();
            }
            catch (Exception exp)
            {
                // Shows the exception text, then rolls back any open transaction so no part of the
                // shortfall voucher or its stock rows stays written.
                LState.Text = "خطا در ثبت سند کسری انبار.";
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                return;
            }
            finally
            {
                // Closes the connection after the commit, every return and the catch alike.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
