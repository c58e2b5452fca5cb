/*
 * Carries the still-open received cheques of the closed financial year into the current one,
 * rebuilding receipts, cheques, status history and vouchers there. One pass over the old year's
 * receipt-and-cheque rows decides, by comparing each row with the receipt last opened and with the
 * row before it, whether the row opens a receipt, adds a cheque to the open one, or repeats a
 * cheque already handled. Each carried cheque is inserted, its status history copied, and one
 * debit and one credit line written per status row into the open receipt's voucher. Totals are
 * written back only when the next receipt opens or the pass ends.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using System.Diagnostics.Eventing.Reader;
using ClassLayer;



namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Carries open received cheques from the closed year into the current one. Source rows are
        /// read with Old_End_Date_SalMaly and Old_ID_tbl_SalMaly. New rows, both sequences and the
        /// chart-of-accounts lookups use GlobalVars.Global_ID_tbl_SalMaly. Rows must arrive grouped
        /// by ID_tbl_DA, and within a receipt by ID_tbl_Daryaft_Chek, because every decision
        /// compares a row with the one before it. Each carried receipt gets one tbl_DA row and one
        /// temporary tbl_S1 voucher. Each carried cheque gets one tbl_Daryaft_Chek row, a copy of
        /// every status row, and two tbl_S2 lines per status row. Returns true when all rows were
        /// handled. Returns false after showing the message when anything throws, and false without
        /// a message when a sequence select yields no row.
        /// </summary>
        private bool Insert_Rasid_Daryaft_To_Next_Year()
        {
            // Every statement of the method, the first procedure call included, sits inside this
            // try. A failing database call, a column name absent from a result, a Parse on text
            // that is not a number, a Substring on a code shorter than the cut, or a Rows[0] on an
            // empty result all land in the single catch at the end. Callers therefore only ever
            // see true or false. Whatever the method wrote before the failure stays written,
            // because nothing between here and the catch removes rows.
            try
            {
                // The empty table created here is never read: the procedure call further down
                // rebinds dtRaD before the loop starts, and this instance is simply dropped. After
                // that, dtRaD is only read, one row per iteration through rsd_d. On the
                // same-receipt path the row before it (rsd_d - 1) is also consulted to tell a new
                // cheque from a repeated one, so the row order of this result is part of what the
                // method needs from its input.
                DataTable dtRaD = new DataTable();
                // Rebound to a fresh status history for each carried cheque. The copy loop and the
                // journal loop of that cheque both read this same instance, and nothing reloads it
                // between them, so a cheque's copied status rows and its journal pairs always come
                // from one identical result in one identical order. The next cheque's query
                // replaces it, so the history of one cheque never reaches the lines of another.
                DataTable dtVCh = new DataTable();
                DataTable dtNameMoein2 = new DataTable();
                // Payer account of the receipt in progress. Later cheques of the same receipt
                // reuse it.
                DataTable dtNameTaraf2 = new DataTable();
                // Id of the cheque row just inserted. The copied status rows are linked to it.
                Int64 ID_tbl_Daryaft_Chek = 0;
                // Holds the new current-year id of the receipt being built, not the source id,
                // which is kept in Src_ID_tbl_DA. It is 0 until the first qualifying row draws a
                // value, and it keeps that value while further cheques of the same receipt are
                // added, so their cheque rows and journal lines all refer to one receipt. Only a
                // fresh draw, or the zeroing after a collision, changes it. If no row ever
                // qualifies, it is still 0 when the closing block at the end runs.
                Int64 ID_tbl_DA = 0;
                // Source ID_tbl_DA of the receipt last opened, or null before any is opened.
                Int64? Src_ID_tbl_DA = null;
                // Voucher id of the receipt being built. It is assigned only after a successful
                // draw from the current year's voucher sequence, then stays fixed while that
                // receipt's cheques are added, because every journal line of the receipt and the
                // receipt's closing total update are addressed through it. Like ID_tbl_DA it is
                // still 0 at the end when no row qualified, and the final voucher update then runs
                // with id 0.
                Int64 ID_tbl_S1 = 0;
                // Holds the Number_S1 of the voucher being created.
                Int64 Number_ID_tbl_Daryaft_Chek = 0;
                // Moein code of the payer account for the receipt in progress. It must be at least
                // six characters, or the Substring calls throw.
                string NameCode_D_P_MoeinKol = "";
                // Running sum of Mablagh_Chek over the cheques carried into the receipt in
                // progress. It is written to the receipt and voucher when that receipt is closed.
                double J_DA = 0.0;
                // Holds either sequence name, depending on which draw is about to run: the receipt
                // sequence just before an ID_tbl_DA draw, the voucher sequence just before an
                // ID_tbl_S1 draw. It is rebuilt from GlobalVars.Global_ID_tbl_SalMaly before every
                // draw rather than once, so both sequences always follow that global's value at
                // the moment of each draw.
                string SeqName = "";
                // Receipt and cheque rows of the old year that are candidates for carrying. Every
                // column read below must be present in each row, and rows must come grouped by
                // ID_tbl_DA and then by ID_tbl_Daryaft_Chek.
                dtRaD = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer
                    ("Proc_Rsd_D_P_To_Transfr", "select_Rsd_d_To_Ins",
                    Old_End_Date_SalMaly, 0,
                    Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                // Each row does one of three things. It opens a receipt (row 0, or an ID_tbl_DA
                // different from the receipt last opened). It adds another cheque to the open receipt. Or
                // it repeats the previous cheque and is skipped. ID_tbl_DA, ID_tbl_S1,
                // ID_tbl_Daryaft_Chek, NameCode_D_P_MoeinKol, dtNameTaraf2 and J_DA carry state
                // from one iteration to the next, so the iterations cannot be reordered or run
                // independently.
                for (int rsd_d = 0; rsd_d < dtRaD.Rows.Count; rsd_d++)
                {
                    // Row 0 always opens a receipt. There is no previous row to compare with, and
                    // no earlier receipt whose totals need writing.
                    if (rsd_d == 0)
                    {
                        // Only these six statuses are carried. A row with any other value in
                        // rdoEnglish_V_Ch opens nothing, inserts nothing and adds nothing to J_DA.
                        // The same six-value list appears at the other two entry points and has to
                        // stay identical in all three, or the same cheque is treated differently
                        // depending on its position in the result.
                        if (dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Nashode" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoEntegali" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoBargashti" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoTazmini")
                        {
                            // Works as a do-while. i stays 1 while the drawn ID_tbl_DA already
                            // exists in tbl_DA for the current year; that value is discarded and
                            // the next one drawn. Otherwise a sequence value that matches a row
                            // stored by other means would produce a duplicate receipt id.
                            for (int i = 1; i == 1;)
                            {
                                // The sequence name is built per year, e.g. Seq_ID_tbl_DA_7 when
                                // Global_ID_tbl_SalMaly is 7. That sequence must already exist for
                                // the current year, or the select throws and the method returns
                                // false through the catch.
                                SeqName = "Seq_ID_tbl_DA_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                                // Draws a new receipt id from the current year's sequence.
                                dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + SeqName + " AS Last_ID_tbl_DA1");
                                // A SELECT NEXT VALUE FOR without FROM returns one row, so this
                                // test fails only if select_Taransaction hands back an empty
                                // table. The else shows its own message and returns false without
                                // reaching the catch.
                                if (dtSearch.Rows.Count > 0)
                                {
                                    // The column read here is the alias given in the select just
                                    // above. Renaming one side without the other makes the column
                                    // lookup throw, and the run then ends in the catch with the
                                    // exception text instead of the message in the else branch
                                    // below. Example: a drawn value of 1042 becomes ID_tbl_DA =
                                    // 1042 and is then tested against the current year's tbl_DA
                                    // before anything is inserted with it.
                                    ID_tbl_DA = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_DA1"].ToString());
                                    // The existence check is scoped to the current year, so the
                                    // same ID_tbl_DA in another year does not count as a
                                    // collision.
                                    dtSearch = s1_class.select_Taransaction("select ID_tbl_DA from tbl_DA where ID_tbl_DA=" + ID_tbl_DA.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                    // A row found means the drawn value is already used by a
                                    // receipt of the current year. Each pass consumes one sequence
                                    // value and nothing gives it back, so the loop can skip
                                    // several values in a row. Example: if 1042, 1043 and 1044 are
                                    // all stored already and the sequence steps by one, the loop
                                    // draws four times, discards three values and ends on 1045. A
                                    // gap in the new receipt ids therefore does not mean a receipt
                                    // was dropped.
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        // The colliding value is dropped, and the next pass of the
                                        // loop draws a fresh one.
                                        i = 1;
                                        // This zero is never read. The next pass overwrites
                                        // ID_tbl_DA with a fresh draw before anything uses it, and
                                        // the only other way out of the loop is the return false
                                        // in the else branch, after which the variable is not read
                                        // again. The i = 1 on the line above restates the value i
                                        // already held, which is what sends the loop round once
                                        // more.
                                        ID_tbl_DA = 0;
                                    }
                                    else
                                    {
                                        // Setting i to 0 ends the loop with ID_tbl_DA holding a
                                        // value that no current-year receipt had at the moment of
                                        // the check. Nothing holds that value between this check
                                        // and the receipt insert further down, which is where the
                                        // row is actually written. This is the only exit from the
                                        // loop that leaves a usable id; every other pass either
                                        // loops again or returns.
                                        i = 0;
                                    }
                                }
                                else
                                {
                                    // Shown only when the sequence select yields no row. Nothing
                                    // has been inserted for this receipt yet, but receipts carried
                                    // in earlier iterations stay in place.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره  رسید دریافت",
                                        "خطا",
                                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // A plain return, not a throw, so the catch does not run and
                                    // no second message appears. On row 0 this method has not
                                    // inserted anything yet, so the return leaves no half-built
                                    // receipt behind; only the sequence values drawn so far have
                                    // been consumed. The caller receives false exactly as after an
                                    // exception and cannot tell from the return value which of the
                                    // two happened.
                                    return false;
                                }
                            }
                            // Called before the fields below are set. Any field it assigns that is
                            // also assigned below ends up with the value set below.
                            da_class.Set_Arz_Fields();
                            // Set only when a receipt is really opened. Rows of another receipt
                            // that fail the status test leave it untouched, so later rows are
                            // still compared with the last receipt opened, not with the last row
                            // read. Example: receipt 15 is open, a row of receipt 16 with an
                            // unlisted status is skipped, and the next qualifying row of receipt
                            // 16 still counts as different from 15 and opens a receipt of its own.
                            Src_ID_tbl_DA = Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_DA"].ToString());
                            // da_class is not declared in this method, and the same instance
                            // serves every receipt of the run as well as the closing and linking
                            // updates. Each field the new receipt needs is therefore assigned
                            // here, between Set_Arz_Fields and Insert_Taransaction, instead of
                            // relying on what the instance holds from the previous receipt.
                            // Leaving one of these assignments out would leave that field holding
                            // a value from earlier in the run when the insert is called.
                            da_class._ID_tbl_DA = ID_tbl_DA;
                            // Int64.Parse of ToString: a DBNull column becomes "" and throws
                            // FormatException, which ends the whole method in the catch. The same
                            // holds for every Parse on a source column in this method.
                            da_class._ID_tbl_TarafHesab = Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString());
                            // Copied as text. The same text picks the payer lookup further down
                            // and, on each journal pair of this receipt, the table name and
                            // description of the first credit line and of any void's debit line. A
                            // value outside the listed types is still stored on the receipt and
                            // then goes through the counterparty branch, where only Typ_DA_MSH,
                            // Typ_DA_TA and Typ_DA_KA set a moein code.
                            da_class._Typ_DA = dtRaD.Rows[rsd_d]["Typ_DA"].ToString();
                            // Stored on the new receipt unchanged. For Typ_DA_Sarfasl the same
                            // column also becomes NameCode_D_P_MoeinKol, so it then has to be a
                            // code that exists in tbl_Sarfasl, because the credit-line lookup by
                            // that code reads Rows[0] of its result. For the other types the
                            // column is stored here and not read again by this method.
                            da_class._Code_HsMt_S2_DA = dtRaD.Rows[rsd_d]["Code_HsMt_S2_DA"].ToString();
                            // Passed straight through to the new receipt as text. Nothing else in
                            // this method reads Type_Tafsir_In_Sayer, so its value has no effect
                            // on which lookups run or which journal lines are made.
                            da_class._Type_Tafsir_In_Sayer = dtRaD.Rows[rsd_d]["Type_Tafsir_In_Sayer"].ToString();
                            // Both the receipt date and its creation date take the opening date
                            // typed in txtDate_Eftetahye, not the date of the original receipt.
                            da_class._Dt_DA = txtDate_Eftetahye.Text;
                            // The date box is read as typed, with no parsing or validation, so
                            // whatever text it holds becomes the receipt date and creation date
                            // here and, further down, the voucher date and voucher creation date
                            // of every receipt in the run. An empty box is passed on as an empty
                            // string to all four fields.
                            da_class._Dt_C_DA = txtDate_Eftetahye.Text;
                            // Wall-clock time of this run in 24-hour form, e.g. 14:05:09. Each
                            // stamp is taken separately, so the times on one receipt and its
                            // voucher can differ by a second.
                            da_class._Tm_C_DA = DateTime.Now.ToString("HH:mm:ss");
                            // Old_Title_SalMaly is appended so the receipt text names the year it
                            // came from. The voucher description below does the same.
                            da_class._Dc_DA = " انتقال رسید دریافت از سال مالی" + Old_Title_SalMaly;
                            // The fund-transfer fields are cleared on every carried receipt.
                            // Because da_class is shared, this keeps values from another use of
                            // the instance off the new row, and a carried receipt never records a
                            // transfer to a fund, whatever the source receipt held; the source
                            // row's fund columns are not read at all. The same five assignments
                            // appear where a later receipt is opened.
                            da_class._ID_tbl_Sandog = 0;
                            da_class._M_to_S = 0;
                            da_class._Dat_To_S = "";
                            da_class._N_R_S = "";
                            da_class._DC_To_S = "";
                            // J_DA_Ch and J_DA start as the source receipt's cheque total. When
                            // the receipt is closed, both are replaced with J_DA, the sum of only
                            // the cheques actually carried. double.Parse uses the current culture,
                            // so the stored text must match its number format.
                            da_class._J_DA_Ch = double.Parse(dtRaD.Rows[rsd_d]["J_DA_Ch"].ToString());
                            // Only cheque amounts are carried, so these three totals are 0 and,
                            // once the receipt is closed, J_DA equals J_DA_Ch. Example: carried
                            // cheques of 700,000 and 300,000 end as J_DA_Ch = J_DA = 1,000,000,
                            // with the three other totals at 0 on the stored receipt.
                            da_class._J_DA_K = 0;
                            da_class._J_DA_H = 0;
                            da_class._J_DA_Sayer = 0;
                            // Same provisional value as J_DA_Ch, replaced when the receipt is
                            // closed.
                            da_class._J_DA = double.Parse(dtRaD.Rows[rsd_d]["J_DA_Ch"].ToString());
                            // Set to true on every receipt this method creates, at both places
                            // that open a receipt. It is a constant for carried receipts and never
                            // depends on the source row, and this method does not read it back, so
                            // changing it here affects only what is stored.
                            da_class._Use_AvalD = true;
                            // A fixed literal, the same at both places that open a receipt and
                            // never taken from the source row, so every carried receipt stores
                            // exactly this value in that field.
                            da_class._C_B_frm = "BG_D";
                            // 0 because the voucher does not exist yet. It is created below and
                            // linked with Update_ID_tbl_S1_Taransaction.
                            da_class._ID_tbl_S1 = 0;
                            // Marks the receipt as carried over. The cheque, status-row and
                            // journal-line inserts below set their own carried-over flags to true
                            // as well.
                            da_class._Trans_Frm_Old_DA = true;
                            // The acting user is read from the first row of dtPermissionUser. That
                            // row must exist and hold an integer id.
                            da_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            // A false return from any insert or update is turned into an
                            // exception, so every failure leaves through the one catch, which
                            // shows a message and returns false. Rows this method has already
                            // written are not removed there.
                            if (!da_class.Insert_Taransaction())
                                throw new Exception();
                            // J_DA starts at 0 for each receipt and gains Mablagh_Chek for every
                            // carried cheque. Example: two qualifying cheques of 1,200,000 and
                            // 800,000 give J_DA = 2,000,000. A third cheque whose status is not in
                            // the list adds nothing.
                            J_DA += Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                            // Picks the payer's account for the credit lines from Typ_DA.
                            // dtNameTaraf2 must expose Code_TarafHesab, Name_TarafHesab and
                            // ID_tbl_TarafHesab, because the journal code reads those names from
                            // row 0. The Typ_DA_Sarfasl result also needs Name_tbl_Self_Hesab_S2.
                            // NameCode_D_P_MoeinKol must be at least six characters, or the
                            // Substring calls below throw ArgumentOutOfRangeException.
                            if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                            {
                                // For Typ_DA_Sarfasl the name and code come from the old year's
                                // receipt through the stored procedure, keyed by the source
                                // ID_tbl_DA. The moein code is taken as stored on the receipt
                                // rather than cut from a detail code.
                                dtNameTaraf2 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_NameCode_TarafHesab_DA", ""
                                    , Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_DA"].ToString()), Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                                // Code_HsMt_S2_DA is used as stored, so it must already be six or
                                // more characters long.
                                NameCode_D_P_MoeinKol = dtRaD.Rows[rsd_d]["Code_HsMt_S2_DA"].ToString();
                            }
                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sandog")
                            {
                                // The column aliases map the fund's own columns onto the
                                // Code_TarafHesab / ID_tbl_TarafHesab / Name_TarafHesab names the
                                // journal code expects. For this Typ_DA, the source
                                // ID_tbl_TarafHesab holds the fund id.
                                dtNameTaraf2 = sarfasl_class.select_Taransaction
                                    (@"select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_TarafHesab,
                                                  ID_tbl_Sandog as ID_tbl_TarafHesab,Name_Sandog as Name_TarafHesab
                                                  from tbl_Sandog 
                                                  where ID_tbl_Sandog=" + Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString()).ToString());
                                // The moein code is the first six characters of the detail code,
                                // e.g. 123456789 gives 123456. No matching fund throws on Rows[0];
                                // a code shorter than six characters throws in Substring.
                                NameCode_D_P_MoeinKol = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString().Substring(0, 6);
                            }
                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Hesab")
                            {
                                // Same aliasing for a bank account, with Number_Hesab used as the
                                // display name.
                                dtNameTaraf2 = sarfasl_class.select_Taransaction(@"select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,
                                                  ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab
                                                  from tbl_Hesab 
                                                  where ID_tbl_Hesab=" + Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString()).ToString());
                                // Same six-character prefix rule as for a fund.
                                NameCode_D_P_MoeinKol = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString().Substring(0, 6);
                            }
                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_TAN_Riy")
                            {
                                // For Typ_DA_TAN_Riy the display name comes from the linked
                                // tbl_TarafHesab row, while code and id are the Tankhah's own. The
                                // inner join means a Tankhah with no matching counterparty returns
                                // no row, and Rows[0] then throws.
                                dtNameTaraf2 = sarfasl_class.select_Taransaction
                                    (@"select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,
                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,
                                                  tbl_TarafHesab.Name_TarafHesab
                                                  from tbl_Tankhah 
                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab 
                                                  where ID_tbl_Tankhah=" + Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString()).ToString());
                                // The moein code for this type is a fixed literal rather than a
                                // prefix of the detail code.
                                NameCode_D_P_MoeinKol = "110105";
                            }
                            else
                            {
                                // All remaining types read the counterparty directly by id.
                                // NameCode_D_P_MoeinKol is set only for the three Typ_DA values in
                                // the switch below. Any other value keeps the code of the previous
                                // receipt, or "" on the first one, in which case the Substring
                                // calls later throw and the method returns false.
                                dtNameTaraf2 = da_class.select_Taransaction("select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString()).ToString());
                                // The fixed moein codes are chosen by Typ_DA. Values other than
                                // these three leave NameCode_D_P_MoeinKol unchanged.
                                switch (dtRaD.Rows[rsd_d]["Typ_DA"].ToString())
                                {
                                    case "Typ_DA_MSH":
                                        {
                                            NameCode_D_P_MoeinKol = "110301";
                                            break;
                                        }
                                    case "Typ_DA_TA":
                                        {
                                            NameCode_D_P_MoeinKol = "210101";
                                            break;
                                        }
                                    case "Typ_DA_KA":
                                        {
                                            NameCode_D_P_MoeinKol = "210209";
                                            break;
                                        }
                                }
                            }
                            // Re-creates the cheque under the new ID_tbl_DA, copying number,
                            // amount, serial, dates, account, bank and branch from the source row.
                            daryaft_Chek_class._ID_tbl_TarafHesab = Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString());
                            daryaft_Chek_class._Shomare_Chek = dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString();
                            daryaft_Chek_class._Mablagh_Chek = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                            daryaft_Chek_class._Serial_Chek = dtRaD.Rows[rsd_d]["Serial_Chek"].ToString();
                            // The cheque's own dates are copied as stored text, unlike the receipt
                            // and voucher dates, which take the opening date from the box. A
                            // carried cheque therefore keeps both of its original dates, and the
                            // journal descriptions built below quote Dt_S_Chek from the same
                            // source row.
                            daryaft_Chek_class._Dt_D_Chek = dtRaD.Rows[rsd_d]["Dt_D_Chek"].ToString();
                            daryaft_Chek_class._Dt_S_Chek = dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                            daryaft_Chek_class._Number_Hesab_Chek = dtRaD.Rows[rsd_d]["Number_Hesab_Chek"].ToString();
                            // PN, bank and branch must parse as Int32. A null or non-numeric value
                            // throws and aborts the run.
                            daryaft_Chek_class._PN = Int32.Parse(dtRaD.Rows[rsd_d]["PN"].ToString());
                            // Bank and branch ids are parsed as Int32, while receipt, cheque and
                            // counterparty ids use Int64. A stored value above 2,147,483,647
                            // throws OverflowException, an empty value throws FormatException, and
                            // either one ends the run in the catch after the receipt above has
                            // already been inserted.
                            daryaft_Chek_class._ID_tbl_Bank = Int32.Parse(dtRaD.Rows[rsd_d]["ID_tbl_Bank"].ToString());
                            daryaft_Chek_class._ID_tbl_BanchBank = Int32.Parse(dtRaD.Rows[rsd_d]["ID_tbl_BanchBank"].ToString());
                            // Desc_Chek is the cheque's own remark and is copied as is. The
                            // journal descriptions below never use it; they are built from
                            // Shomare_Chek and Dt_S_Chek of the same source row, so this remark
                            // does not appear on any voucher line.
                            daryaft_Chek_class._Desc_Chek = dtRaD.Rows[rsd_d]["Desc_Chek"].ToString();
                            // Links the cheque to the receipt inserted above.
                            daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA;
                            // This entry point and the new-receipt entry point set _Is_Final_Reg;
                            // the same-receipt entry point further down does not assign it.
                            daryaft_Chek_class._Is_Final_Reg = true;
                            // The carried-over flag for the cheque is set on all three paths that
                            // insert a cheque, including the one that adds a cheque to an open
                            // receipt, so every cheque this method creates carries it whatever its
                            // position in the source rows.
                            daryaft_Chek_class._Trans_Frm_Old_DCh = true;
                            // L_rdoPersian_V_Ch comes from the receipt-and-cheque row, whereas
                            // each copied status row takes rdoPersian_V_Ch from the history query.
                            // The two labels are read from different results, so they agree only
                            // as far as the two queries agree about the cheque's status.
                            daryaft_Chek_class._L_rdoPersian_V_Ch = dtRaD.Rows[rsd_d]["L_rdoPersian_V_Ch"].ToString();
                            // The user id is re-read from dtPermissionUser for every insert rather
                            // than held in a local, so all rows of one run get the same user only
                            // while that table stays unchanged. An empty dtPermissionUser throws
                            // on the receipt's user assignment, before the first insert of the
                            // run, so in that case nothing is written.
                            daryaft_Chek_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            // A failed cheque insert aborts the run, leaving the receipt already
                            // inserted.
                            if (!daryaft_Chek_class.Insert_Taransaction())
                                throw new Exception();
                            // The new cheque id is taken as the highest ID_tbl_Daryaft_Chek in the
                            // table. This holds only if the row just inserted has the largest id
                            // and no other cheque was inserted in between. The status rows copied
                            // below are linked to this id.
                            dtSearch = daryaft_Chek_class.select_Taransaction("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek order by ID_tbl_Daryaft_Chek desc");
                            // Rows[0] throws if tbl_Daryaft_Chek is empty, which cannot follow a
                            // successful insert.
                            ID_tbl_Daryaft_Chek = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Daryaft_Chek"].ToString());
                            // Next voucher number for the current year: MAX(Number_S1) + 1, or 2
                            // when the year has no voucher yet. The loop repeats while the
                            // computed number already exists. Example: highest number 57 gives 58.
                            for (int i = 1; i == 1;)
                            {
                                // Voucher numbers are counted per year, so each year's numbering
                                // starts fresh.
                                dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // MAX over no rows still returns one row, holding NULL, which
                                // ToString turns into "". That is why the test compares with ""
                                // and not only the row count.
                                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                    Number_ID_tbl_Daryaft_Chek = Int64.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                                else
                                    Number_ID_tbl_Daryaft_Chek = 2;
                                // Repeats while the computed number already exists for this year.
                                dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_ID_tbl_Daryaft_Chek.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // MAX + 1 cannot exist at the moment the MAX query runs, so this
                                // check finds a row only if tbl_S1 changed between the two
                                // selects. The loop then recomputes from the new maximum rather
                                // than stepping by one. Example: a maximum of 57 gives 58; if
                                // another voucher numbered 58 appears in between, the next pass
                                // reads a maximum of 58 and settles on 59.
                                if (dtSearch.Rows.Count > 0)
                                    i = 1;
                                else
                                    i = 0;
                            }
                            // Voucher ids come from a separate per-year sequence, e.g.
                            // Seq_ID_tbl_S1_7. Unlike ID_tbl_DA, the drawn value is used without
                            // checking tbl_S1 for an existing row.
                            SeqName = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                            // Draws the voucher id from the current year's sequence.
                            dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + SeqName + " AS Last_ID_tbl_S1");
                            // An empty result returns false with no message and no exception. The
                            // receipt and cheque inserted just above are left as they are.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Parsed from the alias Last_ID_tbl_S1. This value becomes the new
                                // voucher's key, the voucher id on every journal line written for
                                // this receipt, the id later linked onto the receipt row, and the
                                // target of the closing total update when the receipt is finished.
                                ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                                // Number_ID_tbl_Daryaft_Chek holds the voucher number found above,
                                // not a cheque id.
                                s1_class._Number_S1 = Number_ID_tbl_Daryaft_Chek;
                                // The voucher id and the voucher number are independent of each
                                // other: the id is the sequence value, the number is the year's
                                // MAX + 1 found above. Example: a sequence value of 310 with a
                                // highest number of 57 gives a voucher whose id is 310 and whose
                                // number is 58.
                                s1_class._ID_tbl_S1 = ID_tbl_S1;
                                s1_class._Date_S1 = txtDate_Eftetahye.Text;
                                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                                s1_class._Desc_S1 = " سند برگه دریافت انتقال یافته از سال مالی" + Old_Title_SalMaly;
                                // The label and its key are written together; code that filters
                                // vouchers by type needs both to stay consistent.
                                s1_class._Type_S1 = "سایر سیستم ها";
                                s1_class._Type_ES1 = "Sayer";
                                // The voucher is stored as temporary, matching the other vouchers
                                // this method creates.
                                s1_class._Vazyat_S1 = "موقت";
                                // Provisional total, replaced by J_DA when the receipt is closed.
                                s1_class._J_S1 = double.Parse(dtRaD.Rows[rsd_d]["J_DA_Ch"].ToString());
                                // The voucher's creation date also takes the opening date box, the
                                // same text as its voucher date. Unlike the times, which are read
                                // from the clock at each assignment, both dates are one and the
                                // same text on every receipt and voucher of the run.
                                s1_class._Date_C_S1 = txtDate_Eftetahye.Text;
                                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                                s1_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                // A failed voucher insert aborts the run, with the receipt and
                                // cheque already written.
                                if (!s1_class.Insert_Taransaction())
                                    throw new Exception();
                                // Links the receipt to the voucher just created. The order
                                // (receipt, then cheque, then voucher, then link) is needed
                                // because ID_tbl_S1 is not known when the receipt is inserted.
                                da_class._ID_tbl_S1 = ID_tbl_S1;
                                // Both ids are assigned right before the link update, so the pair
                                // handed over is exactly the receipt and voucher of this row,
                                // whatever da_class held from earlier. The link has to follow the
                                // voucher insert; running it earlier would hand over an id that no
                                // voucher row carries yet.
                                da_class._ID_tbl_DA = ID_tbl_DA;
                                // Writes the voucher id onto the receipt; this must follow the
                                // voucher insert.
                                if (!da_class.Update_ID_tbl_S1_Taransaction())
                                    throw new Exception();
                            }
                            else
                                return false;
                            // Status history of this cheque up to the old year's end date, keyed
                            // by the source cheque id. It is used twice: first to copy the rows,
                            // then to build the journal lines. Its row order therefore decides
                            // both the copy order and which row counts as "previous".
                            dtVCh = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_V_Ch",
                                Old_End_Date_SalMaly,
                                Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_Daryaft_Chek"].ToString()),
                                Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                            // Copies every status row to the new cheque, keeping date, time,
                            // status and account codes as they were, and links each copy to
                            // ID_tbl_Daryaft_Chek.
                            for (int rsd_d_v = 0; rsd_d_v < dtVCh.Rows.Count; rsd_d_v++)
                            {
                                // Every copied status row points at the new cheque, not the source
                                // one.
                                v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek;
                                // Detail and moein codes are copied exactly as the old year held
                                // them, with no check here. The journal code below resolves them
                                // in the current year's chart, so a code that exists only in the
                                // old chart is copied without complaint and fails only later, when
                                // its lookup returns no row, with this cheque and its copies
                                // already written.
                                v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                // Each status keeps its old-year date and time, so the carried
                                // cheque's history reads exactly as before, while the receipt and
                                // voucher above carry the opening date. The journal lines below do
                                // not use these dates; their descriptions quote only the cheque's
                                // Dt_S_Chek.
                                v_ch_class._Date_V_Ch = dtVCh.Rows[rsd_d_v]["Date_V_Ch"].ToString();
                                v_ch_class._Time_V_Ch = dtVCh.Rows[rsd_d_v]["Time_V_Ch"].ToString();
                                // Both the key and the label are copied. The key is what the
                                // journal switches below compare with their case labels, and a
                                // switch on a string compares ordinally and case-sensitively, so a
                                // key spelled or cased differently in the data matches no case and
                                // leaves the line's account fields as they were.
                                v_ch_class._rdoEnglish_V_Ch = dtVCh.Rows[rsd_d_v]["rdoEnglish_V_Ch"].ToString();
                                v_ch_class._rdoPersian_V_Ch = dtVCh.Rows[rsd_d_v]["rdoPersian_V_Ch"].ToString();
                                // The Kh_Chek code, name and number describe where the cheque went
                                // in that status. The journal code reads the code back from dtVCh,
                                // not from these copies, when it looks up bank accounts, funds and
                                // counterparties, so what is copied here and what is used for the
                                // lines come from the same history row.
                                v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = dtVCh.Rows[rsd_d_v]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                v_ch_class._Shomare_Vagozari_Kh_Chek = dtVCh.Rows[rsd_d_v]["Shomare_Vagozari_Kh_Chek"].ToString();
                                v_ch_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                // Marks each copied status row as carried over.
                                v_ch_class._Trans_Frm_Old = true;
                                // One insert per status row. A failure on, for example, the third
                                // of five rows leaves the cheque and the first two copies in place
                                // and ends the run in the catch, with this receipt's totals still
                                // provisional.
                                if (!v_ch_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            // Runs exactly once. The loop only groups the journal lines of this
                            // cheque and does not repeat them.
                            for (int s2 = 0; s2 < 1; s2++)
                            {
                                // Every status row produces a pair of lines for Mablagh_Chek: a
                                // debit whose account follows that row, then a credit of the same
                                // amount. Row 0 credits the payer's account from dtNameTaraf2.
                                // Later rows mostly credit the account of the previous status row,
                                // moving the amount from one status account to the next. Example:
                                // a cheque of 5,000,000 with three status rows gives six lines,
                                // totalling 15,000,000 debit and 15,000,000 credit. A cheque with
                                // no status rows gets no lines.
                                for (int rdc_vc = 0; rdc_vc < dtVCh.Rows.Count; rdc_vc++)
                                {
                                    // First status row: debit the account named on it, then credit
                                    // the payer's account.
                                    if (rdc_vc == 0)
                                    {
                                        // Only these three detail codes get a description here.
                                        // Any other code leaves _Desc_S2 holding the text of the
                                        // last line inserted, or its earlier value on the very
                                        // first line of the run.
                                        if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110302001")
                                            s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق به شماره چک " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                        // These are separate ifs rather than an else-if chain, but
                                        // the three codes differ from one another, so at most one
                                        // of them assigns the description; with none matching, the
                                        // earlier text stays.
                                        if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110701001")
                                            s2_class._Desc_S2 = " بابت در جریان وصول شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                        if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "710101001")
                                            s2_class._Desc_S2 = " بابت دریافت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                        // Names for the debit account come from the current year's
                                        // chart. Rows[0] throws if the code does not exist there,
                                        // ending the run.
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                        // _Name_Hst_S2 gets the detail account's own name, and
                                        // _Name_HsMt_S2 the name of its moein account.
                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                        // The chart lookup supplies both the detail name and the
                                        // name of its moein account. The moein code two lines
                                        // below does not come from this lookup but from the status
                                        // row's stored moein column, so the moein name and moein
                                        // code on this line are read from different sources.
                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                        // On the first status row the moein code is the stored
                                        // column used whole; later status rows in the debit switch
                                        // cut it from a detail code instead. Example: a detail
                                        // code 123456789 with a stored moein 123456 gives the
                                        // moein 123456 either way, and the two methods differ only
                                        // when the stored code is not that prefix.
                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                        // Kol and group codes are prefixes of the moein code:
                                        // 123456 gives 1234 and 12. The moein column must hold at
                                        // least four characters.
                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                        // Kol is the first four and group the first two characters
                                        // of the same moein text, so the group code is always a
                                        // prefix of the kol code. Example: moein 123456 gives kol
                                        // 1234 and group 12.
                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                        // The first debit of a cheque always names tbl_Sarfasl,
                                        // whatever the receipt's Typ_DA. The receipt type decides
                                        // the table only on the credit side of this first pair.
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                        // On row 0 the account id is read from the status row
                                        // itself, not from the chart lookup above.
                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtVCh.Rows[rdc_vc]["ID_tbl_Sarfasl"].ToString());
                                        // Debit half of the first pair. The credit half below uses
                                        // the same amount, so the pair balances.
                                        s2_class._Bedehkar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                        // Every line this method writes has exactly one of debit
                                        // and credit non-zero, and the non-zero side is always the
                                        // full Mablagh_Chek of the cheque. Example: a cheque of
                                        // 5,000,000 only ever produces lines reading 5,000,000 / 0
                                        // or 0 / 5,000,000, never a split amount.
                                        s2_class._Bestankar_S2 = 0;
                                        // On this path the voucher draw either set ID_tbl_S1 or
                                        // returned from the method, so the first pair is always
                                        // written into the voucher just created for this receipt
                                        // and never into an earlier one.
                                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                                        // Every journal line names the receipt form and points
                                        // back to tbl_DA through the new ID_tbl_DA.
                                        s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                        // Of the fields this method sets, the form label, table
                                        // name and receipt id say where a line came from; only the
                                        // description text names the individual cheque, by its
                                        // number and date.
                                        s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                        // The line's creator id is the new ID_tbl_DA, so the lines
                                        // of all cheques of one receipt share it.
                                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                        s2_class._Trans_Frm_Old_V_Ch = true;
                                        // Debit line of the first pair is written before the
                                        // credit fields are changed.
                                        if (!s2_class.Insert_Taransaction())
                                            throw new Exception();
                                        // s2_class fields not reassigned below keep the values of
                                        // the debit line just inserted. The credit line is built
                                        // by overwriting only what differs.
                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + NameCode_D_P_MoeinKol.Replace("'", "''") + "'");
                                        // Defaults for the payer's account. The Typ_DA branch
                                        // below may replace name, code, table name and
                                        // description.
                                        s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                        // Filled when this receipt was opened. For Typ_DA_Sandog,
                                        // Typ_DA_Hesab and Typ_DA_TAN_Riy these are the aliased
                                        // columns of the fund, bank-account or Tankhah query, so
                                        // the same three column names work for every type.
                                        s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                        // The moein name is looked up with the whole
                                        // NameCode_D_P_MoeinKol, while the code written just below
                                        // is its first six characters. For the fixed six-character
                                        // codes set by type, the name and the code refer to the
                                        // same chart row.
                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                        // Moein, kol and group all derive from
                                        // NameCode_D_P_MoeinKol: 123456 gives 123456, 1234 and 12.
                                        s2_class._Code_HsMt_S2 = NameCode_D_P_MoeinKol.Substring(0, 6);
                                        s2_class._Code_HsKt_S2 = NameCode_D_P_MoeinKol.Substring(0, 4);
                                        s2_class._Code_HsGt_S2 = NameCode_D_P_MoeinKol.Substring(0, 2);
                                        // For the three typed lookups this id is the fund,
                                        // bank-account or Tankhah id through the alias, not a
                                        // tbl_TarafHesab id. The table name set in the branch
                                        // below is what tells which table the id belongs to.
                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtNameTaraf2.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                        // A Sarfasl receipt may have no detail account. Then the
                                        // detail name and code are written empty, and the table
                                        // name comes from the procedure's result instead of a
                                        // fixed value.
                                        if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                                        {
                                            // An empty Code_TarafHesab from the procedure means
                                            // the receipt has no detail account.
                                            if (dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString() != "")
                                            {
                                                // These two assignments repeat the defaults set
                                                // above with the same values; only the else branch
                                                // changes what the line carries.
                                                s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                            }
                                            else
                                            {
                                                // The name is cleared together with the code.
                                                // Example: a procedure row with an empty code but a
                                                // non-empty name still produces a credit line with
                                                // both detail fields empty.
                                                s2_class._Name_Hst_S2 = "";
                                                s2_class._Code_Hst_S2 = "";
                                            }
                                            // Only the procedure's result has this column, so this
                                            // line must stay inside the Typ_DA_Sarfasl branch.
                                            s2_class._Name_tbl_Self_Hesab_S2 = dtNameTaraf2.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                            // A Sarfasl credit gets this fixed text instead of the
                                            // cheque-number text of the debit, so the two halves
                                            // of the first pair carry different descriptions.
                                            s2_class._Desc_S2 = "دریافت از حساب سرفصل";
                                        }
                                        else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sandog")
                                        {
                                            // The fixed table names in these branches match the
                                            // tables the payer was read from when the receipt was
                                            // opened, so table name and id on the credit line
                                            // point at the same record.
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                            s2_class._Desc_S2 = "دریافت از صندوق";
                                        }
                                        else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Hesab")
                                        {
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                            s2_class._Desc_S2 = "دریافت از حساب بانکی";

                                        }
                                        else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_TAN_Riy")
                                        {
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                            s2_class._Desc_S2 = "دریافت از تنخواه گردان ریالی";

                                        }
                                        else
                                        {
                                            // Default table name for the counterparty types
                                            // (Typ_DA_MSH, Typ_DA_TA, Typ_DA_KA and any other
                                            // value).
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                            // The fallback table name also covers any Typ_DA value
                                            // outside the listed ones, whose payer was read from
                                            // tbl_TarafHesab by id when the receipt was opened.
                                            s2_class._Desc_S2 = "دریافت از طرفحساب";
                                        }
                                        // Credit half of the first pair, equal to the debit above.
                                        s2_class._Bedehkar_S2 = 0;
                                        // The credit amount is parsed again from the same source
                                        // text as the debit, so both halves hold the same value.
                                        // Example: a debit of 5,000,000 and a credit of 5,000,000
                                        // on the same voucher.
                                        s2_class._Bestankar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                                        s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                        s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                        s2_class._Trans_Frm_Old_V_Ch = true;
                                        // Second insert of the first pair. If it fails, the debit
                                        // just written stays in the voucher without its credit,
                                        // and the run ends in the catch.
                                        if (!s2_class.Insert_Taransaction())
                                            throw new Exception();
                                    }
                                    else if (rdc_vc > 0)
                                    {
                                        // When the detail code differs from the previous status
                                        // row, a generic description is set first. The status
                                        // switch below replaces it for every status except
                                        // rdoBargashti and rdoTazmini.
                                        if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() != dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString())
                                        {
                                            // This check runs only when the detail code changed.
                                            // When it did not, _Desc_S2 still holds the credit
                                            // text of the preceding pair, and that text is what
                                            // the status cases without a description of their own
                                            // pass on to their debit line.
                                            if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110302001")
                                                s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق به شماره چک " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                    + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                            // The text assigned for this code here differs from
                                            // the one the first status row gets for the same code,
                                            // so which wording a line receives depends on whether
                                            // it belongs to the first status row or a later one.
                                            if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110701001")
                                                s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                    + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                            if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "710101001")
                                                s2_class._Desc_S2 = " بابت دریافت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                    + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                        }
                                        // Chooses the debit account from the current status row.
                                        // The rdoBargashti and rdoTazmini cases set no description
                                        // here, so their debit line keeps either the text from the
                                        // code check above or, when the detail code did not
                                        // change, the text of the previous line. A status not
                                        // listed in the switch keeps every account field of the
                                        // previous line.
                                        switch (dtVCh.Rows[rdc_vc]["rdoEnglish_V_Ch"].ToString())
                                        {
                                            // Cleared cheque: the debit goes to the bank account
                                            // whose detail code is in
                                            // Code_Hesab_Sarfasl_Tafsil_Kh_Chek. The join supplies
                                            // the moein name from the account's parent in
                                            // tbl_Sarfasl.
                                            case "rdoPas_Shode":
                                                {
                                                    // For a cleared cheque both the description and the
                                                    // debit account are driven by the Kh_Chek column;
                                                    // this case never reads the status row's own detail
                                                    // code.
                                                    s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                           + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    // Single quotes are doubled so the code stays inside
                                                    // the N'...' literal. No matching bank account
                                                    // throws on Rows[0].
                                                    dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                    // The moein name comes from the bank account's
                                                    // parent chart row through the join, while the moein
                                                    // code below is cut from the bank detail code. Both
                                                    // describe the same account when that parent's code
                                                    // is the six-character prefix of the detail code.
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                    // Moein, kol and group are prefixes of the bank
                                                    // detail code: 123456789 gives 123456, 1234 and 12.
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                    // Table name and id both refer to tbl_Hesab here, so
                                                    // this debit points at the bank account record
                                                    // rather than at a chart row.
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                    break;
                                                }
                                            // Unpaid, in process, bounced and guarantee statuses
                                            // all debit the status row's own detail account, named
                                            // from the current year's chart.
                                            case "rdoPas_Nashode":
                                                {
                                                    // Unlike the code-based texts above, this
                                                    // description is fixed for the status and does not
                                                    // depend on which detail code the row holds.
                                                    s2_class._Desc_S2 = " اسناد دریافتنی نزد صندوق بابت پاس نشدن چک به شماره  " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                       + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    // Looked up by the current row's detail code. The
                                                    // name and id therefore belong to the same account
                                                    // as the code set below.
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    // From the second status row on, the moein code is
                                                    // cut from the detail code, whereas the first status
                                                    // row took the stored moein column whole. Example:
                                                    // detail 123456789 gives 123456 here.
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                            // Same lookup, codes, table and id as rdoPas_Nashode;
                                            // only the description text differs.
                                            case "rdoDar_Jarayan":
                                                {
                                                    s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                            // No description is set for this status, so the text
                                            // from the code check above, or the previous line's
                                            // text, is kept.
                                            case "rdoBargashti":
                                                {
                                                    // Account fields are built exactly as for
                                                    // rdoDar_Jarayan, from the current row's detail
                                                    // code.
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                            // Cash: the debit goes to the fund whose detail code
                                            // is in Code_Hesab_Sarfasl_Tafsil_Kh_Chek.
                                            case "rdoNagdi":
                                                {
                                                    // The fund is found by its detail code rather than
                                                    // by id, so the Kh_Chek column must match
                                                    // tbl_Sandog's code column exactly.
                                                    s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    // A fund not found by that code throws on Rows[0].
                                                    dtSearch = sarfasl_class.select_Taransaction(@"select Name_Sandog,ID_tbl_Sandog
                                                                          from tbl_Sandog 
                                                                          where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                                    // The code comes from the status row and the name
                                                    // from the fund found by that same code, so both
                                                    // describe one fund.
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());

                                                    // A second query by the first six characters
                                                    // supplies the moein name, because the fund query
                                                    // returns only the fund's own name and id.
                                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                                                    // Only the moein name is taken from this second
                                                    // result; the fund id set above stays as the line's
                                                    // self-account id.
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    break;
                                                }
                                            // Transferred: the debit goes to the counterparty
                                            // found by the Kh_Chek code, filed under the moein
                                            // code stored on the status row.
                                            case "rdoEntegali":
                                                {
                                                    // A counterparty not found by that code throws on
                                                    // Rows[0].
                                                    dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                    // The Kh_Chek column is matched against
                                                    // Code_TarafHesab here, so for a transfer it has to
                                                    // hold a counterparty code rather than a fund or
                                                    // bank code.
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                                                    // The stored moein code is used whole; only kol and
                                                    // group are cut from it.
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());


                                                    // The description is assigned after the account
                                                    // fields. All of these are plain assignments before
                                                    // the insert, so their order inside the case does
                                                    // not change the line that is written.
                                                    s2_class._Desc_S2 = " بابت انتقال چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    // The counterparty query returns only its own name,
                                                    // code and id, so this second lookup by the stored
                                                    // moein code supplies the moein name. Example: a
                                                    // stored moein 123456 must exist in tbl_Sarfasl, or
                                                    // Rows[0] throws.
                                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Replace("'", "''") + "'");
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    break;
                                                }
                                            // Voided: the debit goes back to the payer's account
                                            // from dtNameTaraf2. Inside this case, the Typ_DA
                                            // branch sets both the table name and the description.
                                            case "rdoBatel_Shode":
                                                {
                                                    // NameCode_D_P_MoeinKol must exist in tbl_Sarfasl,
                                                    // or Rows[0] throws.
                                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + NameCode_D_P_MoeinKol.Replace("'", "''") + "'");
                                                    // A void sends the amount back to the payer, so this
                                                    // debit is built from the same dtNameTaraf2 row and
                                                    // NameCode_D_P_MoeinKol as the credit half of the
                                                    // cheque's first pair.
                                                    s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    // Used whole here, while the first pair's credit
                                                    // line cut it to six characters; with the fixed
                                                    // six-character codes both give the same moein code.
                                                    s2_class._Code_HsMt_S2 = NameCode_D_P_MoeinKol;
                                                    s2_class._Code_HsKt_S2 = NameCode_D_P_MoeinKol.Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = NameCode_D_P_MoeinKol.Substring(0, 2);
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtNameTaraf2.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                    // The Typ_DA branches mirror those of the first
                                                    // pair's credit line, so the void debit names the
                                                    // same table as the account the cheque was first
                                                    // credited to.
                                                    if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                                                    {
                                                        if (dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                        {
                                                            s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                        }
                                                        else
                                                        {
                                                            s2_class._Name_Hst_S2 = "";
                                                            s2_class._Code_Hst_S2 = "";
                                                        }
                                                        s2_class._Name_tbl_Self_Hesab_S2 = dtNameTaraf2.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                        // This literal differs from the one the first pair's
                                                        // credit line in this block writes for the same
                                                        // type.
                                                        s2_class._Desc_S2 = "دریافت از سایر";

                                                    }
                                                    else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sandog")
                                                    {
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                        s2_class._Desc_S2 = "دریافت از صندوق";

                                                    }
                                                    else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Hesab")
                                                    {
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                        s2_class._Desc_S2 = "دریافت از حساب بانکی";

                                                    }
                                                    else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_TAN_Riy")
                                                    {
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                        s2_class._Desc_S2 = "دریافت از تنخواه گردان ریالی";

                                                    }
                                                    else
                                                    {
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                        s2_class._Desc_S2 = "دریافت از طرفحساب";
                                                    }
                                                    break;
                                                }
                                            // Guarantee: the debit goes to the status row's own
                                            // detail account. As with rdoBargashti, no description
                                            // is set here.
                                            case "rdoTazmini":
                                                {
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    // The id comes from the chart lookup of the current
                                                    // row, unlike the first status row, whose id was
                                                    // read from the status row itself.
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }

                                        }
                                        // Debit half of the pair for this status row.
                                        s2_class._Bedehkar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                        // Every debit of a later status row is the full cheque
                                        // amount, not a difference. Example: a history of
                                        // Pas_Nashode on detail A, Dar_Jarayan on detail B,
                                        // Bargashti on detail C gives three pairs: debit A and
                                        // credit the payer, debit B and credit A, debit C and
                                        // credit B, each for the whole amount.
                                        s2_class._Bestankar_S2 = 0;
                                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                                        s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                        s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                        s2_class._Trans_Frm_Old_V_Ch = true;
                                        // Both halves share every field set before the debit
                                        // insert unless the credit switch overwrites it.
                                        if (!s2_class.Insert_Taransaction())
                                            throw new Exception();
                                        // Chooses the credit account, mostly from the previous
                                        // status row (rdc_vc - 1), so the amount leaves the
                                        // account the cheque sat in before this status. Unlike the
                                        // debit switch, every case here sets its own description.
                                        // A status not listed keeps the debit line's account and
                                        // description.
                                        switch (dtVCh.Rows[rdc_vc]["rdoEnglish_V_Ch"].ToString())
                                        {
                                            // Cleared: the account names, codes and their
                                            // prefixes all come from the previous row's detail
                                            // code.
                                            case "rdoPas_Shode":
                                                {
                                                    // The credit of a cleared cheque leaves the previous
                                                    // status's account. Example: a cheque held under
                                                    // detail 123456789 and cleared into a bank with
                                                    // detail 987654321 gets a debit on 987654321 and a
                                                    // credit on 123456789, each for the full amount.
                                                    s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                           + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    // The chart lookup and the codes use rdc_vc - 1 in
                                                    // this case.
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                            // Returned unpaid: the credit depends on the previous
                                            // row. With no Kh_Chek code on it, the previous row's
                                            // detail account is named. After a cleared row that
                                            // carries a Kh_Chek code, that bank account is
                                            // credited. In any other combination nothing is
                                            // reassigned, and the credit keeps the debit line's
                                            // account.
                                            case "rdoPas_Nashode":
                                                {
                                                    // The credit text for this status differs from the
                                                    // debit text of the same status above.
                                                    s2_class._Desc_S2 = " بابت پاس نشدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                           + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    // An empty Kh_Chek code on the previous row is the
                                                    // test for "not held in a bank account".
                                                    if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() == "")
                                                    {
                                                        // Names come from the previous row, while the codes
                                                        // below are cut from the current row.
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        // The id, like the two names, belongs to the
                                                        // previous row's account found by the lookup above.
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    }
                                                    else if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() != "" && dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode")
                                                    {
                                                        // Bank account looked up by the previous row's
                                                        // Kh_Chek code. Its detail code must be at least six
                                                        // characters long.
                                                        dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                        // Moein name and bank number come from the join on
                                                        // the previous row's Kh_Chek code; the credit then
                                                        // points at tbl_Hesab, as the cleared cheque's debit
                                                        // did on that previous row.
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                    }
                                                    // When neither test matches, only the description
                                                    // has changed, so the credit repeats the debit
                                                    // line's account. Example: both halves on one
                                                    // account at 5,000,000 each leave its balance as it
                                                    // was.
                                                    break;
                                                }
                                            // In process: the credit leaves the previous row's
                                            // detail account, with names and codes taken from that
                                            // same row.
                                            case "rdoDar_Jarayan":
                                                {
                                                    // The in-process credit carries the same text as the
                                                    // in-process debit; only the account source differs,
                                                    // the previous row here and the current row there.
                                                    s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                            // Bounced: the credit account follows the previous
                                            // status, which must be rdoDar_Jarayan, rdoNagdi or
                                            // rdoEntegali. Any other previous status leaves the
                                            // debit line's account in place.
                                            case "rdoBargashti":
                                                {
                                                    // Set before the previous-status test, so when none
                                                    // of the three branches matches, the credit line
                                                    // still carries this text while keeping every
                                                    // account field of the debit line.
                                                    s2_class._Desc_S2 = " بابت برگشت چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    // After in process, the credit leaves the previous
                                                    // detail account.
                                                    if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan")
                                                    {
                                                        // Names, codes and id all come from the previous
                                                        // row's detail code in this branch, so the credit
                                                        // leaves exactly the account the in-process status
                                                        // used.
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    }
                                                    else if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi")
                                                    {
                                                        // After cash, the credit leaves the fund named on
                                                        // the previous row. A second query supplies the
                                                        // moein name by six-character prefix.
                                                        dtSearch = sarfasl_class.select_Taransaction(@"select Name_Sandog,ID_tbl_Sandog
                                                                              from tbl_Sandog 
                                                                              where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                        // The fund is found by the previous row's Kh_Chek
                                                        // code, the one the cash status recorded, so the
                                                        // bounced amount leaves that fund.
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());
                                                        // A second lookup by the six-character prefix
                                                        // supplies the moein name; only that name is taken
                                                        // from it.
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    }
                                                    else if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoEntegali")
                                                    {
                                                        // After a transfer, the credit leaves the
                                                        // counterparty named on the previous row, under that
                                                        // row's stored moein code.
                                                        dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                        // Counterparty found by the previous row's Kh_Chek
                                                        // code, the one the transfer recorded; that row's
                                                        // stored moein code is used whole.
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());

                                                        // Moein name of the previous row's stored moein
                                                        // code; that code must exist in tbl_Sarfasl, or
                                                        // Rows[0] throws.
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Replace("'", "''") + "'");
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    }
                                                    break;
                                                }
                                            // Cash and transfer credit the current row's own
                                            // detail account, unlike the other statuses, which use
                                            // the previous row.
                                            case "rdoNagdi":
                                                {
                                                    // For cash, the debit went to the fund named by
                                                    // Kh_Chek, and the credit leaves the status row's
                                                    // own detail account, so both halves of this pair
                                                    // come from the same status row.
                                                    s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                            // Same as cash: both the lookup and the codes use the
                                            // current row.
                                            case "rdoEntegali":
                                                {
                                                    // Transfer works the same way: the debit went to the
                                                    // counterparty named by Kh_Chek, and the credit
                                                    // leaves this row's own detail account.
                                                    s2_class._Desc_S2 = " بابت انتقال چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                            // Voided: the credit leaves the previous row's detail
                                            // account.
                                            case "rdoBatel_Shode":
                                                {
                                                    // The void credit leaves the previous status's
                                                    // detail account, while the void debit above went
                                                    // back to the payer; together they move the amount
                                                    // from the cheque's last holding account back to the
                                                    // payer.
                                                    s2_class._Desc_S2 = " بابت باطل شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                           0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                            // Guarantee: the credit leaves the previous row's
                                            // detail account.
                                            case "rdoTazmini":
                                                {
                                                    // Guarantee credit leaves the previous row's detail
                                                    // account; its debit above went to the current row's
                                                    // own detail account.
                                                    s2_class._Desc_S2 = " بابت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                           0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                    s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                }
                                        }
                                        // Credit half, equal to the debit above, so each status
                                        // row adds a balanced pair.
                                        s2_class._Bedehkar_S2 = 0;
                                        // Same source text and parse as the debit, so the pair
                                        // always balances.
                                        s2_class._Bestankar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                                        s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                        s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                        s2_class._Trans_Frm_Old_V_Ch = true;
                                        // If this credit insert fails, the debit of the same
                                        // status row stays in the voucher without a partner, and
                                        // the run ends in the catch.
                                        if (!s2_class.Insert_Taransaction())
                                            throw new Exception();
                                    }
                                }
                            }
                        }
                    }
                    else if (rsd_d >= 1)
                    {
                        // An ID_tbl_DA different from the receipt last opened marks a row of
                        // another receipt. The receipt built so far is closed only when this row's
                        // status qualifies.
                        if (long.Parse(dtRaD.Rows[rsd_d]["ID_tbl_DA"].ToString()) != Src_ID_tbl_DA)
                        {
                            // Same six-status list as for row 0. When this row does not qualify,
                            // the receipt built so far stays open: ID_tbl_DA, ID_tbl_S1, J_DA,
                            // dtNameTaraf2 and NameCode_D_P_MoeinKol all keep their values for the
                            // rows that follow.
                            if (dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Nashode" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoEntegali" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoBargashti" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoTazmini")
                            {
                                // Closes the receipt built so far. J_DA, the sum of its carried
                                // cheques, overwrites the provisional totals of both the receipt
                                // and its voucher. This must run before the ID_tbl_DA sequence is
                                // drawn below, because that draw replaces ID_tbl_DA. Example:
                                // carried cheques of 3,000,000 and 1,500,000 set J_DA_Ch, J_DA and
                                // J_S1 to 4,500,000.
                                da_class._J_DA_Ch = J_DA;
                                da_class._J_DA = J_DA;
                                da_class._ID_tbl_DA = ID_tbl_DA;
                                // If this update fails, neither total is rewritten: the receipt
                                // and its voucher both keep the provisional J_DA_Ch value given at
                                // their inserts, and the run ends in the catch.
                                if (!da_class.Update_JDA_JCh_Taransaction())
                                    throw new Exception();
                                // The voucher total uses the same J_DA as the receipt. ID_tbl_S1
                                // still points at the voucher of the receipt being closed.
                                s1_class._J_S1 = J_DA;
                                s1_class._ID_tbl_S1 = ID_tbl_S1;
                                // If this update fails, the receipt already carries J_DA while the
                                // voucher keeps its provisional J_S1. Example: receipt at
                                // 4,500,000, voucher still at the source receipt's cheque total.
                                if (!s1_class.Update_J_S1_Taransaction())
                                    throw new Exception();
                                // Reset only after both updates have used the old sum, so the
                                // receipt opened below starts from zero.
                                J_DA = 0;
                                // Same collision-skipping draw as for the first receipt. i stays 1
                                // while the drawn ID_tbl_DA already exists for this year.
                                for (int i = 1; i == 1;)
                                {
                                    // Rebuilt for each new receipt from the global year id,
                                    // exactly as for the first receipt, so every receipt of the
                                    // run draws from the same sequence.
                                    SeqName = "Seq_ID_tbl_DA_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + SeqName + " AS Last_ID_tbl_DA1");
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        ID_tbl_DA = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_DA1"].ToString());
                                        dtSearch = s1_class.select_Taransaction("select ID_tbl_DA from tbl_DA where ID_tbl_DA=" + ID_tbl_DA.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            i = 1;
                                            ID_tbl_DA = 0;
                                        }
                                        else
                                        {
                                            i = 0;
                                        }
                                    }
                                    else
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره  رسید دریافت",
                                            "خطا",
                                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        // Returning here leaves the receipt just closed with its
                                        // final totals, because both updates above have already
                                        // run; only the new receipt is never created, and the rows
                                        // after this one are not processed.
                                        return false;
                                    }
                                }
                                // From here to the journal lines, the steps repeat those of the
                                // first receipt for the row that opens this one: insert the
                                // receipt, resolve the payer account, insert the cheque, create
                                // and link the voucher, copy the status rows.
                                da_class.Set_Arz_Fields();
                                // Updated only now, after the previous receipt was closed and the
                                // new id drawn. Example trace: rows (receipt 5, cheque 10), (5,
                                // 10), (5, 11), (6, 12), all qualifying, open receipt 5 with
                                // cheque 10, skip the repeat, add cheque 11, then close 5 and open
                                // 6 here.
                                Src_ID_tbl_DA = Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_DA"].ToString());
                                // The new receipt's id replaces the previous one on the shared
                                // instance; the closing update above was the last call that used
                                // the old id.
                                da_class._ID_tbl_DA = ID_tbl_DA;
                                da_class._ID_tbl_TarafHesab = Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString());
                                da_class._Typ_DA = dtRaD.Rows[rsd_d]["Typ_DA"].ToString();
                                da_class._Code_HsMt_S2_DA = dtRaD.Rows[rsd_d]["Code_HsMt_S2_DA"].ToString();
                                da_class._Type_Tafsir_In_Sayer = dtRaD.Rows[rsd_d]["Type_Tafsir_In_Sayer"].ToString();
                                da_class._Dt_DA = txtDate_Eftetahye.Text;
                                da_class._Dt_C_DA = txtDate_Eftetahye.Text;
                                da_class._Tm_C_DA = DateTime.Now.ToString("HH:mm:ss");
                                da_class._Dc_DA = " انتقال رسید دریافت از سال مالی" + Old_Title_SalMaly;
                                da_class._ID_tbl_Sandog = 0;
                                da_class._M_to_S = 0;
                                da_class._Dat_To_S = "";
                                da_class._N_R_S = "";
                                da_class._DC_To_S = "";
                                // Provisional, as on the first receipt. J_DA was reset above, so
                                // after this cheque J_DA equals its amount alone. Example: a first
                                // cheque of 750,000 leaves J_DA at 750,000 however large the
                                // source J_DA_Ch was.
                                da_class._J_DA_Ch = double.Parse(dtRaD.Rows[rsd_d]["J_DA_Ch"].ToString());
                                da_class._J_DA_K = 0;
                                da_class._J_DA_H = 0;
                                da_class._J_DA_Sayer = 0;
                                da_class._J_DA = double.Parse(dtRaD.Rows[rsd_d]["J_DA_Ch"].ToString());
                                da_class._Use_AvalD = true;
                                da_class._C_B_frm = "BG_D";
                                // Reset to 0 because da_class still holds the previous receipt's
                                // voucher id from the last link update; without this line that id
                                // would be on the instance when the new receipt is inserted.
                                da_class._ID_tbl_S1 = 0;
                                da_class._Trans_Frm_Old_DA = true;
                                da_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                // Inserted before the payer lookup and the cheque insert, so a
                                // failure in either of those leaves this receipt row in place with
                                // its provisional totals.
                                if (!da_class.Insert_Taransaction())
                                    throw new Exception();
                                // Starts the new receipt's sum. Example: after the reset, a cheque
                                // of 750,000 makes J_DA 750,000; a later cheque of 250,000 on the
                                // same receipt brings it to 1,000,000.
                                J_DA += Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                // The payer account is resolved once per receipt. Later cheques of
                                // the same receipt reuse dtNameTaraf2 and NameCode_D_P_MoeinKol as
                                // set here.
                                if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                                {
                                    // Keyed by the source ID_tbl_DA of this row, i.e. the receipt
                                    // being opened.
                                    dtNameTaraf2 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_NameCode_TarafHesab_DA", ""
                                        , Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_DA"].ToString()), Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                                    // Taken as stored, so for Typ_DA_Sarfasl the moein code on the
                                    // credit lines of this receipt is the receipt's own
                                    // Code_HsMt_S2_DA.
                                    NameCode_D_P_MoeinKol = dtRaD.Rows[rsd_d]["Code_HsMt_S2_DA"].ToString();
                                }
                                else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sandog")
                                {
                                    dtNameTaraf2 = sarfasl_class.select_Taransaction
                                        (@"select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_TarafHesab,
                                                  ID_tbl_Sandog as ID_tbl_TarafHesab,Name_Sandog as Name_TarafHesab
                                                  from tbl_Sandog 
                                                  where ID_tbl_Sandog=" + Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString()).ToString());
                                    // The fund's detail code must be at least six characters long;
                                    // a shorter code throws ArgumentOutOfRangeException and ends
                                    // the run.
                                    NameCode_D_P_MoeinKol = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString().Substring(0, 6);
                                }
                                else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Hesab")
                                {
                                    dtNameTaraf2 = sarfasl_class.select_Taransaction(@"select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,
                                                  ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab
                                                  from tbl_Hesab 
                                                  where ID_tbl_Hesab=" + Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString()).ToString());
                                    // Same prefix rule for a bank account: detail 123456789 gives
                                    // moein 123456.
                                    NameCode_D_P_MoeinKol = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString().Substring(0, 6);
                                }
                                else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_TAN_Riy")
                                {
                                    dtNameTaraf2 = sarfasl_class.select_Taransaction
                                        (@"select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,
                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,
                                                  tbl_TarafHesab.Name_TarafHesab
                                                  from tbl_Tankhah 
                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab 
                                                  where ID_tbl_Tankhah=" + Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString()).ToString());
                                    // Fixed code for this type, independent of the Tankhah's own
                                    // detail code read above.
                                    NameCode_D_P_MoeinKol = "110105";
                                }
                                else
                                {
                                    // Counterparty read by id. The moein code is set only for the
                                    // three Typ_DA values in the switch; any other value keeps the
                                    // previous receipt's code.
                                    dtNameTaraf2 = da_class.select_Taransaction("select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString()).ToString());
                                    switch (dtRaD.Rows[rsd_d]["Typ_DA"].ToString())
                                    {
                                        case "Typ_DA_MSH":
                                            {
                                                NameCode_D_P_MoeinKol = "110301";
                                                break;
                                            }
                                        case "Typ_DA_TA":
                                            {
                                                NameCode_D_P_MoeinKol = "210101";
                                                break;
                                            }
                                        case "Typ_DA_KA":
                                            {
                                                NameCode_D_P_MoeinKol = "210209";
                                                break;
                                            }
                                    }
                                }
                                // The cheque that opens this receipt goes under the ID_tbl_DA
                                // drawn above.
                                daryaft_Chek_class._ID_tbl_TarafHesab = Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString());
                                // Field for field the same as the cheque inserted for row 0.
                                daryaft_Chek_class._Shomare_Chek = dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString();
                                daryaft_Chek_class._Mablagh_Chek = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                daryaft_Chek_class._Serial_Chek = dtRaD.Rows[rsd_d]["Serial_Chek"].ToString();
                                daryaft_Chek_class._Dt_D_Chek = dtRaD.Rows[rsd_d]["Dt_D_Chek"].ToString();
                                daryaft_Chek_class._Dt_S_Chek = dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                daryaft_Chek_class._Number_Hesab_Chek = dtRaD.Rows[rsd_d]["Number_Hesab_Chek"].ToString();
                                daryaft_Chek_class._PN = Int32.Parse(dtRaD.Rows[rsd_d]["PN"].ToString());
                                daryaft_Chek_class._ID_tbl_Bank = Int32.Parse(dtRaD.Rows[rsd_d]["ID_tbl_Bank"].ToString());
                                daryaft_Chek_class._ID_tbl_BanchBank = Int32.Parse(dtRaD.Rows[rsd_d]["ID_tbl_BanchBank"].ToString());
                                daryaft_Chek_class._Desc_Chek = dtRaD.Rows[rsd_d]["Desc_Chek"].ToString();
                                daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA;
                                // As on row 0. The same-receipt path never assigns this field, and
                                // a cheque there always follows an opening, so within this method
                                // the last value assigned before it is this true.
                                daryaft_Chek_class._Is_Final_Reg = true;
                                daryaft_Chek_class._Trans_Frm_Old_DCh = true;
                                daryaft_Chek_class._L_rdoPersian_V_Ch = dtRaD.Rows[rsd_d]["L_rdoPersian_V_Ch"].ToString();
                                daryaft_Chek_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                // Insert of the opening cheque of this receipt; a failure leaves
                                // the new receipt row without cheques or voucher.
                                if (!daryaft_Chek_class.Insert_Taransaction())
                                    throw new Exception();
                                // Same assumption as for the first receipt: the newest id belongs
                                // to the row just inserted.
                                dtSearch = daryaft_Chek_class.select_Taransaction("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek order by ID_tbl_Daryaft_Chek desc");
                                ID_tbl_Daryaft_Chek = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Daryaft_Chek"].ToString());
                                // Each receipt gets its own voucher number, one above the current
                                // maximum for the year, or 2 for a year without vouchers.
                                for (int i = 1; i == 1;)
                                {
                                    // Computed again for each receipt, so consecutive receipts get
                                    // consecutive numbers when nothing else writes vouchers.
                                    // Example: 58 for one receipt, 59 for the next.
                                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                        Number_ID_tbl_Daryaft_Chek = Int64.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                                    else
                                        Number_ID_tbl_Daryaft_Chek = 2;
                                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_ID_tbl_Daryaft_Chek.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                    if (dtSearch.Rows.Count > 0)
                                        i = 1;
                                    else
                                        i = 0;
                                }
                                // New voucher id from the per-year sequence, used without an
                                // existence check.
                                SeqName = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                                // Same per-year voucher sequence as for the first receipt; each
                                // receipt draws exactly one value.
                                dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + SeqName + " AS Last_ID_tbl_S1");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                                    s1_class._Number_S1 = Number_ID_tbl_Daryaft_Chek;
                                    s1_class._ID_tbl_S1 = ID_tbl_S1;
                                    s1_class._Date_S1 = txtDate_Eftetahye.Text;
                                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                                    s1_class._Desc_S1 = " سند برگه دریافت انتقال یافته از سال مالی" + Old_Title_SalMaly;
                                    s1_class._Type_S1 = "سایر سیستم ها";
                                    s1_class._Type_ES1 = "Sayer";
                                    s1_class._Vazyat_S1 = "موقت";
                                    // Provisional like the first voucher's total; the closing
                                    // update replaces it with J_DA when the next receipt opens or
                                    // the loop ends.
                                    s1_class._J_S1 = double.Parse(dtRaD.Rows[rsd_d]["J_DA_Ch"].ToString());
                                    s1_class._Date_C_S1 = txtDate_Eftetahye.Text;
                                    s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                                    s1_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                    // From here the voucher is the current ID_tbl_S1. Later
                                    // cheques of this receipt add their lines to it.
                                    if (!s1_class.Insert_Taransaction())
                                        throw new Exception();
                                    da_class._ID_tbl_S1 = ID_tbl_S1;
                                    da_class._ID_tbl_DA = ID_tbl_DA;
                                    // After this link, ID_tbl_S1 and ID_tbl_DA both refer to the
                                    // receipt now open until the next receipt is opened.
                                    if (!da_class.Update_ID_tbl_S1_Taransaction())
                                        throw new Exception();
                                }
                                else
                                    return false;
                                // Status rows of the cheque that opens this receipt, up to the old
                                // year's end date.
                                dtVCh = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_V_Ch",
                                    Old_End_Date_SalMaly,
                                    Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_Daryaft_Chek"].ToString()),
                                    Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                                // Copies each status row under the new cheque id, in the order
                                // returned.
                                for (int rsd_d_v = 0; rsd_d_v < dtVCh.Rows.Count; rsd_d_v++)
                                {
                                    // Every copy is linked to the cheque just inserted for this
                                    // receipt, not to the source cheque id used in the history
                                    // query above.
                                    v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek;
                                    v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                    v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                    v_ch_class._Date_V_Ch = dtVCh.Rows[rsd_d_v]["Date_V_Ch"].ToString();
                                    v_ch_class._Time_V_Ch = dtVCh.Rows[rsd_d_v]["Time_V_Ch"].ToString();
                                    v_ch_class._rdoEnglish_V_Ch = dtVCh.Rows[rsd_d_v]["rdoEnglish_V_Ch"].ToString();
                                    v_ch_class._rdoPersian_V_Ch = dtVCh.Rows[rsd_d_v]["rdoPersian_V_Ch"].ToString();
                                    v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                    v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = dtVCh.Rows[rsd_d_v]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                    v_ch_class._Shomare_Vagozari_Kh_Chek = dtVCh.Rows[rsd_d_v]["Shomare_Vagozari_Kh_Chek"].ToString();
                                    v_ch_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                    v_ch_class._Trans_Frm_Old = true;
                                    // A failure leaves the receipt, cheque, voucher and earlier
                                    // copies in place.
                                    if (!v_ch_class.Insert_Taransaction())
                                        throw new Exception();
                                }
                                // Runs once. The pairing rules are the same as for the first
                                // receipt: one debit and one credit of Mablagh_Chek per status
                                // row.
                                for (int s2 = 0; s2 < 1; s2++)
                                {
                                    // An empty history adds no lines, but the cheque's amount is
                                    // already in J_DA.
                                    for (int rdc_vc = 0; rdc_vc < dtVCh.Rows.Count; rdc_vc++)
                                    {
                                        // First status row: debit its own account, credit the
                                        // payer's account.
                                        if (rdc_vc == 0)
                                        {
                                            // These three code checks repeat those for row 0 of
                                            // the run, with the same texts for the same codes.
                                            if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110302001")
                                                s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق به شماره چک " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                    + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                            if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110701001")
                                                s2_class._Desc_S2 = " بابت در جریان وصول شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                    + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                            if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "710101001")
                                                s2_class._Desc_S2 = " بابت دریافت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                    + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                            // As on the first receipt, the first status row's
                                            // moein code is the stored column, used whole.
                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            // The debit's id comes from the status row's
                                            // ID_tbl_Sarfasl column, not from the chart lookup
                                            // above.
                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtVCh.Rows[rdc_vc]["ID_tbl_Sarfasl"].ToString());
                                            s2_class._Bedehkar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                            s2_class._Bestankar_S2 = 0;
                                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                            // Debit half of the opening cheque's first pair; a
                                            // failed credit insert below would leave it alone in
                                            // the voucher.
                                            if (!s2_class.Insert_Taransaction())
                                                throw new Exception();
                                            // Payer account for the credit half.
                                            // NameCode_D_P_MoeinKol is used whole as the moein
                                            // code here.
                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + NameCode_D_P_MoeinKol.Replace("'", "''") + "'");
                                            s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                            s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_HsMt_S2 = NameCode_D_P_MoeinKol;
                                            // Kol and group are cut from the same code; a fixed
                                            // code 123456 gives 123456, 1234 and 12 on the line.
                                            s2_class._Code_HsKt_S2 = NameCode_D_P_MoeinKol.Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = NameCode_D_P_MoeinKol.Substring(0, 2);
                                            // For the typed lookups this is the fund, bank or
                                            // Tankhah id through the alias, matching the table
                                            // name set in the branch below.
                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtNameTaraf2.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                            // A Sarfasl receipt with no detail account writes an
                                            // empty detail name and code.
                                            if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                                            {
                                                if (dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                {
                                                    s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                }
                                                else
                                                {
                                                    s2_class._Name_Hst_S2 = "";
                                                    s2_class._Code_Hst_S2 = "";
                                                }
                                                s2_class._Name_tbl_Self_Hesab_S2 = dtNameTaraf2.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                // On this path the Sarfasl credit description is
                                                // this literal, while the row-0 path writes a
                                                // different literal for the same case.
                                                s2_class._Desc_S2 = "دریافت از سایر";

                                            }
                                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sandog")
                                            {
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                s2_class._Desc_S2 = "دریافت از صندوق";

                                            }
                                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Hesab")
                                            {
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                s2_class._Desc_S2 = "دریافت از حساب بانکی";

                                            }
                                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_TAN_Riy")
                                            {
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                s2_class._Desc_S2 = "دریافت از تنخواه گردان ریالی";

                                            }
                                            else
                                            {
                                                // Fallback table for the counterparty types and any
                                                // other Typ_DA value.
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                s2_class._Desc_S2 = "دریافت از طرفحساب";
                                            }
                                            s2_class._Bedehkar_S2 = 0;
                                            // Same amount text as the debit above, so the opening
                                            // pair balances.
                                            s2_class._Bestankar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                            // Second insert of the pair; a failure leaves the
                                            // debit alone in the voucher.
                                            if (!s2_class.Insert_Taransaction())
                                                throw new Exception();
                                        }
                                        else if (rdc_vc > 0)
                                        {
                                            // When the detail code changes from the previous row,
                                            // a generic description is set first; most status
                                            // cases replace it.
                                            if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() != dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString())
                                            {
                                                // Runs only when the detail code changed from the
                                                // previous status row; otherwise the previous credit
                                                // text stays for cases without their own
                                                // description.
                                                if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110302001")
                                                    s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق به شماره چک " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110701001")
                                                    s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "710101001")
                                                    s2_class._Desc_S2 = " بابت دریافت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                            }
                                            // Debit account from the current status row.
                                            // rdoBargashti and rdoTazmini keep the previous
                                            // description, and unlisted statuses keep the previous
                                            // account fields.
                                            switch (dtVCh.Rows[rdc_vc]["rdoEnglish_V_Ch"].ToString())
                                            {
                                                // Cleared: bank account looked up by the current
                                                // row's Kh_Chek code.
                                                case "rdoPas_Shode":
                                                    {
                                                        s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                               + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                        // The moein name comes from the bank's parent chart
                                                        // row, and the account number serves as the detail
                                                        // name.
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                        // Table name and id both point at the bank account
                                                        // record.
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                        break;
                                                    }
                                                // Debits the current row's own detail account.
                                                case "rdoPas_Nashode":
                                                    {
                                                        // Same fixed text as the first receipt's debit for
                                                        // this status.
                                                        s2_class._Desc_S2 = " اسناد دریافتنی نزد صندوق بابت پاس نشدن چک به شماره  " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                           + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        // Id from the chart lookup of the current row's
                                                        // detail code.
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                                case "rdoDar_Jarayan":
                                                    {
                                                        // Same account construction as rdoPas_Nashode; only
                                                        // the description differs.
                                                        s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                                case "rdoBargashti":
                                                    {
                                                        // Builds the same account fields as rdoDar_Jarayan
                                                        // without touching the description.
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                                // Cash: the fund is found by the Kh_Chek code, and
                                                // the moein name by its six-character prefix.
                                                case "rdoNagdi":
                                                    {
                                                        // Sets the cash text, then the fund found by this
                                                        // row's Kh_Chek code.
                                                        s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        dtSearch = sarfasl_class.select_Taransaction(@"select Name_Sandog,ID_tbl_Sandog
                                                                          from tbl_Sandog 
                                                                          where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());
                                                        
                                                        // Second lookup by the six-character prefix, used
                                                        // only for the moein name.
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        break;
                                                    }
                                                // Transferred: the counterparty is found by the
                                                // Kh_Chek code, under the stored moein code.
                                                case "rdoEntegali":
                                                    {
                                                        s2_class._Desc_S2 = " بابت انتقال چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        // The Kh_Chek code has to match Code_TarafHesab
                                                        // here, so it holds a counterparty code for this
                                                        // status.
                                                        dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());

                                                        // Moein name by the stored moein code used whole.
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Replace("'", "''") + "'");
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        break;
                                                    }
                                                // Voided: debit back to the payer's account.
                                                case "rdoBatel_Shode":
                                                    {
                                                        // Looked up with the whole NameCode_D_P_MoeinKol,
                                                        // set when this receipt was opened.
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + NameCode_D_P_MoeinKol.Replace("'", "''") + "'");
                                                        s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        // Used whole here, as on the credit line of this
                                                        // receipt's first pair.
                                                        s2_class._Code_HsMt_S2 = NameCode_D_P_MoeinKol;
                                                        s2_class._Code_HsKt_S2 = NameCode_D_P_MoeinKol.Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = NameCode_D_P_MoeinKol.Substring(0, 2);
                                                        // Payer id from the row resolved when the receipt
                                                        // was opened.
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtNameTaraf2.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                        // The description set here is replaced inside every
                                                        // Typ_DA branch below.
                                                        s2_class._Desc_S2 = " بابت باطل شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                                                        {
                                                            if (dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                            {
                                                                s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                                s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                            }
                                                            else
                                                            {
                                                                s2_class._Name_Hst_S2 = "";
                                                                s2_class._Code_Hst_S2 = "";
                                                            }
                                                            s2_class._Name_tbl_Self_Hesab_S2 = dtNameTaraf2.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                            // Same literal as this path's first-pair credit for
                                                            // Typ_DA_Sarfasl, so the void debit and the original
                                                            // credit carry the same text.
                                                            s2_class._Desc_S2 = "دریافت از سایر";

                                                        }
                                                        else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sandog")
                                                        {
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                            s2_class._Desc_S2 = "دریافت از صندوق";

                                                        }
                                                        else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Hesab")
                                                        {
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                            s2_class._Desc_S2 = "دریافت از حساب بانکی";

                                                        }
                                                        else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_TAN_Riy")
                                                        {
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                            s2_class._Desc_S2 = "دریافت از تنخواه گردان ریالی";

                                                        }
                                                        else
                                                        {
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                            s2_class._Desc_S2 = "دریافت از طرفحساب";
                                                        }
                                                        break;
                                                    }
                                                // Guarantee: debits the current row's own detail
                                                // account, with no description set.
                                                case "rdoTazmini":
                                                    {
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        // Guarantee debit account fields, built like
                                                        // rdoBargashti's from the current row.
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                            }
                                            // Debit half for this status row.
                                            s2_class._Bedehkar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                            // Every later status row adds the full amount again as
                                            // a debit; the credit after the switch below balances
                                            // it.
                                            s2_class._Bestankar_S2 = 0;
                                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                            // The credit switch below overwrites only the fields
                                            // its case sets; a status with no case keeps
                                            // everything from this debit.
                                            if (!s2_class.Insert_Taransaction())
                                                throw new Exception();
                                            // Credit account, mostly from the previous status row,
                                            // with the same case rules as for the first receipt.
                                            switch (dtVCh.Rows[rdc_vc]["rdoEnglish_V_Ch"].ToString())
                                            {
                                                // Names come from the previous row's detail code,
                                                // while codes are cut from the current row.
                                                case "rdoPas_Shode":
                                                    {
                                                        s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                               + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        // Id, like the names, from the previous row's
                                                        // lookup, while the four code fields follow the
                                                        // current row.
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                                // With no Kh_Chek code on the previous row, its
                                                // detail account is named. After a cleared row that
                                                // carries one, that bank account is credited.
                                                // Otherwise the debit line's account is kept.
                                                case "rdoPas_Nashode":
                                                    {
                                                        // Credit text for an unpaid return, distinct from
                                                        // the debit text of the same status.
                                                        s2_class._Desc_S2 = " بابت پاس نشدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                               + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        // An empty Kh_Chek code on the previous row selects
                                                        // the chart lookup.
                                                        if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() == "")
                                                        {
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            // Id from the previous row's lookup, matching the
                                                            // names.
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        }
                                                        else if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() != "" && dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode")
                                                        {
                                                            // Bank account of the previous cleared row. Its
                                                            // detail code must be at least six characters long.
                                                            dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                            // Bank account id of the previous cleared row.
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                        }
                                                        break;
                                                    }
                                                case "rdoDar_Jarayan":
                                                    {
                                                        // In-process credit: everything from the previous
                                                        // row's detail code.
                                                        s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                                // Bounced: the credit follows a previous status of
                                                // rdoDar_Jarayan, rdoNagdi or rdoEntegali. Other
                                                // previous statuses keep the debit line's account.
                                                case "rdoBargashti":
                                                    {
                                                        // Description first, so a previous status outside
                                                        // the three branches still changes the text of the
                                                        // credit line.
                                                        s2_class._Desc_S2 = " بابت برگشت چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        // After in process, the credit leaves the previous
                                                        // detail account.
                                                        if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan")
                                                        {
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            // Id of the previous row's detail account.
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        }
                                                        else if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi")
                                                        {
                                                            dtSearch = sarfasl_class.select_Taransaction(@"select Name_Sandog,ID_tbl_Sandog
                                                                              from tbl_Sandog 
                                                                              where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                            // Fund id found by the previous row's Kh_Chek code.
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());
                                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        }
                                                        else if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoEntegali")
                                                        {
                                                            dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                            // Counterparty id found by the previous row's
                                                            // Kh_Chek code.
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());

                                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Replace("'", "''") + "'");
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        }
                                                        break;
                                                    }
                                                // Cash and transfer credit the current row's own
                                                // detail account.
                                                case "rdoNagdi":
                                                    {
                                                        // Cash credit from the current row's own detail
                                                        // code.
                                                        s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                                case "rdoEntegali":
                                                    {
                                                        s2_class._Desc_S2 = " بابت انتقال چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                        // Transfer credit from the current row's own detail
                                                        // code.
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                            0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                                // Voided and guarantee credit the previous row's
                                                // detail account.
                                                case "rdoBatel_Shode":
                                                    {
                                                        s2_class._Desc_S2 = " بابت باطل شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();

                                                        // Void credit from the previous row's detail code.
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                               0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                                case "rdoTazmini":
                                                    {
                                                        s2_class._Desc_S2 = " بابت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();

                                                        // Guarantee credit from the previous row's detail
                                                        // code.
                                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                               0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                        s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    }
                                            }
                                            // Credit half, equal to the debit, keeping the voucher
                                            // balanced.
                                            s2_class._Bedehkar_S2 = 0;
                                            // Same source amount as the debit.
                                            s2_class._Bestankar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                            // Closes the pair; each status row of the opening
                                            // cheque adds exactly two lines to the voucher.
                                            if (!s2_class.Insert_Taransaction())
                                                throw new Exception();
                                        }
                                    }
                                }
                            }
                        }
                        else if (long.Parse(dtRaD.Rows[rsd_d]["ID_tbl_DA"].ToString()) == Src_ID_tbl_DA)
                        {
                            // Same receipt as the one last opened. A new ID_tbl_Daryaft_Chek adds
                            // another cheque under the ID_tbl_DA and ID_tbl_S1 already current.
                            // Consecutive rows with the same cheque id are handled once, at the
                            // first of them, so a cheque spread over several rows is never
                            // inserted twice.
                            if (long.Parse(dtRaD.Rows[rsd_d]["ID_tbl_Daryaft_Chek"].ToString()) != long.Parse(dtRaD.Rows[rsd_d - 1]["ID_tbl_Daryaft_Chek"].ToString()))
                            {
                                // A further cheque of the same receipt is carried only with one of
                                // the six statuses. Any other status adds neither rows, lines nor
                                // amount, and the receipt keeps the cheques already added.
                                if (dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Nashode" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoEntegali" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoBargashti" || dtRaD.Rows[rsd_d]["rdoEnglish_V_Ch"].ToString() == "rdoTazmini")
                                {

                                    // Adds a cheque to the receipt already open. No receipt,
                                    // voucher or payer lookup is done on this path.
                                    daryaft_Chek_class._ID_tbl_TarafHesab = Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_TarafHesab"].ToString());
                                    // The cheque takes this row's own ID_tbl_TarafHesab, while its
                                    // journal credit lines use the payer resolved when the receipt
                                    // was opened, through dtNameTaraf2.
                                    daryaft_Chek_class._Shomare_Chek = dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString();
                                    daryaft_Chek_class._Mablagh_Chek = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                    daryaft_Chek_class._Serial_Chek = dtRaD.Rows[rsd_d]["Serial_Chek"].ToString();
                                    daryaft_Chek_class._Dt_D_Chek = dtRaD.Rows[rsd_d]["Dt_D_Chek"].ToString();
                                    daryaft_Chek_class._Dt_S_Chek = dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                    daryaft_Chek_class._Number_Hesab_Chek = dtRaD.Rows[rsd_d]["Number_Hesab_Chek"].ToString();
                                    daryaft_Chek_class._PN = Int32.Parse(dtRaD.Rows[rsd_d]["PN"].ToString());
                                    daryaft_Chek_class._ID_tbl_Bank = Int32.Parse(dtRaD.Rows[rsd_d]["ID_tbl_Bank"].ToString());
                                    daryaft_Chek_class._ID_tbl_BanchBank = Int32.Parse(dtRaD.Rows[rsd_d]["ID_tbl_BanchBank"].ToString());
                                    daryaft_Chek_class._Desc_Chek = dtRaD.Rows[rsd_d]["Desc_Chek"].ToString();
                                    // The receipt id is the one drawn when the receipt was opened.
                                    daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA;
                                    daryaft_Chek_class._L_rdoPersian_V_Ch = dtRaD.Rows[rsd_d]["L_rdoPersian_V_Ch"].ToString();
                                    daryaft_Chek_class._Trans_Frm_Old_DCh = true;
                                    daryaft_Chek_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                    // A failure leaves the open receipt with the cheques already
                                    // added; the closing code never runs, so that receipt's totals
                                    // stay provisional.
                                    if (!daryaft_Chek_class.Insert_Taransaction())
                                        throw new Exception();
                                    // Same newest-id assumption: the status rows are linked to the
                                    // highest ID_tbl_Daryaft_Chek.
                                    dtSearch = daryaft_Chek_class.select_Taransaction("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek order by ID_tbl_Daryaft_Chek desc");
                                    // The history query below is keyed by the source cheque id,
                                    // but every copy is linked to this new id.
                                    ID_tbl_Daryaft_Chek = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Daryaft_Chek"].ToString());
                                    // Added to the open receipt's running total, which is written
                                    // out when that receipt is closed.
                                    J_DA += double.Parse(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                    // Status rows of this cheque, up to the old year's end date.
                                    dtVCh = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer
                                        ("Proc_Rsd_D_P_To_Transfr", "select_V_Ch",
                                        Old_End_Date_SalMaly,
                                        Int64.Parse(dtRaD.Rows[rsd_d]["ID_tbl_Daryaft_Chek"].ToString()),
                                        Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                                    // Copies every status row under the new cheque id.
                                    for (int rsd_d_v = 0; rsd_d_v < dtVCh.Rows.Count; rsd_d_v++)
                                    {
                                        v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek;
                                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                        v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                        v_ch_class._Date_V_Ch = dtVCh.Rows[rsd_d_v]["Date_V_Ch"].ToString();
                                        v_ch_class._Time_V_Ch = dtVCh.Rows[rsd_d_v]["Time_V_Ch"].ToString();
                                        v_ch_class._rdoEnglish_V_Ch = dtVCh.Rows[rsd_d_v]["rdoEnglish_V_Ch"].ToString();
                                        v_ch_class._rdoPersian_V_Ch = dtVCh.Rows[rsd_d_v]["rdoPersian_V_Ch"].ToString();
                                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtVCh.Rows[rsd_d_v]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                        v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = dtVCh.Rows[rsd_d_v]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                        v_ch_class._Shomare_Vagozari_Kh_Chek = dtVCh.Rows[rsd_d_v]["Shomare_Vagozari_Kh_Chek"].ToString();
                                        v_ch_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                        v_ch_class._Trans_Frm_Old = true;
                                        // One insert per history row; a failure partway leaves the
                                        // earlier copies.
                                        if (!v_ch_class.Insert_Taransaction())
                                            throw new Exception();
                                    }
                                    // The lines go into the current ID_tbl_S1, so one voucher
                                    // holds the pairs of every carried cheque of its receipt.
                                    for (int s2 = 0; s2 < 1; s2++)
                                    {
                                        // Same pairing as for the first cheque: one debit and one
                                        // credit of Mablagh_Chek per status row.
                                        for (int rdc_vc = 0; rdc_vc < dtVCh.Rows.Count; rdc_vc++)
                                        {
                                            // First status row: debit its own account, credit the
                                            // payer's account.
                                            if (rdc_vc == 0)
                                            {
                                                // Same three code checks as the other
                                                // first-status-row blocks.
                                                if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110302001")
                                                    s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق به شماره چک " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110701001")
                                                    s2_class._Desc_S2 = " بابت در جریان وصول شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "710101001")
                                                    s2_class._Desc_S2 = " بابت دریافت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                        + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                        0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                // Detail and moein names from the current year's
                                                // chart.
                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                // Stored moein code used whole on the first status
                                                // row, as on the other paths.
                                                s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                                s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                                s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                // Id from the status row's ID_tbl_Sarfasl column.
                                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtVCh.Rows[rdc_vc]["ID_tbl_Sarfasl"].ToString());
                                                s2_class._Bedehkar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                                s2_class._Bestankar_S2 = 0;
                                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                                s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                                s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                                s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                                s2_class._Trans_Frm_Old_V_Ch = true;
                                                // Debit of the first pair, written into the open
                                                // receipt's voucher.
                                                if (!s2_class.Insert_Taransaction())
                                                    throw new Exception();
                                                // The payer account is reused from the cheque that
                                                // opened the receipt, through dtNameTaraf2 and
                                                // NameCode_D_P_MoeinKol.
                                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + NameCode_D_P_MoeinKol.Replace("'", "''") + "'");
                                                s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                // Only the first six characters are used as the
                                                // moein code on this path.
                                                s2_class._Code_HsMt_S2 = NameCode_D_P_MoeinKol.Substring(0, 6);
                                                s2_class._Code_HsKt_S2 = NameCode_D_P_MoeinKol.Substring(0, 4);
                                                s2_class._Code_HsGt_S2 = NameCode_D_P_MoeinKol.Substring(0, 2);
                                                // Payer id reused from the receipt's opening row.
                                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtNameTaraf2.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                // A Sarfasl receipt with no detail account writes an
                                                // empty detail name and code.
                                                if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                                                {
                                                    if (dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                    {
                                                        s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                    }
                                                    else
                                                    {
                                                        s2_class._Name_Hst_S2 = "";
                                                        s2_class._Code_Hst_S2 = "";
                                                    }
                                                    s2_class._Name_tbl_Self_Hesab_S2 = dtNameTaraf2.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                    // Same literal as the row-0 path for this case.
                                                    s2_class._Desc_S2 = "دریافت از حساب سرفصل";

                                                }
                                                else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sandog")
                                                {
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                    s2_class._Desc_S2 = "دریافت از صندوق";

                                                }
                                                else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Hesab")
                                                {
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                    s2_class._Desc_S2 = "دریافت از حساب بانکی";

                                                }
                                                else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_TAN_Riy")
                                                {
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                    s2_class._Desc_S2 = "دریافت از تنخواه گردان ریالی";

                                                }
                                                else
                                                {
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                    s2_class._Desc_S2 = "دریافت از طرفحساب";
                                                }
                                                s2_class._Bedehkar_S2 = 0;
                                                // Credit equal to the debit of this pair.
                                                s2_class._Bestankar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                                s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                                s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                                s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                                s2_class._Trans_Frm_Old_V_Ch = true;
                                                if (!s2_class.Insert_Taransaction())
                                                    throw new Exception();
                                            }
                                            else if (rdc_vc > 0)
                                            {
                                                // A generic description applies when the detail code
                                                // changes. Most status cases below replace it.
                                                if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() != dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString())
                                                {
                                                    // Only when the detail code changed; otherwise the
                                                    // previous credit text stays.
                                                    if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110302001")
                                                        s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق به شماره چک " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110701001")
                                                        s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                    if (dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "710101001")
                                                        s2_class._Desc_S2 = " بابت دریافت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                            + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                }
                                                // Debit account from the current status row, with
                                                // the same case rules as the other entry points.
                                                switch (dtVCh.Rows[rdc_vc]["rdoEnglish_V_Ch"].ToString())
                                                {
                                                    case "rdoPas_Shode":
                                                        {
                                                            // Bank debit text and account from this row's
                                                            // Kh_Chek code.
                                                            s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                   + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                            // Bank account id through the join.
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                            break;
                                                        }
                                                    case "rdoPas_Nashode":
                                                        {
                                                            s2_class._Desc_S2 = " اسناد دریافتنی نزد صندوق بابت پاس نشدن چک به شماره  " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                               + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                    case "rdoDar_Jarayan":
                                                        {
                                                            s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                    case "rdoBargashti":
                                                        {
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                    case "rdoNagdi":
                                                        {
                                                            // Cash debit to the fund named by Kh_Chek.
                                                            s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            dtSearch = sarfasl_class.select_Taransaction(@"select Name_Sandog,ID_tbl_Sandog
                                                                          from tbl_Sandog 
                                                                          where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());
                                                            // Moein name by the six-character prefix.
                                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            break;
                                                        }
                                                    case "rdoEntegali":
                                                        {
                                                            s2_class._Desc_S2 = " بابت انتقال چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            // Counterparty found by the Kh_Chek code.
                                                            dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Replace("'", "''") + "'");
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            break;
                                                        }
                                                    // Voided: debit back to the payer's account resolved
                                                    // when the receipt was opened.
                                                    case "rdoBatel_Shode":
                                                        {
                                                            // Void debit: moein name by the whole
                                                            // NameCode_D_P_MoeinKol, payer fields from
                                                            // dtNameTaraf2.
                                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + NameCode_D_P_MoeinKol.Replace("'", "''") + "'");
                                                            s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            // Cut to six characters here, like the first-pair
                                                            // credit on this path.
                                                            s2_class._Code_HsMt_S2 = NameCode_D_P_MoeinKol.Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = NameCode_D_P_MoeinKol.Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = NameCode_D_P_MoeinKol.Substring(0, 2);
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtNameTaraf2.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                            // Set here, then replaced in whichever Typ_DA branch
                                                            // runs below.
                                                            s2_class._Desc_S2 = " بابت باطل شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                                                            {
                                                                if (dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                                {
                                                                    s2_class._Name_Hst_S2 = dtNameTaraf2.Rows[0]["Name_TarafHesab"].ToString();
                                                                    s2_class._Code_Hst_S2 = dtNameTaraf2.Rows[0]["Code_TarafHesab"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    s2_class._Name_Hst_S2 = "";
                                                                    s2_class._Code_Hst_S2 = "";
                                                                }
                                                                s2_class._Name_tbl_Self_Hesab_S2 = dtNameTaraf2.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                                // Same literal as the second path's void debit for
                                                                // this type.
                                                                s2_class._Desc_S2 = "دریافت از سایر";
                                                            }
                                                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Sandog")
                                                            {
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                                s2_class._Desc_S2 = "دریافت از صندوق";
                                                            }
                                                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_Hesab")
                                                            {
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                                s2_class._Desc_S2 = "دریافت از حساب بانکی";
                                                            }
                                                            else if (dtRaD.Rows[rsd_d]["Typ_DA"].ToString() == "Typ_DA_TAN_Riy")
                                                            {
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                                s2_class._Desc_S2 = "دریافت از تنخواه گردان ریالی";
                                                            }
                                                            else
                                                            {
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                                s2_class._Desc_S2 = "دریافت از طرفحساب";
                                                            }
                                                            break;
                                                        }
                                                    case "rdoTazmini":
                                                        {
                                                            // Guarantee debit from the current row's detail
                                                            // code.
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                }
                                                // Debit half for this status row.
                                                s2_class._Bedehkar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                                s2_class._Bestankar_S2 = 0;
                                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                                s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                                s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                                s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                                s2_class._Trans_Frm_Old_V_Ch = true;
                                                // Debit inserted; the credit switch below starts
                                                // from these fields.
                                                if (!s2_class.Insert_Taransaction())
                                                    throw new Exception();
                                                // Credit account, mostly from the previous status
                                                // row.
                                                switch (dtVCh.Rows[rdc_vc]["rdoEnglish_V_Ch"].ToString())
                                                {
                                                    case "rdoPas_Shode":
                                                        {
                                                            // Cleared credit: names from the previous row's
                                                            // lookup.
                                                            s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                   + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            // Codes follow the current row, as on the second
                                                            // path.
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            // Id from the previous row's lookup.
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                    // Same previous-row rules as the other entry points.
                                                    // A combination not covered keeps the debit line's
                                                    // account.
                                                    case "rdoPas_Nashode":
                                                        {
                                                            s2_class._Desc_S2 = " بابت پاس نشدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                   + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            // An empty previous Kh_Chek code selects the chart
                                                            // lookup of the previous row.
                                                            if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() == "")
                                                            {
                                                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                    0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                                s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                                s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                                s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                                s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            }
                                                            else if (dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() != "" && dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode")
                                                            {
                                                                // Bank account of the previous cleared row, found by
                                                                // its Kh_Chek code.
                                                                dtSearch = sarfasl_class.select_Taransaction(@"select Number_Hesab,ID_tbl_Hesab,
                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                                                          from tbl_Hesab 
                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                                s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                                s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                                s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                                s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                            }
                                                            // Neither test matching leaves the debit line's
                                                            // account on the credit.
                                                            break;
                                                        }
                                                    case "rdoDar_Jarayan":
                                                        {
                                                            s2_class._Desc_S2 = " بابت در جریان گذاشتن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            // In-process credit from the previous row's detail
                                                            // code.
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                    // Bounced: the credit follows a previous status of
                                                    // rdoDar_Jarayan, rdoNagdi or rdoEntegali.
                                                    case "rdoBargashti":
                                                        {
                                                            s2_class._Desc_S2 = " بابت برگشت چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            // Credit follows the previous status, as on the
                                                            // other paths.
                                                            if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoDar_Jarayan")
                                                            {
                                                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                    0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                                s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                                s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                                s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                                s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            }
                                                            else if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi")
                                                            {
                                                                // Fund named on the previous cash row.
                                                                dtSearch = sarfasl_class.select_Taransaction(@"select Name_Sandog,ID_tbl_Sandog
                                                                              from tbl_Sandog 
                                                                              where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                                                s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                                                s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6);
                                                                s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 4);
                                                                s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 2);
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());
                                                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Substring(0, 6).Replace("'", "''") + "'");
                                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            }
                                                            else if (dtVCh.Rows[rdc_vc - 1]["rdoEnglish_V_Ch"].ToString() == "rdoEntegali")
                                                            {
                                                                // Counterparty named on the previous transfer row.
                                                                dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'");
                                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                                                                s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                                                s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                                                s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);
                                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());

                                                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Replace("'", "''") + "'");
                                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            }
                                                            break;
                                                        }
                                                    case "rdoNagdi":
                                                        {
                                                            s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            // Cash credit from the current row.
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                    case "rdoEntegali":
                                                        {
                                                            s2_class._Desc_S2 = " بابت انتقال چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();
                                                            // Transfer credit from the current row.
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                    case "rdoBatel_Shode":
                                                        {
                                                            s2_class._Desc_S2 = " بابت باطل شدن چک به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();

                                                            // Void credit from the previous row.
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                   0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                    case "rdoTazmini":
                                                        {
                                                            s2_class._Desc_S2 = " بابت چک تضمین به شماره " + dtRaD.Rows[rsd_d]["Shomare_Chek"].ToString()
                                                                + " و به تاریخ " + dtRaD.Rows[rsd_d]["Dt_S_Chek"].ToString();

                                                            // Guarantee credit from the previous row.
                                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                                                                   0, GlobalVars.Global_ID_tbl_SalMaly, dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 6);
                                                            s2_class._Code_HsKt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = dtVCh.Rows[rdc_vc - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Substring(0, 2);
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                            break;
                                                        }
                                                }
                                                // Credit half, equal to the debit above.
                                                s2_class._Bedehkar_S2 = 0;
                                                // Credit amount equal to the debit above.
                                                s2_class._Bestankar_S2 = Convert.ToDouble(dtRaD.Rows[rsd_d]["Mablagh_Chek"].ToString());
                                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                                s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                                s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                                s2_class._Created_By_Tb_I_S2 = ID_tbl_DA;
                                                s2_class._Trans_Frm_Old_V_Ch = true;
                                                // Last insert of the pair for this status row.
                                                if (!s2_class.Insert_Taransaction())
                                                    throw new Exception();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Closes the last receipt, which no later row closes. An empty source skips this
                // block entirely. If rows exist but none qualified, ID_tbl_DA, ID_tbl_S1 and J_DA
                // are all still 0 when these updates run.
                if (dtRaD.Rows.Count > 0)
                {
                    // Final totals of the last receipt: J_DA_Ch, J_DA and J_S1 all get the sum of
                    // its carried cheques.
                    da_class._J_DA_Ch = J_DA;
                    // J_DA holds the sum of the last receipt opened, even when later rows were
                    // skipped, because it is reset only when a new receipt opens. Example: a last
                    // receipt with cheques of 1,200,000 and 800,000, followed by two skipped rows,
                    // ends at 2,000,000.
                    da_class._J_DA = J_DA;
                    da_class._ID_tbl_DA = ID_tbl_DA;
                    // A failure leaves both totals provisional and ends in the catch.
                    if (!da_class.Update_JDA_JCh_Taransaction())
                        throw new Exception();
                    // Uses the ID_tbl_S1 of the last voucher created.
                    s1_class._J_S1 = J_DA;
                    // ID_tbl_S1 is the voucher of the last receipt opened.
                    s1_class._ID_tbl_S1 = ID_tbl_S1;
                    // A failure here leaves the receipt updated and the voucher provisional.
                    if (!s1_class.Update_J_S1_Taransaction())
                        throw new Exception();
                }
                // Reached only when every row was handled without an exception or an early return.
                return true;
            }
            catch (Exception ex)
            {
                // Shows the exception text and reports failure. For the bare exceptions thrown
                // after a failed insert or update, the text is the default exception message.
                // Nothing written before the failure is undone here.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا",
                    "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The same false as the silent returns, so the caller cannot tell them apart.
                return false;
            }
        }
    }
}
