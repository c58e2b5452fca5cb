/*
 * Runs before a party's edit is saved, to stop the user from clearing a role box (customer,
 * supplier or employee) while records in some fiscal year still use the party in that role. It
 * loads the fiscal year list, and for each year it runs a fixed series of lookups against
 * receipts, payments, installments, purchase, sales, service and scrap invoices, shipments,
 * vouchers and expense entries. Each lookup is tied to one role, and a lookup only refuses when
 * that role was stored as true and its box is now cleared. The first conflict found shows a
 * Persian error message naming the document kind and the year title, and the check returns false.
 * It reads form state prepared elsewhere (the stored record, the party ID, the code text box and
 * the three check boxes) and leaves its query results in the form fields dtSaleMaly and dtSearch.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmNew_TarafHesab : Form
    {
        /// <summary>
        /// Decides whether the edit may be saved. It returns false as soon as any fiscal year shows
        /// a use of a role whose box was ticked in the stored record and is now cleared, and true
        /// otherwise. Only removal of a role is checked, because every refusal needs the stored
        /// flag true and the box unticked; ticking a new role never fails here. Before the call,
        /// dtOld_TarafHesab must hold the stored party in row 0 with the three role columns, and
        /// ID_tbl_TarafHesab1 must hold its ID. The first conflict found shows one message and
        /// stops; later years and tables are not looked at.
        /// </summary>
        private bool Check_Change_Type_TarafHesab_Others_Sal_Maly()
        {
            // Every path out of this block either returns true once all years pass or shows
            // exactly one message before returning false. So a false result always comes with a
            // message the user has already seen.
            try
            {
                // Years are read newest first, so the message names the latest year with a
                // conflict. For example, with years 3, 2 and 1 and a conflicting receipt in year
                // 2, year 3 is checked, year 2 stops the search, and year 1 is never queried. An
                // empty year table skips the loop and returns true.
                dtSaleMaly = Tarafhesab_class.select(@"select ID_tbl_SalMaly,Title_SalMaly from tbl_SalMaly order by ID_tbl_SalMaly desc");
                // Each message starts with a plain assignment and is shown and returned at once,
                // so at most one message is built per call. The empty start value is never shown.
                string Msg = "";
                // dtSaleMaly and dtSearch are form fields, not locals. After the call they hold
                // the year list and the result of the last lookup that ran, and other code on the
                // form reading them sees these values.
                for (int i = 0; i < dtSaleMaly.Rows.Count; i++)
                {
                    // Receipts for all three roles share one table, and Typ_DA says which role the
                    // party had in the receipt. Each branch below guards only the matching box.
                    // Parsing the year ID to int and back makes a non-integer value throw here,
                    // before it becomes part of the SQL text.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab,Typ_DA from tbl_DA 
                                                   where tbl_DA.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    // Each receipt row runs only the role test that matches its type. For example,
                    // take stored customer true and stored supplier false, with the customer box
                    // cleared, and rows typed TA then MSH. Row 0 passes because the stored
                    // supplier flag is false. Row 1 refuses with the receipt message for the
                    // customer box. If the customer box were still ticked, both rows would pass
                    // and the payment lookup would run next.
                    for (int r = 0; r < dtSearch.Rows.Count; r++)
                    {
                        // The type test is an exact, case-sensitive string compare. A NULL Typ_DA
                        // becomes empty text and, like any value other than the three listed,
                        // matches no branch, so that row guards nothing. The three if statements
                        // are independent, but one row can match at most one of them.
                        if (dtSearch.Rows[r]["Typ_DA"].ToString() == "Typ_DA_MSH")
                        {
                            // Convert.ToBoolean on the column text expects "True" or "False". A
                            // NULL flag becomes empty text, which throws FormatException and ends
                            // in the catch below, so the save is refused.
                            if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()) && chkKharidar_TarafHesab.Checked == false)
                            {
                                // The message has three lines: that the customer box may not be
                                // cleared, that the party is used in a receipt in the named year
                                // (the title comes from the current year row), and a closing line.
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در رسید دریافت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // Returning here skips the rest of this year's lookups and every
                                // older year. Fixing one conflict and saving again may therefore
                                // bring up the next one.
                                return false;
                            }
                        }
                        // This branch nests the stored-flag test and the box test instead of
                        // joining them with && as the customer branch does. Both must hold to
                        // refuse, so the outcome is the same.
                        if (dtSearch.Rows[r]["Typ_DA"].ToString() == "Typ_DA_TA")
                        {
                            // The flag comes from the stored record, not from the box. A role that
                            // was false when loaded, then ticked and cleared again during this
                            // edit, never refuses here.
                            if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString()))
                            {
                                if (chkTamin_Konande_TarafHesab.Checked == false)
                                {
                                    // This message is for the supplier box. It differs from the
                                    // customer message only in the role named on its first line.
                                    Msg = " ،مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید " + Environment.NewLine;
                                    Msg += " از این طرفحساب در رسید دریافت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                    Msg += " .استفاده شده است " + Environment.NewLine;
                                    MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // A refusal on this row ends the whole check, and later
                                    // receipt rows for the same year are not examined.
                                    return false;
                                }
                            }
                        }
                        // Employee receipts follow the same nesting as supplier receipts, using
                        // the stored employee flag and chk_Karmand_TarafHesab.
                        if (dtSearch.Rows[r]["Typ_DA"].ToString() == "Typ_DA_KA")
                        {
                            if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                            {
                                if (chk_Karmand_TarafHesab.Checked == false)
                                {
                                    // The employee message keeps the same three-line layout with
                                    // the receipt wording and the year title.
                                    Msg = " ،مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید " + Environment.NewLine;
                                    Msg += " از این طرفحساب در رسید دریافت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                    Msg += " .استفاده شده است " + Environment.NewLine;
                                    MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                    // Payments mirror receipts: Typ_PA says which role the party had in the
                    // payment, and only that role's box is guarded.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab,Typ_PA from tbl_PA 
                                                        where tbl_PA.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    // Payment rows get the same three tests as receipt rows, keyed on the Typ_PA
                    // values. Their messages differ from the receipt ones only in the document
                    // kind line. With no payment rows the loop body never runs, and the
                    // installment lookup follows.
                    for (int r = 0; r < dtSearch.Rows.Count; r++)
                    {
                        // Like the receipt test, this is an exact compare, and a NULL or unlisted
                        // Typ_PA matches none of the three branches.
                        if (dtSearch.Rows[r]["Typ_PA"].ToString() == "Typ_PA_MSH")
                        {
                            if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                            {
                                if (chkKharidar_TarafHesab.Checked == false)
                                {
                                    Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                    // The second line names payment, where the receipt message
                                    // names receipt, so the user can tell which kind of document
                                    // holds the conflict.
                                    Msg += " از این طرفحساب در رسید پرداخت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                    Msg += " .استفاده شده است " + Environment.NewLine;
                                    MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                        // The supplier role in payments repeats the receipt rule: it refuses only
                        // if the stored supplier flag is true and the box is now cleared.
                        if (dtSearch.Rows[r]["Typ_PA"].ToString() == "Typ_PA_TA")
                        {
                            if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString()))
                            {
                                if (chkTamin_Konande_TarafHesab.Checked == false)
                                {
                                    Msg = " ،مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید " + Environment.NewLine;
                                    Msg += " از این طرفحساب در رسید پرداخت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                    Msg += " .استفاده شده است " + Environment.NewLine;
                                    MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                        // The employee role in payments is the last test on each payment row.
                        if (dtSearch.Rows[r]["Typ_PA"].ToString() == "Typ_PA_KA")
                        {
                            if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                            {
                                if (chk_Karmand_TarafHesab.Checked == false)
                                {
                                    Msg = " ،مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید " + Environment.NewLine;
                                    Msg += " از این طرفحساب در رسید پرداخت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                    Msg += " .استفاده شده است " + Environment.NewLine;
                                    MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                    // Installments guard only the employee role. The message quotes the
                    // installment ID taken from the first row found, so the user can locate it.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab,ID_tbl_G1 from tbl_G1 
                                                        where tbl_G1.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    // Only whether any installment row exists matters here, since every row would
                    // run the same test. With several installments, the number quoted is the one
                    // in row 0, in whatever order the server returned the rows, because the query
                    // has no ORDER BY.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // If the stored employee flag is false, installments never refuse, however
                        // many rows were found.
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            if (chk_Karmand_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید " + Environment.NewLine;
                                // The installment number is read from the ID_tbl_G1 column of the
                                // first row, and the year title goes on its own line after it.
                                Msg += " از این طرفحساب در اقساط، به شماره " + dtSearch.Rows[0]["ID_tbl_G1"].ToString() + Environment.NewLine;
                                Msg += " سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // The purchase side (purchase pre-invoice, purchase invoice and purchase
                    // return) guards only the supplier role.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_P_Kh 
                                                        where tbl_P_Kh.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    // Any purchase pre-invoice row for the party in this year is enough to refuse.
                    // The message does not say which document it is.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Only the supplier flag and box are consulted. A party with purchase
                        // documents can still lose its customer or employee box here.
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString()))
                        {
                            if (chkTamin_Konande_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در پیش فاکتور خرید، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Purchase invoices use the same existence test and supplier guard. Only the
                    // document kind in the message differs.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_F_Kh 
                                                        where tbl_F_Kh.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString()))
                        {
                            if (chkTamin_Konande_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور خرید، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Purchase returns in tbl_BB are the third purchase-side lookup, with the same
                    // supplier guard.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_BB 
                                                        where tbl_BB.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString()))
                        {
                            if (chkTamin_Konande_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور برگشت از خرید، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // The sales side (sales pre-invoice, sales invoice and sales return) guards
                    // only the customer role.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_PF 
                                                        where tbl_PF.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    // Sales pre-invoices in tbl_PF: any row for the party in this year protects
                    // the customer box.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            if (chkKharidar_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در پیش فاکتور فروش، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Sales invoices in tbl_FF get the same customer guard as the pre-invoices
                    // above.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_FF 
                                                        where tbl_FF.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            if (chkKharidar_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور فروش، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Sales returns in tbl_FBB complete the sales side with the same existence
                    // test and customer guard.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_FBB 
                                                        where tbl_FBB.ID_tbl_SalMaly=" + dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            if (chkKharidar_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور برگشت از فروش، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Service pre-sale invoices guard the customer role through ID_tbl_TarafHesab.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_PFF_KHed 
                                                        where tbl_PFF_KHed.ID_tbl_SalMaly=" + dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()+ " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    // A party can be both customer and executor on the same service pre-invoice,
                    // and then this lookup and the next one both match. If both boxes are cleared,
                    // the customer message is shown, because this lookup runs first.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            if (chkKharidar_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور پیش فروش خدمت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // This is the same table as the lookup above but a different column.
                    // ID_tbl_TarafHesab_Moj holds the party who carries out the service, and that
                    // use guards the employee role. ID_tbl_TarafHesab in the lookup above guards
                    // the customer role.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_PFF_KHed 
                                                        where tbl_PFF_KHed.ID_tbl_SalMaly=" + dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()+ " AND ID_tbl_TarafHesab_Moj=" + ID_tbl_TarafHesab1.ToString());
                    // Only the employee flag and box are tested for the executor column. A party
                    // used only as executor keeps no protection on its customer box from this
                    // table.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            if (chk_Karmand_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید " + Environment.NewLine;
                                // The message names the party's use as executor of the service, so
                                // the user can tell it apart from the customer use in the same
                                // table.
                                Msg += " از این طرفحساب در فاکتور پیش فروش خدمت به عنوان مجری(اجرا کننده)خدمت " + Environment.NewLine;
                                Msg += " در سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Service sales invoices: the customer column guards the customer box, just as
                    // for the pre-sale table.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_FF_KHed 
                                                        where tbl_FF_KHed.ID_tbl_SalMaly=" + dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            if (chkKharidar_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور فروش خدمت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // As with the pre-sale service table, the executor column guards the employee
                    // role. The customer column in the lookup above guards the customer role.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_FF_KHed
                                                        where tbl_FF_KHed.ID_tbl_SalMaly=" + dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString() + " AND ID_tbl_TarafHesab_Moj=" + ID_tbl_TarafHesab1.ToString());
                    // The query selects ID_tbl_TarafHesab, but only the row count is used, so the
                    // listed column does not affect the result.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            if (chk_Karmand_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور فروش خدمت به عنوان مجری(اجرا کننده)خدمت " + Environment.NewLine;
                                Msg += " در سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Service sales returns: the customer column is checked first, then the
                    // executor column in the next lookup.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_FFB_KHed
                                                        where tbl_FFB_KHed.ID_tbl_SalMaly=" + dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            if (chkKharidar_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور برگشت از فروش خدمت، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Service sales returns follow the same pair of lookups. The customer column
                    // guards the customer box and the executor column guards the employee box.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_FFB_KHed
                                                        where tbl_FFB_KHed.ID_tbl_SalMaly=" + dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString() + " AND ID_tbl_TarafHesab_Moj=" + ID_tbl_TarafHesab1.ToString());
                    // This is the last service lookup in a year. After it come scrap invoices,
                    // shipments, vouchers and expenses.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            if (chk_Karmand_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور برگشت از فروش خدمت به عنوان مجری(اجرا کننده)خدمت " + Environment.NewLine;
                                Msg += " در سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Scrap invoices guard only the customer role.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_TarafHesab from tbl_Z 
                                                        where tbl_Z.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    // Scrap invoices in tbl_Z: any row for the party in this year refuses a
                    // cleared customer box.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            if (chkKharidar_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در فاکتور ضایعات، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Shipments store the sender in ID_tbl_Taraf_Fers rather than
                    // ID_tbl_TarafHesab, and being a sender guards the employee role.
                    dtSearch = Tarafhesab_class.select(@"select ID_tbl_Taraf_Fers from tbl_Ers 
                                                        where tbl_Ers.ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString() + " AND ID_tbl_Taraf_Fers=" + ID_tbl_TarafHesab1.ToString());
                    // If the employee box is still ticked, or the stored employee flag is false,
                    // shipments never refuse, however many rows carry the party as sender.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            if (chk_Karmand_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید " + Environment.NewLine;
                                // The message names the party's use as sender in a shipment, with
                                // the year title.
                                Msg += " از این طرفحساب در ارسال فاکتور به عنوان فرستنده، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Vouchers are matched by the party code in TCode_TarafHesab, not by the party
                    // ID. The code in the box must therefore be the one the vouchers were posted
                    // under. Doubling each apostrophe keeps a code that contains one inside the
                    // N'...' literal. Each of the three voucher lookups pairs one Code_Hsmt_S2
                    // value with one role box: this one with the customer box.
                    dtSearch = Tarafhesab_class.select(@"select Code_Hst_S2 from tbl_S2 
                                                        where  Code_Hsmt_S2=N'110301' AND Code_Hst_S2=N'" + TCode_TarafHesab.Text.Replace("'", "''") + "' AND ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString());
                    // The party ID is not used in the three voucher lookups. Only the code text
                    // and the year are. For example, a code typed as A'B is sent as N'A''B', and
                    // the server reads it back as A'B.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The voucher row only marks the party as used in that account. The
                        // refusal still needs the stored customer flag true and the box cleared.
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            if (chkKharidar_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک مشتری این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در سند به عنوان مشتری، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Here the Code_Hsmt_S2 value is paired with the supplier box.
                    dtSearch = Tarafhesab_class.select(@"select Code_Hst_S2 from tbl_S2 
                                                        where  Code_Hsmt_S2=N'210101' AND Code_Hst_S2=N'" + TCode_TarafHesab.Text.Replace("'", "''") + "' AND ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString());
                    // This differs from the customer voucher lookup only in the Code_Hsmt_S2
                    // literal and in using the supplier flag and box.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString()))
                        {
                            if (chkTamin_Konande_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در سند به عنوان تامین کننده، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Here the Code_Hsmt_S2 value is paired with the employee box.
                    dtSearch = Tarafhesab_class.select(@"select Code_Hst_S2 from tbl_S2 
                                                        where  Code_Hsmt_S2=N'210209' AND Code_Hst_S2=N'" + TCode_TarafHesab.Text.Replace("'", "''") + "' AND ID_tbl_SalMaly=" + int.Parse(dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString()).ToString());
                    // This is the last voucher lookup. The employee flag and box are consulted,
                    // and the message names the employee role.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            if (chk_Karmand_TarafHesab.Checked == false)
                            {
                                Msg = " ،مجاز به برداشتن تیک کارمندی این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در سند به عنوان کارمند، سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    // Expense entries point at one of ten invoice tables through Type_tbl_F and
                    // ID_tbl_F. The first CASE turns the stored table name into a readable invoice
                    // title. The second fetches that invoice's number from the table it names, so
                    // both can go in the message. A Type_tbl_F value outside the listed ten yields
                    // NULL for both columns, and the message then shows empty text in their place.
                    dtSearch = Tarafhesab_class.select(@"
select case when Type_tbl_F=N'tbl_P_Kh'
		    then N'پیش فاکتور خرید'
	   when Type_tbl_F=N'tbl_F_Kh'
			then N'فاکتور خرید'
	   when Type_tbl_F=N'tbl_BB'
			then N'فاکتور برگشت از خرید'
	   when Type_tbl_F=N'tbl_PF'
			then N'پیش فاکتور فروش'
	   when Type_tbl_F=N'tbl_FF'
			then N'فاکتور فروش'
	   when Type_tbl_F=N'tbl_FBB'
			then N'فاکتور برگشت از فروش'
	   when Type_tbl_F=N'tbl_PFF_KHed'
			then N'پیش فاکتور فروش خدمت'
	   when Type_tbl_F=N'tbl_FF_KHed'
			then N'فاکتور فروش خدمت'
	   when Type_tbl_F=N'tbl_FFB_KHed'
			then N'فاکتور برگشت از فروش خدمت'
	   when Type_tbl_F=N'tbl_Z'
			then N'فاکتور ضایعات'
	   end Type_tbl_F,
	   case when tbl_Haz_F.Type_tbl_F=N'tbl_P_Kh'
		    then (select N_P_Kh from tbl_P_Kh where ID_tbl_P_Kh=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_F_Kh'
		    then (select N_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_BB'
		    then (select N_BB from tbl_BB where ID_tbl_BB=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_PF'
		    then (select N_F from tbl_PF where ID_tbl_PF=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_FF'
		    then (select N_F from tbl_FF where ID_tbl_FF=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_FBB'
		    then (select N_FBB from tbl_FBB where ID_tbl_FBB=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_PFF_KHed'
		    then (select N_PFF_KHed from tbl_PFF_KHed where ID_tbl_PFF_KHed=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_FF_KHed'
		    then (select N_FF_KHed from tbl_FF_KHed where ID_tbl_FF_KHed=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_FFB_KHed'
		    then (select N_FFB_KHed from tbl_FFB_KHed where ID_tbl_FFB_KHed=tbl_Haz_F.ID_tbl_F)
	   when tbl_Haz_F.Type_tbl_F=N'tbl_Z'
		    then (select N_Z from tbl_Z where ID_tbl_Z=tbl_Haz_F.ID_tbl_F)
	   end N_F,
	   Type_TarafHesab_Haz_E
from tbl_Haz_F where ID_tbl_TarafHesab_Haz=" + ID_tbl_TarafHesab1.ToString() + " AND ID_tbl_SalMaly=" + dtSaleMaly.Rows[i]["ID_tbl_SalMaly"].ToString());
                    // Each expense row is tested against all three roles in turn. A row whose
                    // Type_TarafHesab_Haz_E names none of the three listed values passes every
                    // test. For example, with all stored flags true and only the employee box
                    // cleared, a row with the supplier role passes both its tests and a later row
                    // with the employee role refuses, quoting that row's invoice title and number.
                    // If an N_F subquery matched more than one invoice row, SQL Server would raise
                    // an error, which the catch turns into a refusal.
                    for (int r = 0; r < dtSearch.Rows.Count; r++)
                    {
                        // The stored flag is tested before the row's role. With the stored
                        // customer flag false, this branch is skipped for every row, whatever role
                        // the row records.
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"].ToString()))
                        {
                            // Unlike the other lookups, a matching row is not enough on its own.
                            // Type_TarafHesab_Haz_E must also say the party was used in this very
                            // role. So a party recorded in expenses only as a supplier can still
                            // lose its customer box.
                            if (chkKharidar_TarafHesab.Checked == false && dtSearch.Rows[r]["Type_TarafHesab_Haz_E"].ToString() == "tbl_TarafHesab_Moshtary")
                            {
                                // This message calls the role buyer and gives the invoice title,
                                // the invoice number and the year title on separate lines, taken
                                // from the CASE columns of the current row.
                                Msg = " مجاز به برداشتن تیک خریدار این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در اضافات " + dtSearch.Rows[r]["Type_tbl_F"].ToString() + Environment.NewLine;
                                Msg += " به شماره " + dtSearch.Rows[r]["N_F"].ToString() + Environment.NewLine;
                                Msg += " در سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " به عنوان طرف حساب هزینه در نقش خریدار استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        // The three role tests run in turn on each expense row. Each one
                        // refuses only when its box was ticked before, is now cleared, and matches
                        // the role recorded on the row.
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"].ToString()))
                        {
                            // The supplier test on a row runs only after the customer test on the
                            // same row has passed.
                            if (chkTamin_Konande_TarafHesab.Checked == false && dtSearch.Rows[r]["Type_TarafHesab_Haz_E"].ToString() == "tbl_TarafHesab_TaminKonande")
                            {
                                Msg = " مجاز به برداشتن تیک تامین کننده این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در اضافات " + dtSearch.Rows[r]["Type_tbl_F"].ToString() + Environment.NewLine;
                                Msg += " به شماره " + dtSearch.Rows[r]["N_F"].ToString() + Environment.NewLine;
                                Msg += " در سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " به عنوان طرف حساب هزینه در نقش تامین کننده استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        // The employee test comes last, so on a given row it can refuse only after
                        // the customer and supplier tests have passed.
                        if (Convert.ToBoolean(dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            if (chk_Karmand_TarafHesab.Checked == false && dtSearch.Rows[r]["Type_TarafHesab_Haz_E"].ToString() == "tbl_TarafHesab_Karmand")
                            {
                                // This message has the same layout as the other two expense
                                // messages, naming the employee role in the text after the invoice
                                // details.
                                Msg = " مجاز به برداشتن تیک کارمند این طرفحساب نمی باشید " + Environment.NewLine;
                                Msg += " از این طرفحساب در اضافات " + dtSearch.Rows[r]["Type_tbl_F"].ToString() + Environment.NewLine;
                                Msg += " به شماره " + dtSearch.Rows[r]["N_F"].ToString() + Environment.NewLine;
                                Msg += " در سال مالی " + dtSaleMaly.Rows[i]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Msg += " به عنوان طرف حساب هزینه در نقش کارمند استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }

                }
                // Reached only when no year and no table produced a conflict for a cleared role.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a query error, a non-boolean role flag or a non-integer
                // year ID, is shown and returns false. A failed check blocks the save rather than
                // letting it through.
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The caller gets the same false here as for a real conflict. The return value
                // alone does not tell an error apart from a blocked role. Only the message shown
                // to the user differs.
                return false;
            }
        }
    }
}
