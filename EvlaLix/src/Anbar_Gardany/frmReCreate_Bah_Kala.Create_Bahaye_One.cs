/*
 * Works on the single product in txtID_tbl_Kala: after validation and a confirmation, thirteen
 * date filters and a sort clause are joined into one string for Proc_Kala1, and the returned rows
 * are walked once in order. The first row seeds the remainder; every later row first re-posts the
 * previous document's voucher lines when the document changes, then recomputes its own remainder
 * from what Select_Last_Bah_Kala_In_ReCreate_Bah returns for the previous line, and the last
 * document is posted after the loop. Aglam_Factor_class, s2_class and ff take their inputs through
 * fields set just before each Update call, while dtSearch and dtSearch1 are overwritten by nearly
 * every query. When Bahaye_All is set, the prompt, logging and unlocking are skipped and only
 * Bahaye_All_HasF is raised.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;
namespace EvlaLix.Anbar_Gardany
{
    public partial class frmReCreate_Bah_Kala : Form
    {
        /// <summary>
        /// Recalculates the running weighted-average cost of one product over the entered date
        /// range. Each stock movement row is rewritten in order, and each document's accounting
        /// lines are re-posted once all of its rows are done. Every write goes straight to the
        /// database as it happens, so a failure part-way leaves the earlier rows already rewritten.
        /// </summary>
        private void Create_Bahaye_One()
        {
            // i, ii, y and z sit outside the try block. y in particular must keep its value after
            // the row loop, because the final posting step reads dt.Rows[y - 1].
            int i = 0;
            // ii indexes voucher lines in every posting loop. Each loop starts it at 0, so nothing
            // carries from one document's voucher to the next.
            int ii = 0;
            int y = 0;
            // z is reused for several amounts: a production receipt's total cost, one warehouse's
            // share of a sale, the sum of a voucher's other credits, and the rounding residue when
            // stock is emptied. Every case that reads it assigns it first, either by resetting it
            // to 0 or by a direct assignment.
            double z = 0;
            try
            {
                // Nothing is asked or changed if the form inputs fail validation.
                if (!Check_TextBoxs()) return;
                // One instance serves every sale document in the run; _ID_tbl_FF and _Pf_F are
                // overwritten before each Update_Profit_Factor call, so no value from an earlier
                // invoice is written to a later one.
                tbl_FF_Class ff = new tbl_FF_Class();
                DataTable dtPreInvoice = new DataTable();
                // HasF becomes true as soon as one movement row is read. It is the only signal
                // that the range held any document.
                bool HasF = false;
                // x holds the total issued or received value of the document being posted. It is
                // reused by every posting case.
                double x = 0;

                // After concatenation this first variable holds the whole parameter, while the
                // other twelve keep one segment each. The first segment filters tbl_TF_Kala and
                // all later ones filter tbl_F_Aglm, each by product and by one date column.
                string where_BegDate_EndDate;
                string where_BegDate_EndDate1;
                string where_BegDate_EndDate2;
                string where_BegDate_EndDate3;
                string where_BegDate_EndDate4;
                string where_BegDate_EndDate5;
                string where_BegDate_EndDate6;
                string where_BegDate_EndDate7;
                string where_BegDate_EndDate8;
                string where_BegDate_EndDate9;
                string where_BegDate_EndDate10;
                string where_BegDate_EndDate11;
                string where_BegDate_EndDate12;

                // An unknown sort index leaves orderby empty, and the rows then come back in
                // whatever order the procedure returns. The cost chain depends on that order.
                string orderby = "";

                // Sorting by date alone gives no fixed order for rows on the same date. Adding
                // ID_tbl_F_Aglm as a second key makes repeated runs process those rows in the same
                // sequence.
                if (cmbSort.SelectedIndex == 0)//By Date
                    orderby = "order by t.Datee,t.ID_tbl_F_Aglm";
                else if (cmbSort.SelectedIndex == 1)// By tbl_ID
                    orderby = "order by t.ID_tbl_F_Aglm";
                else if (cmbSort.SelectedIndex == 2)
                    orderby = "order by t.Datee";


                // The question text is built in every run but shown only when Bahaye_All is false.
                string msg = "اصلاحي مبلغ بهاي تمام شده براي همه کالاها اعمال خواهد شد، آيا مطمئن هستيد؟" + Environment.NewLine + Environment.NewLine;
                // When Bahaye_All is true the next line skips the box and sets dr to No directly,
                // so the run goes on without any prompt.
                msg += "...عمليات کمي زمانبر خواهد بود، لطفا صبور باشيد";
                // The confirmation warns that the run can take a while.
                DialogResult dr = Bahaye_All ? DialogResult.No : FarsiMessageBox.MsgBox.ShowMessage(0, msg, "پرســـش؟", "خير", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // The run stops only on DialogResult.Yes. Any other result from this custom box
                // lets it continue.
                if (dr == System.Windows.Forms.DialogResult.Yes)
                    return;

                // Every control is disabled for the whole run so the inputs cannot change mid-way.
                // Each exit path (no rows, success, exception) turns them back on.
                this.Cursor = Cursors.WaitCursor;
                // Controls are disabled only after the confirmation, so the early return on Yes
                // has nothing to switch back on. Only the form's direct children are set; controls
                // nested inside them follow their container's state.
                foreach (Control c1 in this.Controls) c1.Enabled = false;

                // This loop runs exactly once. It only gives the filter strings and the row table
                // their own scope.
                for (i = 0; i < 1; i++)
                {
                    #region conditions
                    /////////////Filter 
                    string kalaId = long.Parse(txtID_tbl_Kala.Text).ToString();
                    // Single quotes are doubled because the dates are spliced into N'...'
                    // literals.
                    string beginDate = txtBegin_Date.Text.Replace("'", "''");
                    // BETWEEN includes both the begin and the end date, so movements dated on
                    // either boundary are taken into the run.
                    string endDate = txtEnd_Date.Text.Replace("'", "''");

                    // Each segment filters one movement source by product and by that source's own
                    // date column. Every segment ends in "@", and the sort clause is appended
                    // last. Proc_Kala1 receives all of it as one string, so the number and order
                    // of segments must stay as they are.
                    where_BegDate_EndDate = "AND(tbl_TF_Kala.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Date_S1" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";

                    // Each later segment repeats this pattern with a different date column:
                    // Date_F_Kh here, then Dt_FBB, Dte_BB, Dt_F, Dt_Z, Dt_AM, Dt_AM again, Dt,
                    // Dt_Daryaft_Tld, Dt_Send_Tld, Dt_Daryaft_Tld_Sofaresh and Dt_Begin. Only the
                    // column name changes; the product test and the date literals are the same in
                    // every segment.
                    where_BegDate_EndDate1 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Date_F_Kh" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";

                    where_BegDate_EndDate2 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Dt_FBB" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";
                    where_BegDate_EndDate3 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Dte_BB" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";
                    where_BegDate_EndDate4 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Dt_F" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";
                    where_BegDate_EndDate5 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Dt_Z" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";
                    // This segment and the next have identical text, both filtering on Dt_AM; they
                    // still fill two of the thirteen positions the procedure receives.
                    where_BegDate_EndDate6 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Dt_AM" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";
                    where_BegDate_EndDate7 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Dt_AM" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";
                    where_BegDate_EndDate8 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Dt" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";
                    where_BegDate_EndDate9 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                             "AND(" + "Dt_Daryaft_Tld" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                             "N'" + endDate + "')" +
                                             "@";
                    where_BegDate_EndDate10 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                              "AND(" + "Dt_Send_Tld" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                              "N'" + endDate + "')" +
                                              "@";
                    where_BegDate_EndDate11 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                              "AND(" + "Dt_Daryaft_Tld_Sofaresh" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                              "N'" + endDate + "')" +
                                              "@";
                    // orderby is appended directly after this segment's closing @, so when orderby
                    // is empty the whole parameter ends in @ with no sort clause after it.
                    where_BegDate_EndDate12 = "AND(tbl_F_Aglm.ID_tbl_Kala=" + kalaId + ")" +
                                              "AND(" + "Dt_Begin" + " BETWEEN N'" + beginDate + "'" + " AND " +
                                              "N'" + endDate + "')" +
                                              "@";

                    // Fourteen parts go to the procedure in a fixed order: thirteen filters, then
                    // the sort clause.
                    where_BegDate_EndDate = where_BegDate_EndDate +
                                            where_BegDate_EndDate1 +
                                            where_BegDate_EndDate2 +
                                            where_BegDate_EndDate3 +
                                            where_BegDate_EndDate4 +
                                            where_BegDate_EndDate5 +
                                            where_BegDate_EndDate6 +
                                            where_BegDate_EndDate7 +
                                            where_BegDate_EndDate8 +
                                            where_BegDate_EndDate9 +
                                            where_BegDate_EndDate10 +
                                            where_BegDate_EndDate11 +
                                            where_BegDate_EndDate12 +
                                            orderby;
                    #endregion conditions

                    // Returns one row per stock movement of the product in the fiscal year, in the
                    // chosen order. Each row carries Type_tbl_F, ID_tbl (the document),
                    // ID_tbl_F_Aglm (the movement line) and the stored quantity, unit cost and
                    // remainder values.
                    DataTable dt = Exec_Proc_Func_Sql_class.Kala(
                                                                 "Proc_Kala1",
                                                                 "Bah_Kala",
                                                                 GlobalVars.Global_ID_tbl_SalMaly,
                                                                 long.Parse(txtID_tbl_Kala.Text),
                                                                 int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()),
                                                                 where_BegDate_EndDate,
                                                                 "frmReCreate_Bah_Kala");
                    
                    // When the loop ends, y equals dt.Rows.Count. The closing posting step relies
                    // on that to reach the last row.
                    for (y = 0; y < dt.Rows.Count; y++)
                    {
                        // Set on every row. Only an empty result leaves it false.
                        HasF = true;
                        ///////////////Avalin Factor in bazeye zamani
                        #region Avalin Factor
                        if (y == 0)
                        {
                            // The first row in the range sets the starting balance. Inbound types
                            // write their own quantity, unit cost and value as the remainder.
                            // Outbound types cannot start a chain, so they only raise a warning
                            // and leave the row untouched, and the loop goes on.
                            switch (dt.Rows[y]["Type_tbl_F"].ToString())
                            {
                                // Inbound documents: the remainder after the first row is simply
                                // that row's own quantity and value. Example: Tedad 10, Fi 100,
                                // M_Kol 1000 gives remainder 10 at 100 worth 1000.
                                case "Eftetahye":
                                // All five of these types set the remainder straight from their
                                // own row: quantity Tedad, unit cost Fi and value M_Kol. Nothing
                                // is carried in from movements dated before the range, so a range
                                // that starts mid-year treats its first inbound row as the whole
                                // stock.
                                case "tbl_F_Kh":
                                case "tbl_FBB":
                                // Ezafi_Anbar is valued at its own Fi only when it opens the
                                // range; as a later row it enters at the running average instead,
                                // in the Ezafi_Anbar case further down.
                                case "Ezafi_Anbar":
                                case "tbl_Am_D_Nz_Ma":
                                    #region avalin factor
                                    // Aglam_Factor_class holds its values in shared fields. Every
                                    // field the chosen Update method reads must be set before the
                                    // call, or a value left from the previous row is written.
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[y]["Tedad"].ToString());
                                    // Fi and M_Kol are copied as stored, without rounding, unlike
                                    // later rows whose averages and values pass through
                                    // Math.Round.
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dt.Rows[y]["Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Mablagh = double.Parse(dt.Rows[y]["M_Kol"].ToString());
                                    Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                    // Update1 is the write used for purchase-type and surplus
                                    // rows. Production receipts use Update7 and outbound rows use
                                    // Update2, each after setting its own group of fields.
                                    Aglam_Factor_class.Update1();
                                    #endregion avalin factor
                                    break;
                                // A production receipt as the first row is valued at overhead plus
                                // wages plus the cost already issued to production by the linked
                                // send.
                                case "tbl_Daryaft_Tld":
                                    #region avalin factor
                                    // s is declared inside this case but its scope is the whole
                                    // switch block, so the Sofaresh case below assigns it without
                                    // declaring it again.
                                    z = 0;
                                    double s = 0;
                                    // iif turns a missing overhead or wage (the left join found no
                                    // row, or a null sum) into 0, so the receipt still gets the
                                    // send's cost.
                                    dtSearch = s2_class.select(@"select iif(Mablag_Sarbar+Mblg_Dastmozd_Tld is null,0,Mablag_Sarbar+Mblg_Dastmozd_Tld) as x,Tedad_Send_Tld,tbl_Daryaft_Tld.ID_tbl_Send_Tld 
                                                            from tbl_Daryaft_Tld
															inner join tbl_Send_Tld on tbl_Send_Tld.ID_tbl_Send_Tld=tbl_Daryaft_Tld.ID_tbl_Send_Tld
                                                            left join tbl_Sarbar_Tld on tbl_Send_Tld.ID_tbl_Sarbar_Tld=tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld
                                                            where ID_tbl_Daryaft_Tld=" + dt.Rows[y]["ID_tbl"].ToString());
                                    // s is the quantity sent to production, and it becomes the
                                    // received quantity. A zero here makes every z / s below
                                    // infinite or NaN.
                                    s = double.Parse(dtSearch.Rows[0]["Tedad_Send_Tld"].ToString());
                                    // Here x is the column alias from the query above, holding the
                                    // send's charges, not the local double x that the posting
                                    // cases use.
                                    z = double.Parse(dtSearch.Rows[0]["x"].ToString());
                                    // Sums the issued value of every line of the linked send
                                    // document. This query expects one row and throws when none
                                    // exists; the outer catch then ends the run.
                                    dtSearch = s2_class.select(@"select Type_tbl_F,ID_tbl_F,sum(Mablagh_Sadere) as Mablagh_Sadere from tbl_F_Aglm 
                                                        where Type_tbl_F=N'tbl_Send_Tld' AND ID_tbl_F=" + dtSearch.Rows[0]["ID_tbl_Send_Tld"].ToString() + @" group by Type_tbl_F,ID_tbl_F");
                                    // After this line z holds the send's charges plus the send's
                                    // total issued value, which is the full amount the first
                                    // receipt brings into stock.
                                    z = z + double.Parse(dtSearch.Rows[0]["Mablagh_Sadere"].ToString());

                                    // Example: overhead and wages 2000 plus issued cost 3000 gives
                                    // z 5000. With s 50, the unit cost is 100 both before and
                                    // after charges, and the remainder is 50 worth 5000.
                                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(z / s);
                                    // Both unit prices get the same rounded value. The rounding
                                    // applies to the unit cost alone, while _Mnd_Mablagh keeps z
                                    // unrounded, so for z 5010 and s 50 the unit cost is 100 but
                                    // the value stays 5010.
                                    Aglam_Factor_class._Fi_Ba_Haz = Math.Round(z / s);
                                    Aglam_Factor_class._Mnd_Megdar = s;
                                    Aglam_Factor_class._Mnd_Fi = Math.Round(z / s);
                                    Aglam_Factor_class._Mnd_Mablagh = z;
                                    Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                    // Update7 is the write used wherever _Fi_Bed_Haz and
                                    // _Fi_Ba_Haz are set, that is, for both kinds of production
                                    // receipt.
                                    Aglam_Factor_class.Update7();
                                    #endregion avalin factor
                                    break;
                                // Custom-order production receipt: same valuation as above, but
                                // the base amount comes from Mblg_Haz.
                                case "tbl_Daryaft_Tld_Sofaresh":
                                    #region avalin factor
                                    z = 0;
                                    s = 0;
                                    // Unlike the plain receipt, this query has no overhead join
                                    // and no iif, so a null Mblg_Haz reaches double.Parse as an
                                    // empty string and the run stops in the catch.
                                    dtSearch = s2_class.select(@"select Mblg_Haz,Tedad_Send_Tld_Sofaresh,tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                            from tbl_Daryaft_Tld_Sofaresh
                                                            inner join tbl_Send_Tld_Sofaresh on tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                            where ID_tbl_Daryaft_Tld_Sofaresh=" + dt.Rows[y]["ID_tbl"].ToString());
                                    // s and z reuse the previous case's declarations and were
                                    // reset to 0 just above, so no value leaks from an earlier
                                    // row.
                                    s = double.Parse(dtSearch.Rows[0]["Tedad_Send_Tld_Sofaresh"].ToString());
                                    // Example: Mblg_Haz 1200 and no issue lines on the send leave
                                    // z at 1200; with 40 sent, the unit cost is 30 and the
                                    // remainder is 40 worth 1200.
                                    z = double.Parse(dtSearch.Rows[0]["Mblg_Haz"].ToString());
                                    dtSearch = s2_class.select(@"select Type_tbl_F,ID_tbl_F,sum(Mablagh_Sadere) as Mablagh_Sadere from tbl_F_Aglm 
                                                        where Type_tbl_F=N'tbl_Send_Tld_Sofaresh' AND ID_tbl_F=" + dtSearch.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString() + @" group by Type_tbl_F,ID_tbl_F");
                                    // A custom send may have no issue lines yet. The receipt is
                                    // then valued on Mblg_Haz alone instead of failing.
                                    if (dtSearch.Rows.Count > 0)
                                        z = z + double.Parse(dtSearch.Rows[0]["Mablagh_Sadere"].ToString());

                                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(z / s);
                                    Aglam_Factor_class._Fi_Ba_Haz = Math.Round(z / s);
                                    Aglam_Factor_class._Mnd_Megdar = s;
                                    Aglam_Factor_class._Mnd_Fi = Math.Round(z / s);
                                    Aglam_Factor_class._Mnd_Mablagh = z;
                                    Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                    // The same Update7 write as the plain receipt, with the same
                                    // five fields set just before it.
                                    Aglam_Factor_class.Update7();
                                    #endregion avalin factor
                                    break;
                                // A sale cannot open the chain because there is no earlier
                                // remainder to value it at. The row is reported and skipped.
                                case "tbl_FF":
                                    // The row itself is not rewritten. The next row still asks
                                    // Select_Last_Bah_Kala_In_ReCreate_Bah for this line's
                                    // remainder, so the chain continues from whatever is already
                                    // stored on it.
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                " برای کالای " + dt.Rows[y]["Name_Kala"].ToString() +
                                                " اولین بار فاکتور فروش به شماره " + dt.Rows[y]["N_F"].ToString() +
                                                " صادر گردیده است ",
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // break without an update; the loop moves on, and when the
                                    // next row belongs to another document this sale's voucher is
                                    // still posted at that boundary.
                                    break;
                                // The outbound cases from here on follow the same pattern and
                                // differ only in the document label inside the message.
                                case "tbl_BB":
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                " برای کالای " + dt.Rows[y]["Name_Kala"].ToString() +
                                                " اولین بار فاکتور برگشت از خرید به شماره " + dt.Rows[y]["N_F"].ToString() +
                                                " صادر گردیده است ",
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    break;
                                case "tbl_Z":
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                " برای کالای " + dt.Rows[y]["Name_Kala"].ToString() +
                                                " اولین بار فاکتور ضایعات به شماره " + dt.Rows[y]["N_F"].ToString() +
                                                " صادر گردیده است ",
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    break;
                                case "Kasr_Anbar":
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                " برای کالای " + dt.Rows[y]["Name_Kala"].ToString() +
                                                " اولین بار کسری انبار به شماره " + dt.Rows[y]["N_F"].ToString() +
                                                " صادر گردیده است ",
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    break;
                                case "tbl_Send_Tld":
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                " برای کالای " + dt.Rows[y]["Name_Kala"].ToString() +
                                                " اولین بار ارسال به تولید به شماره " + dt.Rows[y]["N_F"].ToString() +
                                                " صادر گردیده است ",
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    break;
                                case "tbl_Send_Tld_Sofaresh":
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                " برای کالای " + dt.Rows[y]["Name_Kala"].ToString() +
                                                " اولین بار ارسال به تولید سفارشی به شماره " + dt.Rows[y]["N_F"].ToString() +
                                                " صادر گردیده است ",
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    break;
                                // This type shows N_AM in the message instead of N_F.
                                case "tbl_BAm_D_Nz_Ma":
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                " برای کالای " + dt.Rows[y]["Name_Kala"].ToString() +
                                                " اولین بار فاکتور برگشتی امانی دیگران نزد ما به شماره " + dt.Rows[y]["N_AM"].ToString() +
                                                " صادر گردیده است ",
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // A type outside every case of this switch is passed over
                                    // silently, with no message and no write.
                                    break;
                            }
                        }
                        #endregion avalin factor
                        ///////////////Ta factor ghabli or fekri
                        #region Rabte Factor ghabli with beed
                        else if (y > 0)
                        {
                            // The previous document's accounting lines are re-posted only when the
                            // row changes document, either by a different type or by a different
                            // ID_tbl of the same type. By then every line of that document has its
                            // new cost. A multi-line document is therefore posted once, not once
                            // per line.
                            if (dt.Rows[y - 1]["Type_tbl_F"].ToString() != dt.Rows[y]["Type_tbl_F"].ToString())
                            {// ersal sabt faktor jadid yeki nesbat be ghabl baraye inke ag factore aval bashad ejra nashe
                                // Only eight types have a posting case: tbl_FF, tbl_FBB,
                                // tbl_Send_Tld, tbl_Daryaft_Tld, Kasr_Anbar, Ezafi_Anbar and the
                                // two Sofaresh types. Rows of Eftetahye, tbl_F_Kh, tbl_BB, tbl_Z,
                                // tbl_Am_D_Nz_Ma or tbl_BAm_D_Nz_Ma have their costs rewritten but
                                // their vouchers are left as they are.
                                switch (dt.Rows[y - 1]["Type_tbl_F"].ToString())
                                {
                                    // The invoice posted is the one named by dt.Rows[y -
                                    // 1]["ID_tbl"], the last row of the document that has just
                                    // ended.
                                    case "tbl_FF":
                                        #region SabtHesabdariFactor
                                        // The sale's profit is recalculated first from the stored
                                        // procedure and saved rounded, because the line costs it
                                        // depends on have just changed.
                                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Prof_F", long.Parse(dt.Rows[y - 1]["ID_tbl"].ToString()), Global_ID_tbl_SalMaly, "", "frmReCreate_Bah_Kala");
                                        // Row 0 of the procedure's result must carry Profit; an
                                        // empty table makes Rows[0] throw and the run ends in the
                                        // catch with this invoice not yet posted.
                                        ff._ID_tbl_FF = long.Parse(dt.Rows[y - 1]["ID_tbl"].ToString());
                                        ff._Pf_F = Math.Round(double.Parse(dtSearch.Rows[0]["Profit"].ToString()));
                                        ff.Update_Profit_Factor();

                                        // x is the whole invoice's cost of sales across all its
                                        // lines and warehouses.
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // The sum has no product filter, so x covers every
                                        // product's lines on this invoice, including lines this
                                        // run did not rewrite.
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        // One sale can draw on several warehouses. The count of
                                        // distinct warehouses decides how many credit lines are
                                        // refreshed.
                                        dtSearch = s2_class.select(@"select ID_tbl_Anbar from tbl_F_Aglm 
                                    where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " group by ID_tbl_Anbar");
                                        // k1 is the number of warehouses the invoice draws on.
                                        // Example: lines from warehouses 3, 3 and 5 give k1 = 2,
                                        // so two passes follow.
                                        int k1 = dtSearch.Rows.Count;
                                        int k = 0;
                                        // i1 is declared outside the for with an empty
                                        // initializer; its scope is this switch section, so the
                                        // later sections declare their own.
                                        int i1 = 0;
                                        // Each pass re-runs the grouped query because dtSearch is
                                        // overwritten later in the same pass. Row i1 then gives
                                        // warehouse k and its share z.
                                        for (; i1 < k1; i1++)//tadin hesabe anbar dar soratyek  factor 2tiki
                                        {
                                            dtSearch = s2_class.select(@"select ID_tbl_Anbar,sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " group by ID_tbl_Anbar");
                                            k = int.Parse(dtSearch.Rows[i1]["ID_tbl_Anbar"].ToString());
                                            z = double.Parse(dtSearch.Rows[i1]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                            // The invoice header gives the sale type and the
                                            // voucher ID ID_tbl_S1, both read from its row 0
                                            // within the fiscal year.
                                            dtSearch = s2_class.select(@"select Type_Forosh,ID_tbl_S1 from tbl_FF where ID_tbl_FF=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                            // The voucher lines go into dtSearch1, so dtSearch
                                            // keeps the header row that the sale-type checks below
                                            // keep reading.
                                            dtSearch1 = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                            // The two tests inside are independent. With two
                                            // warehouses this loop runs twice, and the debit line
                                            // is written twice with the same x, ending at the same
                                            // value.
                                            for (ii = 0; ii < dtSearch1.Rows.Count; ii++)
                                            {
                                                // The debit line is picked by the sale type's
                                                // cost-of-sales account code. The credit line is the
                                                // voucher line tied to warehouse k.
                                                if (dtSearch.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                                {
                                                    if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610101001")
                                                    {
                                                        // The full invoice cost x goes to the single debit
                                                        // line. Only warehouse k's share z goes to that
                                                        // warehouse's credit line, so the voucher still
                                                        // balances. Example: 600 from warehouse 1 and 400
                                                        // from warehouse 2 gives debit 1000, credits 600 and
                                                        // 400.
                                                        s2_class._Bedehkar_S2 = x;
                                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                        s2_class.Update_Bedehkar_S2();
                                                    }
                                                    // The && stops before int.Parse on lines not tied to
                                                    // tbl_Anbar, so their ID_tbl_Self_Hesab_S2 is never
                                                    // parsed.
                                                    if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar" && int.Parse(dtSearch1.Rows[ii]["ID_tbl_Self_Hesab_S2"].ToString()) == k)
                                                    {
                                                        s2_class._Bestankar_S2 = z;
                                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                        s2_class.Update_Bestankar_S2();
                                                    }
                                                }
                                                else if (dtSearch.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                                {
                                                    // Same rule as the domestic branch, with 610102001
                                                    // as the debit code and the same per-warehouse
                                                    // credit.
                                                    if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610102001")
                                                    {
                                                        s2_class._Bedehkar_S2 = x;
                                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                        s2_class.Update_Bedehkar_S2();
                                                    }
                                                    if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar" && int.Parse(dtSearch1.Rows[ii]["ID_tbl_Self_Hesab_S2"].ToString()) == k)
                                                    {
                                                        s2_class._Bestankar_S2 = z;
                                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                        s2_class.Update_Bestankar_S2();
                                                    }
                                                }
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // A sales return reverses the sale posting. The cost-of-sales
                                    // code is credited and the warehouse line is debited with the
                                    // same x. Every warehouse line gets the full x.
                                    case "tbl_FBB":
                                        #region SabtHesabdariFactor
                                        // x is the return's whole issued value; the return's lines
                                        // were rewritten earlier in the loop, so the sum already
                                        // uses their new values.
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FBB')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select Type_Bargasht_Forosh,ID_tbl_S1 from tbl_FBB where ID_tbl_FBB=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // Unlike the sale, ID_tbl_Self_Hesab_S2 is not selected
                                        // here, so warehouse lines are matched by tbl_Anbar alone
                                        // and not by warehouse ID.
                                        dtSearch1 = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch1.Rows.Count; ii++)
                                        {
                                            // Example: x 800 gives a credit of 800 on the
                                            // 610101001 line and a debit of 800 on the warehouse
                                            // line.
                                            if (dtSearch.Rows[0]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                            {
                                                if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610101001")
                                                {
                                                    s2_class._Bestankar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bestankar_S2();
                                                }
                                                if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                                {
                                                    s2_class._Bedehkar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bedehkar_S2();
                                                }
                                            }
                                            else if (dtSearch.Rows[0]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Khareji")
                                            {
                                                if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610102001")
                                                {
                                                    s2_class._Bestankar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bestankar_S2();
                                                }
                                                if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                                {
                                                    s2_class._Bedehkar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bedehkar_S2();
                                                }
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // Sending to production moves cost out of the warehouse into
                                    // account 110801001.
                                    case "tbl_Send_Tld":
                                        #region SabtHesabdariFactor
                                        // x is the total issued value of all lines on the send,
                                        // after this run rewrote the lines for the current
                                        // product.
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Send_Tld')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Send_Tld where ID_tbl_Send_Tld=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // Bestankar_S2 is read because the other lines' stored
                                        // credits feed the debit below; those credits themselves
                                        // are not changed here.
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // z collects the credits of every other line (neither
                                        // 110801001 nor the warehouse), so the debit can carry
                                        // them too.
                                        z = 0;
                                        // Two passes are needed because z must be complete before
                                        // the 110801001 debit is written in the second pass.
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() != "110801001")
                                            {
                                                if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() != "tbl_Anbar")
                                                {
                                                    z = z + double.Parse(dtSearch.Rows[ii]["Bestankar_S2"].ToString());
                                                }
                                            }
                                        }
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "110801001")
                                            {
                                                // The debit equals the recalculated issue cost plus
                                                // those other credits, which keeps the voucher
                                                // balanced. Example: x 3000 and other credits 500
                                                // give a debit of 3500 against credits of 3000 and
                                                // 500.
                                                s2_class._Bedehkar_S2 = x + z;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                            if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // A production receipt reverses the send. Account 110801001 is
                                    // credited and the warehouse is debited with the receipt
                                    // value.
                                    case "tbl_Daryaft_Tld":
                                        #region SabtHesabdariFactor
                                        // The value is the receipt line's unit cost times its
                                        // quantity. The query is not limited to the fiscal year
                                        // and reads only its first row.
                                        dtSearch = s2_class.select(@"select Mnd_Fi*Tedad as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Daryaft_Tld') AND ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString());
                                        // Example: a first returned line with Mnd_Fi 100 and Tedad
                                        // 50 gives x 5000.
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        // The receipt's voucher ID is read within the fiscal year,
                                        // and its lines replace dtSearch on the next line.
                                        dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            // The 110801001 line is credited and the warehouse
                                            // line debited, the opposite sides from the send.
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "110801001")
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                            if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // A stock shortage debits account 410209001. Every other line
                                    // of its voucher is credited with the same x.
                                    case "Kasr_Anbar":
                                        #region SabtHesabdariFactor
                                        // x is the shortage document's total issued value,
                                        // including the lines rewritten earlier in this run.
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'Kasr_Anbar')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        // The shortage voucher is reached through ID_tbl_S1_Kasr
                                        // on tbl_Anb_G; the surplus case reads ID_tbl_S1_Ezafi
                                        // from the same table for its own voucher.
                                        dtSearch = s2_class.select(@"select ID_tbl_S1_Kasr from tbl_Anb_G where ID_tbl_Anb_G=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1_Kasr"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            // Example: x 440 gives a debit of 440 on the 410209001
                                            // line and a credit of 440 on the voucher's other
                                            // line.
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "410209001")
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                            else
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // A stock surplus is valued at the average cost it was given
                                    // (Mnd_Fi times Tedad). Account 410209002 is credited and
                                    // every other line is debited.
                                    case "Ezafi_Anbar":
                                        #region SabtHesabdariFactor
                                        // The Mnd_Fi values summed here are those written for this
                                        // document's lines earlier in the loop, because posting
                                        // waits for the document's last row. Example: 2 units at
                                        // 110 and 1 unit at 90 give x 310.
                                        dtSearch = s2_class.select(@"select sum(Mnd_Fi*Tedad) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'Ezafi_Anbar')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ")AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S1_Ezafi from tbl_Anb_G where ID_tbl_Anb_G=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            // Example: x 310 credits the 410209002 line with 310
                                            // and debits the other line with 310.
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "410209002")
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                            else
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // A custom send posts against the project's account code
                                    // rather than a fixed code.
                                    case "tbl_Send_Tld_Sofaresh":
                                        #region SabtHesabdariFactor
                                        // x is the custom send's total issued value across all its
                                        // lines in the fiscal year.
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Send_Tld_Sofaresh')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        string prj5 = "";
                                        // The inner join drops a send that has no project row;
                                        // Rows[0] then throws and the catch ends the run.
                                        dtSearch = s2_class.select(@"select ID_tbl_S1,Code_Tld_Prj from tbl_Send_Tld_Sofaresh 
                                                                 inner join tbl_Tld_Prj on tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj=tbl_Tld_Prj.ID_tbl_Tld_Prj
                                                                 where ID_tbl_Send_Tld_Sofaresh=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // Trimmed, because the code is compared for exact equality
                                        // with Code_Hst_S2.
                                        prj5 = dtSearch.Rows[0]["Code_Tld_Prj"].ToString().Trim();
                                        // dtSearch.Rows[0] is read while this query text is built,
                                        // before the assignment replaces dtSearch, so the voucher
                                        // ID still comes from the send.
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        z = 0;
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            // An empty code or "0" means no project account
                                            // exists. No line of this voucher is then touched.
                                            if (prj5 != "" && prj5 != "0")
                                            {
                                                // Lines that are neither the project code nor tied
                                                // to tbl_Anbar add their stored credit to z.
                                                if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() != prj5)
                                                    if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() != "tbl_Anbar")
                                                        z = z + double.Parse(dtSearch.Rows[ii]["Bestankar_S2"].ToString());

                                            }
                                        }
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (prj5 != "" && prj5 != "0")
                                            {
                                                // The debit must match the project code and be tied
                                                // to tbl_Tld_Prj. It takes x plus the credits of the
                                                // non-project, non-warehouse lines, the same
                                                // balancing rule as the plain send.
                                                if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == prj5 && dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Tld_Prj")
                                                {
                                                    s2_class._Bedehkar_S2 = x + z;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bedehkar_S2();
                                                }
                                                else if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                                {
                                                    s2_class._Bestankar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bestankar_S2();
                                                }
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // A custom receipt debits its warehouse line and credits every
                                    // other line, all with the receipt value x.
                                    case "tbl_Daryaft_Tld_Sofaresh":
                                        #region SabtHesabdariFactor
                                        // As with the plain receipt, x comes from the first
                                        // returned row only and the query has no fiscal-year
                                        // filter.
                                        dtSearch = s2_class.select(@"select Mnd_Fi*Tedad as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh') AND ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            // Example: x 1200 debits the warehouse line with 1200
                                            // and credits each other line with 1200, whatever
                                            // their account codes.
                                            if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                            else
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                }
                            }
                            else if (dt.Rows[y - 1]["ID_tbl"].ToString() != dt.Rows[y]["ID_tbl"].ToString())
                            {
                                // Holds the same eight posting cases as the switch above. It runs
                                // when the type stays the same but ID_tbl changes; when both
                                // change, only the branch above runs, so one boundary never posts
                                // its document twice.
                                switch (dt.Rows[y - 1]["Type_tbl_F"].ToString())
                                {
                                    case "tbl_FF":
                                        #region SabtHesabdariFactor
                                        // Example of this branch: rows of sales 12, 12 and 15 post
                                        // sale 12 when the third row arrives, while sale 15 waits
                                        // for a later boundary or for the block after the loop.
                                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Prof_F", long.Parse(dt.Rows[y - 1]["ID_tbl"].ToString()), Global_ID_tbl_SalMaly, "", "frmReCreate_Bah_Kala");
                                        ff._ID_tbl_FF = long.Parse(dt.Rows[y - 1]["ID_tbl"].ToString());
                                        ff._Pf_F = Math.Round(double.Parse(dtSearch.Rows[0]["Profit"].ToString()));
                                        ff.Update_Profit_Factor();

                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // x must be set before the warehouse loop, because every
                                        // debit write inside that loop reuses this one invoice
                                        // total.
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_Anbar from tbl_F_Aglm 
                                    where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " group by ID_tbl_Anbar");
                                        // k1 counts grouped rows; an invoice with no lines in the
                                        // fiscal year gives k1 = 0, and no voucher line is
                                        // changed.
                                        int k1 = dtSearch.Rows.Count;
                                        int k = 0;
                                        int i1 = 0;
                                        for (; i1 < k1; i1++)//tadin hesabe anbar dar soratyek  factor 2tiki
                                        {
                                            dtSearch = s2_class.select(@"select ID_tbl_Anbar,sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " group by ID_tbl_Anbar");
                                            // Example: row i1 for warehouse 5 with issued value
                                            // 400 sets k to 5 and z to 400, so only the
                                            // warehouse-5 line is credited 400.
                                            k = int.Parse(dtSearch.Rows[i1]["ID_tbl_Anbar"].ToString());
                                            z = double.Parse(dtSearch.Rows[i1]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                            // The header query runs again on every warehouse pass
                                            // because dtSearch was just replaced by the grouped
                                            // result.
                                            dtSearch = s2_class.select(@"select Type_Forosh,ID_tbl_S1 from tbl_FF where ID_tbl_FF=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                            dtSearch1 = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                            for (ii = 0; ii < dtSearch1.Rows.Count; ii++)
                                            {
                                                if (dtSearch.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                                {
                                                    // The debit line is picked by account code alone;
                                                    // every line carrying that code gets x.
                                                    if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610101001")
                                                    {
                                                        s2_class._Bedehkar_S2 = x;
                                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                        s2_class.Update_Bedehkar_S2();
                                                    }
                                                    if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar" && int.Parse(dtSearch1.Rows[ii]["ID_tbl_Self_Hesab_S2"].ToString()) == k)
                                                    {
                                                        s2_class._Bestankar_S2 = z;
                                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                        s2_class.Update_Bestankar_S2();
                                                    }
                                                }
                                                else if (dtSearch.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                                {
                                                    if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610102001")
                                                    {
                                                        s2_class._Bedehkar_S2 = x;
                                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                        s2_class.Update_Bedehkar_S2();
                                                    }
                                                    if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar" && int.Parse(dtSearch1.Rows[ii]["ID_tbl_Self_Hesab_S2"].ToString()) == k)
                                                    {
                                                        s2_class._Bestankar_S2 = z;
                                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                        s2_class.Update_Bestankar_S2();
                                                    }
                                                }
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // Sales-return posting for the previous document when another
                                    // return of the same type follows it.
                                    case "tbl_FBB":
                                        #region SabtHesabdariFactor
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FBB')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // Example: a return whose two lines issued 300 and 500
                                        // gives x 800.
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select Type_Bargasht_Forosh,ID_tbl_S1 from tbl_FBB where ID_tbl_FBB=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch1 = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch1.Rows.Count; ii++)
                                        {
                                            if (dtSearch.Rows[0]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                            {
                                                if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610101001")
                                                {
                                                    s2_class._Bestankar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bestankar_S2();
                                                }
                                                if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                                {
                                                    s2_class._Bedehkar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bedehkar_S2();
                                                }
                                            }
                                            else if (dtSearch.Rows[0]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Khareji")
                                            {
                                                if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610102001")
                                                {
                                                    s2_class._Bestankar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bestankar_S2();
                                                }
                                                if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                                {
                                                    s2_class._Bedehkar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bedehkar_S2();
                                                }
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // Send posting for the previous document when two sends follow
                                    // each other in the ordered rows.
                                    case "tbl_Send_Tld":
                                        #region SabtHesabdariFactor
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Send_Tld')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Send_Tld where ID_tbl_Send_Tld=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // Example: with x 1200 and other lines crediting 150 and
                                        // 50, z becomes 200, the 110801001 line is debited 1400
                                        // and the warehouse line credited 1200.
                                        z = 0;
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() != "110801001")
                                            {
                                                if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() != "tbl_Anbar")
                                                {
                                                    z = z + double.Parse(dtSearch.Rows[ii]["Bestankar_S2"].ToString());
                                                }
                                            }
                                        }
                                        // Second pass: z is complete, so the debit can take x + z
                                        // while the warehouse line is credited x.
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "110801001")
                                            {
                                                s2_class._Bedehkar_S2 = x + z;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                            if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // Reached when two production receipts follow each other; the
                                    // receipt posted is the previous row's.
                                    case "tbl_Daryaft_Tld":
                                        #region SabtHesabdariFactor
                                        // No sum here, unlike the send: x is Mnd_Fi × Tedad of the
                                        // first line the query returns.
                                        dtSearch = s2_class.select(@"select Mnd_Fi*Tedad as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Daryaft_Tld') AND ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "110801001")
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                            if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // Shortage posting for the previous document when another
                                    // shortage document follows.
                                    case "Kasr_Anbar":
                                        #region SabtHesabdariFactor
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'Kasr_Anbar')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // The shortage lines were written with Update2 earlier in
                                        // the loop, so x already reflects the recalculated
                                        // average.
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S1_Kasr from tbl_Anb_G where ID_tbl_Anb_G=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1_Kasr"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "410209001")
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                            else
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // Surplus posting for the previous document when another
                                    // surplus document follows.
                                    case "Ezafi_Anbar":
                                        #region SabtHesabdariFactor
                                        dtSearch = s2_class.select(@"select sum(Mnd_Fi*Tedad) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'Ezafi_Anbar')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ")AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // Example: one surplus line of 2 units at Mnd_Fi 110 gives
                                        // x 220.
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S1_Ezafi from tbl_Anb_G where ID_tbl_Anb_G=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "410209002")
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                            else
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // Custom-send posting for the previous document when another
                                    // custom send follows.
                                    case "tbl_Send_Tld_Sofaresh":
                                        #region SabtHesabdariFactor
                                        dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Send_Tld_Sofaresh')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        string prj6 = "";
                                        dtSearch = s2_class.select(@"select ID_tbl_S1,Code_Tld_Prj from tbl_Send_Tld_Sofaresh 
                                                                 inner join tbl_Tld_Prj on tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj=tbl_Tld_Prj.ID_tbl_Tld_Prj
                                                                 where ID_tbl_Send_Tld_Sofaresh=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        // Trim turns a code of spaces into "", while "0" stays
                                        // "0"; either one skips every write in the two loops
                                        // below.
                                        prj6 = dtSearch.Rows[0]["Code_Tld_Prj"].ToString().Trim();
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        z = 0;
                                        
                                        // First pass: collects into z the stored credits of lines
                                        // that are neither the project code nor tied to tbl_Anbar.
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (prj6 != "" && prj6 != "0")
                                            {
                                                if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() != prj6)
                                                    if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() != "tbl_Anbar")
                                                        z = z + double.Parse(dtSearch.Rows[ii]["Bestankar_S2"].ToString());

                                            }
                                        }
                                        // Second pass: the project line tied to tbl_Tld_Prj is
                                        // debited x + z and each warehouse line is credited x.
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            if (prj6 != "" && prj6 != "0")
                                            {
                                                if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == prj6 && dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Tld_Prj")
                                                {
                                                    s2_class._Bedehkar_S2 = x + z;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bedehkar_S2();
                                                }
                                                else if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                                {
                                                    s2_class._Bestankar_S2 = x;
                                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                    s2_class.Update_Bestankar_S2();
                                                }
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                    // Custom-receipt posting for the previous document when
                                    // another custom receipt follows.
                                    case "tbl_Daryaft_Tld_Sofaresh":
                                        #region SabtHesabdariFactor
                                        dtSearch = s2_class.select(@"select Mnd_Fi*Tedad as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh') AND ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString());
                                        x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                        for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                        {
                                            // Lines are split only by tbl_Anbar: warehouse lines
                                            // are debited and all others credited, without looking
                                            // at account codes.
                                            if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                            else
                                            {
                                                s2_class._Bestankar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                        }
                                        #endregion SabtHesabdariFactor
                                        break;
                                }
                            }
                            // Now the current row is recalculated from the remainder left by the
                            // row before it.
                            switch (dt.Rows[y]["Type_tbl_F"].ToString())
                            {
                                // Purchase-type inbound rows: the new average cost is (remaining
                                // value + Tedad × Fi) / (remaining quantity + Tedad). Example:
                                // remainder 10 worth 1000, buying 5 at 130 gives 15 worth 1650 at
                                // 110.
                                case "Eftetahye":
                                // tbl_F_Kh, tbl_FBB and tbl_Am_D_Nz_Ma join Eftetahye in this
                                // rule, each entering at the Fi stored on its own row rather than
                                // at the running average.
                                case "tbl_F_Kh":
                                // A sales return enters at the Fi on its row, not at the current
                                // average, so it can move the average up or down.
                                case "tbl_FBB":
                                case "tbl_Am_D_Nz_Ma":
                                    #region avalin factor
                                    // An opening-balance row with ID_tbl_F_Aglm "0" has no
                                    // movement line to look up. Its remainder is therefore read
                                    // from the row itself instead of through
                                    // Select_Last_Bah_Kala_In_ReCreate_Bah.
                                    if (dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString() == "0" && dt.Rows[y - 1]["Type_tbl_F"].ToString() == "Eftetahye")
                                    {
                                        // Example: an opening row holding 8 worth 960, then 2 at
                                        // 150, gives 10 worth 1260 at 126.
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + double.Parse(dt.Rows[y]["Tedad"].ToString());
                                        // A zero combined quantity makes this division produce
                                        // infinity or NaN.
                                        Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[y]["Tedad"].ToString()) * double.Parse(dt.Rows[y]["Fi"].ToString()))) / (double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + double.Parse(dt.Rows[y]["Tedad"].ToString())));
                                        // Math.Round with no mode rounds halves to the nearest
                                        // even whole number (2.5 becomes 2). All cost values here
                                        // are kept in whole units.
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(Math.Round(double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[y]["Tedad"].ToString()) * double.Parse(dt.Rows[y]["Fi"].ToString()))));
                                        // The line written is the current row's; the previous row
                                        // only supplies the remainder it builds on.
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update1();
                                    }
                                    else
                                    {
                                        // Fetches the remainder stored for the previous movement
                                        // line. That line was rewritten in the previous pass of
                                        // this loop, so the chain builds on updated values.
                                        dtSearch = Exec_Proc_Func_Sql_class.Kala(
                                                                                "Proc_Kala",
                                                                                "Select_Last_Bah_Kala_In_ReCreate_Bah",
                                                                                 Global_ID_tbl_SalMaly,
                                                                                 long.Parse(txtID_tbl_Kala.Text),
                                                                                 long.Parse(dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString()),
                                                                                 "",
                                                                                 "frmReCreate_Bah_Kala");
                                        // Example: a looked-up remainder of 0 worth 0 and a
                                        // purchase of 4 at 250 give 4 worth 1000 at 250.
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(dt.Rows[y]["Tedad"].ToString());
                                        // The average is rounded while the value is the exact sum
                                        // rounded once, so Mnd_Fi × Mnd_Megdar need not equal
                                        // Mnd_Mablagh. Example: 2 worth 50 plus 1 at 50 gives 3
                                        // worth 100 at 33.
                                        Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[y]["Tedad"].ToString()) * double.Parse(dt.Rows[y]["Fi"].ToString()))) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(dt.Rows[y]["Tedad"].ToString())));
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[y]["Tedad"].ToString()) * double.Parse(dt.Rows[y]["Fi"].ToString())));
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update1();
                                    }
                                    #endregion avalin factor
                                    break;
                                // A surplus enters at the current average cost, so Mnd_Fi stays
                                // the same and only the quantity and value grow. Example: 10 at
                                // 110 worth 1100, plus 2, gives 12 worth 1320 at 110.
                                case "Ezafi_Anbar":
                                    #region ezafi anbar
                                    // When the previous row is the opening row with line ID "0",
                                    // the surplus takes its Mnd_Fi straight from that row.
                                    if (dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString() == "0" && dt.Rows[y - 1]["Type_tbl_F"].ToString() == "Eftetahye")
                                    {
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + double.Parse(dt.Rows[y]["Tedad"].ToString());
                                        // Mnd_Fi is copied from the previous row unchanged and
                                        // without rounding.
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString());
                                        // Example: an opening row of 5 at 40 worth 200, plus a
                                        // surplus of 3, gives 8 worth 320 at 40.
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[y]["Tedad"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString())));
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update1();
                                    }
                                    else
                                    {
                                        // The lookup gives the previous line's remainder as stored
                                        // after this run rewrote it.
                                        dtSearch = Exec_Proc_Func_Sql_class.Kala(
                                                                                "Proc_Kala",
                                                                                "Select_Last_Bah_Kala_In_ReCreate_Bah",
                                                                                 Global_ID_tbl_SalMaly,
                                                                                 long.Parse(txtID_tbl_Kala.Text),
                                                                                 long.Parse(dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString()),
                                                                                 "",
                                                                                 "frmReCreate_Bah_Kala");
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(dt.Rows[y]["Tedad"].ToString());
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        // The added value uses the looked-up Mnd_Fi, so a gap left
                                        // by rounding stays. Example: 3 at 33 worth 100, plus 1,
                                        // gives 4 worth 133 at 33.
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[y]["Tedad"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update1();
                                    }
                                    #endregion ezafi anbar
                                    break;
                                // A production receipt adds its full production cost z to the
                                // remaining value.
                                case "tbl_Daryaft_Tld":
                                    #region SabtCode
                                    // shoad is declared in this case and, like s above, reused by
                                    // the Sofaresh case further down the same switch.
                                    z = 0;
                                    double shoad = 0;
                                    dtSearch = s2_class.select(@"select iif(Mablag_Sarbar+Mblg_Dastmozd_Tld is null,0,Mablag_Sarbar+Mblg_Dastmozd_Tld) as x,Tedad_Send_Tld,tbl_Daryaft_Tld.ID_tbl_Send_Tld 
                                                            from tbl_Daryaft_Tld
															inner join tbl_Send_Tld on tbl_Send_Tld.ID_tbl_Send_Tld=tbl_Daryaft_Tld.ID_tbl_Send_Tld
                                                            left join tbl_Sarbar_Tld on tbl_Send_Tld.ID_tbl_Sarbar_Tld=tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld
                                                            where ID_tbl_Daryaft_Tld=" + dt.Rows[y]["ID_tbl"].ToString());
                                    // The quantity received is taken from the send document, not
                                    // from the receipt row's own Tedad.
                                    shoad = double.Parse(dtSearch.Rows[0]["Tedad_Send_Tld"].ToString());
                                    z = double.Parse(dtSearch.Rows[0]["x"].ToString());
                                    dtSearch = s2_class.select(@"select Type_tbl_F,ID_tbl_F,sum(Mablagh_Sadere) as Mablagh_Sadere from tbl_F_Aglm 
                                                        where Type_tbl_F=N'tbl_Send_Tld' AND ID_tbl_F=" + dtSearch.Rows[0]["ID_tbl_Send_Tld"].ToString() + @" group by Type_tbl_F,ID_tbl_F");
                                    // z ends as the send's charges plus its issued value, the
                                    // amount added to the remaining stock value.
                                    z = z + double.Parse(dtSearch.Rows[0]["Mablagh_Sadere"].ToString());

                                    // Both branches divide by the remaining quantity plus
                                    // shoad.
                                    if (dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString() == "0" && dt.Rows[y - 1]["Type_tbl_F"].ToString() == "Eftetahye")
                                    {
                                        // Example: an opening row of 20 worth 1800, z 5000 and
                                        // shoad 50 give 70 worth 6800 at Math.Round(97.14) = 97.
                                        Aglam_Factor_class._Fi_Bed_Haz = Math.Round((double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Fi_Ba_Haz = Math.Round((double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + shoad;
                                        Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + z);
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        // Update7 writes this line with the three unit prices and
                                        // the new remainder.
                                        Aglam_Factor_class.Update7();
                                    }
                                    else
                                    {
                                        dtSearch = Exec_Proc_Func_Sql_class.Kala(
                                                                                "Proc_Kala",
                                                                                "Select_Last_Bah_Kala_In_ReCreate_Bah",
                                                                                 Global_ID_tbl_SalMaly,
                                                                                 long.Parse(txtID_tbl_Kala.Text),
                                                                                 long.Parse(dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString()),
                                                                                 "",
                                                                                 "frmReCreate_Bah_Kala");
                                        // Example: remainder 10 worth 1000, and a receipt of 50
                                        // costing 5000, gives 60 worth 6000 at 100.
                                        Aglam_Factor_class._Fi_Bed_Haz = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + shoad));
                                        // Both unit prices take the new blended average, not the
                                        // receipt's own cost z / shoad.
                                        Aglam_Factor_class._Fi_Ba_Haz = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + shoad;
                                        Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + z);
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update7();
                                    }
                                    #endregion SabtCode
                                    break;
                                case "tbl_Daryaft_Tld_Sofaresh":
                                    #region SabtCode
                                    z = 0;
                                    shoad = 0;
                                    dtSearch = s2_class.select(@"select Mblg_Haz,Tedad_Send_Tld_Sofaresh,tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                            from tbl_Daryaft_Tld_Sofaresh
                                                            inner join tbl_Send_Tld_Sofaresh on tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                            where ID_tbl_Daryaft_Tld_Sofaresh=" + dt.Rows[y]["ID_tbl"].ToString());
                                    // shoad again comes from the send, here from
                                    // Tedad_Send_Tld_Sofaresh.
                                    shoad = double.Parse(dtSearch.Rows[0]["Tedad_Send_Tld_Sofaresh"].ToString());
                                    z = double.Parse(dtSearch.Rows[0]["Mblg_Haz"].ToString());
                                    dtSearch = s2_class.select(@"select Type_tbl_F,ID_tbl_F,sum(Mablagh_Sadere) as Mablagh_Sadere from tbl_F_Aglm 
                                                        where Type_tbl_F=N'tbl_Send_Tld_Sofaresh' AND ID_tbl_F=" + dtSearch.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString() + @" group by Type_tbl_F,ID_tbl_F");
                                    if (dtSearch.Rows.Count > 0)
                                        z = z + double.Parse(dtSearch.Rows[0]["Mablagh_Sadere"].ToString());

                                    // Same split as the plain receipt: an opening row with line ID
                                    // "0" supplies its own remainder, and any other previous row
                                    // is looked up.
                                    if (dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString() == "0" && dt.Rows[y - 1]["Type_tbl_F"].ToString() == "Eftetahye")
                                    {
                                        Aglam_Factor_class._Fi_Bed_Haz = Math.Round((double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Fi_Ba_Haz = Math.Round((double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + shoad;
                                        Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) + shoad));
                                        // Example: an opening row of 10 worth 300, z 1200 and
                                        // shoad 40 give 50 worth 1500 at 30.
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) + z);
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update7();
                                    }
                                    else
                                    {
                                        dtSearch = Exec_Proc_Func_Sql_class.Kala(
                                                                                "Proc_Kala",
                                                                                "Select_Last_Bah_Kala_In_ReCreate_Bah",
                                                                                 Global_ID_tbl_SalMaly,
                                                                                 long.Parse(txtID_tbl_Kala.Text),
                                                                                 long.Parse(dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString()),
                                                                                 "",
                                                                                 "frmReCreate_Bah_Kala");
                                        Aglam_Factor_class._Fi_Bed_Haz = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Fi_Ba_Haz = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + shoad;
                                        Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + z) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + shoad));
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + z);
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update7();
                                    }
                                    #endregion SabtCode
                                    break;
                                // Purchase returns and returns of others' consigned goods leave at
                                // their own Fi_Sadere, not at the average. The average is then
                                // recalculated on what remains. Example: 15 worth 1650, returning
                                // 5 at 130, gives 10 worth 1000 at 100.
                                case "tbl_BB":
                                // tbl_BAm_D_Nz_Ma shares the purchase-return rule and leaves at
                                // its own Fi_Sadere.
                                case "tbl_BAm_D_Nz_Ma":
                                    #region avalin factor
                                    if (dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString() == "0" && dt.Rows[y - 1]["Type_tbl_F"].ToString() == "Eftetahye")
                                    {
                                        // Outbound rows use Tedad_Sadere as the quantity leaving,
                                        // not Tedad.
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString());
                                        // Returning the whole remainder makes the divisor zero.
                                        Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y]["Fi_Sadere"].ToString()))) / (double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString())));
                                        // Example: an opening row of 20 worth 2000, returning 4 at
                                        // 120, gives 16 worth 1520 at 95.
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y]["Fi_Sadere"].ToString())));
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        // The issued unit cost is the row's own Fi_Sadere and the
                                        // issued value is the quantity leaving times that
                                        // price.
                                        Aglam_Factor_class._Fi_Sadere = double.Parse(dt.Rows[y]["Fi_Sadere"].ToString());
                                        // The issued value is kept unrounded, while the remainder
                                        // value above is rounded.
                                        Aglam_Factor_class._Mablagh_Sadere = double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y]["Fi_Sadere"].ToString());
                                        // Update2 is the write for every outbound row; it takes
                                        // Fi_Sadere and Mablagh_Sadere as well as the remainder
                                        // fields.
                                        Aglam_Factor_class.Update2();
                                    }
                                    else
                                    {
                                        dtSearch = Exec_Proc_Func_Sql_class.Kala(
                                                                                "Proc_Kala",
                                                                                "Select_Last_Bah_Kala_In_ReCreate_Bah",
                                                                                 Global_ID_tbl_SalMaly,
                                                                                 long.Parse(txtID_tbl_Kala.Text),
                                                                                 long.Parse(dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString()),
                                                                                 "",
                                                                                 "frmReCreate_Bah_Kala");

                                        // The looked-up remainder replaces the opening row's
                                        // values; the arithmetic is the same as in the branch
                                        // above.
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString());
                                        Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y]["Fi_Sadere"].ToString()))) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString())));
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y]["Fi_Sadere"].ToString())));
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class._Fi_Sadere = double.Parse(dt.Rows[y]["Fi_Sadere"].ToString());
                                        Aglam_Factor_class._Mablagh_Sadere = double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y]["Fi_Sadere"].ToString());
                                        Aglam_Factor_class.Update2();
                                    }
                                    #endregion avalin factor
                                    break;
                                // Sales, waste and shortages leave at the previous average Mnd_Fi,
                                // which also stays the average afterwards. Example: 15 worth 1650
                                // at 110, issuing 4, gives issued value 440 and remainder 11 worth
                                // 1210.
                                case "tbl_FF":
                                // tbl_Z and Kasr_Anbar share the sale rule, so they also leave at
                                // the running average.
                                case "tbl_Z":
                                case "Kasr_Anbar":
                                    #region avalin factor
                                    // In this branch Mnd_Megdar, Mnd_Mablagh and Mnd_Fi all come
                                    // from the previous row itself.
                                    if (dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString() == "0" && dt.Rows[y - 1]["Type_tbl_F"].ToString() == "Eftetahye")
                                    {
                                        // This applies only on the final row of the range when it
                                        // takes the stock to exactly zero. The test uses the
                                        // quantity stored on the previous row from the first
                                        // query. The remainder is forced to 0 and the leftover
                                        // value z from rounding is folded into the issued value.
                                        if ((dt.Rows.Count - 1) == y && double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) == 0)
                                        {
                                            // Example: remainder 1000 for 3 units at 333 gives z =
                                            // 1000 − 999 = 1. The issued amount absorbs z,
                                            // giving 1000.
                                            z = Math.Round(double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString())));
                                            // Both tests assign the same formula, so the issued
                                            // value is Tedad_Sadere × Mnd_Fi + z whatever the sign
                                            // of z. Example: remainder 998 for 3 at 333 gives z -1
                                            // and an issued value of 998.
                                            if (z > 0)
                                                Aglam_Factor_class._Mablagh_Sadere = (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString())) + z;
                                            if (z <= 0)
                                                Aglam_Factor_class._Mablagh_Sadere = (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString())) + z;
                                            // The remainder value and quantity are set to 0 once
                                            // the last unit leaves, whatever rounding left behind.
                                            Aglam_Factor_class._Mnd_Mablagh = 0;
                                            Aglam_Factor_class._Mnd_Megdar = 0;
                                        }
                                        else
                                        {
                                            // Issued value keeps fractions here, while the
                                            // remainder value is rounded.
                                            Aglam_Factor_class._Mablagh_Sadere = double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString());
                                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString());
                                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString())));
                                        }
                                        // Fi_Sadere and Mnd_Fi both keep the previous average, so
                                        // the average carries on unchanged past this row.
                                        Aglam_Factor_class._Fi_Sadere = double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update2();
                                    }
                                    else
                                    {
                                        // For every row that does not follow an opening row with
                                        // line ID "0", the remainder comes from this lookup.
                                        dtSearch = Exec_Proc_Func_Sql_class.Kala(
                                                                                "Proc_Kala",
                                                                                "Select_Last_Bah_Kala_In_ReCreate_Bah",
                                                                                 Global_ID_tbl_SalMaly,
                                                                                 long.Parse(txtID_tbl_Kala.Text),
                                                                                 long.Parse(dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString()),
                                                                                 "",
                                                                                 "frmReCreate_Bah_Kala");
                                        // Example: a last row issuing 6 after a row whose stored
                                        // Mnd_Megdar is 6 takes this branch; issuing 5 of 6 does
                                        // not.
                                        if ((dt.Rows.Count - 1) == y && double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) == 0)
                                        {
                                            // The zero-out residue is figured from the looked-up
                                            // remainder. The test above still uses the first
                                            // query's stored quantity.
                                            z = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                            Aglam_Factor_class._Mnd_Mablagh = 0;
                                            if (z > 0)
                                                Aglam_Factor_class._Mablagh_Sadere = (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) + z;
                                            if (z <= 0)
                                                Aglam_Factor_class._Mablagh_Sadere = (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) + z;
                                            Aglam_Factor_class._Mnd_Mablagh = 0;
                                            Aglam_Factor_class._Mnd_Megdar = 0;
                                        }
                                        else
                                        {
                                            // Issued value and remainder both use the looked-up
                                            // Mnd_Fi. Example: 7 at 75 worth 525, issuing 2, gives
                                            // 150 issued and 5 left worth 375.
                                            Aglam_Factor_class._Mablagh_Sadere = double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString());
                                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                        }
                                        Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        // Written with Update2, like every outbound row.
                                        Aglam_Factor_class.Update2();
                                    }
                                    #endregion avalin factor
                                    break;
                                // Sends to production follow the sale rule, except that neither
                                // the residue nor the remainder value is rounded.
                                case "tbl_Send_Tld":
                                // Custom sends share this rule; the residue and the remainder are
                                // stored as computed, fractions included.
                                case "tbl_Send_Tld_Sofaresh":
                                    #region avalin factor
                                    if (dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString() == "0" && dt.Rows[y - 1]["Type_tbl_F"].ToString() == "Eftetahye")
                                    {
                                        // The same last-row zero test as for sales, on the first
                                        // query's stored quantity.
                                        if ((dt.Rows.Count - 1) == y && double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) == 0)
                                        {
                                            // Example: remainder 1000 for 3 units at 333.33 gives
                                            // z 0.01, which is added to the issued value without
                                            // rounding.
                                            z = double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString()));
                                            if (z > 0)
                                                Aglam_Factor_class._Mablagh_Sadere = (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString())) + z;
                                            if (z <= 0)
                                                Aglam_Factor_class._Mablagh_Sadere = (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString())) + z;
                                            Aglam_Factor_class._Mnd_Mablagh = 0;
                                            Aglam_Factor_class._Mnd_Megdar = 0;
                                        }
                                        else
                                        {
                                            Aglam_Factor_class._Mablagh_Sadere = double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString());
                                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString());
                                            // The remainder value keeps its fractions. Example: 10
                                            // at 33.3 worth 333, sending 4, leaves 6 worth 199.8.
                                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dt.Rows[y - 1]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString()));
                                        }
                                        Aglam_Factor_class._Fi_Sadere = double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dt.Rows[y - 1]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        Aglam_Factor_class.Update2();
                                    }
                                    else
                                    {
                                        dtSearch = Exec_Proc_Func_Sql_class.Kala(
                                                                                "Proc_Kala",
                                                                                "Select_Last_Bah_Kala_In_ReCreate_Bah",
                                                                                 Global_ID_tbl_SalMaly,
                                                                                 long.Parse(txtID_tbl_Kala.Text),
                                                                                 long.Parse(dt.Rows[y - 1]["ID_tbl_F_Aglm"].ToString()),
                                                                                 "",
                                                                                 "frmReCreate_Bah_Kala");
                                        if ((dt.Rows.Count - 1) == y && double.Parse(dt.Rows[y - 1]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) == 0)
                                        {
                                            // The residue is taken from the looked-up remainder
                                            // and left unrounded.
                                            z = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                            Aglam_Factor_class._Mnd_Mablagh = 0;
                                            if (z > 0)
                                                Aglam_Factor_class._Mablagh_Sadere = (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) + z;
                                            if (z <= 0)
                                                Aglam_Factor_class._Mablagh_Sadere = (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) + z;
                                            Aglam_Factor_class._Mnd_Mablagh = 0;
                                            Aglam_Factor_class._Mnd_Megdar = 0;
                                        }
                                        else
                                        {
                                            Aglam_Factor_class._Mablagh_Sadere = double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString());
                                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (double.Parse(dt.Rows[y]["Tedad_Sadere"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                        }
                                        Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dt.Rows[y]["ID_tbl_F_Aglm"].ToString());
                                        // Update2 writes the send line; the send's voucher is
                                        // posted later from the summed Mablagh_Sadere of its
                                        // lines.
                                        Aglam_Factor_class.Update2();
                                    }
                                    #endregion avalin factor
                                    break;
                            }
                        }
                        #endregion Rabte Factor ghabli with beed
                    }
                    #region Rabte Factor Baad ba Fi
                    // After the loop, y is dt.Rows.Count, so this posts the last document. No
                    // later row crossed its boundary to trigger the posting. The block is the same
                    // as the boundary postings above.
                    if (y > 0)
                    {
                        // When dt is empty, y stays 0 and this block is skipped.
                        switch (dt.Rows[y - 1]["Type_tbl_F"].ToString())
                        {
                            // The last document's sale posting, with the same steps as at a
                            // boundary, reached once after the loop.
                            case "tbl_FF":
                                #region SabtHesabdariFactor
                                // The profit is refreshed before the cost-of-sales lines, as in
                                // the boundary case.
                                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Prof_F", long.Parse(dt.Rows[y - 1]["ID_tbl"].ToString()), Global_ID_tbl_SalMaly, "", "frmReCreate_Bah_Kala");
                                ff._ID_tbl_FF = long.Parse(dt.Rows[y - 1]["ID_tbl"].ToString());
                                ff._Pf_F = Math.Round(double.Parse(dtSearch.Rows[0]["Profit"].ToString()));
                                ff.Update_Profit_Factor();

                                dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                // Example: an invoice issuing 250 from warehouse 1 and 750 from
                                // warehouse 2 gives x 1000 and, below, k1 2.
                                x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_Anbar from tbl_F_Aglm 
                                    where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " group by ID_tbl_Anbar");
                                int k1 = dtSearch.Rows.Count;
                                int k = 0;
                                // The grouped query is re-read on each pass because dtSearch is
                                // replaced inside the loop.
                                for (int i1 = 0; i1 < k1; i1++)//tadin hesabe anbar dar soratyek  factor 2tiki
                                {
                                    dtSearch = s2_class.select(@"select ID_tbl_Anbar,sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FF')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " group by ID_tbl_Anbar");
                                    // Each pass takes row i1 of the grouped result as warehouse k
                                    // and its share z.
                                    k = int.Parse(dtSearch.Rows[i1]["ID_tbl_Anbar"].ToString());
                                    z = double.Parse(dtSearch.Rows[i1]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                    dtSearch = s2_class.select(@"select Type_Forosh,ID_tbl_S1 from tbl_FF where ID_tbl_FF=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                    // ID_tbl_Self_Hesab_S2 is selected so each warehouse credit
                                    // can be matched to k.
                                    dtSearch1 = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,ID_tbl_Self_Hesab_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                    for (ii = 0; ii < dtSearch1.Rows.Count; ii++)
                                    {
                                        if (dtSearch.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                        {
                                            if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610101001")
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                            if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar" && int.Parse(dtSearch1.Rows[ii]["ID_tbl_Self_Hesab_S2"].ToString()) == k)
                                            {
                                                s2_class._Bestankar_S2 = z;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                        }
                                        else if (dtSearch.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                        {
                                            if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610102001")
                                            {
                                                s2_class._Bedehkar_S2 = x;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bedehkar_S2();
                                            }
                                            if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar" && int.Parse(dtSearch1.Rows[ii]["ID_tbl_Self_Hesab_S2"].ToString()) == k)
                                            {
                                                s2_class._Bestankar_S2 = z;
                                                s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                                s2_class.Update_Bestankar_S2();
                                            }
                                        }
                                    }
                                }
                                #endregion SabtHesabdariFactor
                                break;
                            // The last document's sales-return posting.
                            case "tbl_FBB":
                                #region SabtHesabdariFactor
                                dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_FBB')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                dtSearch = s2_class.select(@"select Type_Bargasht_Forosh,ID_tbl_S1 from tbl_FBB where ID_tbl_FBB=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                dtSearch1 = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                for (ii = 0; ii < dtSearch1.Rows.Count; ii++)
                                {
                                    if (dtSearch.Rows[0]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Dakheli")
                                    {
                                        if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610101001")
                                        {
                                            s2_class._Bestankar_S2 = x;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                            s2_class.Update_Bestankar_S2();
                                        }
                                        if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                        {
                                            s2_class._Bedehkar_S2 = x;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                            s2_class.Update_Bedehkar_S2();
                                        }
                                    }
                                    else if (dtSearch.Rows[0]["Type_Bargasht_Forosh"].ToString() == "Bargasht_Forosh_Khareji")
                                    {
                                        if (dtSearch1.Rows[ii]["Code_Hst_S2"].ToString() == "610102001")
                                        {
                                            s2_class._Bestankar_S2 = x;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                            s2_class.Update_Bestankar_S2();
                                        }
                                        if (dtSearch1.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                        {
                                            s2_class._Bedehkar_S2 = x;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S2"].ToString());
                                            s2_class.Update_Bedehkar_S2();
                                        }
                                    }
                                }
                                #endregion SabtHesabdariFactor
                                break;
                            // The last document's send posting.
                            case "tbl_Send_Tld":
                                #region SabtHesabdariFactor
                                dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Send_Tld')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Send_Tld where ID_tbl_Send_Tld=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                // z is reset before summing, since it may still hold a residue or
                                // share from the loop.
                                z = 0;
                                for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                {
                                    if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() != "110801001")
                                    {
                                        if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() != "tbl_Anbar")
                                        {
                                            z = z + double.Parse(dtSearch.Rows[ii]["Bestankar_S2"].ToString());
                                        }
                                    }
                                }
                                for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                {
                                    if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "110801001")
                                    {
                                        s2_class._Bedehkar_S2 = x + z;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bedehkar_S2();
                                    }
                                    if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                    {
                                        s2_class._Bestankar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bestankar_S2();
                                    }
                                }
                                #endregion SabtHesabdariFactor
                                break;
                            // The last document's production-receipt posting.
                            case "tbl_Daryaft_Tld":
                                #region SabtHesabdariFactor
                                dtSearch = s2_class.select(@"select Mnd_Fi*Tedad as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Daryaft_Tld') AND ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString());
                                // Example: Mnd_Fi 97 and Tedad 70 on the first returned line give
                                // x 6790.
                                x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                {
                                    if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "110801001")
                                    {
                                        s2_class._Bestankar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bestankar_S2();
                                    }
                                    if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                    {
                                        s2_class._Bedehkar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bedehkar_S2();
                                    }
                                }
                                #endregion SabtHesabdariFactor
                                break;
                            // The last document's shortage posting.
                            case "Kasr_Anbar":
                                #region SabtHesabdariFactor
                                dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'Kasr_Anbar')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S1_Kasr from tbl_Anb_G where ID_tbl_Anb_G=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1_Kasr"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                {
                                    if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "410209001")
                                    {
                                        s2_class._Bedehkar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bedehkar_S2();
                                    }
                                    else
                                    {
                                        s2_class._Bestankar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bestankar_S2();
                                    }
                                }
                                #endregion SabtHesabdariFactor
                                break;
                            // The last document's surplus posting.
                            case "Ezafi_Anbar":
                                #region SabtHesabdariFactor
                                dtSearch = s2_class.select(@"select sum(Mnd_Fi*Tedad) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'Ezafi_Anbar')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ")AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S1_Ezafi from tbl_Anb_G where ID_tbl_Anb_G=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                {
                                    if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == "410209002")
                                    {
                                        s2_class._Bestankar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bestankar_S2();
                                    }
                                    else
                                    {
                                        s2_class._Bedehkar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bedehkar_S2();
                                    }
                                }
                                #endregion SabtHesabdariFactor
                                break;
                            // The last document's custom-send posting.
                            case "tbl_Send_Tld_Sofaresh":
                                #region SabtHesabdariFactor
                                dtSearch = s2_class.select(@"select sum(Mablagh_Sadere) as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Send_Tld_Sofaresh')AND(ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString() + ") AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                string prj7 = "";
                                dtSearch = s2_class.select(@"select ID_tbl_S1,Code_Tld_Prj from tbl_Send_Tld_Sofaresh 
                                                                 inner join tbl_Tld_Prj on tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj=tbl_Tld_Prj.ID_tbl_Tld_Prj
                                                                 where ID_tbl_Send_Tld_Sofaresh=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                // prj7 must be neither empty nor "0" for any line of this voucher
                                // to be written.
                                prj7 = dtSearch.Rows[0]["Code_Tld_Prj"].ToString().Trim();
                                dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                z = 0;
                                
                                for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                {
                                    if (prj7 != "" && prj7 != "0")
                                    {
                                        if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() != prj7)
                                            if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() != "tbl_Anbar")
                                                z = z + double.Parse(dtSearch.Rows[ii]["Bestankar_S2"].ToString());
                                        
                                    }
                                }
                                for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                {
                                    if (prj7 != "" && prj7 != "0")
                                    {
                                        if (dtSearch.Rows[ii]["Code_Hst_S2"].ToString() == prj7 && dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Tld_Prj")
                                        {
                                            s2_class._Bedehkar_S2 = x + z;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                            s2_class.Update_Bedehkar_S2();
                                        }
                                        else if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                        {
                                            s2_class._Bestankar_S2 = x;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                            s2_class.Update_Bestankar_S2();
                                        }
                                    }
                                }
                                #endregion SabtHesabdariFactor
                                break;
                            // The last document's custom-receipt posting.
                            case "tbl_Daryaft_Tld_Sofaresh":
                                #region SabtHesabdariFactor
                                dtSearch = s2_class.select(@"select Mnd_Fi*Tedad as Jam_Mablagh_Bahaye_Tamam_Shode_Factor from tbl_F_Aglm 
                                        where (Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh') AND ID_tbl_F=" + dt.Rows[y - 1]["ID_tbl"].ToString());
                                x = double.Parse(dtSearch.Rows[0]["Jam_Mablagh_Bahaye_Tamam_Shode_Factor"].ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S1 from tbl_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=" + dt.Rows[y - 1]["ID_tbl"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                dtSearch = s2_class.select(@"select ID_tbl_S2,Code_Hst_S2,Name_tbl_Self_Hesab_S2,Bestankar_S2 from tbl_S2 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                                for (ii = 0; ii < dtSearch.Rows.Count; ii++)
                                {
                                    if (dtSearch.Rows[ii]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                                    {
                                        s2_class._Bedehkar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bedehkar_S2();
                                    }
                                    else
                                    {
                                        s2_class._Bestankar_S2 = x;
                                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[ii]["ID_tbl_S2"].ToString());
                                        s2_class.Update_Bestankar_S2();
                                    }
                                }
                                #endregion SabtHesabdariFactor
                                break;
                        }
                    }
                    #endregion Rabte Factor Baad ba Fi
                }
                // In Bahaye_All mode the method ends here with the form still disabled and nothing
                // logged. This line can only raise Bahaye_All_HasF, never lower it, so one product
                // with rows is enough to make it true.
                if (Bahaye_All) { Bahaye_All_HasF |= HasF; return; }
                // An empty range changes nothing. The form is unlocked and the product choice goes
                // back to all products.
                if (!HasF)
                {
                    // Shown only in an interactive run, since in Bahaye_All mode the line above
                    // has already returned.
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        ".در تاریخ وارد شده، هیچ فاکتوری ثبت نگردیده است",
                                        "خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    foreach (Control c1 in this.Controls) c1.Enabled = true;
                    // Checking chkAll_Kala and then disabling cmbKala after the enabling loop
                    // leaves the product box switched off even though the loop just turned it on.
                    chkAll_Kala.Checked = true;
                    cmbKala.Enabled = false;
                    return;
                }
                // Records the run with its range and a solar-calendar creation date and time. This
                // runs only when at least one row was processed.
                ReCreate_Bah_class._Type_ReC_Bah = " اصلاح بهای تمام شده برای کالای " + cmbKala.Text;
                // The record keeps the range as typed, not the escaped copies used in the filter.
                ReCreate_Bah_class._Begin_Date = txtBegin_Date.Text;
                ReCreate_Bah_class._End_Date = txtEnd_Date.Text;
                // The date is converted to the solar calendar, and the time is stored as 24-hour
                // HH:mm:ss text.
                ReCreate_Bah_class._Dt_C = tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString();
                ReCreate_Bah_class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                // Insert runs after every row and posting is done, so a run that failed into the
                // catch leaves no record.
                ReCreate_Bah_class.Insert();
                // Cleared first because log_class keeps its description between calls and the
                // lines below append to it.
                log_class._Log_Description = "";
                log_class._Log_Description += "*اصلاح بهای تمام شده برای کالای*" + cmbKala.Text + Environment.NewLine;
                log_class._Log_Description += "تاریخ شروع : " + txtBegin_Date.Text + Environment.NewLine;
                log_class._Log_Description += "تاریخ پایان : " + txtEnd_Date.Text + Environment.NewLine;
                // The user name comes from row 0 of GlobalVars.dtPermissionUser, the same table
                // that supplied the user ID for Proc_Kala1.
                log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                log_class._Form_Name = "فرم محاسبه بهای تمام شده";
                log_class.insert();
                // The inputs are cleared while the controls are still disabled, before the loop
                // below turns them back on.
                Clear_TextBoxes();
                this.Cursor = Cursors.Default;
                // This loop enables every top-level control, btnSave included, which is why the
                // next line has to come after it.
                foreach (Control c1 in this.Controls) c1.Enabled = true;
                // Save stays disabled after a successful run until the inputs are entered again.
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any parse, lookup or database error ends here. The form is unlocked and the
                // message is shown. Rows and voucher lines updated before the error are not undone
                // here.
                this.Cursor = Cursors.Default;
                // The catch does not test Bahaye_All, so an error in that mode also unlocks the
                // form and shows the message box.
                foreach (Control c1 in this.Controls) c1.Enabled = true;
                // Only ex.Message is shown; the row index y at the time of the failure is not
                // reported.
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    ex.Message,
                                    "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
