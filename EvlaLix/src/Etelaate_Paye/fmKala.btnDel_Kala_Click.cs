/*
 * Deletes the goods item selected in the fmKala grid, but only after a chain of guards passes. The
 * user must hold the "itmKala_Del" permission, the row must still exist in tbl_Kala, and the user
 * must answer the confirmation. Then, for each fiscal year from tbl_SalMaly, the item's ID is
 * looked up in document lines, warehouse counts, production formulas, discounts, pricing,
 * commission and sales-target settings, and opening or closing vouchers. The first match shows one
 * message and stops the handler. Only if every check is empty are the item and its tbl_Zarayeb
 * rows deleted, a log entry written from the old values kept in dtOld_Kala, and the form's list,
 * fields and shared group selection reset.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using ClassLayer.Amaliyat_Paye;
using ClassLayer;
using DorlaRex;
using DataLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {
        private void btnDel_Kala_Click(object sender, EventArgs e)
        {
            // A null row from GetUserPermission for the "itmKala_Del" key means the current user
            // may not delete items, so the handler warns and leaves before touching the database.
            DataRow r = global::ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKala_Del");
            if (r == null)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف کالا را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return;
            }
            // Re-reads the item by the ID in the grid's current row, so a row another form has
            // already deleted is caught before the user is asked to confirm. This assumes the grid
            // has a current row. The result goes into the shared form field dtSearch, which each
            // later query overwrites in turn.
            dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString());
            if (dtSearch.Rows.Count <= 0)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".کالا توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return;
            }
            // The dialog's first button is labelled with the first caption string and the second
            // with the second, so the mapping of captions to DialogResult values depends on
            // FarsiMessageBox.
            DialogResult dg = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف مي شود آيا مطمئن هستيد؟", "پرســـش؟", "خير", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            // Deletion goes on only when the dialog returns DialogResult.No; Yes, Cancel or
            // closing the box all return here with nothing changed.
            if (dg != DialogResult.No) return;
            // The try covers every later query, the deletes, the log insert and the form reset. A
            // FormatException from long.Parse or int.Parse, a database error or a missing column
            // all end up in the catch below as a plain message.
            try
            {
                DataTable dt_SalMaly = new DataTable();
                // Fiscal years are read with the highest ID_tbl_SalMaly first. Example: with years
                // 3, 2 and 1, year 3 runs through every check first. If the item appears only in
                // year 2 as "tbl_FF", year 3 passes, year 2 shows its Title_SalMaly in the message
                // and returns, and year 1 is never checked. If tbl_SalMaly is empty, the loop body
                // never runs and the item is deleted with no usage checks at all.
                dt_SalMaly = kala_class.select("select ID_tbl_SalMaly,Title_SalMaly from tbl_SalMaly order by ID_tbl_SalMaly desc");
                for (int i = 0; i < dt_SalMaly.Rows.Count; i++)
                {
                    // M is rebuilt on every pass as the fixed "not allowed to delete" prefix. Each
                    // blocking branch appends the reason and the fiscal-year title, shows M once
                    // and returns, so at most one message is shown per click.
                    string M = " ،مجاز به حذف این کالا نمی باشید " + Environment.NewLine;
                    // From this point the item ID comes from dtOld_Kala.Rows[0], not from the grid
                    // row checked above, so both must refer to the same item for the checks and
                    // the delete to agree. The parses throw if either ID is not numeric, which
                    // ends in the catch.
                    dtSearch = anbar_class.select("select Type_tbl_F from tbl_F_Aglm where  ID_tbl_Kala=" + long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString()) + " AND ID_tbl_SalMaly=" + int.Parse(dt_SalMaly.Rows[i]["ID_tbl_SalMaly"].ToString()));
                    // Every line of tbl_F_Aglm for this item and year is scanned. Its Type_tbl_F
                    // value names the kind of document that owns the line, and the first
                    // recognised kind blocks the delete. Lines whose type matches none of the
                    // tests are skipped.
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        // "tbl_P_Kh" lines block the delete. The message calls this a purchase
                        // pre-invoice for the current fiscal year.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_P_Kh")
                        {
                            M = M + " از این کالا در پیش فاکتور خرید، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // "tbl_F_Kh" lines block the delete with the purchase-invoice wording.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_F_Kh")
                        {
                            M = M + " از این کالا در فاکتور خرید، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // "tbl_BB" lines block the delete with the purchase-return wording.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_BB")
                        {
                            M = M + " از این کالا در فاکتور برگشت از خرید، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // "tbl_PF" and "tbl_FF" are tested separately. The messages call them the
                        // sales pre-invoice and the sales invoice.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_PF")
                        {
                            M = M + " از این کالا در پیش فاکتور فروش، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_FF")
                        {
                            M = M + " از این کالا در  فاکتور فروش، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // "tbl_FBB" blocks with the sales-return wording, and "tbl_Z" below with
                        // the waste wording.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_FBB")
                        {
                            M = M + " از این کالا در فاکتور برگشت از فروش، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Z")
                        {
                            M = M + " از این کالا در  فاکتور ضایعات، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The two consignment kinds, "tbl_Am_D_Nz_Ma" and its return
                        // "tbl_BAm_D_Nz_Ma", each block with their own message.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Am_D_Nz_Ma")
                        {
                            M = M + " از این کالا در فاکتور امانی دیگران نزد ما، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_BAm_D_Nz_Ma")
                        {
                            M = M + " از این کالا در فاکتور برگشت امانی دیگران نزد ما، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The production send and receive kinds each have a plain and an
                        // order-based variant, "_Sofaresh". All four are exact-match tests.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Send_Tld")
                        {
                            M = M + " از این کالا در ارسال به تولید، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Send_Tld_Sofaresh")
                        {
                            M = M + " از این کالا در ارسال به تولید سفارشی، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Daryaft_Tld")
                        {
                            M = M + " از این کالا در دریافت از تولید، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Daryaft_Tld_Sofaresh")
                        {
                            M = M + " از این کالا در دریافت از تولید سفارشی، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the only prefix test in the loop. Any Type_tbl_F that begins
                        // with "tbl_TK_Tld" counts, whatever follows it, and reports single-step
                        // production.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString().StartsWith("tbl_TK_Tld"))
                        {
                            M = M + " از این کالا در تولید تک مرحله، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // "tbl_Masraf" lines block with the consumption-sheet wording. This is the
                        // last type the first scan recognises.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Masraf")
                        {
                            M = M + " از این کالا در برگه مصرف، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // The same tbl_F_Aglm rows are fetched again, this time without parsing the
                    // IDs. The second scan looks only for the warehouse kinds "tbl_HV", "tbl_Rsd"
                    // and "tbl_EAnb", so together the two scans cover every type tested in this
                    // handler.
                    dtSearch = anbar_class.select("select Type_tbl_F from tbl_F_Aglm where ID_tbl_Kala=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString() + " AND ID_tbl_SalMaly=" + dt_SalMaly.Rows[i]["ID_tbl_SalMaly"].ToString());
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        // "tbl_HV" gives the warehouse-issue message and "tbl_Rsd" below the
                        // warehouse-receipt message.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_HV")
                        {
                            M = M + " از این کالا در حواله خروج انیار، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_Rsd")
                        {
                            M = M + " از این کالا در رسید انیار، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // "tbl_EAnb" lines give the inter-warehouse-transfer message.
                        if (dtSearch.Rows[j]["Type_tbl_F"].ToString() == "tbl_EAnb")
                        {
                            M = M + " از این کالا در انتقال بین انیار، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                            M = M + " .استفاده شده است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // Any tbl_Ers_Aglm line for the item, in a tbl_Ers header of this fiscal year,
                    // blocks the delete. The header's own ID_tbl_SalMaly is used in the filter.
                    // Only the row count matters here.
                    dtSearch = anbar_class.select(@"select tbl_Ers.ID_tbl_Ers from tbl_Ers 
                                                        inner join tbl_Ers_Aglm on tbl_Ers.ID_tbl_Ers=tbl_Ers_Aglm.ID_tbl_Ers
                                                        where ID_tbl_Kala=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString() + " AND tbl_Ers.ID_tbl_SalMaly=" + dt_SalMaly.Rows[i]["ID_tbl_SalMaly"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالا در ارسال فاکتور، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Any line for the item in tbl_F_Aglm_Anb_G, joined to a tbl_Anb_G header of
                    // this fiscal year, blocks the delete with the inventory-count message.
                    dtSearch = anbar_class.select(@"select tbl_Anb_G.ID_tbl_Anb_G from tbl_Anb_G 
                                                        inner join tbl_F_Aglm_Anb_G on tbl_Anb_G.ID_tbl_Anb_G=tbl_F_Aglm_Anb_G.ID_tbl_Anb_G
                                                        where ID_tbl_Kala=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString() + " AND ID_tbl_SalMaly=" + dt_SalMaly.Rows[i]["ID_tbl_SalMaly"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالا در انبار گردانی، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The production-formula checks filter on the item ID only, not on the fiscal
                    // year. They block the delete if the item is a formula's product, as
                    // ID_tbl_Kala_Product, in any year.
                    dtSearch = anbar_class.select("select ID_tbl_Formol_Tld from tbl_Formol_Tld where ID_tbl_Kala_Product=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالا در فرمول تولید " + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This test covers the item used as a formula ingredient, through
                    // ID_tbl_Kala_Mavad.
                    dtSearch = anbar_class.select("select ID_tbl_Formol_Tld from tbl_F_Aglm_Formol_Tld where ID_tbl_Kala_Mavad=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالا در مواد فرمول تولید " + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This test covers the item named as a replacement ingredient, through
                    // ID_tbl_Kala_Replace. Its message uses the replacement wording.
                    dtSearch = anbar_class.select("select ID_tbl_Formol_Tld from tbl_F_Aglm_Formol_Tld where ID_tbl_Kala_Replace=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالای جایگزین برای مواد فرمول تولید " + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Only discount lines whose Type_Kala_Khedmat is N'tbl_Kala' are matched, so
                    // the item ID is compared against ID_tbl_Kala_Khedmat only in rows of that
                    // type.
                    dtSearch = anbar_class.select("select ID_tbl_Aglm_Tkhfif_Dor from tbl_Aglm_Tkhfif_Dor where Type_Kala_Khedmat=N'tbl_Kala' and ID_tbl_Kala_Khedmat=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالا در اقلام تخفیف " + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Pricing lines are matched on Type_tbl N'tbl_Kala' and ID_tbl_F equal to the
                    // item ID. When several exist, only the first row's Number_Pricing is named in
                    // the message.
                    dtSearch = anbar_class.select(@"select Number_Pricing from tbl_Pricing 
                                                        inner join tbl_Aglm_Pricing on tbl_Pricing.ID_tbl_Pricing=tbl_Aglm_Pricing.ID_tbl_Pricing
                                                        where Type_tbl=N'tbl_Kala' and ID_tbl_F=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالا در اقلام قیمت گذاری " + Environment.NewLine;
                        M = M + " به شماره " + dtSearch.Rows[0]["Number_Pricing"].ToString() + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Commission settings follow the same pattern: rows of type N'tbl_Kala' for
                    // this item block the delete, and the first row's NuPorsant is shown as the
                    // reference number.
                    dtSearch = anbar_class.select(@"select NuPorsant from tbl_Porsant 
                                                        inner join tbl_KalaPorsant on tbl_Porsant.ID_tbl_Porsant=tbl_KalaPorsant.ID_tbl_Porsant 
                                                        where Type_Kala_Khedmat=N'tbl_Kala' and ID_tbl_Kala_Khedmat=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالا در تنظیمات محاسبه پورسانت " + Environment.NewLine;
                        M = M + " به شماره " + dtSearch.Rows[0]["NuPorsant"].ToString() + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Sales-target lines of type N'tbl_Kala' for this item block the delete, and
                    // the first row's NuTargetForosh is quoted.
                    dtSearch = anbar_class.select(@"select NuTargetForosh from tbl_TargetForosh
                                                        inner join tbl_Aglm_TargetForosh on tbl_TargetForosh.ID_tbl_TargetForosh=tbl_Aglm_TargetForosh.ID_tbl_TargetForosh 
                                                        where Type_Kala_Khedmat=N'tbl_Kala' and ID_tbl_Kala_Khedmat=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        M = M + " از این کالا در تارگت فروش " + Environment.NewLine;
                        M = M + " به شماره " + dtSearch.Rows[0]["NuTargetForosh"].ToString() + Environment.NewLine;
                        M = M + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Reads the item's tbl_TF_Kala row for this fiscal year. Having the row is not
                    // enough to block on its own; only the value test below can lead to a block.
                    dtSearch = anbar_class.select(@"select tbl_TF_Kala.*
                                                        from tbl_Kala 
                                                        INNER join tbl_TF_Kala on tbl_Kala.ID_tbl_Kala=tbl_TF_Kala.ID_tbl_Kala
                                                        where tbl_TF_Kala.ID_tbl_SalMaly=" + dt_SalMaly.Rows[i]["ID_tbl_SalMaly"].ToString() + @"  AND tbl_Kala.ID_tbl_Kala=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Only the first tbl_TF_Kala row is read. If either Avl_Td_Kala or
                        // Avl_Fi_Kala parses to a number above zero, the year's accounting
                        // vouchers are checked. Example: Avl_Td_Kala "5" and Avl_Fi_Kala "0" gives
                        // true, so the voucher queries run. A value that is empty or not a number
                        // makes double.Parse throw, which ends in the catch.
                        if (double.Parse(dtSearch.Rows[0]["Avl_Td_Kala"].ToString()) > 0 || double.Parse(dtSearch.Rows[0]["Avl_Fi_Kala"].ToString()) > 0)
                        {
                            // The opening-voucher query matches Type_S1 against the Persian title
                            // or Type_ES1 against N'Eftetahye'. Any such tbl_S1 row in this year
                            // blocks the delete, whether or not the voucher refers to the item.
                            dtSearch = anbar_class.select("select Type_S1 from tbl_S1 where (Type_S1=N'سندافتتاحیه' or Type_ES1=N'Eftetahye') AND ID_tbl_SalMaly=" + dt_SalMaly.Rows[i]["ID_tbl_SalMaly"].ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                M = M + " از این کالا در سند حسابداری افتتاحیه، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                M = M + " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The closing-voucher query tests Type_S1 against both the Persian
                            // title and N'Ekhtetamye'. It is reached only when no opening voucher
                            // was found.
                            dtSearch = anbar_class.select("select Type_S1 from tbl_S1 where (Type_S1=N'سنداختتامیه' or Type_S1=N'Ekhtetamye') AND ID_tbl_SalMaly=" + dt_SalMaly.Rows[i]["ID_tbl_SalMaly"].ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                M = M + " از این کالا در سند حسابداری اختتامیه، سال مالی " + dt_SalMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                M = M + " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, M, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }
                }
                // Control reaches here only when every fiscal year passed every check. The item
                // row goes first, then its tbl_Zarayeb rows by the same ID. Each class is handed
                // the ID through its _ID_tbl_Kala field before its delete method is called.
                kala_class._ID_tbl_Kala = long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                kala_class.Delete();
                Zarayeb_class._ID_tbl_Kala = long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                Zarayeb_class.Delete_BY_ID_tbl_Kala();

                // The log text is rebuilt from scratch, one labelled line per field of the old row
                // kept in dtOld_Kala. So the entry records the item as it was before the delete,
                // including the user who created it.
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف کالا*" + Environment.NewLine;
                log_class._Log_Description += "نام : " + dtOld_Kala.Rows[0]["Name_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "کد : " + dtOld_Kala.Rows[0]["Code_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "قيمت خريد : " + dtOld_Kala.Rows[0]["Price_Kharid_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "قيمت فروش : " + dtOld_Kala.Rows[0]["Price_Forosh_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "درصد ماليات : " + dtOld_Kala.Rows[0]["D_Ma_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "درصد عوارض : " + dtOld_Kala.Rows[0]["D_Av_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "تاريخ ساخت : " + dtOld_Kala.Rows[0]["D_S_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "تاريخ انقضا : " + dtOld_Kala.Rows[0]["D_E_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "مشخصات فني1 : " + dtOld_Kala.Rows[0]["Fanni_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "توضيحات : " + dtOld_Kala.Rows[0]["Descript_Kala"].ToString() + Environment.NewLine;
                log_class._Log_Description += "گروه کالا : " + dtOld_Kala.Rows[0]["Ful_Bach_Nam"].ToString() + Environment.NewLine;
                log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dtOld_Kala.Rows[0]["Username"].ToString() + Environment.NewLine;
                // The deleting user's name comes from the first row of the global dtPermissionUser
                // table, not from the item row.
                log_class._Log_Description += "کاربر سیستم حذف کننده : " + global::ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
                // The log is inserted only after both deletes have returned without throwing.
                log_class.insert();
                // After the delete, the list is reloaded and the input fields are cleared. The
                // group selection held in GlobalVars is emptied, with the name set to "" and the
                // ID to 0, and the combo box and hidden ID text box are set to match.
                Load_Kala_List();
                Clear_Value_TextBoxs(true);
                global::ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "";
                global::ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = 0;
                cmbKala_Selected_Group.Text = "";
                TSelected_ID_tbl_G_Tee_Selected.Text = "0";
            }
            catch (Exception ex)
            {
                // Any failure inside the try ends up here with the exception's own message. Work
                // done before the failing step, such as a delete already sent, is not undone in
                // this handler.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
