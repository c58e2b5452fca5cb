/*
 * Saves the payment voucher in one shared database transaction, as a new voucher or as an edit of
 * a stored one. The handler validates, re-sums the part totals by payment type, clears pending
 * cheques for bank and cash-box payments, and snapshots each cheque's sub-rows before writing. A
 * new voucher takes a per-year sequence number and inserts tbl_PA and, unless opening-balance
 * papers are used, a journal voucher (tbl_S1) with balanced lines (tbl_S2). An edit deletes its
 * own old lines and rebuilds them. Both paths update the calling record, log, commit, lock and
 * reload the form.
 */
using System;
using System.Linq;
using ClassLayer;
using DataLayer;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using System.Linq.Expressions;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        #region btnSave_Click
        /// <summary>
        /// Runs the save in one pass: checks, recalculation of the totals, snapshots, then either
        /// the insert path (ID_tbl_PA1 == 0) or the edit path. Every write after the snapshots
        /// throws when it returns false, so a single failing write sends control to the catch block
        /// and rolls back everything written so far.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every parse and every database call below lives inside this try. A malformed amount
            // in a grid cell therefore ends the save the same way as a failed insert does.
            try
            {
                // Both checks run before the cursor changes and before any database access, so a
                // false result leaves the form and the stored data exactly as they were.
                if (Chek_Values_To_Save() == false) return;
                if (Check_Sayer() == false) return;
                // The wait cursor stays on until an exit path resets it. The catch block resets it
                // as well.
                Cursor = Cursors.WaitCursor;
                //////////****** بررسی کنید اگر پرداخت از نوع بانکی و یااز نوع صندوق بودوچک ها استفاده شده بود حتما سطر مربوط به چک که درگرید می باشد را حذف کنید
                if (Typ_PA_Str == "Typ_PA_Bank" || Typ_PA_Str == "Typ_PA_Sandog")
                {
                    // Pending own-cheque rows for this user and fiscal year (ID_tbl_PA=0) cannot
                    // belong to a bank or cash-box payment. They are removed before anything is
                    // posted, so a cheque added and then abandoned after the payment type changed
                    // does not get attached to this voucher.
                    dtSearch = P_Ch_class.select("select tbl_P_Ch.ID_tbl_P_Ch,tbl_P_Ch.ID_tbl_D_Ch from tbl_P_Ch " +
                                                 " inner join tbl_D_Ch on tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch " +
                                                 " where tbl_P_Ch.ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + "AND ID_tbl_PA=0 AND tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // DataSource is cleared first because a data-bound DataGridView refuses
                    // Rows.Clear. With the grid empty, the snapshot array and every own-cheque
                    // posting loop below see no rows for this voucher.
                    DGChek.DataSource = null;
                    DGChek.Rows.Clear();
                    // When the user has no pending cheques the loop does nothing. Otherwise each
                    // pending cheque is undone in three steps: its sub-rows, the cheque row, and
                    // the flag on its tbl_D_Ch record.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        // Each cheque's sub-rows in tbl_V_P_Ch go first, then the tbl_P_Ch row, so
                        // no sub-row is left pointing at a deleted cheque.
                        V_P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                        V_P_Ch_class.Delete_By_ID_tbl_P_Ch();
                        P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                        P_Ch_class.Delete();
                        //////بازگرداندن وضعیت چک جدید
                        chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                        // Used_N_Ch is cleared on the tbl_D_Ch row the deleted cheque referred to,
                        // so that number counts as unused again.
                        chek_class._Used_N_Ch = false;
                        chek_class.Update_Used_N_Ch();
                    }
                    // The own-cheque part is now empty, so its total and its text box drop to zero
                    // before the grand total is rebuilt.
                    J_PA_Chek = 0;
                    T_J_PA_Chek.Text = "0";

                    ////////////خرج چک
                    dtSearch = P_Ch_class.select("select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch " +
                                                 "where ID_tbl_PA=0 AND ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // Pending endorsed cheques (ID_tbl_PA = 0, this user, this fiscal year) are
                    // read from tbl_Khrj_Ch through P_Ch_class.select, and their grid is unbound
                    // and emptied the same way as DGChek.
                    DgKhrj_Ch.DataSource = null;
                    DgKhrj_Ch.Rows.Clear();
                    // Each pending endorsed cheque is undone in order: its tbl_V_Khrj_Ch sub-rows,
                    // then the tbl_Khrj_Ch row, then the received cheque it came from.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                        V_Khrj_Ch_class.Delete_By_ID_tbl_Khrj_Ch();
                        Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                        Khrj_Ch_class.Delete();
                        // Is_Khrj_Ch = false on the received cheque marks it as no longer
                        // endorsed, so it can be picked for another payment.
                        daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                        daryaft_Chek_class._Is_Khrj_Ch = false;
                        daryaft_Chek_class.Update_Is_Khrj_Ch();
                    }
                    // With the endorsed grid emptied, its total and text box go to zero before the
                    // grand total is rebuilt.
                    J_Khrj_Ch = 0;
                    txtKharj_Chek.Text = "0";

                    // The grand total is always rebuilt as cheques + cash box + bank withdrawals +
                    // endorsed cheques + other accounts. For example, 0 + 400 + 600 + 0 + 0 =
                    // 1,000 once the cheque parts have been cleared.
                    J_PA = 0;
                    J_PA += J_PA_Chek;
                    J_PA += J_Mablag_From_S;
                    J_PA += J_PA_H;
                    J_PA += J_Khrj_Ch;
                    J_PA += J_PA_Sayer;
                    // In this branch only the two cheque parts were recomputed. The cash-box, bank
                    // and other-account parts go into the total with the values their fields
                    // already held.
                    T_J_PA.Text = J_PA.ToString();
                }
                // For a chart-of-accounts payment every part is summed again from the grids and
                // text boxes, so the stored totals match what is on screen at save time. J_Khrj_Ch
                // is not summed here; its current field value is added as it stands.
                if (Typ_PA_Str == "Typ_PA_Sarfasl")
                {
                    // The chart-of-accounts branch starts the own-cheque sum from zero, so a stale
                    // field value from an earlier save attempt cannot leak into the new total.
                    J_PA_Chek = 0;
                    for (int i = 0; i < DGChek.Rows.Count; i++)
                    {
                        // Grid amounts are shown with thousand separators. Commas are stripped
                        // before parsing, and an empty or non-numeric cell throws, which ends up
                        // in the catch block.
                        J_PA_Chek += double.Parse(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                    }
                    // The totals are written back as plain ToString() text, without thousand
                    // separators.
                    T_J_PA_Chek.Text = J_PA_Chek.ToString();
                    // An empty T_Mablag_From_S makes double.Parse throw, so the box must hold at
                    // least "0" for the save to get past this point.
                    J_Mablag_From_S = double.Parse(T_Mablag_From_S.Text.Replace(",", "").Trim());
                    // T_J_PA_S keeps the text exactly as typed, separators included. The cash-box
                    // journal line later parses it after removing the commas.
                    T_J_PA_S.Text = T_Mablag_From_S.Text;
                    // Bank withdrawals count only their amount column, because fees are posted as
                    // separate lines and do not enter J_PA_H. Rows of 200 and 300 with a fee of 10
                    // give J_PA_H = 500.
                    J_PA_H = 0;
                    for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                    {
                        J_PA_H += double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "").Trim());
                    }
                    T_J_PA_H.Text = J_PA_H.ToString();
                    // Other-account rows are summed from Mblg_S2_PA_Sayer with the same comma
                    // stripping, and their sum feeds the other-account credits posted later.
                    J_PA_Sayer = 0;
                    for (int i = 0; i < dgS.Rows.Count; i++)
                        J_PA_Sayer += double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                    T_J_PA_Sayer.Text = J_PA_Sayer.ToString();
                    J_PA = 0;
                    J_PA += J_PA_Chek;
                    J_PA += J_Mablag_From_S;
                    J_PA += J_PA_H;
                    J_PA += J_Khrj_Ch;
                    J_PA += J_PA_Sayer;
                    T_J_PA.Text = J_PA.ToString();
                }
                // Only when opening-balance papers are used and the loaded voucher was not carried
                // over from an old voucher (or no old voucher is loaded). In that mode the payment
                // may consist of own cheques alone.
                if (chkUse_AvalD.Checked && (dt_Old_PA.Rows.Count <= 0 || !(Convert.ToBoolean(dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"].ToString()))))
                {
                    // Pending endorsed cheques are deleted and their received cheques released,
                    // exactly as in the bank and cash-box branch above.
                    dtSearch = P_Ch_class.select("select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch " +
                                                        "where ID_tbl_PA=0 AND ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // This block runs after the type branches above, so in opening-balance mode it
                    // overrides whatever totals they produced. The endorsed grid is unbound before
                    // Rows.Clear, as in the bank branch.
                    DgKhrj_Ch.DataSource = null;
                    DgKhrj_Ch.Rows.Clear();
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                        V_Khrj_Ch_class.Delete_By_ID_tbl_Khrj_Ch();
                        Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                        Khrj_Ch_class.Delete();
                        daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                        daryaft_Chek_class._Is_Khrj_Ch = false;
                        daryaft_Chek_class.Update_Is_Khrj_Ch();
                    }
                    // J_Khrj_Ch is zeroed here because the remaining-debit rule in the journal
                    // path subtracts it, and the party-type block below re-sums it from the grid
                    // just emptied.
                    J_Khrj_Ch = 0;
                    txtKharj_Chek.Text = "0";

                    // Cash box, bank withdrawals and other-account rows are cleared both in the
                    // fields and in the grids. The later posting loops read the grids, so rows
                    // left there would still be saved.
                    J_Mablag_From_S = 0;
                    T_Mablag_From_S.Text = "0";
                    J_PA_H = 0;
                    T_J_PA_H.Text = "0";
                    DGBardasht_Az_Hesab.DataSource = null;
                    DGBardasht_Az_Hesab.Rows.Clear();
                    J_PA_Sayer = 0;
                    T_J_PA_Sayer.Text = "0";
                    dgS.DataSource = null;
                    dgS.Rows.Clear();
                    // Own cheques are the only part left, so they are re-summed from DGChek.
                    J_PA_Chek = 0;
                    for (int i = 0; i < DGChek.Rows.Count; i++)
                    {
                        J_PA_Chek += double.Parse(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                    }
                    T_J_PA_Chek.Text = J_PA_Chek.ToString();
                    // In this mode the total is the cheque sum alone, e.g. two cheques of 300 and
                    // 700 give J_PA = 1,000.
                    J_PA = J_PA_Chek;
                    // A party-type voucher also passes through the next block. There it is
                    // re-summed from the grids just emptied and from T_Mablag_From_S = "0", so
                    // J_PA again equals the cheque sum.
                    T_J_PA.Text = J_PA.ToString();
                }
                // Party, petty-cash and similar payment types may combine every payment method, so
                // all five parts, including endorsed cheques, are re-summed from their grids.
                if (Typ_PA_Str == "Typ_PA_MSH" || Typ_PA_Str == "Typ_PA_TA" || Typ_PA_Str == "Typ_PA_KA" || Typ_PA_Str == "Typ_PA_TAN_Riy")
                {
                    // For these types the own-cheque, cash-box and bank sums are computed the same
                    // way as in the chart-of-accounts branch.
                    J_PA_Chek = 0;
                    for (int i = 0; i < DGChek.Rows.Count; i++)
                    {
                        J_PA_Chek += double.Parse(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                    }
                    T_J_PA_Chek.Text = J_PA_Chek.ToString();
                    J_Mablag_From_S = double.Parse(T_Mablag_From_S.Text.Replace(",", "").Trim());
                    T_J_PA_S.Text = T_Mablag_From_S.Text;
                    J_PA_H = 0;
                    for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                    {
                        J_PA_H += double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "").Trim());
                    }
                    T_J_PA_H.Text = J_PA_H.ToString();
                    // Endorsed cheques start from zero and are re-read from DgKhrj_Ch, so the
                    // remaining-debit rule later works with the amounts on screen. Rows of 200 and
                    // 150 give J_Khrj_Ch = 350.
                    J_Khrj_Ch = 0;
                    for (int i = 0; i < DgKhrj_Ch.Rows.Count; i++)
                    {
                        // Endorsed-cheque amounts come from the Mablagh_Chek column of DgKhrj_Ch.
                        J_Khrj_Ch += double.Parse(DgKhrj_Ch["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                    }
                    // The endorsed total goes to txtKharj_Chek as plain text, the same box the
                    // bank branch sets to "0".
                    txtKharj_Chek.Text = J_Khrj_Ch.ToString();

                    J_PA_Sayer = 0;
                    for (int i = 0; i < dgS.Rows.Count; i++)
                        J_PA_Sayer += double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                    T_J_PA_Sayer.Text = J_PA_Sayer.ToString();
                    // Same five-part sum as the other branches. A party paid 300 by own cheque,
                    // 150 by endorsed cheque and 550 from the cash box gets J_PA = 1,000.
                    J_PA = 0;
                    J_PA += J_PA_Chek;
                    J_PA += J_Mablag_From_S;
                    J_PA += J_PA_H;
                    J_PA += J_Khrj_Ch;
                    J_PA += J_PA_Sayer;
                    T_J_PA.Text = J_PA.ToString();
                }
                // The sub-rows of every own cheque are read before the transaction starts and kept
                // in an array that runs parallel to the DGChek rows. Index i here must match index
                // i in the posting loops below, so the grid must not be re-sorted or edited in
                // between.
                DataTable[] dt_Old_V_Ch_class;
                dt_Old_V_Ch_class = new DataTable[DGChek.Rows.Count];
                for (int i = 0; i < DGChek.Rows.Count; i++)
                {
                    // Rows are ordered by ID_tbl_V_P_Ch ascending. The posting loops treat row 0
                    // as the cheque's accounting row, so this order decides which sub-row drives
                    // the journal lines.
                    dt_Old_V_Ch_class[i] = P_Ch_class.select("SELECT tbl_V_P_Ch.*,tbl_D_Ch.ID_tbl_Hesab,tbl_Sarfasl.Name_Hesab_Sarfasl" +
                                                            " FROM  tbl_P_Ch " +
                                                            " INNER JOIN tbl_V_P_Ch ON tbl_P_Ch.ID_tbl_P_Ch = tbl_V_P_Ch.ID_tbl_P_Ch " +
                                                            " INNER JOIN tbl_D_Ch ON tbl_P_Ch.ID_tbl_D_Ch = tbl_D_Ch.ID_tbl_D_Ch" +
                                                            " INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl " +
                                                            " where tbl_V_P_Ch.ID_tbl_P_Ch=" + long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString()).ToString() + " ORDER BY tbl_V_P_Ch.ID_tbl_V_P_Ch ASC ");

                }
                // The same parallel snapshot is taken for endorsed cheques. The posting loop reads
                // only row 0 of each table, so every endorsed cheque needs at least one
                // tbl_V_Khrj_Ch row joined to tbl_Sarfasl, or Rows[0] throws.
                DataTable[] dt_Khrj_Ch;
                dt_Khrj_Ch = new DataTable[DgKhrj_Ch.Rows.Count];
                for (int i = 0; i < DgKhrj_Ch.Rows.Count; i++)
                {
                    dt_Khrj_Ch[i] = P_Ch_class.select("SELECT tbl_V_Khrj_Ch.*,Name_Hesab_Sarfasl FROM  tbl_V_Khrj_Ch " +
                                                            " INNER JOIN tbl_Sarfasl ON tbl_V_Khrj_Ch.Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl " +
                                                            " where ID_tbl_Khrj_Ch=" + long.Parse(DgKhrj_Ch["ID_tbl_Khrj_Ch", i].Value.ToString()).ToString() + " ORDER BY ID_tbl_V_Khrj_Ch ASC");
                }
                // The currency fields on the voucher object are prepared before the insert and
                // update paths fill the amounts.
                PA_class.Set_Arz_Fields();
                ////ثبت برگه پرداخت
                if (ID_tbl_PA1 == 0)
                {
                    // The cash-box and bank-account balance checks run before a voucher number is
                    // drawn. When a check fails, the method returns with no number consumed and no
                    // row written.
                    if (Check_Mnd_Sandog_When_Sabt_Pardakht() == false) { Cursor = Cursors.Default; return; }////وقتی برگه پرداخت را ذخیره می کنیم موجودی صندوق گزینه سیستمی کنترل می شود
                    if (Check_Mnd_And_Type_Mnd_Hesab_Bardasht_Az_Hesab_When_Sabt() == false) { Cursor = Cursors.Default; return; }//////////چنانچه از بانک برداشت شده باشد موجودی حساب گزینه سیستمی کنترل شود

                    // The next value of this fiscal year's sequence is taken. If that ID already
                    // exists in tbl_PA for the year, the loop draws again until a free one turns
                    // up.
                    int IsWhile;
                    IsWhile = 1;
                    while (IsWhile == 1)
                    {
                        string Seq_ID_tbl_PA = "Seq_ID_tbl_PA_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        // The sequence name carries the fiscal-year ID, so every fiscal year
                        // numbers its vouchers separately.
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_PA + " AS Last_ID_tbl_PA1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // From here on ID_tbl_PA1 holds the candidate number, and the catch
                            // block puts it back to 0 if a later step fails on a new voucher.
                            // Example: the sequence returns 57, tbl_PA already holds 57 for this
                            // year, so the field is cleared and the next pass tries 58.
                            ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_PA1"].ToString());
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                IsWhile = 1;
                                ID_tbl_PA1 = 0;
                            }
                            else
                            {
                                IsWhile = 0;
                            }
                        }
                        else
                        {
                            // If the sequence returns no row, the method stops here with the
                            // message shown and nothing inserted.
                            MsgBox.ShowMessage(0, ".خطا در تولید شماره  برگه پرداخت", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    //// انتساب مقادیر به کلاس برگه پرداخت
                    PA_class._ID_tbl_PA = ID_tbl_PA1;
                    // txtID_tbl_TarafHesab must hold a number. An empty box throws here, before
                    // any row has been written.
                    PA_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    PA_class._Typ_PA = Typ_PA_Str;
                    // Code_HsMt_S2_PA keeps the subsidiary account code from txtCode_Moein. The
                    // payee's journal lines below read the same text box for their subsidiary
                    // code.
                    PA_class._Code_HsMt_S2_PA = txtCode_Moein.Text;
                    PA_class._Type_Tafsir_In_Sayer = txtType_Tafsir_In_Sayer.Text;
                    // The detail-type text is kept only for chart-of-accounts payments and is
                    // stored empty for every other type.
                    if (Typ_PA_Str != "Typ_PA_Sarfasl") PA_class._Type_Tafsir_In_Sayer = "";
                    // The voucher date is txtDate_PA as typed. The creation stamp comes from
                    // TDate_Create instead.
                    PA_class._Date_PA = txtDate_PA.Text;
                    string[] MyDate;
                    // TDate_Create must hold date and time joined by an underscore. Without an
                    // underscore, MyDate[1] throws and the save ends in the catch block.
                    MyDate = TDate_Create.Text.Split('_');
                    PA_class._Dt_C_PA = MyDate[0];
                    PA_class._Tm_C_PA = MyDate[1];
                    PA_class._Desc_PA = txtDesc_PA.Text.Trim();

                    // The currency ID and rate are stored on every voucher, even when the rial
                    // option is in use.
                    PA_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text.Trim());
                    // The rate is parsed even in rial mode, so an empty txtMbg_Arz stops the save
                    // here as well.
                    PA_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    // In foreign-currency mode the rial field holds the foreign amount times the
                    // rate, rounded, and the _Az field holds the foreign amount. For example,
                    // 120.5 × 500,000 = 60,250,000 rial next to 120.5.
                    if (chkArz.Checked == true)
                    {
                        // Cash-box data is stored only when a cash box is selected and a positive
                        // amount is taken from it. Otherwise every cash-box field is blanked, so
                        // no empty box ID goes out with an amount.
                        if (cmbSandog.SelectedValue != null && J_Mablag_From_S > 0)
                        {
                            PA_class._ID_tbl_Sandog = int.Parse(cmbSandog.SelectedValue.ToString());
                            // The cash amount is rounded to whole rials. With 3.3 units at 150,000
                            // the stored value is 495,000, and 3.3 goes to _M_Frm_S_Az.
                            PA_class._M_Frm_S = Math.Round(J_Mablag_From_S * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            PA_class._M_Frm_S_Az = J_Mablag_From_S;
                            PA_class._Dat_T_S = TDate_Pardakht_Be_Sandog.Text.Trim();
                            PA_class._N_R_S = TN_R_S.Text.Trim();
                            PA_class._DC_Frm_S = txtDC_Frm_Sandog.Text.Trim();
                        }
                        else
                        {
                            // An unselected box or a zero amount stores box 0, amount 0 and empty
                            // texts. The journal path applies its own amount test before posting a
                            // cash line.
                            PA_class._ID_tbl_Sandog = 0;
                            PA_class._M_Frm_S = 0;
                            PA_class._Dat_T_S = "";
                            PA_class._N_R_S = "";
                            PA_class._DC_Frm_S = "";
                        }
                        // In foreign-currency mode the own-cheque total is stored as zero.
                        PA_class._J_PA_Chek = 0;
                        // The bank and other-account totals follow the same rule of rate times
                        // amount, rounded, and each keeps its unconverted amount in the matching
                        // _Az field.
                        PA_class._J_PA_H = Math.Round(J_PA_H * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        PA_class._J_PA_H_Az = J_PA_H;
                        PA_class._J_PA_Sayer = Math.Round(J_PA_Sayer * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        PA_class._J_PA_Sayer_Az = J_PA_Sayer;
                        // The voucher total is converted last. For 10.25 units at 400,000 it
                        // stores 4,100,000 and keeps 10.25 in _J_PA_Az.
                        PA_class._J_PA = Math.Round(J_PA * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        PA_class._J_PA_Az = J_PA;
                    }
                    else
                    {
                        // In rial mode the amounts are stored as entered, with no rounding and no
                        // _Az companions.
                        if (cmbSandog.SelectedValue != null && J_Mablag_From_S > 0)
                        {
                            PA_class._ID_tbl_Sandog = int.Parse(cmbSandog.SelectedValue.ToString());
                            PA_class._M_Frm_S = J_Mablag_From_S;
                            PA_class._Dat_T_S = TDate_Pardakht_Be_Sandog.Text.Trim();
                            PA_class._N_R_S = TN_R_S.Text.Trim();
                            PA_class._DC_Frm_S = txtDC_Frm_Sandog.Text.Trim();
                        }
                        else
                        {
                            PA_class._ID_tbl_Sandog = 0;
                            PA_class._M_Frm_S = 0;
                            PA_class._Dat_T_S = "";
                            PA_class._N_R_S = "";
                            PA_class._DC_Frm_S = "";
                        }
                        // In rial mode the own-cheque total is stored as summed, next to the bank,
                        // other-account and grand totals.
                        PA_class._J_PA_Chek = J_PA_Chek;
                        PA_class._J_PA_H = J_PA_H;
                        PA_class._J_PA_Sayer = J_PA_Sayer;
                        // In rial mode the stored voucher total is J_PA itself, the same value the
                        // journal voucher total takes below.
                        PA_class._J_PA = J_PA;
                    }
                    PA_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    // _Use_AvalD records the opening-balance check box at save time. The branch
                    // just below and the edit path both decide from the same check box.
                    PA_class._Use_AvalD = chkUse_AvalD.Checked;
                    // C_B_frm records which screen created the voucher. It stays "BG_P" for a
                    // standalone payment and gets a specific code when the form was opened to pay
                    // a purchase invoice, a sales return, a service return or a loan instalment
                    // for one of them.
                    PA_class._C_B_frm = "BG_P";
                    if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Kharid") PA_class._C_B_frm = "P_KH";
                    else if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Kharid") PA_class._C_B_frm = "P_V_F_KH";
                    else if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Bargasht_Az_Forosh") PA_class._C_B_frm = "P_FBB_Fo";
                    else if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Bargasht_AZ_Forosh") PA_class._C_B_frm = "P_V_F_FB_Fo";
                    else if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_BargashtAz_Forosh_Khedmat") PA_class._C_B_frm = "P_FFB_KHed";
                    // A new voucher starts with no journal voucher. ID_tbl_S1 is filled in later,
                    // once the voucher exists.
                    PA_class._ID_tbl_S1 = 0;
                    // A new voucher is never marked as carried over. The opening-balance
                    // recalculation above reads Trans_Frm_Old_PA from dt_Old_PA to tell
                    // carried-over vouchers apart.
                    PA_class._Trans_Frm_Old_PA = false;
                    // The creating user is read from the first row of dtPermissionUser, the same
                    // row used to find this user's pending cheques.
                    PA_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Every failed write throws. The catch block then rolls back the shared
                    // transaction, so the voucher, its cheques and its journal lines are saved
                    // together or not at all.
                    if (PA_class.Insert_Taransaction() == false) throw (new Exception());

                    // With opening-balance papers, no journal voucher is created. The cheques are
                    // only finalised and linked to this payment.
                    if (chkUse_AvalD.Checked)////اگر از اوراق در وجه استفاده شود پس دیگر هیچ سندی ثبت نمی شود
                    {

                        ////تغییر وضعیت چک های پرداختی پارامتر ساختاری
                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {
                            // Only the first sub-row of each cheque gets the journal voucher link.
                            dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_P_Ch from tbl_V_P_Ch where ID_tbl_P_Ch=" + long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString()).ToString());
                            // Rows[0] needs at least one tbl_V_P_Ch row for the cheque. A cheque
                            // without sub-rows throws here, and the voucher insert is rolled back
                            // with it.
                            V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_P_Ch"].ToString());
                            // This branch creates no journal voucher, so the value written is
                            // whatever ID_tbl_S1_Str holds on the form at this point.
                            V_P_Ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            if (V_P_Ch_class.Update_ID_tbl_S1_Taransaction() == false) throw (new Exception());
                            // Is_Final_Reg marks the cheque as committed to a saved voucher, which
                            // keeps the pre-save cleanup at the top from deleting it on a later
                            // save.
                            P_Ch_class._Is_Final_Reg = true;
                            // The cheque ID comes from the hidden ID_tbl_P_Ch column of grid row
                            // i, the same row the snapshot entry i was read from.
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString());
                            if (P_Ch_class.Update_Is_Final_Reg_Taransaction() == false) throw (new Exception());
                            // Every sub-row of the cheque is stamped with the opening-balance
                            // flag. Inside this branch the checkbox is always checked, so the flag
                            // is always set to true.
                            for (int j = 0; j < dt_Old_V_Ch_class[i].Rows.Count; j++)
                            {
                                if (chkUse_AvalD.Checked)
                                {
                                    V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dt_Old_V_Ch_class[i].Rows[j]["ID_tbl_V_P_Ch"].ToString());
                                    V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                                    if (V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction() == false) throw (new Exception());
                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                }
                                else if (!chkUse_AvalD.Checked)
                                {
                                    V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dt_Old_V_Ch_class[i].Rows[j]["ID_tbl_V_P_Ch"].ToString());
                                    V_P_Ch_class._Use_AvalD_V_P_Ch = false;
                                    if (V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction() == false) throw (new Exception());
                                    s2_class._Trans_Frm_Old_V_Ch = false;
                                }
                            }
                            // ID_tbl_PA on the cheque changes from 0 to this voucher. From then on
                            // the pending-row queries at the top no longer pick it up.
                            P_Ch_class._ID_tbl_PA = ID_tbl_PA1;         ////بروزور فیلد برگه پرداخت در چک ها
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString());
                            if (P_Ch_class.Update_BY_ID_PA_Taransaction() == false) throw (new Exception());
                        }
                        ////ثبت لاگ دفتر چک پرداخت
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*ثبت برگه پرداخت*" + Environment.NewLine;
                        log_class._Log_Description += "شماره برگه : " + ID_tbl_PA1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                        log_class._Log_Description += "شرح پرداخت : " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += "جمع پرداخت : " + T_J_PA.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم برگه پرداخت";
                        // insert1 writes the log entry. A false result throws like every other
                        // write, so the catch block rolls the transaction back and the voucher is
                        // never committed without its log entry.
                        if (log_class.insert1() == false) throw (new Exception());
                        //commit
                        DataAccessLayer.objTrans.Commit();
                        // After Dispose the field is set to null. An exception from here on, for
                        // example from Load_dt, reaches the catch block with nothing to roll back,
                        // so the committed voucher stays while the status string becomes
                        // "Not_Saved".
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        // The status label reports the saved number before the inputs are locked.
                        LState.Text = " برگه پرداخت به شماره " + ID_tbl_PA1.ToString() + " ذخیره گردید.";
                        // After a successful save, the voucher number is shown and every input
                        // that would change the posting is locked. A second save would post the
                        // same voucher again.
                        cmbID_tbl_PA.Text = ID_tbl_PA1.ToString();
                        cmbID_tbl_PA.Enabled = false;
                        cmbType_Pardakht.Enabled = false;
                        cmbTaraf_Hesab.Enabled = false;
                        chkUse_AvalD.Enabled = false;
                        btnAdd_Pardakht_Chek.Enabled = false;
                        DGChek.Enabled = false;
                        cmbSandog.Enabled = false;
                        btnAdd_Kharj_Check.Enabled = false;
                        DgKhrj_Ch.Enabled = false;
                        DGBardasht_Az_Hesab.Enabled = false;
                        btnAdd_Bardasht_Az_Hesab.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;
                        // Save_PardaKht_And_Sanad reports the outcome to other parts of the form.
                        // The catch block sets it to "Not_Saved".
                        Save_PardaKht_And_Sanad = "Is_Saved";
                        btnSave.Enabled = false;
                        btnView.Enabled = true;
                        // The form data is reloaded after the commit, so the screen shows the
                        // stored state.
                        Load_dt();
                        Cursor = Cursors.Default;
                    }
                    else////اگر استفاده از اوراق در وجه فعال نبود
                    {
                        // This path builds a journal voucher (S1) with its lines (S2) for the
                        // payment.
                        long S1_Str = 0;
                        int IsWhile1;
                        IsWhile1 = 1;
                        while (IsWhile1 == 1)
                        {
                            // The new voucher number is the highest number of the fiscal year plus
                            // one. When the year has no voucher yet, numbering starts at 2. The
                            // loop checks the number again and repeats if another row already
                            // holds it.
                            dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // MAX over an empty set still returns one row whose value is NULL, and
                            // ToString() turns that into an empty string. That is why the text is
                            // tested as well as the row count. A year whose highest number is 41
                            // gets 42.
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                S1_Str = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                            else
                                S1_Str = 2;
                            // The candidate number is looked up in tbl_S1 for the same fiscal
                            // year. A hit sends the loop round to read MAX again.
                            dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + S1_Str.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                                IsWhile1 = 1;
                            else
                                IsWhile1 = 0;
                        }

                        // The first loop ended with IsWhile1 = 0, so it is set back to 1 here.
                        // Without that, the sequence loop would never run and ID_tbl_S1_Str would
                        // keep its old value.
                        IsWhile1 = 1;
                        while (IsWhile1 == 1)
                        {
                            // The internal ID comes from a per-year sequence, separate from the
                            // visible voucher number, and is retried while that ID already exists.
                            string Seq_ID_tbl_S1 = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                            dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_S1 + " AS Last_ID_tbl_S1");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // ID_tbl_S1_Str is a form field, so the new ID stays available to
                                // the header link, the cheque sub-rows and every journal line
                                // below.
                                ID_tbl_S1_Str = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                                dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_Str.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                if (dtSearch.Rows.Count > 0)
                                {
                                    IsWhile1 = 1;
                                    ID_tbl_S1_Str = 0;
                                }
                                else
                                {
                                    IsWhile1 = 0;
                                }
                            }
                            else
                            {
                                // This return comes after the payment row was inserted inside the
                                // open transaction, without a commit or rollback call here.
                                MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        // Number_S1 is the visible number found by the MAX loop and ID_tbl_S1 the
                        // internal ID from the sequence. The two are drawn independently and need
                        // not match.
                        s1_class._Number_S1 = S1_Str;
                        s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        s1_class._Date_S1 = txtDate_PA.Text;
                        // The journal date is the voucher date, but its time is the moment of
                        // saving. The creation date and time below come from TDate_Create instead.
                        s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                        // The journal description defaults to the voucher number and date, and the
                        // user's description takes its place when one is entered.
                        s1_class._Desc_S1 = "برگه پرداخت به شماره " + ID_tbl_PA1.ToString() + " و به تاریخ " + txtDate_PA.Text;
                        if (txtDesc_PA.Text.Trim() != "") s1_class._Desc_S1 = txtDesc_PA.Text.Trim();
                        // The journal voucher is filed under "other systems" with a provisional
                        // status.
                        s1_class._Type_S1 = "سایر سیستم ها";
                        s1_class._Type_ES1 = "Sayer";
                        s1_class._Vazyat_S1 = "موقت";
                        // In rial mode the journal voucher total equals J_PA as summed above.
                        s1_class._J_S1 = J_PA;
                        // In foreign-currency mode the voucher total is the rial amount, e.g. 100
                        // × 420,000 = 42,000,000.
                        if (chkArz.Checked == true) s1_class._J_S1 = Math.Round(J_PA * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        // TDate_Create is split again so the journal voucher carries the same
                        // creation stamp as the payment row.
                        MyDate = TDate_Create.Text.Split('_');
                        s1_class._Date_C_S1 = MyDate[0];
                        s1_class._Time_C_S1 = MyDate[1];
                        s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // The journal voucher header goes in first, because every line below
                        // carries its ID_tbl_S1.
                        if (s1_class.Insert_Taransaction() == false) throw (new Exception());

                        // The payment is linked back to its journal voucher right after the
                        // voucher insert, so the later lines and edits can find it through
                        // ID_tbl_S1.
                        PA_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        PA_class._ID_tbl_PA = ID_tbl_PA1;
                        if (PA_class.Update_ID_tbl_S1_Taransaction() == false) throw (new Exception());

                        // Attachments come from the global dtPeyvast table and are stored against
                        // this payment. A null table means no attachments.
                        int Con3;
                        Con3 = 0;
                        if (GlobalVars.dtPeyvast != null) Con3 = GlobalVars.dtPeyvast.Rows.Count;
                        for (int i = 0; i < Con3; i++)
                        {
                            // Description and extension are copied as text; only the byte column
                            // needs a cast.
                            files_S1_class._Desc_Files_S1 = GlobalVars.dtPeyvast.Rows[i]["Desc_Files_S1"].ToString();
                            files_S1_class._Extention_Files_S1 = GlobalVars.dtPeyvast.Rows[i]["Extention_Files_S1"].ToString();
                            // The attachment bytes must be stored as byte[]. Any other type makes
                            // the cast throw and the whole save is rolled back.
                            files_S1_class._Byte_Files_S1 = (byte[])GlobalVars.dtPeyvast.Rows[i]["Byte_Files_S1"];
                            files_S1_class._ID_tbl = ID_tbl_PA1;
                            // Attachments are keyed by the table name "tbl_PA" plus the voucher
                            // ID. The edit path deletes them by the same pair before inserting
                            // them again.
                            files_S1_class._Typ_Tbl = "tbl_PA";
                            // A failed attachment insert throws, so the payment row and the
                            // journal voucher already written are rolled back with it.
                            if (files_S1_class.insert_Taransaction() == false) throw (new Exception());
                        }


                        // Own cheques are posted one pair of lines per cheque. Only sub-row 0
                        // produces lines, which keeps debit and credit equal for each cheque.
                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {
                            // The first tbl_V_P_Ch row of the cheque receives the new journal
                            // voucher ID, so the cheque can be traced to the voucher that posted
                            // it.
                            dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_P_Ch from tbl_V_P_Ch where ID_tbl_P_Ch=" + long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString()).ToString());
                            V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_P_Ch"].ToString());
                            V_P_Ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            if (V_P_Ch_class.Update_ID_tbl_S1_Taransaction() == false) throw (new Exception());
                            // Final registration is set before the cheque's lines are posted. A
                            // later failure rolls this flag back along with everything else.
                            P_Ch_class._Is_Final_Reg = true;
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString());
                            if (P_Ch_class.Update_Is_Final_Reg_Taransaction() == false) throw (new Exception());

                            // Every sub-row gets the opening-balance flag written. Only j == 0
                            // goes on to produce journal lines.
                            for (int j = 0; j < dt_Old_V_Ch_class[i].Rows.Count; j++)
                            {
                                if (chkUse_AvalD.Checked)
                                {
                                    V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dt_Old_V_Ch_class[i].Rows[j]["ID_tbl_V_P_Ch"].ToString());
                                    V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                                    if (V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction() == false) throw (new Exception());
                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                }
                                else if (!chkUse_AvalD.Checked)
                                {
                                    V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dt_Old_V_Ch_class[i].Rows[j]["ID_tbl_V_P_Ch"].ToString());
                                    V_P_Ch_class._Use_AvalD_V_P_Ch = false;
                                    if (V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction() == false) throw (new Exception());
                                    s2_class._Trans_Frm_Old_V_Ch = false;
                                }
                                // s2_class is reused for every line, so any field not assigned
                                // before an insert keeps its value from the previous line.
                                if (j == 0)
                                {
                                    // The cheque description is set only for these two detail
                                    // codes. For any other code the description left on s2_class
                                    // from an earlier line stays.
                                    if (dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001") s2_class._Desc_S2 = " بابت اسناد پرداختنی تجاری به شماره چک " + DGChek["N_Ch", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_P_Ch", i].Value.ToString();
                                    if (dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001") s2_class._Desc_S2 = " بابت پرداخت چک تضمین به شماره " + DGChek["N_Ch", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_P_Ch", i].Value.ToString();
                                    // The subsidiary-account name is looked up by the code in
                                    // txtCode_Moein. An unknown code returns no row and Rows[0]
                                    // throws.
                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                                    // The debit line starts from the payee: name and code from the
                                    // form, and the subsidiary account name found by
                                    // txtCode_Moein.
                                    s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text;
                                    s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text;
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                                    // The control-account and group-account codes are the first
                                    // four and first two characters of the subsidiary code, e.g.
                                    // "210102" gives "2101" and "21". A code shorter than four
                                    // characters throws.
                                    s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);

                                    // The line's own-account ID defaults to the party ID. The type
                                    // checks below may change it and set the table it belongs to.
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                    // For chart-of-accounts payments the line points at the
                                    // subsidiary account. When a detail party code is also
                                    // entered, that second block replaces it with the party and
                                    // its detail table.
                                    if (Typ_PA_Str == "Typ_PA_Sarfasl")
                                    {
                                        if (txtCode_Moein.Text != "")
                                        {
                                            s2_class._Name_Hst_S2 = "";
                                            s2_class._Code_Hst_S2 = "";
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_Moein.Text);
                                        }
                                        if (txtCode_TarafHesab.Text != "")
                                        {
                                            s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                            s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                            s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                        }
                                    }
                                    else if (Typ_PA_Str == "Typ_PA_TAN_Riy")
                                    {
                                        // For petty-cash payments the payee line is tied to
                                        // tbl_Tankhah, while the party ID set above stays.
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                    }
                                    else
                                    {
                                        // Every remaining type, bank and cash-box included, ties
                                        // the cheque's payee line to tbl_TarafHesab.
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    }
                                    // Debit line for the payee, for the full cheque amount.
                                    s2_class._Bedehkar_S2 = Convert.ToDouble(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                                    // The credit is zeroed explicitly because s2_class still
                                    // carries the credit amount of the previous cheque's credit
                                    // line.
                                    s2_class._Bestankar_S2 = 0;
                                    // The "tbl_PA" tag with the voucher ID marks the line as this
                                    // voucher's own. The edit path finds these lines in dt_Old_S
                                    // by that tag and deletes only them.
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                    s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                    // A sub-row marked as opening balance gets its journal line
                                    // flagged Trans_Frm_Old_V_Ch, but only when the fiscal year
                                    // has no opening journal voucher yet.
                                    if (Convert.ToBoolean(dt_Old_V_Ch_class[i].Rows[j]["Use_AvalD_V_P_Ch"].ToString()))
                                    {
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                        }
                                    }
                                    // Debit line inserted. The matching credit for the same amount
                                    // follows at once.
                                    if (s2_class.Insert_Taransaction() == false) throw (new Exception());

                                    // The credit side comes from the cheque's own detail code,
                                    // through the procedure that returns its subsidiary account
                                    // name and ID.
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmPardakht");
                                    // The subsidiary account name comes from the procedure result,
                                    // and the detail name from the snapshot row joined to
                                    // tbl_Sarfasl.
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                    s2_class._Name_Hst_S2 = dt_Old_V_Ch_class[i].Rows[j]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_Hst_S2 = dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                                    s2_class._Code_HsMt_S2 = dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                                    // Control and group codes come from the cheque's subsidiary
                                    // code, with the same prefix rule as the debit line.
                                    s2_class._Code_HsKt_S2 = dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 2);
                                    // The credit line always points at the chart-of-accounts row
                                    // whose ID the procedure returned, never at the party.
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                    // The debit is zeroed because s2_class still holds the debit
                                    // of the line just inserted.
                                    s2_class._Bedehkar_S2 = 0;
                                    // The credit equals the debit above, so each cheque balances
                                    // on its own.
                                    s2_class._Bestankar_S2 = Convert.ToDouble(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                    s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                    // The opening-balance test is repeated for the credit line,
                                    // and since the flag set for the debit also stays on s2_class,
                                    // both lines of a cheque carry the same mark.
                                    if (Convert.ToBoolean(dt_Old_V_Ch_class[i].Rows[j]["Use_AvalD_V_P_Ch"].ToString()))
                                    {
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                        }
                                    }
                                    if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                                }
                            }
                            // The link from the cheque to this voucher is written after its
                            // journal lines, inside the same transaction.
                            P_Ch_class._ID_tbl_PA = ID_tbl_PA1;         ////بروزور فیلد برگه پرداخت در چک ها
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString());
                            if (P_Ch_class.Update_BY_ID_PA_Taransaction() == false) throw (new Exception());
                        }

                        // Endorsed received cheques are finalised, linked to this voucher and
                        // posted as a debit to the payee and a credit to the cheque's holding
                        // account.
                        for (int i = 0; i < DgKhrj_Ch.Rows.Count; i++)////بروزور خرج چک
                        {
                            // Final registration and the link to this voucher go into a single
                            // update per endorsed cheque, keyed by the grid's ID_tbl_Khrj_Ch.
                            Khrj_Ch_class._Is_Final_Reg = true;
                            Khrj_Ch_class._ID_tbl_PA = ID_tbl_PA1;
                            Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(DgKhrj_Ch["ID_tbl_Khrj_Ch", i].Value.ToString());
                            if (Khrj_Ch_class.Update_Taransaction() == false) throw (new Exception());

                            // The inner loop runs exactly once and reads row 0 of dt_Khrj_Ch[i].
                            for (int j = 0; j < 1; j++)
                            {
                                // The debit side takes the payee and the subsidiary code from the
                                // form, and its first four and first two characters as control and
                                // group codes, as for own cheques.
                                s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text;
                                s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text;
                                s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                                s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                                s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);
                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                if (Typ_PA_Str == "Typ_PA_Sarfasl")
                                {
                                    if (txtCode_Moein.Text != "")
                                    {
                                        s2_class._Name_Hst_S2 = "";
                                        s2_class._Code_Hst_S2 = "";
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_Moein.Text);
                                    }
                                    if (txtCode_TarafHesab.Text != "")
                                    {
                                        s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                        s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                        s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                    }
                                    // These generated descriptions stay on the endorsed-cheque
                                    // lines. Unlike the cash, bank and other-account lines,
                                    // txtDesc_PA does not replace them.
                                    s2_class._Desc_S2 = "خرج چک به به سایر";
                                }
                                else if (Typ_PA_Str == "Typ_PA_TAN_Riy")
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                    s2_class._Desc_S2 = "خرج چک به تنخواه گردان ریالی";

                                }
                                else
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._Desc_S2 = "خرج چک به طرفحساب";
                                }

                                // Debit to the payee for the face value of the endorsed cheque.
                                s2_class._Bedehkar_S2 = Convert.ToDouble(DgKhrj_Ch["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());

                                // The credit account comes from the received cheque's detail code
                                // in the snapshot taken before the transaction.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch"].ToString(), "frmPardakht");
                                // The credit goes to the received cheque's own account. The
                                // subsidiary name comes from the procedure, and the detail code,
                                // detail name and subsidiary code from the snapshot row taken
                                // before the transaction.
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Name_Hst_S2 = dt_Khrj_Ch[i].Rows[j]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch"].ToString();
                                s2_class._Code_HsMt_S2 = dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_Khrj_Ch"].ToString();
                                s2_class._Code_HsKt_S2 = dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_Khrj_Ch"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_Khrj_Ch"].ToString().Substring(0, 2);

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                // The chart-of-accounts ID returned by the procedure binds the
                                // credit line to that account.
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                // The credit description names the cheque through the Shomare_Chek
                                // and Dt_S_Chek columns of the grid row.
                                s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق(خرج چک) به شماره چک " + DgKhrj_Ch["Shomare_Chek", i].Value.ToString() + " و به تاریخ " + DgKhrj_Ch["Dt_S_Chek", i].Value.ToString();
                                s2_class._Bedehkar_S2 = 0;
                                // The credit equals the debit above, for the same cheque amount.
                                s2_class._Bestankar_S2 = Convert.ToDouble(DgKhrj_Ch["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                            }
                        }

                        // The payee's remaining debit covers whatever was not paid by cheque: J_PA
                        // − (own cheques + endorsed cheques). For example, 1,000 − (300 + 200) =
                        // 500, balanced below by the cash-box, bank and other-account credits.
                        // Nothing is posted when the result is zero or less.
                        if ((J_PA - (J_PA_Chek + J_Khrj_Ch)) > 0)
                        {
                            // Only the subsidiary name is read here. The query selects no ID, so
                            // the line's own-account ID is taken from the form below.
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                            s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                            s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                            s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                            s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);

                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                            if (Typ_PA_Str == "Typ_PA_Sarfasl")
                            {
                                if (txtCode_Moein.Text != "")
                                {
                                    s2_class._Name_Hst_S2 = "";
                                    s2_class._Code_Hst_S2 = "";
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_Moein.Text);
                                }
                                if (txtCode_TarafHesab.Text != "")
                                {
                                    s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                    s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                }
                                s2_class._Desc_S2 = "پرداخت به سایر طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            else if (Typ_PA_Str == "Typ_PA_TAN_Riy")
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                s2_class._Desc_S2 = "پرداخت به تنخواه گردان ریالی طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            else if (Typ_PA_Str == "Typ_PA_Bank")
                            {
                                // Unlike the cheque lines, bank and cash-box payment types get
                                // their own tables here: tbl_Hesab for a bank payment and
                                // tbl_Sandog for a cash-box payment.
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                s2_class._Desc_S2 = "پرداخت به حساب بانکی طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            else if (Typ_PA_Str == "Typ_PA_Sandog")
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                s2_class._Desc_S2 = "پرداخت به صندوق طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._Desc_S2 = "پرداخت به طرف حساب طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            // A non-empty payment description replaces each generated line
                            // description, here and in every line below.
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                            // Whatever branch ran above, the line ends up pointing at the ID in
                            // txtID_tbl_TarafHesab.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                            // The debit is set here, and both currency branches below assign debit
                            // and credit again after Set_Arz_Fields, so the stored value is always
                            // the one chosen there.
                            s2_class._Bedehkar_S2 = J_PA - (J_PA_Chek + J_Khrj_Ch);
                            s2_class._Bestankar_S2 = 0;
                            // The currency fields are reset on the shared line object before this
                            // line decides between rial and foreign amounts.
                            s2_class.Set_Arz_Fields();
                            //ثبت ارزی یا ریالی
                            if (chkArz.Checked == true)
                            {
                                // In foreign-currency mode the debit is the rounded rial value,
                                // and the foreign amount and rate are stored next to it. For
                                // example, 50 × 420,000 gives a debit of 21,000,000, with
                                // _Mbg_Arz1 = 50.
                                s2_class._Bedehkar_S2 = Math.Round((J_PA - (J_PA_Chek + J_Khrj_Ch)) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._Bestankar_S2 = 0;
                                // The line currency and the base currency get the same currency ID
                                // and the same foreign amount, _Tmbg is 1, and _Mbg_Arz_Riyal
                                // carries the rate the debit was multiplied by.
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = J_PA - (J_PA_Chek + J_Khrj_Ch);
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = J_PA - (J_PA_Chek + J_Khrj_Ch);
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                // In rial mode no currency field is filled after the reset, and
                                // the debit is the remaining amount, e.g. 1,000 − 500 = 500.
                                s2_class._Bedehkar_S2 = J_PA - (J_PA_Chek + J_Khrj_Ch);
                                s2_class._Bestankar_S2 = 0;
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                            if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                        }


                        // The cash-box credit line is written only when an amount was taken from
                        // the box and a box is selected.
                        if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > 0 && cmbSandog.SelectedValue != null)
                        {
                            // The box's detail and subsidiary codes come from its own record, not
                            // from the form.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                            // Name and detail code come from the cash box's own record, and the
                            // control and group codes are prefixes of its subsidiary code.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 2);
                            // The subsidiary account row is found by the first six characters of
                            // the box's detail code. Codes shorter than six characters throw.
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                            // The subsidiary name is replaced by the tbl_Sarfasl name found from
                            // the detail-code prefix.
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                            // The line is bound to the selected cash box in tbl_Sandog through its
                            // combo value.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(cmbSandog.SelectedValue.ToString());
                            // Node_Psr collects the optional cash description and stays empty
                            // unless txtDC_Frm_Sandog has text.
                            string Node_Psr = "";
                            string[] Str_date = TDate_Pardakht_Be_Sandog.Text.Trim().Split('/');
                            s2_class._Desc_S2 = " برداشت از صندوق طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            if (txtDC_Frm_Sandog.Text.Trim() != "") Node_Psr = txtDC_Frm_Sandog.Text.Trim();
                            // The cash date is added to the cash description only when all three
                            // parts of a slash-separated date are present and a description was
                            // entered. A date without two slashes makes Str_date[1] throw.
                            if (Str_date[0] != "" && Str_date[1] != "" && Str_date[2] != "" && Node_Psr != "")
                                Node_Psr = Node_Psr + " در تاریخ " + TDate_Pardakht_Be_Sandog.Text;
                            // Description priority for the cash line is generated text, then the
                            // cash description (with the date when complete), then the voucher
                            // description. With both txtDC_Frm_Sandog and txtDesc_PA filled,
                            // txtDesc_PA wins.
                            if (Node_Psr != "") s2_class._Desc_S2 = Node_Psr;
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                            s2_class.Set_Arz_Fields();
                            //ثبت ارزی یا ریالی
                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // The credit is read from T_J_PA_S, the text copied from
                                // T_Mablag_From_S during the recalculation above.
                                s2_class._Bestankar_S2 = Math.Round(double.Parse(T_J_PA_S.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                // Same currency fields as the payee line. For example, 40 units at
                                // 420,000 give a credit of 16,800,000, with 40 kept as the foreign
                                // amount.
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(T_J_PA_S.Text.Trim().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(T_J_PA_S.Text.Trim().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // In rial mode the credit is the cash amount as shown in T_J_PA_S.
                                s2_class._Bestankar_S2 = Convert.ToDouble(T_J_PA_S.Text.Trim().Replace(",", ""));
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                            if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                        }

                        // Each bank withdrawal row is stored in its own table (tbl_PA_H) and
                        // posted as a credit to the bank account.
                        for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                        {
                            // PA_NH is the withdrawal number that also appears in the generated
                            // journal descriptions below.
                            PA_H_class._PA_NH = DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString();
                            // The amount is first stored as entered. Foreign mode then replaces it
                            // with the rounded rial value.
                            PA_H_class._Mablag_PA_H = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                            // The foreign amount stays zero unless foreign-currency mode is on.
                            PA_H_class._Mablag_PA_H_Az = 0;
                            if (chkArz.Checked == true)
                            {
                                PA_H_class._Mablag_PA_H = Math.Round(double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                PA_H_class._Mablag_PA_H_Az = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                            }
                            // The fee is stored as entered in both modes; only the amount gets the
                            // rial conversion.
                            PA_H_class._Karmozd_PA_H = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                            PA_H_class._DBank_PA_H = DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            PA_H_class._DC_PA_H = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            // The bank account ID comes from the hidden grid column and is parsed
                            // as int. The same column drives the Proc_tbl_Hesab lookup and the
                            // line binding below.
                            PA_H_class._ID_tbl_Hesab = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                            PA_H_class._ID_tbl_PA = ID_tbl_PA1;
                            // The withdrawal row goes in before its journal lines, and a false
                            // result throws into the rollback.
                            if (PA_H_class.Insert_Taransaction() == false) throw (new Exception());

                            // dtSearch keeps this bank account row until the end of the iteration,
                            // because the second bank line for the fee reads it again. The fee
                            // lookup therefore uses dtSearch1.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                            // The bank line shows the account number as its detail name and takes
                            // the detail, subsidiary and prefix codes from the account's record.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                            // The generated description names the withdrawal number and the
                            // voucher number.
                            s2_class._Desc_S2 = " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                            // The description priority is payment description first, then the
                            // row's own description, then the generated text.
                            if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                            s2_class.Set_Arz_Fields();
                            //ثبت ارزی یا ریالی
                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // Foreign-mode credit is the grid amount times the rate, rounded.
                                // For example, 25 units at 420,000 credit 10,500,000, with 25 kept
                                // in the currency fields.
                                s2_class._Bestankar_S2 = Math.Round(double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // In rial mode the bank is credited with the grid amount, so the
                                // bank credits add up to J_PA_H.
                                s2_class._Bestankar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                            if (s2_class.Insert_Taransaction() == false) throw (new Exception());

                            // A positive fee adds two more lines: a debit to the fee account found
                            // by a fixed subsidiary code, and a credit to the same bank account
                            // for the same fee, so the pair balances on its own.
                            if (Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) > 0)
                            {
                                ///////سطر کارمزد پرداخت
                                dtSearch1 = PA_H_class.select_Taransaction("select ID_tbl_Sarfasl,Code_Hesab_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'510201'");
                                // The fee line carries no detail account. Its name, codes and ID
                                // all come from the tbl_Sarfasl row in dtSearch1.
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                // The fee account must exist in tbl_Sarfasl, or Rows[0] throws and
                                // the save is rolled back.
                                s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                s2_class._Desc_S2 = " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                                if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                                if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                                s2_class.Set_Arz_Fields();
                                //ثبت ارزی یا ریالی
                                if (chkArz.Checked == true)
                                {
                                    // The fee is converted like the amount, fee times rate
                                    // rounded, and posted as a debit.
                                    s2_class._Bedehkar_S2 = Math.Round(double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz1 = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Tmbg = 1;
                                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz_Mabna = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                }
                                else
                                {
                                    // For a whole row, a withdrawal of 1,000 with a fee of 20
                                    // credits the bank 1,000, debits the fee account 20 and
                                    // credits the bank another 20, so the bank's total credit is
                                    // 1,020.
                                    s2_class._Bedehkar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Bestankar_S2 = 0;
                                }
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());



                                ///////سطر حساب بانکی
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                // This second bank line repeats the account fields of the
                                // withdrawal line and is credited with the fee.
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                                s2_class._Desc_S2 = " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                                if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                                if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                                s2_class.Set_Arz_Fields();
                                //ثبت ارزی یا ریالی
                                if (chkArz.Checked == true)
                                {
                                    s2_class._Bedehkar_S2 = 0;
                                    // The fee credit mirrors the fee debit above. Both use the
                                    // same fee and rate, so the two rounded values are equal.
                                    s2_class._Bestankar_S2 = Math.Round(double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz1 = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Tmbg = 1;
                                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz_Mabna = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                }
                                else
                                {
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                }
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                            }
                        }
                        // Other-account rows are stored in tbl_PA_Sayer and posted as credits.
                        for (int i = 0; i < dgS.Rows.Count; i++)
                        {
                            // The subsidiary and detail codes are copied from the grid onto the
                            // tbl_PA_Sayer record.
                            pa_Sayer_class._Code_HsMt_S2_PA_Sayer = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                            pa_Sayer_class._Code_Hst_S2_PA_Sayer = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();

                            // Tafsir_Pazir decides whether the line may point at a detail record.
                            // When it is false, the line is bound to the chart-of-accounts row
                            // itself.
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Convert.ToBoolean reads the bit column's "True" or "False" text. An
                            // unknown subsidiary code leaves dtSearch empty, and Rows[0] throws.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = "tbl_Sarfasl";
                                pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim();
                                pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim());
                            }
                            pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString();
                            pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString());
                            // The row description is stored as entered, even when it is empty.
                            pa_Sayer_class._Desc_S2_PA_Sayer = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                            // Commas are stripped before the amount is parsed, e.g. "1,250,000"
                            // becomes 1250000.
                            pa_Sayer_class._Mblg_S2_PA_Sayer = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim().Replace(",", ""));
                            // The foreign amount is reset to 0 for every row, because
                            // pa_Sayer_class is reused across rows.
                            pa_Sayer_class._Mblg_S2_PA_Sayer_Az = 0;
                            if (chkArz.Checked == true)
                            {
                                // Foreign mode stores the rounded rial amount and keeps the
                                // entered amount in the _Az field. For example, 12 units at
                                // 420,000 are stored as 5,040,000.
                                pa_Sayer_class._Mblg_S2_PA_Sayer = Math.Round(double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                pa_Sayer_class._Mblg_S2_PA_Sayer_Az = double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim().Replace(",", ""));
                            }
                            pa_Sayer_class._ID_tbl_PA = ID_tbl_PA1;
                            // Each other-account row is saved before its journal line.
                            if (pa_Sayer_class.Insert_Taransaction() == false) throw (new Exception());



                            // The journal line reads names and codes from the grid and relies on
                            // dtSearch still holding this row's Tafsir_Pazir lookup, so no query
                            // may run between that lookup and the check below.
                            s2_class._Name_Hst_S2 = dgS["Name_Hesab_Sarfasl", i].Value.ToString();
                            s2_class._Code_Hst_S2 = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dgS["Name_Hesab_Sarfasl_Moein", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Substring(0, 2);
                            // Accounts without detail support get empty detail code and name, so
                            // the line carries no party.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString());
                            }
                            // Generated text first, overridden by the row's description, then by
                            // the payment description.
                            s2_class._Desc_S2 = " برداشت از قسمت سایر طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            if (dgS["Desc_S2_PA_Sayer", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                            // The currency fields are reset before the credit is set in either
                            // mode.
                            s2_class.Set_Arz_Fields();
                            //ثبت ارزی یا ریالی
                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // In foreign mode the credit is the grid amount times the rate,
                                // rounded.
                                s2_class._Bestankar_S2 = Math.Round(double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // In rial mode the credit is the grid amount, so the other-account
                                // credits add up to J_PA_Sayer.
                                s2_class._Bestankar_S2 = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", ""));
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                            if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                        }


                        // Paying a purchase invoice links it to this voucher and reduces its
                        // outstanding balance by the voucher total. For example, 5,000,000 −
                        // 2,000,000 = 3,000,000.
                        if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Kharid")
                        {
                            // The invoice receives three separate updates: this voucher's ID, the
                            // new balance, then the last-update stamp.
                            factor_Kharid_class._ID_tbl_PA = ID_tbl_PA1;
                            factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_Called_This_Page;
                            if (factor_Kharid_class.Update_ID_tbl_PA_Taransaction() == false) throw (new Exception());

                            //در موقع برداشت از فاکتور خرید مانده از فاکتور کم می شود 
                            factor_Kharid_class._BAG_F_Kh = BAG_Factor - J_PA;
                            factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_Called_This_Page;
                            if (factor_Kharid_class.Update_BAG_F_Kh_Taransaction() == false) throw (new Exception());



                            // The last-update stamp uses the Persian date and HH:mm:ss time.
                            factor_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_Called_This_Page;
                            if (factor_Kharid_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                        }
                        // A loan-instalment payment links the instalment row to this voucher and
                        // refreshes the last-update stamps of the loan header and of the invoice
                        // that created the loan.
                        if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Kharid")////برداشت از فاکتور خرید با وام
                        {
                            // The instalment row stores the voucher ID in ID_tbl_D_P_A.
                            gest2_class._ID_tbl_D_P_A = ID_tbl_PA1;
                            gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page;
                            if (gest2_class.Update_ID_tbl_D_P_A_Taransaction() == false) throw (new Exception());

                            // The loan header and its source invoice ID are found through the
                            // instalment. A missing instalment makes Rows[0] throw.
                            dtSearch = s1_class.select_Taransaction("select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 " +
                                                 " inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1" +
                                                 " where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString());
                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            // For a loan payment only the last-update stamps of the loan header
                            // and of its invoice change. No balance is written.
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (gest1_class.Update_LastUp_Taransaction() == false) throw (new Exception());


                            factor_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            // Created_By_Tb_I_G1 holds the ID of the invoice that created the loan
                            // and selects which purchase invoice gets the stamp.
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                            if (factor_Kharid_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                        }

                        // Sales-return invoices follow the same rule: outstanding balance −
                        // voucher total.
                        if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Bargasht_Az_Forosh")
                        {
                            // Same three updates as for a purchase invoice, this time against
                            // tbl_FBB: link, balance and last-update stamp.
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_PA = ID_tbl_PA1;
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_Called_This_Page;
                            if (factor_Bargasht_AZ_Forosh_class.Update_ID_tbl_PA_Taransaction() == false) throw (new Exception());

                            //در موقع برداشت از فاکتور بازگشت از فروش مانده از فاکتور کم می شود 
                            factor_Bargasht_AZ_Forosh_class._BG_FBB = BAG_Factor - J_PA;
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_Called_This_Page;
                            if (factor_Bargasht_AZ_Forosh_class.Update_BG_FBB_Taransaction() == false) throw (new Exception());

                            factor_Bargasht_AZ_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_Called_This_Page;
                            if (factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                        }
                        else if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Bargasht_AZ_Forosh")////برداشت از فاکتور بازگشت از فروش با وام
                        {
                            // For a loan on a sales-return invoice, the instalment is linked
                            // first, then the loan header and the sales-return invoice it came
                            // from are stamped.
                            gest2_class._ID_tbl_D_P_A = ID_tbl_PA1;
                            gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page;
                            if (gest2_class.Update_ID_tbl_D_P_A_Taransaction() == false) throw (new Exception());

                            dtSearch = s1_class.select_Taransaction("select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 " +
                                                 " inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1" +
                                                 " where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString());
                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (gest1_class.Update_LastUp_Taransaction() == false) throw (new Exception());

                            factor_Bargasht_AZ_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                            if (factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                        }
                        else if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_BargashtAz_Forosh_Khedmat")
                        {
                            // Service-return invoices get the same link, balance and stamp updates
                            // through their own record class.
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_PA = ID_tbl_PA1;
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_Called_This_Page;
                            if (BargashtAz_Forosh_Khedmat_class.Update_ID_tbl_PA_Taransaction() == false) throw (new Exception());

                            //در موقع برداشت از فاکتور بازگشت ازفروش خدمات مانده از فاکتور کم می شود 
                            BargashtAz_Forosh_Khedmat_class._BG_FFB_KHed = BAG_Factor - J_PA;
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_Called_This_Page;
                            if (BargashtAz_Forosh_Khedmat_class.Update_BG_FFB_KHed_Taransaction() == false) throw (new Exception());

                            BargashtAz_Forosh_Khedmat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            BargashtAz_Forosh_Khedmat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_Called_This_Page;
                            if (BargashtAz_Forosh_Khedmat_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                        }

                        ////ثبت لاگ برگه پرداخت
                        log_class._Log_Description = "";
                        // The log text lists the voucher number, party, description and total, one
                        // per line.
                        log_class._Log_Description += "*ثبت برگه پرداخت*" + Environment.NewLine;
                        log_class._Log_Description += "شماره برگه: " + ID_tbl_PA1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب: " + cmbTaraf_Hesab.Text + Environment.NewLine;
                        log_class._Log_Description += "شرح پرداخت: " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                        // In foreign-currency mode the logged total is converted to rial, without
                        // rounding.
                        if (chkArz.Checked == false)
                        {
                            log_class._Log_Description += "جمع پرداخت: " + T_J_PA.Text + Environment.NewLine;
                        }
                        else
                        {
                            // T_J_PA holds J_PA.ToString(), so it parses back directly. For
                            // example, 100 at a rate of 420,000 is logged as 42000000.
                            log_class._Log_Description += "جمع پرداخت: " + (double.Parse(T_J_PA.Text.Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))).ToString() + Environment.NewLine;
                        }
                        log_class._Form_Name = "فرم برگه پرداخت";
                        if (log_class.insert1() == false) throw (new Exception());

                        //commit
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        LState.Text = " برگه پرداخت به شماره " + ID_tbl_PA1.ToString() + " ذخیره گردید.";
                        cmbID_tbl_PA.Text = ID_tbl_PA1.ToString();
                        cmbID_tbl_PA.Enabled = false;
                        cmbType_Pardakht.Enabled = false;
                        cmbTaraf_Hesab.Enabled = false;
                        chkUse_AvalD.Enabled = false;
                        btnAdd_Pardakht_Chek.Enabled = false;
                        DGChek.Enabled = false;
                        cmbSandog.Enabled = false;
                        btnAdd_Kharj_Check.Enabled = false;
                        DgKhrj_Ch.Enabled = false;
                        DGBardasht_Az_Hesab.Enabled = false;
                        btnAdd_Bardasht_Az_Hesab.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;
                        Save_PardaKht_And_Sanad = "Is_Saved";
                        btnSave.Enabled = false;
                        btnView.Enabled = true;
                        Load_dt();

                        ////ارسال پیامک و ایمیل به مدیر

                        if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                            SmsBoss_Click(null, null);
                        // Each setting is read only when its column is not empty, so a missing
                        // value does not break the bool cast.
                        if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                            EmailBoss_Click(null, null);
                        ////ارسال پیامک و ایمیل به طرف حساب
                        if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"])
                            SmsCustomer_Click(null, null);

                        // Notifications are sent only after the commit and the reload, so none
                        // goes out for a voucher that was rolled back.
                        if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"])
                            EmailCustomer_Click(null, null);

                        Cursor = Cursors.Default;
                    }
                }
                //ویرایش برگه پرداخت
                else if (ID_tbl_PA1 != 0)
                {
                    // The edit path runs its own balance checks, which take the amounts already
                    // posted by this voucher into account.
                    if (Check_Mnd_Sandog_When_Edit_Pardakht() == false) { Cursor = Cursors.Default; return; }////وقتی برگه پرداخت را ذخیره می کنیم موجودی صندوق گزینه سیستمی کنترل می شود
                    // Both balance checks return before any old journal line is deleted, so a
                    // failed check leaves the stored voucher untouched.
                    if (Check_Mnd_And_Type_Mnd_Hesab_Kartkhan_Bardasht_Az_Hesab_When_Editing() == false) { Cursor = Cursors.Default; return; }//////////چنانچه از بانک برداشت شده باشد موجودی حساب گزینه سیستمی کنترل شود

                    // Without opening-balance papers, every journal line this voucher created is
                    // deleted and then rebuilt from the current form. Lines made by other sources
                    // in dt_Old_S stay.
                    if (!chkUse_AvalD.Checked)
                    {
                        // dt_Old_S is read as it stands when the save starts, and each matching
                        // line is deleted by its ID_tbl_S2.
                        for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                        {
                            // Only lines tagged "tbl_PA" are removed, and the insert path tags
                            // every line it posts this way.
                            if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_PA")
                            {
                                s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                                if (s2_class.Delete_Taransaction() == false) throw (new Exception());
                            }
                        }
                    }
                    /////خواندن از تکست باکسها
                    //سند پرداخت
                    PA_class.Set_Arz_Fields();
                    // The update writes the same fields as the insert, except the creation date,
                    // which stays as first stored.
                    PA_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    // Type, subsidiary code and detail-type text are written again. As on insert,
                    // the detail type is blanked for every type except chart-of-accounts.
                    PA_class._Typ_PA = Typ_PA_Str;
                    PA_class._Code_HsMt_S2_PA = txtCode_Moein.Text;
                    PA_class._Type_Tafsir_In_Sayer = txtType_Tafsir_In_Sayer.Text;
                    if (Typ_PA_Str != "Typ_PA_Sarfasl") PA_class._Type_Tafsir_In_Sayer = "";
                    PA_class._Date_PA = txtDate_PA.Text;

                    PA_class._Desc_PA = txtDesc_PA.Text.Trim();

                    // Currency ID and rate are read again, so a changed rate also changes every
                    // converted amount below.
                    PA_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text.Trim());
                    PA_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    if (chkArz.Checked == true)
                    {
                        if (cmbSandog.SelectedValue != null && J_Mablag_From_S > 0)
                        {
                            PA_class._ID_tbl_Sandog = int.Parse(cmbSandog.SelectedValue.ToString());
                            // Foreign mode uses the same rounding as on insert. For example, 2.5
                            // units at 420,000 store 1,050,000, with 2.5 in _M_Frm_S_Az.
                            PA_class._M_Frm_S = Math.Round(J_Mablag_From_S * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            PA_class._M_Frm_S_Az = J_Mablag_From_S;
                            PA_class._Dat_T_S = TDate_Pardakht_Be_Sandog.Text.Trim();
                            PA_class._N_R_S = TN_R_S.Text.Trim();
                            PA_class._DC_Frm_S = txtDC_Frm_Sandog.Text.Trim();
                        }
                        else
                        {
                            PA_class._ID_tbl_Sandog = 0;
                            PA_class._M_Frm_S = 0;
                            PA_class._Dat_T_S = "";
                            PA_class._N_R_S = "";
                            PA_class._DC_Frm_S = "";
                        }
                        PA_class._J_PA_Chek = 0;
                        PA_class._J_PA_H = Math.Round(J_PA_H * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        PA_class._J_PA_H_Az = J_PA_H;
                        PA_class._J_PA_Sayer = Math.Round(J_PA_Sayer * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        PA_class._J_PA_Sayer_Az = J_PA_Sayer;
                        // The stored total becomes the new J_PA times the rate, rounded.
                        PA_class._J_PA = Math.Round(J_PA * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        PA_class._J_PA_Az = J_PA;
                    }
                    else
                    {
                        if (cmbSandog.SelectedValue != null && J_Mablag_From_S > 0)
                        {
                            PA_class._ID_tbl_Sandog = int.Parse(cmbSandog.SelectedValue.ToString());
                            PA_class._M_Frm_S = J_Mablag_From_S;
                            PA_class._Dat_T_S = TDate_Pardakht_Be_Sandog.Text.Trim();
                            PA_class._N_R_S = TN_R_S.Text.Trim();
                            PA_class._DC_Frm_S = txtDC_Frm_Sandog.Text.Trim();
                        }
                        else
                        {
                            PA_class._ID_tbl_Sandog = 0;
                            PA_class._M_Frm_S = 0;
                            PA_class._Dat_T_S = "";
                            PA_class._N_R_S = "";
                            PA_class._DC_Frm_S = "";
                        }
                        PA_class._J_PA_Chek = J_PA_Chek;
                        PA_class._J_PA_H = J_PA_H;
                        PA_class._J_PA_Sayer = J_PA_Sayer;
                        PA_class._J_PA = J_PA;
                    }
                    PA_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    // _Use_AvalD is rewritten, so it follows the check box as it stands at edit
                    // time.
                    PA_class._Use_AvalD = chkUse_AvalD.Checked;
                    PA_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The update is keyed by the loaded voucher's ID.
                    PA_class._ID_tbl_PA = ID_tbl_PA1;
                    if (PA_class.Update_Taransaction() == false) throw (new Exception());
                    // The last-update date is stored in the Persian calendar, with the time as
                    // HH:mm:ss.
                    PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    // Content and last-update stamp are two separate updates, and a failure in
                    // either one throws.
                    PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    PA_class._ID_tbl_PA = ID_tbl_PA1;
                    if (PA_class.Update_LastUp_Taransaction() == false) throw (new Exception());

                    // Edit with opening-balance papers: no journal lines are rebuilt. The cheques
                    // are finalised again and linked to this voucher.
                    if (chkUse_AvalD.Checked)
                    {
                        // Every cheque in the grid is finalised and linked again, including
                        // cheques that were already linked before the edit.
                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {
                            dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_P_Ch from tbl_V_P_Ch where ID_tbl_P_Ch=" + long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString()).ToString());
                            V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_P_Ch"].ToString());
                            // ID_tbl_S1_Str is written as the form holds it. This branch neither
                            // creates nor updates a journal voucher.
                            V_P_Ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            if (V_P_Ch_class.Update_ID_tbl_S1_Taransaction() == false) throw (new Exception());
                            P_Ch_class._Is_Final_Reg = true;
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString());
                            if (P_Ch_class.Update_Is_Final_Reg_Taransaction() == false) throw (new Exception());
                            for (int j = 0; j < dt_Old_V_Ch_class[i].Rows.Count; j++)
                            {
                                if (chkUse_AvalD.Checked)
                                {
                                    // During an edit, the opening-balance flag is set on a sub-row
                                    // only while the fiscal year has no opening journal voucher.
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dt_Old_V_Ch_class[i].Rows[j]["ID_tbl_V_P_Ch"].ToString());
                                        V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                                        if (V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction() == false) throw (new Exception());
                                    }
                                }
                            }
                            P_Ch_class._ID_tbl_PA = ID_tbl_PA1;         ////بروزور فیلد برگه پرداخت در چک ها
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString());
                            if (P_Ch_class.Update_BY_ID_PA_Taransaction() == false) throw (new Exception());
                        }
                        ////ثبت لاگ دفتر چک پرداخت
                        log_class._Log_Description = "";
                        // The log entry is marked as an edit.
                        log_class._Log_Description += "*ویرایش برگه پرداخت*" + Environment.NewLine;
                        log_class._Log_Description += "شماره برگه  : " + ID_tbl_PA1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب  : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                        log_class._Log_Description += "شرح پرداخت  : " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += "جمع پرداخت  : " + T_J_PA.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم برگه پرداخت";
                        if (log_class.insert1() == false) throw (new Exception());
                        //commit
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        // The number, type and party boxes are not touched here, because Load
                        // already disabled them for a stored voucher.
                        LState.Text = " برگه پرداخت به شماره " + ID_tbl_PA1.ToString() + " ویرایش گردید.";
                        btnAdd_Pardakht_Chek.Enabled = false;
                        chkUse_AvalD.Enabled = false;
                        DGChek.Enabled = false;
                        cmbSandog.Enabled = false;
                        btnAdd_Kharj_Check.Enabled = false;
                        DgKhrj_Ch.Enabled = false;
                        DGBardasht_Az_Hesab.Enabled = false;
                        btnAdd_Bardasht_Az_Hesab.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;
                        Save_PardaKht_And_Sanad = "Is_Saved";
                        btnSave.Enabled = false;
                        btnView.Enabled = true;

                        Load_dt();
                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        //اصلاح پارامتر برای سندی که قبلا ایجاد شده
                        s1_class._Date_S1 = txtDate_PA.Text;
                        // Only the date, time, description and total of the existing journal
                        // voucher change. Its number, type and status keep their stored values.
                        s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._Desc_S1 = "برگه پرداخت به شماره " + ID_tbl_PA1.ToString() + " و به تاریخ " + txtDate_PA.Text;
                        if (txtDesc_PA.Text.Trim() != "") s1_class._Desc_S1 = txtDesc_PA.Text.Trim();
                        s1_class._J_S1 = J_PA;
                        // The total rule is the same as for a new voucher: rial as entered, or
                        // foreign × rate rounded.
                        if (chkArz.Checked == true) s1_class._J_S1 = Math.Round(J_PA * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        // The update targets ID_tbl_S1_Str, the form's journal voucher ID for this
                        // payment.
                        s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        if (s1_class.Update_Taransaction() == false) throw (new Exception());
                        s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        if (s1_class.Update_LastUp_Taransaction() == false) throw (new Exception());

                        int Con3;
                        Con3 = 0;
                        // When an attachment table is loaded, all stored attachments of this
                        // payment are deleted and re-inserted from it. When it is null, the stored
                        // attachments stay as they are.
                        if (GlobalVars.dtPeyvast != null)
                        {
                            files_S1_class._ID_tbl = ID_tbl_PA1;
                            files_S1_class._Typ_Tbl = "tbl_PA";
                            if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw (new Exception());
                            // With the old rows deleted, every row of dtPeyvast is inserted again.
                            // Removed attachments disappear, and unchanged ones are stored again.
                            Con3 = GlobalVars.dtPeyvast.Rows.Count;
                            for (int i = 0; i < Con3; i++)
                            {
                                files_S1_class._Desc_Files_S1 = GlobalVars.dtPeyvast.Rows[i]["Desc_Files_S1"].ToString();
                                files_S1_class._Extention_Files_S1 = GlobalVars.dtPeyvast.Rows[i]["Extention_Files_S1"].ToString();
                                files_S1_class._Byte_Files_S1 = (byte[])GlobalVars.dtPeyvast.Rows[i]["Byte_Files_S1"];
                                files_S1_class._ID_tbl = ID_tbl_PA1;
                                files_S1_class._Typ_Tbl = "tbl_PA";
                                if (files_S1_class.insert_Taransaction() == false) throw (new Exception());
                            }
                        }
                        // Own cheques are re-posted with the same debit/credit pair per cheque as
                        // on insert, because their old lines were deleted above.
                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {
                            dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_P_Ch from tbl_V_P_Ch where ID_tbl_P_Ch=" + long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString()).ToString());
                            // As on insert, the cheque's first sub-row is linked to the journal
                            // voucher, which here keeps its existing ID.
                            V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_P_Ch"].ToString());
                            V_P_Ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            if (V_P_Ch_class.Update_ID_tbl_S1_Taransaction() == false) throw (new Exception());
                            P_Ch_class._Is_Final_Reg = true;
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString());
                            if (P_Ch_class.Update_Is_Final_Reg_Taransaction() == false) throw (new Exception());

                            for (int j = 0; j < dt_Old_V_Ch_class[i].Rows.Count; j++)
                            {
                                if (chkUse_AvalD.Checked)
                                {
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dt_Old_V_Ch_class[i].Rows[j]["ID_tbl_V_P_Ch"].ToString());
                                        V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                                        if (V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction() == false) throw (new Exception());
                                    }
                                }
                                if (j == 0)
                                {
                                    // The same two fixed detail codes choose the cheque
                                    // description as on insert. Any other code keeps the
                                    // description left on s2_class.
                                    if (dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001") s2_class._Desc_S2 = " بابت اسناد پرداختنی تجاری به شماره چک " + DGChek["N_Ch", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_P_Ch", i].Value.ToString();
                                    if (dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001") s2_class._Desc_S2 = " بابت پرداخت چک تضمین به شماره " + DGChek["N_Ch", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_P_Ch", i].Value.ToString();

                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                                    s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                                    s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);

                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                    if (Typ_PA_Str == "Typ_PA_Sarfasl")
                                    {
                                        if (txtCode_Moein.Text != "")
                                        {
                                            s2_class._Name_Hst_S2 = "";
                                            s2_class._Code_Hst_S2 = "";
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_Moein.Text);
                                        }
                                        if (txtCode_TarafHesab.Text != "")
                                        {
                                            s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                            s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                            s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                        }
                                    }
                                    else if (Typ_PA_Str == "Typ_PA_TAN_Riy")
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                    }
                                    else if (Typ_PA_Str == "Typ_PA_Sandog")
                                    {
                                        // For a cash-box payment type, the edit path ties the
                                        // cheque's payee line to tbl_Sandog.
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                    }
                                    else
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    }
                                    // Debit to the payee for the cheque amount, with commas
                                    // stripped.
                                    s2_class._Bedehkar_S2 = Convert.ToDouble(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                    s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                    // A sub-row flagged Trans_Frm_Old also marks its journal line
                                    // as carried over.
                                    if (Convert.ToBoolean(dt_Old_V_Ch_class[i].Rows[j]["Trans_Frm_Old"].ToString())) s2_class._Trans_Frm_Old_V_Ch = true;
                                    // Whether the year has an opening journal voucher is checked
                                    // again for each line, at the moment that line is built.
                                    if (Convert.ToBoolean(dt_Old_V_Ch_class[i].Rows[j]["Use_AvalD_V_P_Ch"].ToString()))
                                    {
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                        }
                                    }
                                    if (s2_class.Insert_Taransaction() == false) throw (new Exception());

                                    // The credit account is found from the snapshot's detail code
                                    // through the same procedure as on insert.
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmPardakht");
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                    s2_class._Name_Hst_S2 = dt_Old_V_Ch_class[i].Rows[j]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_Hst_S2 = dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                                    s2_class._Code_HsMt_S2 = dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                                    s2_class._Code_HsKt_S2 = dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dt_Old_V_Ch_class[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 2);

                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                    s2_class._Bedehkar_S2 = 0;
                                    // The credit equals the debit, so each re-posted cheque
                                    // balances on its own.
                                    s2_class._Bestankar_S2 = Convert.ToDouble(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                    s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                    if (Convert.ToBoolean(dt_Old_V_Ch_class[i].Rows[j]["Trans_Frm_Old"].ToString())) s2_class._Trans_Frm_Old_V_Ch = true;
                                    if (Convert.ToBoolean(dt_Old_V_Ch_class[i].Rows[j]["Use_AvalD_V_P_Ch"].ToString()))
                                    {
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                        }
                                    }
                                    if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                                }
                            }
                            P_Ch_class._ID_tbl_PA = ID_tbl_PA1;         ////بروزور فیلد برگه پرداخت در چک ها
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", i].Value.ToString());
                            if (P_Ch_class.Update_BY_ID_PA_Taransaction() == false) throw (new Exception());
                        }

                        // Endorsed cheques are re-posted the same way as on insert.
                        for (int i = 0; i < DgKhrj_Ch.Rows.Count; i++)////بروزور خرج چک
                        {
                            // Endorsed cheques are finalised and linked again, then get the same
                            // debit and credit pair as on insert.
                            Khrj_Ch_class._Is_Final_Reg = true;
                            Khrj_Ch_class._ID_tbl_PA = ID_tbl_PA1;
                            Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(DgKhrj_Ch["ID_tbl_Khrj_Ch", i].Value.ToString());
                            if (Khrj_Ch_class.Update_Taransaction() == false) throw (new Exception());

                            for (int j = 0; j < 1; j++)
                            {
                                s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text;
                                s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text;
                                s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                                s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                                s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);

                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                if (Typ_PA_Str == "Typ_PA_Sarfasl")
                                {
                                    if (txtCode_Moein.Text != "")
                                    {
                                        s2_class._Name_Hst_S2 = "";
                                        s2_class._Code_Hst_S2 = "";
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_Moein.Text);
                                    }
                                    if (txtCode_TarafHesab.Text != "")
                                    {
                                        s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                        s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                        s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                    }
                                    s2_class._Desc_S2 = "خرج چک به سایر";
                                }
                                else if (Typ_PA_Str == "Typ_PA_TAN_Riy")
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                    s2_class._Desc_S2 = "خرج چک به تنخواه گردان ریالی";

                                }
                                else
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._Desc_S2 = "خرج چک به طرفحساب";
                                }

                                s2_class._Bedehkar_S2 = Convert.ToDouble(DgKhrj_Ch["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());

                                // The credit account again comes from row 0 of the received
                                // cheque's snapshot.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch"].ToString(), "frmPardakht");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Name_Hst_S2 = dt_Khrj_Ch[i].Rows[j]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch"].ToString();
                                s2_class._Code_HsMt_S2 = dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_Khrj_Ch"].ToString();
                                s2_class._Code_HsKt_S2 = dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_Khrj_Ch"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dt_Khrj_Ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_V_Khrj_Ch"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق(خرج چک) به شماره چک " + DgKhrj_Ch["Shomare_Chek", i].Value.ToString() + " و به تاریخ " + DgKhrj_Ch["Dt_S_Chek", i].Value.ToString();
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = Convert.ToDouble(DgKhrj_Ch["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                            }
                        }

                        // Same remaining-debit rule as on insert, using the totals just
                        // recalculated. For example, J_PA 1,000 with 300 in own cheques and
                        // nothing endorsed gives a payee debit of 700.
                        if ((J_PA - (J_PA_Chek + J_Khrj_Ch)) > 0)
                        {
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                            s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                            s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                            s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                            s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);

                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                            if (Typ_PA_Str == "Typ_PA_Sarfasl")
                            {
                                if (txtCode_Moein.Text != "")
                                {
                                    s2_class._Name_Hst_S2 = "";
                                    s2_class._Code_Hst_S2 = "";
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_Moein.Text);
                                }
                                if (txtCode_TarafHesab.Text != "")
                                {
                                    s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                    s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                }
                                s2_class._Desc_S2 = "پرداخت به سایر طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            else if (Typ_PA_Str == "Typ_PA_TAN_Riy")
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                s2_class._Desc_S2 = "پرداخت به تنخواه گردان ریالی طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            else if (Typ_PA_Str == "Typ_PA_Bank")
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                s2_class._Desc_S2 = "پرداخت به حساب بانکی طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            else if (Typ_PA_Str == "Typ_PA_Sandog")
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                s2_class._Desc_S2 = "پرداخت به صندوق طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._Desc_S2 = "پرداخت به طرف حساب طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            }
                            // As on insert, a voucher description replaces the generated one.
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                            s2_class.Set_Arz_Fields();
                            //ثبت ارزی یا ریالی
                            if (chkArz.Checked == true)
                            {
                                // In foreign mode the debit is the remaining amount times the
                                // rate, rounded.
                                s2_class._Bedehkar_S2 = Math.Round((J_PA - (J_PA_Chek + J_Khrj_Ch)) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = J_PA - (J_PA_Chek + J_Khrj_Ch);
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = J_PA - (J_PA_Chek + J_Khrj_Ch);
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = J_PA - (J_PA_Chek + J_Khrj_Ch);
                                s2_class._Bestankar_S2 = 0;
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                            if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                        }

                        // On edit, the cash-box line depends on T_J_PA_S being positive and a box
                        // being selected.
                        if (cmbSandog.SelectedValue != null)
                        {
                            // The cash line needs a positive amount in T_J_PA_S. A zero amount
                            // with a box selected posts nothing.
                            if (Convert.ToDouble(T_J_PA_S.Text.Trim().Replace(",", "")) > 0)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 2);
                                // As on insert, the subsidiary account is found by the first six
                                // characters of the cash box's detail code.
                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(cmbSandog.SelectedValue.ToString());
                                string Node_Psr = "";
                                string[] Str_date = TDate_Pardakht_Be_Sandog.Text.Trim().Split('/');
                                s2_class._Desc_S2 = " برداشت از صندوق طی شماره پرداخت " + ID_tbl_PA1.ToString();
                                if (txtDC_Frm_Sandog.Text.Trim() != "") Node_Psr = txtDC_Frm_Sandog.Text.Trim();
                                // The cash date is added only for a full three-part date and a
                                // non-empty cash description. A date with fewer than two slashes
                                // throws.
                                if (Str_date[0] != "" && Str_date[1] != "" && Str_date[2] != "" && Node_Psr != "")
                                    Node_Psr = Node_Psr + " در تاریخ " + TDate_Pardakht_Be_Sandog.Text;
                                if (Node_Psr != "") s2_class._Desc_S2 = Node_Psr;
                                if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                                s2_class.Set_Arz_Fields();
                                //ثبت ارزی یا ریالی
                                if (chkArz.Checked == true)
                                {
                                    s2_class._Bedehkar_S2 = 0;
                                    // In foreign mode the credit is the cash amount times the
                                    // rate, rounded.
                                    s2_class._Bestankar_S2 = Math.Round(double.Parse(T_J_PA_S.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz1 = double.Parse(T_J_PA_S.Text.Trim().Replace(",", ""));
                                    s2_class._Tmbg = 1;
                                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz_Mabna = double.Parse(T_J_PA_S.Text.Trim().Replace(",", ""));
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                }
                                else
                                {
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = Convert.ToDouble(T_J_PA_S.Text.Trim().Replace(",", ""));
                                }
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                            }
                        }
                        // Bank rows that already exist are updated in place and new rows are
                        // inserted. Journal lines are posted for both.
                        for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                        {
                            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                            // ID_tbl_PA_H = 0 marks a row added during this edit.
                            if (int.Parse(DGBardasht_Az_Hesab["ID_tbl_PA_H", i].Value.ToString()) == 0)
                            {
                                // A new row is inserted with the same field mapping as on insert,
                                // including the rial conversion of the amount.
                                PA_H_class._PA_NH = DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString();
                                PA_H_class._Mablag_PA_H = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                                PA_H_class._Mablag_PA_H_Az = 0;
                                if (chkArz.Checked == true)
                                {
                                    PA_H_class._Mablag_PA_H = Math.Round(double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    PA_H_class._Mablag_PA_H_Az = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                                }
                                PA_H_class._Karmozd_PA_H = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                                PA_H_class._DBank_PA_H = DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                                PA_H_class._DC_PA_H = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                                PA_H_class._ID_tbl_Hesab = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                                PA_H_class._ID_tbl_PA = ID_tbl_PA1;
                                if (PA_H_class.Insert_Taransaction() == false) throw (new Exception());
                            }
                            else if (int.Parse(DGBardasht_Az_Hesab["ID_tbl_PA_H", i].Value.ToString()) != 0)
                            {
                                // An existing row is rewritten in place, keyed by its ID_tbl_PA_H,
                                // with every column taken from the grid.
                                PA_H_class._PA_NH = DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString();
                                PA_H_class._Mablag_PA_H = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                                PA_H_class._Mablag_PA_H_Az = 0;
                                if (chkArz.Checked == true)
                                {
                                    PA_H_class._Mablag_PA_H = Math.Round(double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    PA_H_class._Mablag_PA_H_Az = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                                }
                                PA_H_class._Karmozd_PA_H = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                                PA_H_class._DBank_PA_H = DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                                PA_H_class._DC_PA_H = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                                PA_H_class._ID_tbl_Hesab = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                                PA_H_class._ID_tbl_PA_H = long.Parse(DGBardasht_Az_Hesab["ID_tbl_PA_H", i].Value.ToString());
                                // The row is written by its ID_tbl_PA_H, and a false result
                                // throws.
                                if (PA_H_class.Update_When_Changed_Hesab_Taransaction() == false) throw (new Exception());
                            }
                            // The bank account is read again into dtSearch, the variable the fee
                            // branch uses for its second bank line.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                            // The bank credit line is built as on insert: account number as the
                            // detail name, and codes from the account's record.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                            s2_class._Desc_S2 = " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                            if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                            s2_class.Set_Arz_Fields();
                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // In foreign mode the credit is the grid amount times the rate,
                                // rounded.
                                s2_class._Bestankar_S2 = Math.Round(double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                            if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                            // A positive fee posts the fee debit and a matching bank credit, as on
                            // insert.
                            if (Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) > 0)
                            {
                                ///////سطر کارمزد پرداخت
                                dtSearch1 = PA_H_class.select_Taransaction("select ID_tbl_Sarfasl,Code_Hesab_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'510201'");
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                s2_class._Desc_S2 = " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                                if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                                if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                                s2_class.Set_Arz_Fields();
                                if (chkArz.Checked == true)
                                {
                                    s2_class._Bedehkar_S2 = Math.Round(double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz1 = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Tmbg = 1;
                                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz_Mabna = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                }
                                else
                                {
                                    s2_class._Bedehkar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Bestankar_S2 = 0;
                                }
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());

                                ///////سطر حساب بانکی
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                // The second bank line reuses the account row read just before the
                                // withdrawal line.
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                                s2_class._Desc_S2 = " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                                if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                                if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                                s2_class.Set_Arz_Fields();
                                //ثبت ارزی یا ریالی
                                if (chkArz.Checked == true)
                                {
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = Math.Round(double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz1 = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Tmbg = 1;
                                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz_Mabna = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                }
                                else
                                {
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                                }
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                                if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                            }
                        }
                        // Other-account rows with ID_tbl_PA_Sayer > 0 already exist and are
                        // updated. The others are inserted.
                        for (int i = 0; i < dgS.Rows.Count; i++)
                        {
                            // A row whose ID_tbl_PA_Sayer is 0 or less is new and is inserted. A
                            // positive ID means the stored row is updated.
                            if (!(long.Parse(dgS["ID_tbl_PA_Sayer", i].Value.ToString()) > 0))
                            {
                                pa_Sayer_class._Code_HsMt_S2_PA_Sayer = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                                pa_Sayer_class._Code_Hst_S2_PA_Sayer = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();

                                // Tafsir_Pazir is read for the row's subsidiary code and stays in
                                // dtSearch for the journal line after the if/else.
                                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                                {
                                    pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = "tbl_Sarfasl";
                                    pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }
                                else
                                {
                                    pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim();
                                    pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim());
                                }

                                pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString();
                                pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString());
                                pa_Sayer_class._Desc_S2_PA_Sayer = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                                pa_Sayer_class._Mblg_S2_PA_Sayer = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                                pa_Sayer_class._Mblg_S2_PA_Sayer_Az = 0;
                                if (chkArz.Checked == true)
                                {
                                    pa_Sayer_class._Mblg_S2_PA_Sayer = Math.Round(double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    pa_Sayer_class._Mblg_S2_PA_Sayer_Az = double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim().Replace(",", ""));
                                }
                                pa_Sayer_class._ID_tbl_PA = ID_tbl_PA1;
                                if (pa_Sayer_class.Insert_Taransaction() == false) throw (new Exception());
                            }
                            else
                            {
                                pa_Sayer_class._Code_HsMt_S2_PA_Sayer = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                                pa_Sayer_class._Code_Hst_S2_PA_Sayer = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();

                                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                                {
                                    pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = "tbl_Sarfasl";
                                    pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }
                                else
                                {
                                    pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim();
                                    pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim());
                                }

                                pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString();
                                pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString());
                                pa_Sayer_class._Desc_S2_PA_Sayer = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                                pa_Sayer_class._Mblg_S2_PA_Sayer = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                                pa_Sayer_class._Mblg_S2_PA_Sayer_Az = 0;
                                if (chkArz.Checked == true)
                                {
                                    pa_Sayer_class._Mblg_S2_PA_Sayer = Math.Round(double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    pa_Sayer_class._Mblg_S2_PA_Sayer_Az = double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim().Replace(",", ""));
                                }
                                pa_Sayer_class._ID_tbl_PA = ID_tbl_PA1;
                                // The update is keyed by the stored row's ID from the grid.
                                pa_Sayer_class._ID_tbl_PA_Sayer = long.Parse(dgS["ID_tbl_PA_Sayer", i].Value.ToString());
                                if (pa_Sayer_class.Update_Taransaction() == false) throw (new Exception());
                            }

                            s2_class._Name_Hst_S2 = dgS["Name_Hesab_Sarfasl", i].Value.ToString();
                            s2_class._Code_Hst_S2 = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dgS["Name_Hesab_Sarfasl_Moein", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Substring(0, 2);
                            // As on insert, an account without detail support binds the line to
                            // its own tbl_Sarfasl row and clears the detail fields.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString());
                            }
                            s2_class._Desc_S2 = " برداشت از قسمت سایر طی شماره پرداخت " + ID_tbl_PA1.ToString();
                            if (dgS["Desc_S2_PA_Sayer", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();
                            s2_class.Set_Arz_Fields();
                            //ثبت ارزی یا ریالی
                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // In foreign mode the credit is the grid amount times the rate,
                                // rounded.
                                s2_class._Bestankar_S2 = Math.Round(double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", ""));
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA1;
                            if (s2_class.Insert_Taransaction() == false) throw (new Exception());
                        }

                        if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Kharid")
                        {
                            // The invoice balance is corrected only when the voucher total
                            // changed. MBG adds the old payment back first. For example, old
                            // 2,000,000 + balance 3,000,000 = 5,000,000, and a new total of
                            // 2,500,000 leaves 2,500,000.
                            if (double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) != J_PA)
                            {
                                // MBG rebuilds the balance as it stood before this voucher: old
                                // total plus current balance. Old 1,200 with a balance of 3,800
                                // gives 5,000, and a new total of 1,500 then leaves 3,500.
                                double MBG = double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) + BAG_Factor;

                                //در موقع برداشت از فاکتور خرید مانده از فاکتور کم می شود 
                                factor_Kharid_class._BAG_F_Kh = MBG - J_PA;
                                factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_Called_This_Page;
                                if (factor_Kharid_class.Update_BAG_F_Kh_Taransaction() == false) throw (new Exception());

                                factor_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                factor_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_Called_This_Page;
                                if (factor_Kharid_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                            }
                        }
                        else if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Kharid")
                        {
                            // Editing a loan payment only refreshes the last-update stamps of the
                            // loan header and of its invoice. The instalment link is not written
                            // again.
                            dtSearch = s1_class.select_Taransaction("select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 " +
                                                 " inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1" +
                                                 " where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString());
                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (gest1_class.Update_LastUp_Taransaction() == false) throw (new Exception());

                            factor_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                            if (factor_Kharid_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                        }

                        else if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Bargasht_Az_Forosh")
                        {
                            // An unchanged total skips both writes. Old 800 against new 800 leaves
                            // the sales-return invoice as it is.
                            if (double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) != J_PA)
                            {
                                double MBG = double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) + BAG_Factor;

                                //در موقع برداشت از فاکتور بازگشت از فروش مانده از فاکتور کم می شود 
                                factor_Bargasht_AZ_Forosh_class._BG_FBB = MBG - J_PA;
                                factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_Called_This_Page;
                                if (factor_Bargasht_AZ_Forosh_class.Update_BG_FBB_Taransaction() == false) throw (new Exception());

                                factor_Bargasht_AZ_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                factor_Bargasht_AZ_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_Called_This_Page;
                                if (factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                            }
                        }
                        else if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Bargasht_AZ_Forosh")
                        {
                            // Same stamp-only update for a loan tied to a sales-return invoice.
                            dtSearch = s1_class.select_Taransaction("select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 " +
                                                 " inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1" +
                                                 " where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString());
                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (gest1_class.Update_LastUp_Taransaction() == false) throw (new Exception());

                            factor_Bargasht_AZ_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                            if (factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                        }
                        else if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_BargashtAz_Forosh_Khedmat")
                        {
                            // The service-return balance follows the same add-back rule: old total
                            // plus balance, minus the new total.
                            if (double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) != J_PA)
                            {
                                double MBG = double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) + BAG_Factor;

                                //در موقع برداشت از فاکتور بازگشت ازفروش خدمات مانده از فاکتور کم می شود 
                                BargashtAz_Forosh_Khedmat_class._BG_FFB_KHed = MBG - J_PA;
                                BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_Called_This_Page;
                                if (BargashtAz_Forosh_Khedmat_class.Update_BG_FFB_KHed_Taransaction() == false) throw (new Exception());

                                BargashtAz_Forosh_Khedmat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                BargashtAz_Forosh_Khedmat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_Called_This_Page;
                                if (BargashtAz_Forosh_Khedmat_class.Update_LastUp_Taransaction() == false) throw (new Exception());
                            }
                        }

                        ////ثبت لاگ برگه پرداخت
                        log_class._Log_Description = "";
                        // Log entry for the edit. In foreign mode the total is converted to rial,
                        // as on insert.
                        log_class._Log_Description += "*ویرایش برگه پرداخت*" + Environment.NewLine;
                        log_class._Log_Description += "شماره برگه: " + ID_tbl_PA1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب: " + cmbTaraf_Hesab.Text + Environment.NewLine;
                        log_class._Log_Description += "شرح پرداخت: " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                        if (chkArz.Checked == false)
                        {
                            log_class._Log_Description += "جمع پرداخت: " + T_J_PA.Text + Environment.NewLine;
                        }
                        else
                        {
                            log_class._Log_Description += "جمع پرداخت: " + (double.Parse(T_J_PA.Text.Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))).ToString() + Environment.NewLine;
                        }
                        log_class._Form_Name = "فرم برگه پرداخت";
                        if (log_class.insert1() == false) throw (new Exception());
                        //commit
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        LState.Text = " برگه پرداخت به شماره " + ID_tbl_PA1.ToString() + " ویرایش گردید.";
                        // After an edit is saved, the payment grids and buttons are locked. The
                        // header boxes were already disabled at load.
                        btnAdd_Pardakht_Chek.Enabled = false;
                        chkUse_AvalD.Enabled = false;
                        DGChek.Enabled = false;
                        cmbSandog.Enabled = false;
                        btnAdd_Kharj_Check.Enabled = false;
                        DgKhrj_Ch.Enabled = false;
                        DGBardasht_Az_Hesab.Enabled = false;
                        btnAdd_Bardasht_Az_Hesab.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;

                        Save_PardaKht_And_Sanad = "Is_Saved";
                        btnSave.Enabled = false;
                        btnView.Enabled = true;
                        Load_dt();

                        //ارسال پیامک و ایمیل به مدیر
                        if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                            SmsBoss_Click(null, null);
                        // The same four notification settings as after an insert are checked, each
                        // one only when its column has a value.
                        if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                            EmailBoss_Click(null, null);
                        ////ارسال پیامک و ایمیل به طرف حساب
                        if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"])
                            SmsCustomer_Click(null, null);

                        if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"])
                            EmailCustomer_Click(null, null);
                        Cursor = Cursors.Default;

                    }

                }
                // Both paths end here unless they returned early, and the cursor is reset once
                // more.
                Cursor = Cursors.Default;
            }
            catch (Exception x)
            {
                // On failure the form is marked unsaved. For a new voucher the ID goes back to 0,
                // so the next attempt draws a new number instead of trying to edit a voucher that
                // was never committed.
                Save_PardaKht_And_Sanad = "Not_Saved";
                // The cursor is reset before the message box appears, so no wait cursor is left
                // behind.
                Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // An edit of a stored voucher keeps its ID, because dt_Old_PA holds its row, so
                // the next attempt edits the same voucher.
                if (dt_Old_PA == null || dt_Old_PA.Rows.Count <= 0) ID_tbl_PA1 = 0;
                // The transaction is rolled back only while it is still open. After a commit it is
                // null and the committed data stays.
                if (DataAccessLayer.objTrans != null)
                {
                    // Rollback undoes every write made through objTrans since this save began: the
                    // payment row, journal lines and invoice updates alike.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    //با این دستور تراکنشهای دیگر دوباره بسته و باز شوند
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The shared connection is closed on every exit, whether the save succeeded,
                // failed or returned early.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion
    }
}
