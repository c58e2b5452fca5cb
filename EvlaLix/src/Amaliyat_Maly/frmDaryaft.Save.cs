/*
 * Turns the receipt form's inputs into stored records when the user saves. Every grid and text box
 * is first read into form-level totals (J_DA and its parts). Those totals then feed the receipt
 * header, the detail rows, the journal voucher and the linked invoice or instalment, so they must
 * be recomputed before anything is written. A few data-layer objects (da_class, s2_class,
 * v_ch_class, daryaft_Chek_class and others) are reused from call to call: each property is
 * assigned before a call, and any property not reassigned keeps its value from the previous call,
 * so every journal line resets or overwrites the fields it depends on. The receipt and voucher IDs
 * sit in form fields (ID_tbl_DA1, ID_tbl_S1_Str) that every insert on a path shares, and each path
 * ends with a log entry, a commit and a lock of the input controls.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using ClassLayer;
using DataLayer;
using System.Security.Cryptography;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Saves the receipt voucher. A new voucher (ID_tbl_DA1 == 0) gets an ID from a
        /// per-fiscal-year sequence and, unless opening-balance cheques are used, a new balanced
        /// journal voucher. An existing voucher is updated and its journal lines are rebuilt. All
        /// writes run in one shared transaction (DataAccessLayer.objTrans). Any data-layer call
        /// that returns false throws, so the catch block rolls back everything written so far.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                // Both validations run before any database write, so returning here leaves nothing
                // to roll back and the cursor has not yet changed.
                if (!Chek_Values_To_Save())
                    return;

                // A false result from Check_Sayer ends the save here. This method shows no message
                // on this return, the cursor has not changed yet, and nothing has been written to
                // the database by this method.
                if (!Check_Sayer()) return;

                // Each cheque's tbl_V_Ch history is read once, before the transaction work starts.
                // dtV_ch[i] lines up with DGChek row i, and the journal-building loops below index
                // it by that same row number. Rows come in ID order, so row 0 is the earliest
                // history entry for that cheque.
                dtV_ch = new DataTable[DGChek.Rows.Count];
                // The array is sized from the grid's row count at this moment. An empty cheque
                // grid gives a zero-length array, and every later loop over DGChek or dtV_ch then
                // runs zero times. If the grid is emptied further down, these pre-read tables go
                // unused.
                for (int i = 0; i < DGChek.Rows.Count; i++)
                {
                    // The cheque ID is parsed to Int64 and back to text before it goes into the
                    // SQL, so only a number can reach the query. A non-numeric cell throws and
                    // lands in the catch block.
                    dtV_ch[i] = daryaft_Chek_class.select(@"select tbl_V_Ch.*,
                                                            tbl_Sarfasl.Name_Hesab_Sarfasl
                                                            FROM  tbl_Daryaft_Chek 
                                                            INNER JOIN  tbl_V_Ch ON  tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek 
                                                            INNER JOIN tbl_Sarfasl ON tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                            INNER JOIN  tbl_Users ON  tbl_V_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                            where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + Int64.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString()).ToString()
                                                       + " ORDER BY tbl_V_Ch.ID_tbl_V_Ch ASC "
                                                       );

                }

                // The wait cursor is set only after the pre-reads, so a failure in validation or
                // in the history queries never leaves it on screen. The catch block and the end of
                // each successful path set it back to Default.
                Cursor = Cursors.WaitCursor;

                // With opening-balance cheques (chkUse_AvalD), the receipt consists only of
                // cheques. Cash box, card reader, transfer and other-account totals are forced to
                // zero, so J_DA equals J_DA_Chek.
                if (chkUse_AvalD.Checked)
                {
                    // The cheque total is rebuilt from the grid on every save and never reuses a
                    // value from an earlier attempt. Commas are stripped because the grid shows
                    // thousands separators. Example: cheques of "1,250,000" and "750,000" parse to
                    // 1250000 and 750000, giving J_DA_Chek 2,000,000. A blank or non-numeric cell
                    // throws and lands in the catch block.
                    J_DA_Chek = 0;
                    for (int i = 0; i < DGChek.Rows.Count; i++)
                        J_DA_Chek = J_DA_Chek + Double.Parse(DGChek["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());

                    // Only the cheque total box is refreshed on this path, and its text loses the
                    // separators: 2000000 shows without commas. T_J_DA is not updated in this
                    // branch, unlike the branch below.
                    T_J_DA_Chek.Text = J_DA_Chek.ToString();

                    // The other totals are cleared before anything is added. Amounts typed into
                    // the cash, card, transfer or other-account inputs before the option was
                    // checked therefore never reach the header or the journal.
                    J_DA = 0;
                    J_Mablag_to_S = 0;
                    J_DA_K = 0;
                    J_DA_H = 0;
                    J_DA_Sayer = 0;
                    J_DA = J_DA + J_DA_Chek;

                }
                else if (!chkUse_AvalD.Checked)
                {
                    // Reset to 0 before the loop, so pressing Save again after a failed attempt
                    // does not count the cheques twice.
                    J_DA_Chek = 0;
                    for (int i = 0; i < DGChek.Rows.Count; i++)
                    {
                        // A blank or non-numeric amount cell makes Double.Parse throw, and the
                        // catch block shows the parser's message. Parsing follows the current
                        // culture, so removing commas handles only the grouping separators the
                        // grid adds.
                        J_DA_Chek = J_DA_Chek + Double.Parse(DGChek["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());

                    }

                    // The cash part is reset first, so a value from an earlier save attempt does
                    // not survive when the cash box is now unselected.
                    J_Mablag_to_S = 0;
                    // The cash amount counts only when a cash box is selected. Otherwise it stays
                    // 0 even if the text box holds a value.
                    if (cmbSandog.SelectedValue != null)
                        J_Mablag_to_S = Double.Parse(T_Mablag_to_S.Text.Replace(",", "").Trim());

                    // Card-reader rows are summed from their amount column, and with no rows
                    // J_DA_K stays 0. Example: rows of 300,000 and 200,000 give 500,000.
                    J_DA_K = 0;
                    for (int i = 0; i < DGKartkhan.Rows.Count; i++)
                    {
                        J_DA_K = J_DA_K + Double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", i].Value.ToString().Replace(",", "").Trim());
                    }

                    // Transfer rows are summed the same way from Mablag_DA_H_DGHavale. In currency
                    // mode these are foreign amounts, converted with the rate only when they are
                    // stored and posted.
                    J_DA_H = 0;
                    for (int i = 0; i < DGHavale.Rows.Count; i++)
                    {
                        J_DA_H = J_DA_H + Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Replace(",", "").Trim());
                    }

                    // Other-account rows are summed from Mblg_S2_DA_Sayer. Each grid total is
                    // reset to 0 before its loop, so the method can run any number of times
                    // without adding up old results.
                    J_DA_Sayer = 0;
                    for (int i = 0; i < dgS.Rows.Count; i++)
                    {
                        J_DA_Sayer = J_DA_Sayer + Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                    }

                    // J_DA is the total of every payment method. It is the figure later written to
                    // the voucher header, the journal total and the linked invoice balance.
                    J_DA = 0;
                    // Example: cheques 2,000,000, cash 1,000,000, card 500,000, transfers 0 and
                    // other accounts 250,000 give J_DA = 3,750,000.
                    J_DA = J_DA + J_DA_Chek;
                    J_DA = J_DA + J_Mablag_to_S;
                    J_DA = J_DA + J_DA_K;
                    J_DA = J_DA + J_DA_H;
                    J_DA = J_DA + J_DA_Sayer;

                    // The total box shows the unformatted double. The log entries later read this
                    // box with commas removed, so both forms give the same logged figure.
                    T_J_DA.Text = J_DA.ToString();

                }



                // A receipt from a cash box or a bank account cannot carry cheques. The cheque
                // grid is emptied, and the user's pending cheque rows (ID_tbl_DA = 0 in this
                // fiscal year) are deleted. The totals are then recomputed with a cheque total of
                // zero.
                if (Typ_DA_Str == "Typ_DA_Sandog" || Typ_DA_Str == "Typ_DA_Hesab")
                {



                    // The cheque totals are zeroed first, so the recomputation below and the
                    // header fields written later count no cheque amount for these two receipt
                    // types.
                    J_DA_Chek = 0;
                    T_J_DA_Chek.Text = "0";
                    // DataSource is cleared before Rows.Clear because a DataGridView bound to a
                    // data source does not allow its rows to be cleared directly. Once the grid is
                    // empty, the cheque loops further down run zero times, and the dtV_ch tables
                    // read earlier are not used.
                    DGChek.DataSource = null;
                    DGChek.Rows.Clear();



                    // The query selects every cheque the current user entered in this fiscal year
                    // that is not yet attached to a receipt (ID_tbl_DA = 0), not only the rows
                    // shown in the grid. The user ID is parsed as Int32 before it is joined into
                    // the SQL text.
                    dtSearch = daryaft_Chek_class.select(@"select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek 
                                                        where tbl_Daryaft_Chek.ID_tbl_Users="
                                                       + Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + @"AND ID_tbl_DA=0 AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                       );

                    // For each pending cheque, the tbl_V_Ch history rows are deleted before the
                    // tbl_Daryaft_Chek row, so no history row is left pointing at a removed
                    // cheque.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        // The ID is taken from the query row, so cheques no longer visible in the
                        // grid are removed too.
                        v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                        v_ch_class.Delete_By_ID_tbl_Daryaft_Chek();


                        // daryaft_Chek_class has its own key property, so the same ID is set on it
                        // separately before its Delete call.
                        daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                        daryaft_Chek_class.Delete();

                    }

                    // The other totals are recomputed after the cheques are removed, so J_DA no
                    // longer includes any cheque amount.
                    J_Mablag_to_S = 0;
                    // The cash rule is unchanged: the typed amount counts only while a cash box is
                    // selected.
                    if (cmbSandog.SelectedValue != null)
                        J_Mablag_to_S = Double.Parse(T_Mablag_to_S.Text.Replace(",", "").Trim());


                    // The card, transfer and other-account sums use the same loops as above. Their
                    // values do not change, but J_DA must be rebuilt without the cheque part.
                    J_DA_K = 0;
                    for (int i = 0; i < DGKartkhan.Rows.Count; i++)
                    {
                        J_DA_K = J_DA_K + Double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", i].Value.ToString().Replace(",", "").Trim());
                    }

                    J_DA_H = 0;
                    for (int i = 0; i < DGHavale.Rows.Count; i++)
                    {
                        J_DA_H = J_DA_H + Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Replace(",", "").Trim());
                    }

                    J_DA_Sayer = 0;
                    for (int i = 0; i < dgS.Rows.Count; i++)
                    {
                        J_DA_Sayer = J_DA_Sayer + Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                    }

                    // Example: cash 2,000,000 and card 500,000 give J_DA 2,500,000 here, whatever
                    // cheque amounts were entered before the grid was cleared.
                    J_DA = 0;
                    J_DA = J_DA + J_DA_Chek;
                    J_DA = J_DA + J_Mablag_to_S;
                    J_DA = J_DA + J_DA_K;
                    J_DA = J_DA + J_DA_H;
                    J_DA = J_DA + J_DA_Sayer;

                    // The displayed total switches to the cheque-free figure even when the
                    // validation below fails and the save stops.
                    T_J_DA.Text = J_DA.ToString();

                    // Validation runs again because the total changed once the cheques were
                    // dropped. A failure here returns before anything is inserted.
                    if (!Chek_Values_To_Save())
                    {
                        // This return leaves the try block without passing through the catch
                        // block, so the cursor set earlier is restored here.
                        Cursor = Cursors.Default;
                        return;

                    }

                }


                // Currency fields on da_class are set to their defaults first. The currency branch
                // below then overwrites the ones it uses.
                da_class.Set_Arz_Fields();

                // ID_tbl_DA1 == 0 selects the insert path. Any other value is treated as an
                // existing receipt, which the edit branch further down updates in place.
                if (ID_tbl_DA1 == 0)
                {

                    // Draws values from the sequence named Seq_ID_tbl_DA_<fiscal year ID> until it
                    // returns one with no tbl_DA row in this fiscal year. A value already in use,
                    // for example from rows inserted without the sequence, is skipped and another
                    // one is drawn.
                    int c = 1;
                    // c is the loop flag: 1 draws another value, and 0 means a free receipt ID was
                    // found.
                    while (c == 1)
                    {

                        // The sequence name is built from the fiscal year ID, so each year numbers
                        // its receipts separately. Example: fiscal year ID 7 reads from
                        // Seq_ID_tbl_DA_7.
                        string s = @"Seq_ID_tbl_DA_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();

                        // The select_Taransaction calls run inside the same transaction as the
                        // inserts that follow, so the existence check and the inserts see the same
                        // data.
                        dtSearch = s1_class.select_Taransaction(@"SELECT NEXT VALUE FOR " + s + " AS Last_ID_tbl_DA1");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The drawn value goes straight into the form field. If a later step
                            // throws, the catch block resets it to 0 for a receipt with no
                            // dt_Old_DA rows, so a retry draws a new ID instead of taking the edit
                            // path.
                            ID_tbl_DA1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_DA1"].ToString());

                            // The existence check covers only this fiscal year. A receipt with the
                            // same number in another year does not cause a skip.
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_DA from tbl_DA where ID_tbl_DA=" + ID_tbl_DA1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                            if (dtSearch.Rows.Count > 0)
                            {
                                c = 1;
                                // Clearing the field before continue means ID_tbl_DA1 is non-zero
                                // only once a free number has been confirmed.
                                ID_tbl_DA1 = 0;
                                continue;
                            }
                            else
                            {
                                // c = 0 ends the loop with ID_tbl_DA1 holding the confirmed unused
                                // number.
                                c = 0;
                            }

                        }
                        else
                        {
                            // If the sequence returns no row, no voucher number can be issued. The
                            // method stops before inserting anything.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره  برگه دریافت", "خطا", "تایید", "بله", "انصراف",
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }


                    }



                    // da_class is a reused object. Any property not assigned on this path keeps
                    // whatever Set_Arz_Fields or an earlier call left in it.
                    da_class._ID_tbl_DA = ID_tbl_DA1;
                    // The payer ID text must parse as a long. A blank box throws into the catch
                    // block before the header insert.
                    da_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    da_class._Typ_DA = Typ_DA_Str;
                    da_class._Code_HsMt_S2_DA = txtCode_Moein.Text;
                    da_class._Type_Tafsir_In_Sayer = txtType_Tafsir_In_Sayer.Text;
                    // For every type except Typ_DA_Sarfasl the detail-type text is cleared, so it
                    // is stored only for other-account receipts.
                    if (Typ_DA_Str != "Typ_DA_Sarfasl")
                        da_class._Type_Tafsir_In_Sayer = "";
                    // The receipt date is stored exactly as typed. The creation date and time come
                    // from TDate_Create below.
                    da_class._Dt_DA = txtDate_DA.Text;
                    // TDate_Create holds the date and the time joined by '_'. Text without an
                    // underscore makes Create_Date[1] throw, and the catch block handles it.
                    string[] Create_Date = TDate_Create.Text.Split('_');
                    da_class._Dt_C_DA = Create_Date[0];
                    da_class._Tm_C_DA = Create_Date[1];
                    da_class._Dc_DA = txtDesc_DA.Text.Trim();
                    // The currency ID and rate are stored on every receipt, even when currency
                    // mode is off.
                    da_class._ID_tbl_Arz = Int32.Parse(txtID_tbl_Arz.Text.Trim());
                    // The rate text is parsed with commas removed. An empty rate box throws here,
                    // before the header insert, in both currency and plain mode.
                    da_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    // In currency mode, stored rial amounts are the foreign amount times the rate,
                    // rounded to a whole number. The foreign amount is kept in the matching _Az
                    // field. Example: 150.5 × 42,000 = 6,321,000. Cheque and card totals are
                    // stored as 0 in this mode.
                    if (chkArz.Checked)
                    {
                        // The cash-box fields are filled only when a cash box is selected and the
                        // cash amount is positive. Otherwise they are cleared, so a zero cash part
                        // leaves no cash-box link.
                        if (cmbSandog.SelectedValue != null && Convert.ToDouble(T_J_Mablag_to_S.Text.Trim().Replace(",", "")) > 0)
                        {
                            da_class._ID_tbl_Sandog = Int32.Parse(cmbSandog.SelectedValue.ToString());
                            // Example: a foreign cash amount of 200 at a rate of 41,750.4 gives
                            // _M_to_S = Math.Round(8,350,080) = 8,350,080, with _M_to_S_Az = 200.
                            da_class._M_to_S = Math.Round(J_Mablag_to_S * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            da_class._M_to_S_Az = J_Mablag_to_S;
                            // Deposit date, receipt number and description are copied as typed,
                            // with no format check here.
                            da_class._Dat_To_S = TDate_Daryaft_Be_Sandog.Text;
                            da_class._N_R_S = TN_R_S.Text;
                            da_class._DC_To_S = txtDC_To_Sandog.Text;
                        }
                        else
                        {
                            // Clearing these fields keeps a previous cash-box selection out of the
                            // stored row when there is no cash part.
                            da_class._ID_tbl_Sandog = 0;
                            da_class._M_to_S = 0;
                            da_class._Dat_To_S = "";
                            da_class._N_R_S = "";
                            da_class._DC_To_S = "";
                        }

                        // In currency mode the cheque and card totals are written as 0, even if
                        // those grids hold rows. Only cash, transfers, other accounts and the
                        // grand total get converted rial figures.
                        da_class._J_DA_Ch = 0;
                        da_class._J_DA_K = 0;
                        // Example: transfers totalling 300 at a rate of 42,000 store 12,600,000 in
                        // _J_DA_H and 300 in _J_DA_H_Az.
                        da_class._J_DA_H = Math.Round(J_DA_H * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        da_class._J_DA_H_Az = J_DA_H;
                        da_class._J_DA_Sayer = Math.Round(J_DA_Sayer * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        da_class._J_DA_Sayer_Az = J_DA_Sayer;
                        // The grand total is rounded once from the foreign total, not summed from
                        // the rounded parts. Example at rate 3: two parts of 0.5 each become 1.5,
                        // which Math.Round makes 2 each, a sum of 4, while the total 1 × 3 is
                        // stored as 3.
                        da_class._J_DA = Math.Round(J_DA * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        da_class._J_DA_Az = J_DA;
                    }
                    else
                    {
                        // Without currency, the amounts are stored exactly as entered.
                        if (cmbSandog.SelectedValue != null && Convert.ToDouble(T_J_Mablag_to_S.Text.Trim().Replace(",", "")) > 0)
                        {
                            da_class._ID_tbl_Sandog = Int32.Parse(cmbSandog.SelectedValue.ToString());
                            // Without currency, the cash amount is the J_Mablag_to_S total
                            // computed at the start of the method.
                            da_class._M_to_S = J_Mablag_to_S;
                            da_class._Dat_To_S = TDate_Daryaft_Be_Sandog.Text;
                            da_class._N_R_S = TN_R_S.Text;
                            da_class._DC_To_S = txtDC_To_Sandog.Text;
                        }
                        else
                        {
                            da_class._ID_tbl_Sandog = 0;
                            da_class._M_to_S = 0;
                            da_class._Dat_To_S = "";
                            da_class._N_R_S = "";
                            da_class._DC_To_S = "";
                        }

                        // Each part is a sum computed earlier in this method, so the header
                        // matches the grids as they stood when Save was pressed.
                        da_class._J_DA_Ch = J_DA_Chek;
                        da_class._J_DA_K = J_DA_K;
                        da_class._J_DA_H = J_DA_H;
                        da_class._J_DA_Sayer = J_DA_Sayer;
                        da_class._J_DA = J_DA;
                    }

                    // _ID_tbl_TarafHesab is assigned again with the same value parsed above.
                    da_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    // _Use_AvalD records the opening-balance option. The journal path and the edit
                    // path both branch on the same checkbox.
                    da_class._Use_AvalD = chkUse_AvalD.Checked;
                    // _C_B_frm records which screen opened this form. "BG_D" is the default when
                    // the form is opened directly. Each caller string maps to one fixed code, and
                    // any caller not listed keeps "BG_D".
                    da_class._C_B_frm = "BG_D";
                    if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Bargasht_AZ_Kharid")
                        da_class._C_B_frm = "D_F_B_Az_Kh";
                    else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Bargasht_AZ_Kharid")
                        da_class._C_B_frm = "D_V_F_B_Az_KH";
                    else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh")
                        da_class._C_B_frm = "D_F_F";
                    else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Forosh")
                        da_class._C_B_frm = "D_F_VM_F";
                    else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Zayeat")
                        da_class._C_B_frm = "D_F_Z";
                    else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh_Khedmat")
                        da_class._C_B_frm = "D_FF_KHed";
                    else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Karmand")
                        da_class._C_B_frm = "D_V_F_Karmand";
                    else if (Call_This_Page_For1 == "tbl_Vam_TarafHesab")
                        da_class._C_B_frm = "tbl_Vam_TarafHesab";

                    // The journal voucher link starts at 0. It is filled in by
                    // Update_ID_tbl_S1_Taransaction once the voucher exists.
                    da_class._ID_tbl_S1 = 0;
                    // A new receipt is always stored with _Trans_Frm_Old_DA set to false.
                    da_class._Trans_Frm_Old_DA = false;
                    // The creating user is the current user, from the first row of
                    // dtPermissionUser. The edit path takes _ID_tbl_Users from dt_Old_DA instead.
                    da_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The voucher header is inserted first, so the detail, cheque and journal rows
                    // below can reference ID_tbl_DA1.
                    if (!da_class.Insert_Taransaction())
                        throw new System.Exception();

                    // With opening-balance cheques, no new journal voucher is created. Each
                    // cheque's first history row is linked to the current ID_tbl_S1_Str, and the
                    // cheque is marked final and attached to this receipt.
                    if (chkUse_AvalD.Checked)
                    {
                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {
                            // top(1) with no ORDER BY returns one history row of the cheque, and
                            // the code assumes it exists: an empty result makes Rows[0] throw,
                            // which rolls back the save.
                            dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_Ch from tbl_V_Ch where ID_tbl_Daryaft_Chek=" + long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString()).ToString());

                            // Only this one history row gets the voucher link. ID_tbl_S1_Str is
                            // not assigned anywhere in this method before this point, so the value
                            // the form field already holds is written.
                            v_ch_class._ID_tbl_V_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_Ch"].ToString());
                            v_ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            if (!v_ch_class.Update_ID_tbl_S1_Taransaction())
                                throw new System.Exception();



                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString());
                            // The cheque is marked final before it is attached to the receipt.
                            // Both updates are in the same transaction, so a later failure undoes
                            // them together.
                            daryaft_Chek_class._Is_Final_Reg = true;
                            if (!daryaft_Chek_class.Update_Is_Final_Reg_Taransaction())
                                throw new System.Exception();

                            // Attaching the cheque to ID_tbl_DA1 takes it out of the pending set
                            // (ID_tbl_DA = 0) that the cash-box and bank branch above deletes.
                            daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA1;
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString());
                            if (!daryaft_Chek_class.Update_ID_tbl_DA_Taransaction())
                                throw new System.Exception();


                        }



                        // The audit log entry is written inside the same transaction, so it is
                        // kept only if the whole save commits.
                        log_class._Log_Description = "";
                        // The log text starts from an empty string, so nothing from an earlier
                        // entry remains, and each field goes on its own line with
                        // Environment.NewLine.
                        log_class._Log_Description += "*ثبت برگه دریافت*" + Environment.NewLine;
                        log_class._Log_Description += "شماره برگه : " + ID_tbl_DA1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب : " + cmbTarafHesab.Text + Environment.NewLine;
                        log_class._Log_Description += "شرح دریافت : " + txtDesc_DA.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += "جمع دریافت : " + T_J_DA.Text.Replace(",", "") + Environment.NewLine;

                        log_class._Form_Name = "فرم برگه دریافت";
                        if (!log_class.insert1())
                            throw new System.Exception();


                        // After the commit, the transaction is disposed and set to null. The catch
                        // block tests for null, so it never tries to roll back a transaction that
                        // has already been committed.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;

                        // The status label and the receipt number box show the new ID.
                        // txtID_tbl_S1 shows ID_tbl_S1_Str as it currently stands.
                        LState.Text = @" برگه دریافت به شماره " + ID_tbl_DA1.ToString() + @" ذخیره گردید.";
                        cmbID_tbl_DA.Text = ID_tbl_DA1.ToString();
                        txtID_tbl_S1.Text = ID_tbl_S1_Str.ToString();
                        // After a final save, the fields that define the receipt are locked. Later
                        // changes must go through the edit path.
                        cmbID_tbl_DA.Enabled = false;
                        cmbType_Daryaft.Enabled = false;
                        cmbTarafHesab.Enabled = false;
                        chkUse_AvalD.Enabled = false;
                        btnAdd_Daryaft_Chek.Enabled = false;
                        DGChek.Enabled = false;
                        btnAdd_Kartkhan.Enabled = false;
                        DGKartkhan.Enabled = false;
                        btnAdd_Havale.Enabled = false;
                        DGHavale.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;
                        btnSave.Enabled = false;
                        // is_Save_Final marks the receipt as saved for the rest of the form. The
                        // catch block sets it back to false when a save fails.
                        is_Save_Final = true;
                        btnSave.Enabled = false;
                        // After the lock, only the view button is enabled.
                        btnView.Enabled = true;
                        // Load_dt runs after the commit, outside the transaction.
                        Load_dt();
                        Cursor = Cursors.Default;

                    }


                    // This is a separate if, not an else. After the opening-balance branch
                    // commits, the checkbox is still checked, so this block is skipped and the
                    // method falls through to its end.
                    if (!chkUse_AvalD.Checked)
                    {

                        // The visible voucher number is MAX(Number_S1) + 1 for this fiscal year,
                        // or 2 when the year has no vouchers yet. The loop repeats until the
                        // number is not in use.
                        Int64 Number_S1 = 0;
                        // z is the loop flag: 1 tries another number, and 0 stops.
                        Int64 z = 1;
                        while (z == 1)
                        {
                            // MAX over an empty set returns one row holding NULL, whose ToString
                            // is empty. The check below sends that case to the default number.
                            dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                            // Example: a MAX of 1,204 gives Number_S1 1,205, and a year with no
                            // vouchers gives 2.
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                Number_S1 = Int64.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                            else
                                Number_S1 = 2;

                            // The chosen number, including the default of 2, is checked against
                            // this fiscal year before it is used.
                            dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                            if (dtSearch.Rows.Count > 0)
                            {
                                z = 1;
                            }
                            else
                                z = 0;
                        }


                        // The internal voucher ID comes from the per-fiscal-year sequence
                        // Seq_ID_tbl_S1_<ID>, using the same draw-and-skip rule as the receipt ID.
                        z = 1;
                        // Voucher IDs come from their own sequence, separate from receipt IDs. The
                        // draw-and-skip rule is the same.
                        while (z == 1)
                        {
                            string s = @"Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();

                            dtSearch = s1_class.select_Taransaction(@"SELECT NEXT VALUE FOR " + s + " AS Last_ID_tbl_S1");

                            if (dtSearch.Rows.Count > 0)
                            {
                                // The ID is drawn before the voucher insert, so the header, every
                                // journal line, the cheque history links and the receipt link can
                                // all use ID_tbl_S1_Str.
                                ID_tbl_S1_Str = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                                dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_Str.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                                if (dtSearch.Rows.Count > 0)
                                {
                                    z = 1;
                                    ID_tbl_S1_Str = 0;
                                    continue;
                                }
                                else
                                {
                                    z = 0;
                                }

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف",
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }


                        }

                        // The journal voucher gets a default description built from the receipt
                        // number and date. A non-empty receipt description replaces it.
                        s1_class._Number_S1 = Number_S1;
                        s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        s1_class._Date_S1 = txtDate_DA.Text;
                        // The voucher date is the receipt date typed by the user. Only the time of
                        // day comes from the clock.
                        s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._Desc_S1 = "برگه دریافت به شماره " + ID_tbl_DA1.ToString() + "-و به تاریخ " + txtDate_DA.Text;
                        if (txtDesc_DA.Text.Trim() != "")
                            s1_class._Desc_S1 = txtDesc_DA.Text.Trim();

                        // The journal voucher is recorded as coming from other systems, with a
                        // provisional status.
                        s1_class._Type_ES1 = "Sayer";
                        s1_class._Type_S1 = "سایر سیستم ها";
                        s1_class._Vazyat_S1 = "موقت";

                        // The voucher total equals the receipt total, converted to rials in
                        // currency mode, so it matches the sum of the debit lines written below.
                        s1_class._J_S1 = J_DA;
                        if (chkArz.Checked)
                            s1_class._J_S1 = Math.Round(J_DA * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));

                        // TDate_Create is split again, so the voucher's creation stamp uses the
                        // same date and time as the receipt header. Text without '_' throws here
                        // as well.
                        Create_Date = TDate_Create.Text.Split('_');
                        s1_class._Date_C_S1 = Create_Date[0];
                        s1_class._Time_C_S1 = Create_Date[1];

                        // The voucher owner is the current user.
                        s1_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // The voucher header is inserted before any journal line, because every
                        // line below carries its ID.
                        if (!s1_class.Insert_Taransaction())
                            throw new System.Exception();

                        // The receipt is linked to the new voucher before any journal lines are
                        // written, so every line's voucher ID matches the receipt's.
                        da_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        da_class._ID_tbl_DA = ID_tbl_DA1;
                        if (!da_class.Update_ID_tbl_S1_Taransaction())
                            throw new System.Exception();

                        //ذخیره فایل پیوست
                        int Cnt_O = 0;
                        // Attachments staged in GlobalVars.dtPeyvast are stored against the
                        // receipt (Typ_Tbl "tbl_DA"), not against the journal voucher. Nothing is
                        // written when the table is null.
                        if (GlobalVars.dtPeyvast != null)
                        {
                            // Cnt_O is read once, so the number of attachments written is fixed
                            // before the first insert.
                            Cnt_O = GlobalVars.dtPeyvast.Rows.Count;
                            for (int l = 0; l < Cnt_O; l++)
                            {
                                files_S1_class._Desc_Files_S1 = GlobalVars.dtPeyvast.Rows[l]["Desc_Files_S1"].ToString();
                                files_S1_class._Extention_Files_S1 = GlobalVars.dtPeyvast.Rows[l]["Extention_Files_S1"].ToString();
                                // The cast requires each staged attachment row to hold a byte
                                // array. A DBNull value throws and rolls back the save.
                                files_S1_class._Byte_Files_S1 = (Byte[])GlobalVars.dtPeyvast.Rows[l]["Byte_Files_S1"];
                                // _ID_tbl and _Typ_Tbl together name the owning record, here the
                                // receipt with ID ID_tbl_DA1.
                                files_S1_class._ID_tbl = ID_tbl_DA1;
                                files_S1_class._Typ_Tbl = "tbl_DA";

                                if (!files_S1_class.insert_Taransaction())
                                    throw new System.Exception();
                            }
                        }



                        // Each cheque gets two journal lines: a debit to the account it was booked
                        // to, and a credit to the payer. Both lines are built from the cheque's
                        // first history row (j == 0).
                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {

                            // This is the same single-row history lookup as in the opening-balance
                            // path. An empty result makes Rows[0] throw and rolls back the whole
                            // save.
                            dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_Ch from tbl_V_Ch where ID_tbl_Daryaft_Chek=" + long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString()).ToString());

                            v_ch_class._ID_tbl_V_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_Ch"].ToString());
                            v_ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            if (!v_ch_class.Update_ID_tbl_S1_Taransaction())
                                throw new System.Exception();





                            // The cheque is marked final before its journal lines are written. A
                            // later failure rolls this back along with the rest.
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString());
                            daryaft_Chek_class._Is_Final_Reg = true;
                            if (!daryaft_Chek_class.Update_Is_Final_Reg_Taransaction())
                                throw new System.Exception();

                            // This block runs only when chkUse_AvalD is unchecked, so the loop
                            // marks every history row of the cheque as not from opening balance.
                            for (int j = 0; j < dtV_ch[i].Rows.Count; j++)
                            {

                                if (chkUse_AvalD.Checked)
                                {
                                    v_ch_class._ID_tbl_V_Ch = long.Parse(dtV_ch[i].Rows[j]["ID_tbl_V_Ch"].ToString());
                                    v_ch_class._Use_AvalD_V_Ch = true;
                                    if (!v_ch_class.Update_Use_AvalD_V_Ch_Taransaction())
                                        throw new System.Exception();

                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                }
                                else if (!chkUse_AvalD.Checked)
                                {
                                    v_ch_class._ID_tbl_V_Ch = long.Parse(dtV_ch[i].Rows[j]["ID_tbl_V_Ch"].ToString());
                                    v_ch_class._Use_AvalD_V_Ch = false;
                                    if (!v_ch_class.Update_Use_AvalD_V_Ch_Taransaction())
                                        throw new System.Exception();

                                    // dtV_ch was read before these updates. The Use_AvalD_V_Ch
                                    // checks below therefore still see each row's earlier value,
                                    // not the false just written.
                                    s2_class._Trans_Frm_Old_V_Ch = false;
                                }

                                // Journal lines are written only for the first history row. The
                                // later history rows are used only for the flag update above.
                                if (j == 0)
                                {

                                    // The line description depends on the cheque's account code.
                                    // s2_class is reused across lines, so when the code matches
                                    // none of the three, _Desc_S2 keeps whatever the previous
                                    // insert set.
                                    if (dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110302001")
                                        s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق به شماره چک " + DGChek["Shomare_Chek", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_Chek", i].Value.ToString();
                                    if (dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110701001")
                                        s2_class._Desc_S2 = " بابت در جریان وصول شدن چک به شماره " + DGChek["Shomare_Chek", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_Chek", i].Value.ToString();
                                    if (dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "710101001")
                                        s2_class._Desc_S2 = " بابت دریافت چک تضمین به شماره " + DGChek["Shomare_Chek", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_Chek", i].Value.ToString();

                                    // The account row is looked up by the cheque's detail code, to
                                    // get the subsidiary account name and the tbl_Sarfasl ID. The
                                    // lookup must return a row, or Rows[0] throws.
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmDaryaft");
                                    // The detail name comes from the history query's join to
                                    // tbl_Sarfasl. Only the subsidiary name and the tbl_Sarfasl ID
                                    // come from the lookup above.
                                    s2_class._Name_Hst_S2 = dtV_ch[i].Rows[j]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_Hst_S2 = dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                    s2_class._Code_HsMt_S2 = dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                    // The group and general codes are the first 4 and 2 characters
                                    // of the subsidiary code. Example: "110302" gives "1103" and
                                    // "11". A code shorter than 4 characters makes Substring
                                    // throw.
                                    s2_class._Code_HsKt_S2 = dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);

                                    // The debit line points at the tbl_Sarfasl row returned by the
                                    // lookup.
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                                    // The cheque line is always debited in the grid amount, with
                                    // no currency conversion.
                                    s2_class._Bedehkar_S2 = Convert.ToDouble(DGChek["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                    // Every line written by this form carries the same form label,
                                    // the table name tbl_DA and the receipt ID. The edit path uses
                                    // Created_By_Tb_N_S2 = tbl_DA to find and delete exactly these
                                    // lines before rebuilding them.
                                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;

                                    // A history row flagged as opening balance keeps the
                                    // old-transfer flag only when the fiscal year has no opening
                                    // voucher (Type_ES1 = 'Eftetahye').
                                    if (Convert.ToBoolean(dtV_ch[i].Rows[j]["Use_AvalD_V_Ch"].ToString()))
                                    {
                                        // The lookup asks for this fiscal year's opening voucher.
                                        // An empty result sets the flag to true. A year that has
                                        // one leaves the flag as the history-row loop set it.
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                        }

                                    }

                                    // Set_Arz_Fields resets the currency fields before the insert,
                                    // so no currency values are left over from a previous line.
                                    s2_class.Set_Arz_Fields();
                                    if (!s2_class.Insert_Taransaction())
                                        throw new System.Exception();


                                    // The credit side goes to the payer. The subsidiary account
                                    // name is looked up by txtCode_Moein, with quotes doubled for
                                    // the SQL literal.
                                    dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + @"'");

                                    // The credit line reuses s2_class and overwrites the account
                                    // fields of the debit just inserted. _Desc_S2 is not
                                    // reassigned, so the credit keeps the cheque description
                                    // chosen above.
                                    s2_class._Name_Hst_S2 = cmbTarafHesab.Text;
                                    s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text;
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                                    // This is the same 4- and 2-character split as on the debit
                                    // line, applied to the payer's subsidiary code in
                                    // txtCode_Moein.
                                    s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);

                                    // The payer ID is the default target. The Typ_DA_Sarfasl
                                    // branch below may replace it.
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);


                                    // For a receipt from other accounts, the subsidiary account is
                                    // used unless a detail account is also given. The detail check
                                    // comes second, so when both codes are present the detail
                                    // account wins.
                                    if (Typ_DA_Str == "Typ_DA_Sarfasl")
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
                                            s2_class._Name_Hst_S2 = cmbTarafHesab.Text.Trim();
                                            s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                            s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                        }


                                    }
                                    else if (Typ_DA_Str == "Typ_DA_Sandog")
                                    {
                                        // For cash-box, bank and petty-cash receipts, only the
                                        // target table name changes. The row ID stays the payer ID
                                        // set above.
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                    }
                                    else if (Typ_DA_Str == "Typ_DA_Hesab")
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                    }
                                    else if (Typ_DA_Str == "Typ_DA_TAN_Riy")
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                    }
                                    else
                                    {
                                        // Any other type, such as a plain counterparty receipt,
                                        // points the line at tbl_TarafHesab.
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    }
                                    // The credit equals the cheque's debit, so each cheque's pair
                                    // of lines balances on its own.
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = Convert.ToDouble(DGChek["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;

                                    // The opening-voucher check is repeated for the credit line.
                                    // Here too it can only set the flag, never clear it.
                                    if (Convert.ToBoolean(dtV_ch[i].Rows[j]["Use_AvalD_V_Ch"].ToString()))
                                    {
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                        }

                                    }

                                    s2_class.Set_Arz_Fields();
                                    if (!s2_class.Insert_Taransaction())
                                        throw new System.Exception();

                                }


                            }
                            // The cheque is attached to the receipt after its journal lines are
                            // written. This runs even when the cheque has no history rows.
                            daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA1;
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString());
                            if (!daryaft_Chek_class.Update_ID_tbl_DA_Taransaction())
                                throw new System.Exception();

                        }

                        //جهت رسید و پرداخت صندوق
                        if (Double.Parse(T_Mablag_to_S.Text.Trim().Replace(",", "")) > 0 && cmbSandog.SelectedValue != null)
                        {
                            // Select2 returns the cash box's name and account codes for this
                            // fiscal year. Rows[0] below requires that a row exists.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sandog", "Select2", Int32.Parse(cmbSandog.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");

                            // The cash-box date is split on '/'. The check below reads three
                            // parts, so a date with fewer than two slashes throws.
                            string[] DateD = TDate_Daryaft_Be_Sandog.Text.Trim().Split('/');

                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                            // The subsidiary code is the cash box's Moein code, and the group and
                            // general codes are its first 4 and 2 characters.
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 2);

                            // The subsidiary account name is looked up by the first 6 characters
                            // of the cash box's detail code.
                            dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(0, 6).Replace("'", "''") + @"'");

                            // dtSearch now holds the tbl_Sarfasl lookup, so only the account name
                            // is read from it here.
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(cmbSandog.SelectedValue.ToString());

                            // Example: receipt 1045 gets a default description naming 1045. A
                            // cash-box description replaces it, and a receipt description replaces
                            // both.
                            s2_class._Desc_S2 = @" واریز به صندوق طی شماره دریافت " + ID_tbl_DA1.ToString();
                            string Desc_Pardaght_S = "";
                            if (txtDC_To_Sandog.Text.Trim() != "")
                                Desc_Pardaght_S = txtDC_To_Sandog.Text.Trim();

                            // The cash-box date is appended to the description only when the date
                            // has all three parts and a cash-box description exists.
                            if (DateD[0] != "" && DateD[1] != "" && DateD[2] != "" && Desc_Pardaght_S != "")
                                Desc_Pardaght_S = Desc_Pardaght_S + " در تاریخ " + TDate_Daryaft_Be_Sandog.Text;

                            if (Desc_Pardaght_S != "")
                                s2_class._Desc_S2 = Desc_Pardaght_S;

                            // The receipt description takes priority over every line-level
                            // description, and the same rule holds for every line type below.
                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                            // Set_Arz_Fields runs before the amounts are set, so the currency
                            // fields assigned in the branch below stay as written.
                            s2_class.Set_Arz_Fields();

                            // In currency mode, the debit is the foreign amount times the rate,
                            // rounded. The foreign amount is stored as both the line amount and
                            // the base amount, and _Tmbg is set to 1.
                            if (chkArz.Checked)
                            {
                                // Example: 200 at a rate of 42,000 gives a debit of 8,400,000.
                                s2_class._Bedehkar_S2 = Math.Round(Double.Parse(T_J_Mablag_to_S.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = Double.Parse(T_J_Mablag_to_S.Text.Trim().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = Double.Parse(T_J_Mablag_to_S.Text.Trim().Replace(",", ""));
                                // _Mbg_Arz_Riyal holds the rate itself, not a converted amount.
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                // Without currency, the debit is the cash text box as typed, with
                                // no rounding.
                                s2_class._Bedehkar_S2 = Convert.ToDouble(T_J_Mablag_to_S.Text.Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                            }


                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();


                        }

                        // Each card-reader row is stored in the detail table and also becomes a
                        // debit line to its bank account. The account lookup must return a row.
                        for (int i = 0; i < DGKartkhan.Rows.Count; i++)
                        {
                            // The bank account row is fetched with the form's where filter. The
                            // journal line below reads its number and codes from Rows[0], so the
                            // lookup must return a row.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", Int32.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, where, "tbl_Hesab_Class");

                            // The card row is inserted before its journal line, and both point at
                            // ID_tbl_DA1.
                            da_k_class._Dat_DA_K = DGKartkhan["Dat_DA_K_DGKartkhan", i].Value.ToString();
                            da_k_class._ID_tbl_Hesab = Int32.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", i].Value.ToString());
                            // The stored card amount is the grid value with no rate applied, even
                            // in currency mode.
                            da_k_class._Mablag_DA_K = double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", i].Value.ToString().Trim().Replace(",", ""));

                            da_k_class._DC_DA_K = DGKartkhan["DC_DA_K_DGKartkhan", i].Value.ToString();
                            // Tracking and transaction numbers are copied as text.
                            da_k_class._Peygiry_Nu = DGKartkhan["Peygiry_Nu", i].Value.ToString();
                            da_k_class._Traction_Nu = DGKartkhan["Traction_Nu", i].Value.ToString();

                            da_k_class._ID_tbl_DA = ID_tbl_DA1;
                            if (!da_k_class.Insert_Taransaction())
                                throw new System.Exception();


                            // The account number serves as the line's detail name.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", i].Value.ToString());

                            // Example: port 3 on receipt 1045 gives a default naming both. A row
                            // description replaces it, and the receipt description replaces both.
                            s2_class._Desc_S2 = @" واریز به حساب بانکی از طریق کارتخوان با شماره پورت " + DGKartkhan["PortHesab_DGKartkhan", i].Value.ToString() + @" طی شماره دریافت " + ID_tbl_DA1.ToString();
                            if (DGKartkhan["DC_DA_K_DGKartkhan", i].Value.ToString().Trim() != "")
                                s2_class._Desc_S2 = DGKartkhan["DC_DA_K_DGKartkhan", i].Value.ToString();

                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                            s2_class.Set_Arz_Fields();
                            // The card-reader debit is taken from the grid amount, with no
                            // currency branch.
                            s2_class._Bedehkar_S2 = Double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();
                        }

                        // Each bank-transfer row is stored and becomes a debit line. In currency
                        // mode both the stored amount and the line amount are converted with the
                        // rate.
                        for (int i = 0; i < DGHavale.Rows.Count; i++)
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", Int32.Parse(DGHavale["ID_tbl_Hesab_DGHavale", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, where, "tbl_Hesab_Class");

                            // Transfer number and date are copied as text.
                            da_h_class._N_H = DGHavale["NumberHavale_DGHavale", i].Value.ToString();
                            da_h_class._Date_H = DGHavale["DateHavale_DGHavale", i].Value.ToString();
                            da_h_class._Mablag_DA_H = double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", ""));
                            // _Mablag_DA_H_Az is reset to 0, so a foreign amount from the previous
                            // row does not carry over when currency mode is off.
                            da_h_class._Mablag_DA_H_Az = 0;
                            if (chkArz.Checked)
                            {
                                // Example: 1,500 at a rate of 41,000 stores 61,500,000, with 1,500
                                // in _Mablag_DA_H_Az.
                                da_h_class._Mablag_DA_H = Math.Round(double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                da_h_class._Mablag_DA_H_Az = Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", ""));
                            }

                            da_h_class._ID_tbl_Hesab = Int32.Parse(DGHavale["ID_tbl_Hesab_DGHavale", i].Value.ToString());
                            da_h_class._DC_DA_H = DGHavale["DC_DA_H_DGHavale", i].Value.ToString();

                            da_h_class._ID_tbl_DA = ID_tbl_DA1;
                            if (!da_h_class.Insert_Taransaction())
                                throw new System.Exception();


                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHavale["ID_tbl_Hesab_DGHavale", i].Value.ToString());

                            // The default description names the transfer number and the receipt.
                            // The row description and then the receipt description override it.
                            s2_class._Desc_S2 = @" واریز به حساب بانکی طی شماره حواله " + DGHavale["NumberHavale_DGHavale", i].Value.ToString() + @" طی شماره دریافت " + ID_tbl_DA1.ToString();

                            if (DGHavale["DC_DA_H_DGHavale", i].Value.ToString().Trim() != "")
                                s2_class._Desc_S2 = DGHavale["DC_DA_H_DGHavale", i].Value.ToString();

                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();


                            s2_class.Set_Arz_Fields();

                            if (chkArz.Checked)
                            {
                                s2_class._Bedehkar_S2 = Math.Round(Double.Parse(DGHavale["Mablag_DA_H_DGHavale",
                                                                         i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = Convert.ToDouble(
                                                                        DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Replace(",", "")
                                                                        );
                                s2_class._Bestankar_S2 = 0;
                            }


                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();

                        }

                        // Each other-accounts row is stored and debited. Tafsir_Pazir decides the
                        // target: when the account takes no detail, the line points at the
                        // tbl_Sarfasl row itself; otherwise it points at the detail account chosen
                        // in the grid.
                        for (int i = 0; i < dgS.Rows.Count; i++)
                        {


                            // The account codes are copied from the grid before the lookup decides
                            // the target table.
                            da_Sayer_class._Code_HsMt_S2_DA_Sayer = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString();
                            da_Sayer_class._Code_Hst_S2_DA_Sayer = dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString();

                            // The lookup must return a row for the grid's subsidiary code, or
                            // Rows[0] throws. The same dtSearch result is read again below when
                            // the journal line is built, so no other query may run between the two
                            // uses.
                            dtSearch = s1_class.select_Taransaction(@"select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + @"'");

                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                da_Sayer_class._Name_tbl_Self_Hesab_S2_DA_Sayer = "tbl_Sarfasl";
                                da_Sayer_class._ID_tbl_Self_Hesab_S2_DA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                // When the account takes a detail, the grid row supplies the
                                // detail table name and ID.
                                da_Sayer_class._Name_tbl_Self_Hesab_S2_DA_Sayer = dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim();
                                da_Sayer_class._ID_tbl_Self_Hesab_S2_DA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim());
                            }

                            da_Sayer_class._Desc_S2_DA_Sayer = dgS["Desc_S2_DA_Sayer", i].Value.ToString();
                            da_Sayer_class._Mblg_S2_DA_Sayer = Convert.ToDouble(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                            // The foreign amount is reset to 0 for every row, so a value from the
                            // previous row does not remain.
                            da_Sayer_class._Mblg_S2_DA_Sayer_Az = 0;

                            if (chkArz.Checked)
                            {
                                // Example: 250 at a rate of 42,000 stores 10,500,000, with 250 in
                                // _Mblg_S2_DA_Sayer_Az.
                                da_Sayer_class._Mblg_S2_DA_Sayer = Math.Round(Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Trim().Replace(",", "")) * Double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                da_Sayer_class._Mblg_S2_DA_Sayer_Az = Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Trim().Replace(",", ""));
                            }

                            da_Sayer_class._ID_tbl_DA = ID_tbl_DA1;
                            if (!da_Sayer_class.Insert_Taransaction())
                                throw new System.Exception();


                            // The codes and names come from the grid columns. The lookup result
                            // only decides whether the detail fields are kept.
                            s2_class._Code_Hst_S2 = dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString();
                            s2_class._Name_Hst_S2 = dgS["Name_Hesab_Sarfasl", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dgS["Name_Hesab_Sarfasl_Moein", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Substring(0, 2);


                            // When the account takes no detail, the detail code and name are
                            // cleared so the line carries the subsidiary account only.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString());
                            }

                            // The default description names the receipt. The row description and
                            // then the receipt description replace it.
                            s2_class._Desc_S2 = @" دریافت از قسمت سایر طی شماره دریافت " + ID_tbl_DA1.ToString();
                            if (dgS["Desc_S2_DA_Sayer", i].Value.ToString().Trim() != "")
                                s2_class._Desc_S2 = dgS["Desc_S2_DA_Sayer", i].Value.ToString();

                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                            s2_class.Set_Arz_Fields();

                            if (chkArz.Checked)
                            {
                                s2_class._Bedehkar_S2 = Math.Round(Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = Convert.ToDouble(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                            }

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();

                        }

                        // One credit line to the payer balances every non-cheque debit, because
                        // each cheque already has its own credit line. Example: a total of
                        // 10,000,000 with 4,000,000 in cheques gives a credit of 6,000,000. No
                        // line is written when there are only cheques.
                        if (J_DA - J_DA_Chek > 0)
                        {

                            // Only the subsidiary name is read here, while the cheque credit
                            // lookup also reads the ID.
                            dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + @"'");

                            s2_class._Name_Hst_S2 = cmbTarafHesab.Text.Trim();
                            s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                            s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                            s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);

                            // As on the cheque credit line, the payer ID is the default target.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);

                            if (Typ_DA_Str == "Typ_DA_Sarfasl")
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
                                    s2_class._Name_Hst_S2 = cmbTarafHesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                    s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                }

                                // Descriptions depend on the receipt type. A non-empty receipt
                                // description overrides them below.
                                s2_class._Desc_S2 = @"دریافت از سایر طی شماره دریافت " + ID_tbl_DA1.ToString();

                            }
                            else if (Typ_DA_Str == "Typ_DA_Sandog")
                            {

                                // Cash-box receipts target tbl_Sandog, with the payer ID as the
                                // row ID.
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                s2_class._Desc_S2 = @"دریافت از صندوق طی شماره دریافت " + ID_tbl_DA1.ToString();
                            }
                            else if (Typ_DA_Str == "Typ_DA_Hesab")
                            {

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                s2_class._Desc_S2 = @"دریافت از حساب بانکی طی شماره دریافت " + ID_tbl_DA1.ToString();
                            }
                            else if (Typ_DA_Str == "Typ_DA_TAN_Riy")
                            {

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                s2_class._Desc_S2 = @"دریافت از تنخواه گردان ریالی طی شماره دریافت " + ID_tbl_DA1.ToString();
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._Desc_S2 = @"دریافت از طرف حساب طی شماره دریافت " + ID_tbl_DA1.ToString();
                            }

                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                            s2_class.Set_Arz_Fields();
                            if (chkArz.Checked)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // In currency mode the balancing credit is rounded separately from
                                // each debit. With fractional foreign amounts, the credit can
                                // differ from the sum of the debits by a rounding unit.
                                s2_class._Bestankar_S2 = Math.Round((J_DA - J_DA_Chek) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._ID_tbl_Arz1 = Int32.Parse(txtID_tbl_Arz.Text);
                                // The foreign figure for the credit is the unrounded difference.
                                // Example: 300.5 at 42,000 gives a credit of 12,621,000, with
                                // 300.5 kept here.
                                s2_class._Mbg_Arz1 = (J_DA - J_DA_Chek);
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = (J_DA - J_DA_Chek);
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // Without currency, the credit is the plain difference, with no
                                // rounding.
                                s2_class._Bestankar_S2 = J_DA - J_DA_Chek;
                            }

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();

                        }

                        // When opened from an invoice, the receipt is linked to it and the
                        // invoice's remaining balance drops by the receipt total. Example:
                        // BAG_Factor 8,000,000 − J_DA 3,000,000 = 5,000,000.
                        if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Bargasht_AZ_Kharid")
                        {
                            // The return invoice is linked first, then its balance is updated,
                            // then its last-update stamp is written. Each call uses
                            // ID_tbl_Called_This_Page1 as the key.
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_DA = ID_tbl_DA1;
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_Called_This_Page1;
                            if (!factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_DA_Taransaction())
                                throw new System.Exception();

                            // The new balance is BAG_Factor minus the full receipt total. A
                            // receipt larger than the balance gives a negative figure, which is
                            // written as is.
                            factor_Bargasht_AZ_Kharid_class._BAG_BB = BAG_Factor - J_DA;
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_Called_This_Page1;
                            if (!factor_Bargasht_AZ_Kharid_class.Update_BAG_BB_Taransaction())
                                throw new System.Exception();

                            factor_Bargasht_AZ_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_Called_This_Page1;
                            if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction())
                                throw new System.Exception();

                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Bargasht_AZ_Kharid")
                        {

                            // For an instalment, the G2 row is linked to this receipt. The parent
                            // G1 row and the invoice that created it, found through
                            // Created_By_Tb_I_G1, get a new last-update time, but no balance
                            // changes.
                            gest2_class._ID_tbl_D_P_A = ID_tbl_DA1;
                            gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page1;
                            if (!gest2_class.Update_ID_tbl_D_P_A_Taransaction())
                                throw new System.Exception();

                            // One query returns both the parent G1 ID and the invoice ID that
                            // created it. Rows[0] requires the G2 row to exist.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString());

                            // The G1 row is stamped before the invoice, and both take their IDs
                            // from the same query result.
                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (!gest1_class.Update_LastUp_Taransaction())
                                throw new System.Exception();


                            factor_Bargasht_AZ_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            // Created_By_Tb_I_G1 is used as the return invoice key.
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                            if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction())
                                throw new System.Exception();


                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh")
                        {

                            // Sales invoice: linked, its BG_F balance reduced by J_DA, then
                            // stamped. Example: BAG_Factor 12,000,000 − J_DA 5,000,000 =
                            // 7,000,000.
                            factor_Forosh_class._ID_tbl_FF = ID_tbl_Called_This_Page1;
                            factor_Forosh_class._ID_tbl_DA = ID_tbl_DA1;
                            if (!factor_Forosh_class.Update_ID_tbl_DA_Taransaction())
                                throw new System.Exception();

                            factor_Forosh_class._BG_F = BAG_Factor - J_DA;
                            factor_Forosh_class._ID_tbl_FF = ID_tbl_Called_This_Page1;
                            if (!factor_Forosh_class.Update_BG_F_Taransaction())
                                throw new System.Exception();

                            factor_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Forosh_class._ID_tbl_FF = ID_tbl_Called_This_Page1;
                            if (!factor_Forosh_class.Update_LastUp_Taransaction())
                                throw new System.Exception();
                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Forosh")
                        {

                            // Sales instalments follow the same steps as return-invoice
                            // instalments, ending with the sales invoice stamp.
                            gest2_class._ID_tbl_D_P_A = ID_tbl_DA1;
                            gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page1;
                            if (!gest2_class.Update_ID_tbl_D_P_A_Taransaction())
                                throw new System.Exception();

                            dtSearch = s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString());

                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (!gest1_class.Update_LastUp_Taransaction())
                                throw new System.Exception();


                            factor_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Forosh_class._ID_tbl_FF = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                            if (!factor_Forosh_class.Update_LastUp_Taransaction())
                                throw new System.Exception();


                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Zayeat")
                        {

                            // Waste invoice: the same three steps, with the balance written to
                            // _BG_Z.
                            factor_Zayeat_class._ID_tbl_DA = ID_tbl_DA1;
                            factor_Zayeat_class._ID_tbl_Z = ID_tbl_Called_This_Page1;
                            if (!factor_Zayeat_class.Update_ID_tbl_DA_Taransaction())
                                throw new System.Exception();

                            factor_Zayeat_class._BG_Z = BAG_Factor - J_DA;
                            factor_Zayeat_class._ID_tbl_Z = ID_tbl_Called_This_Page1;
                            if (!factor_Zayeat_class.Update_BG_Z_Taransaction())
                                throw new System.Exception();

                            factor_Zayeat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Zayeat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Zayeat_class._ID_tbl_Z = ID_tbl_Called_This_Page1;
                            if (!factor_Zayeat_class.Update_LastUp_Taransaction())
                                throw new System.Exception();
                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh_Khedmat")
                        {

                            // Service invoice: the same three steps, with the balance written to
                            // _BG_FF_KHed.
                            factor_Forosh_Khedmat_class._ID_tbl_DA = ID_tbl_DA1;
                            factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_Called_This_Page1;
                            if (!factor_Forosh_Khedmat_class.Update_ID_tbl_DA_Taransaction())
                                throw new System.Exception();

                            factor_Forosh_Khedmat_class._BG_FF_KHed = BAG_Factor - J_DA;
                            factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_Called_This_Page1;
                            if (!factor_Forosh_Khedmat_class.Update_BG_FF_KHed_Taransaction())
                                throw new System.Exception();

                            factor_Forosh_Khedmat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Forosh_Khedmat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_Called_This_Page1;
                            if (!factor_Forosh_Khedmat_class.Update_LastUp_Taransaction())
                                throw new System.Exception();
                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Karmand" || Call_This_Page_For1 == "tbl_Vam_TarafHesab")
                        {

                            // Staff-loan and counterparty-loan callers share this branch. The
                            // query reads only ID_tbl_G1, so only the parent G1 row is stamped.
                            gest2_class._ID_tbl_D_P_A = ID_tbl_DA1;
                            gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page1;
                            if (!gest2_class.Update_ID_tbl_D_P_A_Taransaction())
                                throw new System.Exception();

                            dtSearch = s1_class.select_Taransaction(@"select ID_tbl_G1 from tbl_G2 where ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString()); ;

                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (!gest1_class.Update_LastUp_Taransaction())
                                throw new System.Exception();

                        }


                        // Unlike the opening-balance path, this log entry sets the user ID
                        // explicitly before the insert.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*ثبت برگه دریافت*" + Environment.NewLine;
                        log_class._Log_Description += "شماره برگه  : " + ID_tbl_DA1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب  : " + cmbTarafHesab.Text + Environment.NewLine;
                        log_class._Log_Description += "شرح دریافت  : " + txtDesc_DA.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += "جمع دریافت  : " + T_J_DA.Text.Replace(",", "") + Environment.NewLine;

                        log_class._Form_Name = "فرم برگه دریافت";
                        log_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        if (!log_class.insert1())
                            throw new System.Exception();


                        // This commit covers the whole save. Everything after it, including the
                        // notifications, runs outside the transaction.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;

                        LState.Text = @" برگه دریافت به شماره " + ID_tbl_DA1.ToString() + @" ذخیره گردید.";
                        cmbID_tbl_DA.Text = ID_tbl_DA1.ToString();
                        cmbID_tbl_DA.Enabled = false;
                        cmbType_Daryaft.Enabled = false;
                        cmbTarafHesab.Enabled = false;
                        chkUse_AvalD.Enabled = false;
                        btnAdd_Daryaft_Chek.Enabled = false;
                        DGChek.Enabled = false;
                        btnAdd_Kartkhan.Enabled = false;
                        DGKartkhan.Enabled = false;
                        btnAdd_Havale.Enabled = false;
                        DGHavale.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;
                        btnSave.Enabled = false;
                        is_Save_Final = true;
                        btnSave.Enabled = false;
                        btnView.Enabled = true;
                        // Load_dt runs after the commit and before the notifications.
                        Load_dt();





                        #region "SmWork"
                        //SmWork
                        if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                            SmsBoss_Click(null, null);

                        // Each notification flag is read from the first settings row. An empty
                        // value counts as off, and a true value calls the matching handler with a
                        // null sender and null arguments.
                        if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                            EmailBoss_Click(null, null);



                        // An exception from a handler reaches the catch block after the commit.
                        // objTrans is already null there, so nothing is rolled back.
                        if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"])
                            SmsCustomer_Click(null, null);

                        if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"])
                            EmailCustomer_Click(null, null);

                        #endregion

                        Cursor = Cursors.Default;
                        // The cursor is already reset, and returning here ends the new-receipt
                        // path.
                        return;


                    }
                }
                else if (ID_tbl_DA1 != 0)
                {


                    // Editing needs two checks to pass, for cash-box balance and for the bank
                    // account balance and type of the card and transfer rows. Either failure
                    // returns before any change.
                    if (!Check_Mnd_Sandog_When_Editing())
                    {
                        Cursor = Cursors.Default;
                        return;

                    }


                    if (!Check_Mnd_And_Type_Mnd_Hesab_Kartkhan_Havale_BeforUpdate())
                    {
                        Cursor = Cursors.Default;
                        return;

                    }

                    // Before the journal lines are rebuilt, only the lines this receipt created
                    // (Created_By_Tb_N_S2 = "tbl_DA") are deleted. Lines from other sources on the
                    // same voucher stay. With opening-balance cheques, the lines are not touched.
                    if (!chkUse_AvalD.Checked)
                    {
                        // Each dt_Old_S row carries ID_tbl_S2 and Created_By_Tb_N_S2. Rows of
                        // tbl_DA origin are deleted by ID before the voucher is rebuilt.
                        for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                        {
                            if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_DA")
                            {
                                s2_class._ID_tbl_S2 = Int64.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                                if (!s2_class.Delete_Taransaction())
                                    throw new System.Exception();

                            }
                        }

                    }

                    // The edit path sets the same header fields as the insert, except the creation
                    // date and time, caller code, journal link and old-transfer flag, which are
                    // not assigned here.
                    da_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    da_class._Typ_DA = Typ_DA_Str;
                    da_class._Code_HsMt_S2_DA = txtCode_Moein.Text;
                    da_class._Type_Tafsir_In_Sayer = txtType_Tafsir_In_Sayer.Text;
                    if (Typ_DA_Str != "Typ_DA_Sarfasl")
                        da_class._Type_Tafsir_In_Sayer = "";
                    da_class._Dt_DA = txtDate_DA.Text;
                    da_class._Dc_DA = txtDesc_DA.Text.Trim();
                    da_class._ID_tbl_Arz = Int32.Parse(txtID_tbl_Arz.Text.Trim());
                    da_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    if (chkArz.Checked)
                    {
                        // The cash-box rule is the same as on insert: a selected box and a
                        // positive amount, or else the fields are cleared.
                        if (cmbSandog.SelectedValue != null && Convert.ToDouble(T_J_Mablag_to_S.Text.Trim().Replace(",", "")) > 0)
                        {
                            da_class._ID_tbl_Sandog = Int32.Parse(cmbSandog.SelectedValue.ToString());
                            da_class._M_to_S = Math.Round(J_Mablag_to_S * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            da_class._M_to_S_Az = J_Mablag_to_S;
                            da_class._Dat_To_S = TDate_Daryaft_Be_Sandog.Text;
                            da_class._N_R_S = TN_R_S.Text;
                            da_class._DC_To_S = txtDC_To_Sandog.Text;
                        }
                        else
                        {
                            da_class._ID_tbl_Sandog = 0;
                            da_class._M_to_S = 0;
                            da_class._Dat_To_S = "";
                            da_class._N_R_S = "";
                            da_class._DC_To_S = "";
                        }

                        da_class._J_DA_Ch = 0;
                        da_class._J_DA_K = 0;
                        da_class._J_DA_H = Math.Round(J_DA_H * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        da_class._J_DA_H_Az = J_DA_H;
                        da_class._J_DA_Sayer = Math.Round(J_DA_Sayer * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        da_class._J_DA_Sayer_Az = J_DA_Sayer;
                        da_class._J_DA = Math.Round(J_DA * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        da_class._J_DA_Az = J_DA;
                    }
                    else
                    {
                        if (cmbSandog.SelectedValue != null && Convert.ToDouble(T_J_Mablag_to_S.Text.Trim().Replace(",", "")) > 0)
                        {
                            da_class._ID_tbl_Sandog = Int32.Parse(cmbSandog.SelectedValue.ToString());
                            da_class._M_to_S = J_Mablag_to_S;
                            da_class._Dat_To_S = TDate_Daryaft_Be_Sandog.Text;
                            da_class._N_R_S = TN_R_S.Text;
                            da_class._DC_To_S = txtDC_To_Sandog.Text;
                        }
                        else
                        {
                            da_class._ID_tbl_Sandog = 0;
                            da_class._M_to_S = 0;
                            da_class._Dat_To_S = "";
                            da_class._N_R_S = "";
                            da_class._DC_To_S = "";
                        }

                        da_class._J_DA_Ch = J_DA_Chek;
                        da_class._J_DA_K = J_DA_K;
                        da_class._J_DA_H = J_DA_H;
                        da_class._J_DA_Sayer = J_DA_Sayer;
                        da_class._J_DA = J_DA;
                    }
                    da_class._Use_AvalD = chkUse_AvalD.Checked;

                    // The receipt keeps its original owner user ID from dt_Old_DA, not the current
                    // user.
                    da_class._ID_tbl_Users = Int32.Parse(dt_Old_DA.Rows[0]["ID_tbl_Users"].ToString());

                    // ID_tbl_DA1 selects the receipt row to update.
                    da_class._ID_tbl_DA = ID_tbl_DA1;
                    if (!da_class.Update_Taransaction())
                        throw new System.Exception();

                    // The last-update date is stored as a Shamsi date, with the time written
                    // separately.
                    da_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    da_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    da_class._ID_tbl_DA = ID_tbl_DA1;
                    if (!da_class.Update_LastUp_Taransaction())
                        throw new System.Exception();

                    // For opening-balance cheques on edit, only the cheque links and final flags
                    // are refreshed, followed by the log and the commit.
                    if (chkUse_AvalD.Checked)
                    {


                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {
                            dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_Ch from tbl_V_Ch where ID_tbl_Daryaft_Chek=" + long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString()).ToString());

                            // This is the same single-row history link as on insert. An empty
                            // result throws and rolls back the edit.
                            v_ch_class._ID_tbl_V_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_Ch"].ToString());
                            v_ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            if (!v_ch_class.Update_ID_tbl_S1_Taransaction())
                                throw new System.Exception();



                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString());
                            daryaft_Chek_class._Is_Final_Reg = true;
                            if (!daryaft_Chek_class.Update_Is_Final_Reg_Taransaction())
                                throw new System.Exception();


                            daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA1;
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString());
                            if (!daryaft_Chek_class.Update_ID_tbl_DA_Taransaction())
                                throw new System.Exception();


                        }


                        // The edit log adds the editing user's name from TUserName.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*ویرایش برگه دریافت*" + Environment.NewLine;
                        log_class._Log_Description += "شماره برگه  : " + ID_tbl_DA1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب  : " + cmbTarafHesab.Text + Environment.NewLine;
                        log_class._Log_Description += "شرح دریافت  : " + txtDesc_DA.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += "جمع دریافت  : " + T_J_DA.Text.Replace(",", "") + Environment.NewLine;
                        log_class._Log_Description += "کاربر ویرایش کننده  : " + TUserName.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم برگه دریافت";
                        if (!log_class.insert1())
                            throw new System.Exception();


                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;

                        // The status text reports an edit instead of a save.
                        LState.Text = @" برگه دریافت به شماره " + ID_tbl_DA1.ToString() + @" ویرایش گردید.";

                        // On edit, the receipt number, type, payer and opening-balance controls
                        // are not disabled again here.
                        btnAdd_Daryaft_Chek.Enabled = false;
                        DGChek.Enabled = false;
                        btnAdd_Kartkhan.Enabled = false;
                        DGKartkhan.Enabled = false;
                        btnAdd_Havale.Enabled = false;
                        DGHavale.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;
                        btnSave.Enabled = false;
                        is_Save_Final = true;
                        btnSave.Enabled = false;
                        btnView.Enabled = true;
                        Load_dt();
                        Cursor = Cursors.Default;

                    }
                    else
                    {
                        // The existing voucher header is updated in place, so its number and ID
                        // are kept. The total is recalculated the same way as in a new save, and
                        // the original voucher owner is kept.
                        s1_class._Date_S1 = txtDate_DA.Text;
                        s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._Desc_S1 = "برگه دریافت به شماره " + ID_tbl_DA1.ToString() + " و به تاریخ " + txtDate_DA.Text;
                        if (txtDesc_DA.Text.Trim() != "")
                            s1_class._Desc_S1 = txtDesc_DA.Text.Trim();

                        // Example: with currency, J_DA 1,000 at a rate of 42,000 gives _J_S1
                        // 42,000,000. Without currency it stays 1,000.
                        s1_class._J_S1 = J_DA;
                        if (chkArz.Checked)
                            s1_class._J_S1 = Math.Round(J_DA * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));

                        s1_class._ID_tbl_Users = Int32.Parse(dt_Old_S.Rows[0]["ID_tbl_Users"].ToString());
                        // The voucher keeps ID_tbl_S1_Str, so no new number or ID is drawn on
                        // edit.
                        s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        if (!s1_class.Update_Taransaction())
                            throw new System.Exception();

                        s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        if (!s1_class.Update_LastUp_Taransaction())
                            throw new System.Exception();

                        //ذخیره فایل پیوست
                        if (GlobalVars.dtPeyvast != null)
                        {
                            // When dtPeyvast is not null, the staged attachments replace all files
                            // stored for the receipt: the stored files are deleted by ID and type,
                            // then the staged rows are inserted. When it is null, the stored files
                            // stay as they are.
                            files_S1_class._ID_tbl = ID_tbl_DA1;
                            files_S1_class._Typ_Tbl = "tbl_DA";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                                throw new System.Exception();

                            int Cnt_O = GlobalVars.dtPeyvast.Rows.Count;
                            for (int l = 0; l < Cnt_O; l++)
                            {
                                files_S1_class._Desc_Files_S1 = GlobalVars.dtPeyvast.Rows[l]["Desc_Files_S1"].ToString();
                                files_S1_class._Extention_Files_S1 = GlobalVars.dtPeyvast.Rows[l]["Extention_Files_S1"].ToString();
                                files_S1_class._Byte_Files_S1 = (Byte[])GlobalVars.dtPeyvast.Rows[l]["Byte_Files_S1"];
                                files_S1_class._ID_tbl = ID_tbl_DA1;
                                files_S1_class._Typ_Tbl = "tbl_DA";
                                if (!files_S1_class.insert_Taransaction())
                                    throw new System.Exception();
                            }
                        }


                        // Cheque lines are rebuilt after the deletion above, so each cheque again
                        // gets one debit line and one credit line.
                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {

                            dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_Ch from tbl_V_Ch where ID_tbl_Daryaft_Chek=" + long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString()).ToString());

                            v_ch_class._ID_tbl_V_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_Ch"].ToString());
                            v_ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            if (!v_ch_class.Update_ID_tbl_S1_Taransaction())
                                throw new System.Exception();



                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString());
                            daryaft_Chek_class._Is_Final_Reg = true;
                            if (!daryaft_Chek_class.Update_Is_Final_Reg_Taransaction())
                                throw new System.Exception();


                            for (int j = 0; j < dtV_ch[i].Rows.Count; j++)
                            {

                                // On edit, the opening-balance flag is set only when the fiscal
                                // year has no opening voucher. Otherwise the history rows are left
                                // as they are.
                                if (chkUse_AvalD.Checked)
                                {
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        v_ch_class._ID_tbl_V_Ch = long.Parse(dtV_ch[i].Rows[j]["ID_tbl_V_Ch"].ToString());
                                        v_ch_class._Use_AvalD_V_Ch = true;
                                        if (!v_ch_class.Update_Use_AvalD_V_Ch_Taransaction())
                                            throw new System.Exception();
                                    }
                                }



                                if (j == 0)
                                {

                                    if (dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110302001")
                                        s2_class._Desc_S2 = " بابت اسناد دریافتنی نزد صندوق به شماره چک " + DGChek["Shomare_Chek", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_Chek", i].Value.ToString();
                                    if (dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "110701001")
                                        s2_class._Desc_S2 = " بابت در جریان وصول شدن چک به شماره " + DGChek["Shomare_Chek", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_Chek", i].Value.ToString();
                                    if (dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString() == "710101001")
                                        s2_class._Desc_S2 = " بابت دریافت چک تضمین به شماره " + DGChek["Shomare_Chek", i].Value.ToString() + " و به تاریخ " + DGChek["Dt_S_Chek", i].Value.ToString();

                                    // Here the account lookup goes through
                                    // Exec_Proc_Func_Sql_Taransaction_class.
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString(), "frmDaryaft");
                                    s2_class._Name_Hst_S2 = dtV_ch[i].Rows[j]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_Hst_S2 = dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                    s2_class._Code_HsMt_S2 = dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                    s2_class._Code_HsKt_S2 = dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtV_ch[i].Rows[j]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString().Substring(0, 2);

                                    // The debit line points at the tbl_Sarfasl row returned by the
                                    // lookup.
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());

                                    s2_class._Bedehkar_S2 = Convert.ToDouble(DGChek["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;

                                    // The edit path takes the old-transfer flag from the history
                                    // row's Trans_Frm_Old column and resets it to false first, so
                                    // a value from a previous line cannot carry over.
                                    s2_class._Trans_Frm_Old_V_Ch = false;
                                    if (Convert.ToBoolean(dtV_ch[i].Rows[j]["Trans_Frm_Old"].ToString()))
                                        s2_class._Trans_Frm_Old_V_Ch = true;

                                    if (Convert.ToBoolean(dtV_ch[i].Rows[j]["Use_AvalD_V_Ch"].ToString()))
                                    {
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                        }

                                    }

                                    // Unlike the new-save path, no Set_Arz_Fields call comes
                                    // before this insert.
                                    if (!s2_class.Insert_Taransaction())
                                        throw new System.Exception();

                                    // The credit-side lookup and the target rules match the
                                    // new-save path.
                                    dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + @"'");

                                    s2_class._Name_Hst_S2 = cmbTarafHesab.Text;
                                    s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text;
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                                    s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);

                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);


                                    if (Typ_DA_Str == "Typ_DA_Sarfasl")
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
                                            s2_class._Name_Hst_S2 = cmbTarafHesab.Text.Trim();
                                            s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                            s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                        }


                                    }
                                    else if (Typ_DA_Str == "Typ_DA_Sandog")
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                    }
                                    else if (Typ_DA_Str == "Typ_DA_Hesab")
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                    }
                                    else if (Typ_DA_Str == "Typ_DA_TAN_Riy")
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                    }
                                    else
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    }
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = Convert.ToDouble(DGChek["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;

                                    // The credit line keeps the flag set for the debit line and
                                    // can only turn it on, never off.
                                    if (Convert.ToBoolean(dtV_ch[i].Rows[j]["Trans_Frm_Old"].ToString()))
                                        s2_class._Trans_Frm_Old_V_Ch = true;

                                    if (Convert.ToBoolean(dtV_ch[i].Rows[j]["Use_AvalD_V_Ch"].ToString()))
                                    {
                                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                        }

                                    }

                                    if (!s2_class.Insert_Taransaction())
                                        throw new System.Exception();

                                }


                            }
                            // The cheque is attached to the receipt after its lines are written,
                            // as on insert.
                            daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA1;
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DGChek["ID_tbl_Daryaft_Chek", i].Value.ToString());
                            if (!daryaft_Chek_class.Update_ID_tbl_DA_Taransaction())
                                throw new System.Exception();

                        }


                        // The cash-box line is written only when a cash box is selected and the
                        // cash amount is positive. Clearing either one on edit drops the line.
                        if (cmbSandog.SelectedValue != null)
                        {
                            if (Convert.ToDouble(T_J_Mablag_to_S.Text.Trim().Replace(",", "")) > 0)
                            {
                                string[] DateD = TDate_Daryaft_Be_Sandog.Text.Trim().Split('/');
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sandog", "Select2", Int32.Parse(cmbSandog.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");

                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 2);

                                dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(0, 6).Replace("'", "''") + @"'");

                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(cmbSandog.SelectedValue.ToString());
                                s2_class._Desc_S2 = @" واریز به صندوق طی شماره دریافت " + ID_tbl_DA1.ToString();
                                string Desc_Pardaght_S = "";
                                if (txtDC_To_Sandog.Text.Trim() != "")
                                    Desc_Pardaght_S = txtDC_To_Sandog.Text.Trim();

                                if (DateD[0] != "" && DateD[1] != "" && DateD[2] != "" && Desc_Pardaght_S != "")
                                    Desc_Pardaght_S = Desc_Pardaght_S + " در تاریخ " + TDate_Daryaft_Be_Sandog.Text;

                                if (Desc_Pardaght_S != "")
                                    s2_class._Desc_S2 = Desc_Pardaght_S;

                                // As on insert, a receipt description overrides the cash-box text.
                                if (txtDesc_DA.Text.Trim() != "")
                                    s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                                s2_class.Set_Arz_Fields();

                                if (chkArz.Checked)
                                {
                                    s2_class._Bedehkar_S2 = Math.Round(Double.Parse(T_J_Mablag_to_S.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_Arz1 = Int32.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz1 = Double.Parse(T_J_Mablag_to_S.Text.Trim().Replace(",", ""));
                                    s2_class._Tmbg = 1;
                                    s2_class._ID_tbl_Arz_Mabna = Int32.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz_Mabna = Double.Parse(T_J_Mablag_to_S.Text.Trim().Replace(",", ""));
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                }
                                else
                                {
                                    s2_class._Bedehkar_S2 = Convert.ToDouble(T_J_Mablag_to_S.Text.Trim().Replace(",", ""));
                                    s2_class._Bestankar_S2 = 0;
                                }

                                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                                s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                                s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                                if (!s2_class.Insert_Taransaction())
                                    throw new System.Exception();

                            }
                        }

                        // Each card row is saved and its journal line written in the same pass.
                        for (int i = 0; i < DGKartkhan.Rows.Count; i++)
                        {
                            // The bank account row goes into dtSearch2, which nothing else in this
                            // loop reassigns, so it is still available after the insert or update.
                            dtSearch2 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", Int32.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, where, "tbl_Hesab_Class");

                            // ID_tbl_DA_K = 0 marks a card row added during this edit, which is
                            // inserted. A non-zero ID marks an existing row, which is updated.
                            if (Int32.Parse(DGKartkhan["ID_tbl_DA_K", i].Value.ToString()) == 0)
                            {
                                da_k_class._Dat_DA_K = DGKartkhan["Dat_DA_K_DGKartkhan", i].Value.ToString();
                                da_k_class._ID_tbl_Hesab = Int32.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", i].Value.ToString());
                                da_k_class._Mablag_DA_K = double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", i].Value.ToString().Trim().Replace(",", ""));

                                da_k_class._DC_DA_K = DGKartkhan["DC_DA_K_DGKartkhan", i].Value.ToString();
                                da_k_class._Peygiry_Nu = DGKartkhan["Peygiry_Nu", i].Value.ToString();
                                da_k_class._Traction_Nu = DGKartkhan["Traction_Nu", i].Value.ToString();

                                da_k_class._ID_tbl_DA = ID_tbl_DA1;
                                if (!da_k_class.Insert_Taransaction())
                                    throw new System.Exception();

                            }
                            else if (Int32.Parse(DGKartkhan["ID_tbl_DA_K", i].Value.ToString()) != 0)
                            {

                                da_k_class._Dat_DA_K = DGKartkhan["Dat_DA_K_DGKartkhan", i].Value.ToString();
                                da_k_class._ID_tbl_Hesab = Int32.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", i].Value.ToString());
                                da_k_class._Mablag_DA_K = double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", i].Value.ToString().Trim().Replace(",", ""));

                                da_k_class._DC_DA_K = DGKartkhan["DC_DA_K_DGKartkhan", i].Value.ToString();
                                // The update by ID writes the date, bank account, amount and
                                // description. The tracking and transaction numbers are not set on
                                // this path.
                                da_k_class._ID_tbl_DA_K = long.Parse(DGKartkhan["ID_tbl_DA_K", i].Value.ToString());

                                if (!da_k_class.Update_When_Changed_Hesab_Taransaction())
                                    throw new System.Exception();

                            }


                            s2_class._Name_Hst_S2 = dtSearch2.Rows[0]["Number_Hesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch2.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch2.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch2.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch2.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch2.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", i].Value.ToString());
                            // The default description names the port and the receipt. The row
                            // description and then the receipt description override it.
                            s2_class._Desc_S2 = @" واریز به حساب بانکی از طریق کارتخوان با شماره پورت " + DGKartkhan["PortHesab_DGKartkhan", i].Value.ToString() + @" طی شماره دریافت " + ID_tbl_DA1.ToString();
                            if (DGKartkhan["DC_DA_K_DGKartkhan", i].Value.ToString().Trim() != "")
                                s2_class._Desc_S2 = DGKartkhan["DC_DA_K_DGKartkhan", i].Value.ToString();

                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                            s2_class.Set_Arz_Fields();
                            // On edit, the card-reader debit is converted from the grid text,
                            // with thousands separators removed.
                            s2_class._Bedehkar_S2 = Convert.ToDouble(DGKartkhan["Mablag_DA_K_DGKartkhan", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();
                        }

                        for (int i = 0; i < DGHavale.Rows.Count; i++)
                        {
                            dtSearch2 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", Int32.Parse(DGHavale["ID_tbl_Hesab_DGHavale", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, where, "tbl_Hesab_Class");

                            // Transfer rows follow the same rule: ID 0 means insert, anything else
                            // means update by ID.
                            if (Int32.Parse(DGHavale["ID_tbl_DA_H", i].Value.ToString()) == 0)
                            {
                                da_h_class._N_H = DGHavale["NumberHavale_DGHavale", i].Value.ToString();
                                // A new transfer row is parsed as typed, and in currency mode the
                                // amount is replaced by the converted figure, as on a new receipt.
                                da_h_class._Date_H = DGHavale["DateHavale_DGHavale", i].Value.ToString();
                                da_h_class._Mablag_DA_H = double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", ""));
                                da_h_class._Mablag_DA_H_Az = 0;
                                if (chkArz.Checked)
                                {
                                    da_h_class._Mablag_DA_H = Math.Round(double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    da_h_class._Mablag_DA_H_Az = Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", ""));
                                }
                                da_h_class._ID_tbl_Hesab = Int32.Parse(DGHavale["ID_tbl_Hesab_DGHavale", i].Value.ToString());
                                da_h_class._DC_DA_H = DGHavale["DC_DA_H_DGHavale", i].Value.ToString();
                                da_h_class._ID_tbl_DA = ID_tbl_DA1;
                                if (!da_h_class.Insert_Taransaction())
                                    throw new System.Exception();

                            }
                            else if (Int32.Parse(DGHavale["ID_tbl_DA_H", i].Value.ToString()) != 0)
                            {
                                da_h_class._N_H = DGHavale["NumberHavale_DGHavale", i].Value.ToString();
                                da_h_class._Date_H = DGHavale["DateHavale_DGHavale", i].Value.ToString();
                                da_h_class._Mablag_DA_H = double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", ""));
                                da_h_class._Mablag_DA_H_Az = 0;
                                if (chkArz.Checked)
                                {
                                    da_h_class._Mablag_DA_H = Math.Round(double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    da_h_class._Mablag_DA_H_Az = Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Trim().Replace(",", ""));
                                }
                                da_h_class._ID_tbl_Hesab = Int32.Parse(DGHavale["ID_tbl_Hesab_DGHavale", i].Value.ToString());
                                // The row's own ID selects the transfer row to update.
                                da_h_class._ID_tbl_DA_H = long.Parse(DGHavale["ID_tbl_DA_H", i].Value.ToString());
                                da_h_class._DC_DA_H = DGHavale["DC_DA_H_DGHavale", i].Value.ToString();

                                if (!da_h_class.Update_When_Changed_Hesab_Taransaction())
                                    throw new System.Exception();
                            }

                            s2_class._Name_Hst_S2 = dtSearch2.Rows[0]["Number_Hesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch2.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch2.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch2.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch2.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch2.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHavale["ID_tbl_Hesab_DGHavale", i].Value.ToString());
                            s2_class._Desc_S2 = @" واریز به حساب بانکی طی شماره حواله " + DGHavale["NumberHavale_DGHavale", i].Value.ToString() + @" طی شماره دریافت " + ID_tbl_DA1.ToString();
                            if (DGHavale["DC_DA_H_DGHavale", i].Value.ToString().Trim() != "")
                                s2_class._Desc_S2 = DGHavale["DC_DA_H_DGHavale", i].Value.ToString();

                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                            s2_class.Set_Arz_Fields();

                            // Example: 1,500 at 41,000 gives a debit of 61,500,000, with 1,500 as
                            // both currency amounts.
                            if (chkArz.Checked)
                            {
                                s2_class._Bedehkar_S2 = Math.Round(Double.Parse(DGHavale["Mablag_DA_H_DGHavale",
                                                                       i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = Double.Parse(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = Convert.ToDouble(DGHavale["Mablag_DA_H_DGHavale", i].Value.ToString().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                            }

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();

                        }

                        for (int i = 0; i < dgS.Rows.Count; i++)
                        {
                            // An other-accounts row with ID 0 or less is new and is inserted. A
                            // positive ID updates the existing row.
                            if (!(Int64.Parse(dgS["ID_tbl_DA_Sayer", i].Value.ToString()) > 0))
                            {

                                da_Sayer_class._Code_HsMt_S2_DA_Sayer = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString();
                                da_Sayer_class._Code_Hst_S2_DA_Sayer = dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString();

                                dtSearch = s1_class.select_Taransaction(@"select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + @"'");

                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    da_Sayer_class._Name_tbl_Self_Hesab_S2_DA_Sayer = "tbl_Sarfasl";
                                    da_Sayer_class._ID_tbl_Self_Hesab_S2_DA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }
                                else
                                {
                                    da_Sayer_class._Name_tbl_Self_Hesab_S2_DA_Sayer = dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim();
                                    da_Sayer_class._ID_tbl_Self_Hesab_S2_DA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim());
                                }

                                da_Sayer_class._Desc_S2_DA_Sayer = dgS["Desc_S2_DA_Sayer", i].Value.ToString();
                                da_Sayer_class._Mblg_S2_DA_Sayer = Convert.ToDouble(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                                da_Sayer_class._Mblg_S2_DA_Sayer_Az = 0;
                                if (chkArz.Checked)
                                {
                                    da_Sayer_class._Mblg_S2_DA_Sayer = Math.Round(Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Trim().Replace(",", "")) * Double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    da_Sayer_class._Mblg_S2_DA_Sayer_Az = Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Trim().Replace(",", ""));
                                }

                                da_Sayer_class._ID_tbl_DA = ID_tbl_DA1;
                                if (!da_Sayer_class.Insert_Taransaction())
                                    throw new System.Exception();
                            }
                            else
                            {
                                da_Sayer_class._Code_HsMt_S2_DA_Sayer = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString();
                                da_Sayer_class._Code_Hst_S2_DA_Sayer = dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString();

                                dtSearch = s1_class.select_Taransaction(@"select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + @"'");

                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    da_Sayer_class._Name_tbl_Self_Hesab_S2_DA_Sayer = "tbl_Sarfasl";
                                    da_Sayer_class._ID_tbl_Self_Hesab_S2_DA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }
                                else
                                {
                                    da_Sayer_class._Name_tbl_Self_Hesab_S2_DA_Sayer = dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim();
                                    da_Sayer_class._ID_tbl_Self_Hesab_S2_DA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim());
                                }

                                da_Sayer_class._Desc_S2_DA_Sayer = dgS["Desc_S2_DA_Sayer", i].Value.ToString();
                                da_Sayer_class._Mblg_S2_DA_Sayer = Convert.ToDouble(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                                da_Sayer_class._Mblg_S2_DA_Sayer_Az = 0;
                                if (chkArz.Checked)
                                {
                                    da_Sayer_class._Mblg_S2_DA_Sayer = Math.Round(Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Trim().Replace(",", "")) * Double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                    da_Sayer_class._Mblg_S2_DA_Sayer_Az = Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Trim().Replace(",", ""));
                                }

                                da_Sayer_class._ID_tbl_DA = ID_tbl_DA1;
                                // The grid's ID_tbl_DA_Sayer selects the row to update.
                                da_Sayer_class._ID_tbl_DA_Sayer = long.Parse(dgS["ID_tbl_DA_Sayer", i].Value.ToString());
                                if (!da_Sayer_class.Update_Taransaction())
                                    throw new System.Exception();
                            }

                            s2_class._Code_Hst_S2 = dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString();
                            s2_class._Name_Hst_S2 = dgS["Name_Hesab_Sarfasl", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dgS["Name_Hesab_Sarfasl_Moein", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Substring(0, 2);

                            // This uses the Tafsir_Pazir lookup from the branch above for the same
                            // grid row.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString());
                            }

                            s2_class._Desc_S2 = @" دریافت از قسمت سایر طی شماره دریافت " + ID_tbl_DA1.ToString();
                            if (dgS["Desc_S2_DA_Sayer", i].Value.ToString().Trim() != "")
                                s2_class._Desc_S2 = dgS["Desc_S2_DA_Sayer", i].Value.ToString();

                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                            s2_class.Set_Arz_Fields();

                            if (chkArz.Checked)
                            {
                                // Example: 250 at 42,000 gives a debit of 10,500,000.
                                s2_class._Bedehkar_S2 = Math.Round(Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = Convert.ToDouble(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                            }

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();

                        }

                        // The balancing credit for non-cheque payments is built the same way as on
                        // insert.
                        if (J_DA - J_DA_Chek > 0)
                        {

                            dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + @"'");

                            s2_class._Name_Hst_S2 = cmbTarafHesab.Text.Trim();
                            s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = txtCode_Moein.Text;
                            s2_class._Code_HsKt_S2 = txtCode_Moein.Text.Substring(0, 4);
                            s2_class._Code_HsGt_S2 = txtCode_Moein.Text.Substring(0, 2);
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);

                            if (Typ_DA_Str == "Typ_DA_Sarfasl")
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
                                    s2_class._Name_Hst_S2 = cmbTarafHesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text.Trim();
                                    s2_class._Name_tbl_Self_Hesab_S2 = txtType_Tafsir_In_Sayer.Text;
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                                }

                                s2_class._Desc_S2 = @"دریافت از سایر طی شماره دریافت " + ID_tbl_DA1.ToString();

                            }
                            else if (Typ_DA_Str == "Typ_DA_Sandog")
                            {

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                s2_class._Desc_S2 = @"دریافت از صندوق طی شماره دریافت " + ID_tbl_DA1.ToString();
                            }
                            else if (Typ_DA_Str == "Typ_DA_Hesab")
                            {

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                s2_class._Desc_S2 = @"دریافت از حساب بانکی طی شماره دریافت " + ID_tbl_DA1.ToString();
                            }
                            else if (Typ_DA_Str == "Typ_DA_TAN_Riy")
                            {

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                s2_class._Desc_S2 = @"دریافت از تنخواه گردان ریالی طی شماره دریافت " + ID_tbl_DA1.ToString();
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._Desc_S2 = @"دریافت از طرف حساب طی شماره دریافت " + ID_tbl_DA1.ToString();
                            }



                            if (txtDesc_DA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_DA.Text.Trim();

                            s2_class.Set_Arz_Fields();
                            if (chkArz.Checked)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // Example: J_DA 800 and J_DA_Chek 0 at 42,000 give a credit of
                                // 33,600,000.
                                s2_class._Bestankar_S2 = Math.Round((J_DA - J_DA_Chek) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                                s2_class._ID_tbl_Arz1 = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = (J_DA - J_DA_Chek);
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = Int32.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = (J_DA - J_DA_Chek);
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = J_DA - J_DA_Chek;
                            }

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم دریافت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_DA";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_DA1;
                            if (!s2_class.Insert_Taransaction())
                                throw new System.Exception();

                        }

                        if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Bargasht_AZ_Kharid")
                        {
                            // The invoice balance changes only when the total changed. The old
                            // total is added back before the new one is taken off. Example: old
                            // J_DA 3,000,000 and BAG_Factor 5,000,000 give 8,000,000; with a new
                            // J_DA of 4,000,000 the balance becomes 4,000,000.
                            if (Double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) != J_DA)
                            {

                                double Mblg_BG = Double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) + BAG_Factor;
                                factor_Bargasht_AZ_Kharid_class._BAG_BB = Mblg_BG - J_DA;
                                factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_Called_This_Page1;
                                if (!factor_Bargasht_AZ_Kharid_class.Update_BAG_BB_Taransaction())
                                    throw new System.Exception();

                                factor_Bargasht_AZ_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_Called_This_Page1;
                                if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction())
                                    throw new System.Exception();


                            }


                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Bargasht_AZ_Kharid")
                        {

                            // Instalment receipts change no balances on edit. Only the last-update
                            // time of the parent G1 row and its invoice is refreshed.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString());

                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (!gest1_class.Update_LastUp_Taransaction())
                                throw new System.Exception();


                            factor_Bargasht_AZ_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                            if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction())
                                throw new System.Exception();


                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh")
                        {
                            // The same add-back rule applies to sales invoices. Example: old J_DA
                            // 2,000,000 plus BAG_Factor 6,000,000 gives 8,000,000, and a new J_DA
                            // of 1,500,000 leaves BG_F at 6,500,000.
                            if (Double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) != J_DA)
                            {

                                double Mblg_BG = Double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) + BAG_Factor;
                                factor_Forosh_class._BG_F = Mblg_BG - J_DA;
                                factor_Forosh_class._ID_tbl_FF = ID_tbl_Called_This_Page1;
                                if (!factor_Forosh_class.Update_BG_F_Taransaction())
                                    throw new System.Exception();

                                factor_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                factor_Forosh_class._ID_tbl_FF = ID_tbl_Called_This_Page1;
                                if (!factor_Forosh_class.Update_LastUp_Taransaction())
                                    throw new System.Exception();
                            }



                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Forosh")
                        {

                            dtSearch = s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString());

                            gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            if (!gest1_class.Update_LastUp_Taransaction())
                                throw new System.Exception();


                            factor_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Forosh_class._ID_tbl_FF = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                            if (!factor_Forosh_class.Update_LastUp_Taransaction())
                                throw new System.Exception();


                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Zayeat")
                        {
                            // Waste invoice: the same add-back rule writes _BG_Z.
                            if (Double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) != J_DA)
                            {

                                double Mblg_BG = Double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) + BAG_Factor;
                                factor_Zayeat_class._BG_Z = Mblg_BG - J_DA;
                                factor_Zayeat_class._ID_tbl_Z = ID_tbl_Called_This_Page1;
                                if (!factor_Zayeat_class.Update_BG_Z_Taransaction())
                                    throw new System.Exception();

                                factor_Zayeat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                factor_Zayeat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                factor_Zayeat_class._ID_tbl_Z = ID_tbl_Called_This_Page1;
                                if (!factor_Zayeat_class.Update_LastUp_Taransaction())
                                    throw new System.Exception();
                            }


                        }
                        else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh_Khedmat")
                        {
                            // Service invoice: the same add-back rule writes _BG_FF_KHed. When the
                            // totals are equal the update is skipped, so the balance is left alone
                            // if only other fields changed.
                            if (Double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) != J_DA)
                            {

                                double Mblg_BG = Double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) + BAG_Factor;
                                factor_Forosh_Khedmat_class._BG_FF_KHed = Mblg_BG - J_DA;
                                factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_Called_This_Page1;
                                if (!factor_Forosh_Khedmat_class.Update_BG_FF_KHed_Taransaction())
                                    throw new System.Exception();


                                factor_Forosh_Khedmat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                factor_Forosh_Khedmat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_Called_This_Page1;
                                if (!factor_Forosh_Khedmat_class.Update_LastUp_Taransaction())
                                    throw new System.Exception();
                            }


                        }






                        // The edit log names the editing user, as in the opening-balance edit
                        // branch.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*ویرایش برگه دریافت*" + Environment.NewLine;
                        log_class._Log_Description += "شماره برگه  : " + ID_tbl_DA1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب  : " + cmbTarafHesab.Text + Environment.NewLine;
                        log_class._Log_Description += "شرح دریافت  : " + txtDesc_DA.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description += "جمع دریافت  : " + T_J_DA.Text.Replace(",", "") + Environment.NewLine;
                        log_class._Log_Description += "کاربر ویرایش کننده  : " + TUserName.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم برگه دریافت";
                        if (!log_class.insert1())
                            throw new System.Exception();


                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;

                        LState.Text = @" برگه دریافت به شماره " + ID_tbl_DA1.ToString() + @" ویرایش گردید.";

                        btnAdd_Daryaft_Chek.Enabled = false;
                        DGChek.Enabled = false;
                        btnAdd_Kartkhan.Enabled = false;
                        DGKartkhan.Enabled = false;
                        btnAdd_Havale.Enabled = false;
                        DGHavale.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;
                        btnSave.Enabled = false;
                        is_Save_Final = true;
                        btnSave.Enabled = false;
                        btnView.Enabled = true;
                        Load_dt();


                        #region "SmWork"
                        //SmWork
                        if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                            SmsBoss_Click(null, null);

                        if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                            EmailBoss_Click(null, null);



                        if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"])
                            SmsCustomer_Click(null, null);

                        if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"])
                            EmailCustomer_Click(null, null);

                        #endregion





                    }

                    // Reached after either edit branch. The opening-balance edit branch has
                    // already reset the cursor.
                    Cursor = Cursors.Default;

                }
            }
            catch (Exception ex)
            {
                // On any failure, the receipt is not final, and the error text is shown to the
                // user.
                is_Save_Final = false;
                Cursor = Cursors.Default;
                // For the bare exceptions thrown after a false data-layer result, ex.Message is
                // the standard .NET default text, not a description of the step that failed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                              MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // A new receipt has no dt_Old_DA rows, so its ID is reset to 0. The next save then
                // draws a fresh ID instead of taking the edit path.
                if (dt_Old_DA == null || !(dt_Old_DA.Rows.Count > 0))
                    ID_tbl_DA1 = 0;

                // Rollback runs only while a transaction is open. After a commit the field is
                // null, so this is skipped.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    // The field is cleared after disposal, which is the same state a commit
                    // leaves.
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






    }
}
