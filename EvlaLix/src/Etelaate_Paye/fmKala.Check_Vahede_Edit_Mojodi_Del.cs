/*
 * Decides whether an item record may be edited or have its opening balance removed, by checking
 * the database for places where the item is already used and warning the user through the
 * right-aligned message box. Check_Changed_Vahede_Kala_When_Edit_Kala compares the unit picked in
 * cmbVahed_Kala with Old_ID_tblVahede_Kala. When they differ, it queries production formulas,
 * stocktaking records and then one line in tbl_F_Aglm to find a document that uses the item in the
 * grid's current row. Check_Mojodi_Kala_When_Del_AvalDore reads the item's stored balance through
 * a stored procedure chosen by a global setting. It then tests whether taking the opening quantity
 * out of that balance would drive stock below zero. Both methods share the form's dtSearch table
 * or dtOld_Kala row and return false to block the operation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DorlaRex;
using ClassLayer;
using DevComponents.DotNetBar.Controls;
using System.Runtime.CompilerServices;
using FarsiMessageBox;
using Microsoft.Win32;
using Control = System.Windows.Forms.Control;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns true when the main unit is unchanged, or when no blocking use of the item is
        /// found. The ID always comes from the ID_tbl_Kala cell of DGKala's current row, so a row
        /// must be selected. The checks run in a fixed order: formula, stocktaking, then document
        /// line. The first hit shows one warning and returns false, so the message carries only one
        /// reason.
        /// </summary>
        bool Check_Changed_Vahede_Kala_When_Edit_Kala()
        {
            // Any exception here is turned into a message box and a false result, so the edit is
            // blocked. Such exceptions include a null SelectedValue, no current grid row, a
            // non-numeric ID or a failed query.
            try
            {

                // The combo's SelectedValue is parsed as an int. An unchanged unit skips every
                // database lookup.
                if (int.Parse(cmbVahed_Kala.SelectedValue.ToString()) == this.Old_ID_tblVahede_Kala)
                    return true;

                // This shared prefix is built once. Whichever check fires appends its own document
                // number and fiscal year to it before showing it.
                string msg = "مجاز به تغییر واحد اصلی کالا نمی باشید" + Environment.NewLine;
                msg += " از واحد اصلی قبلی " + Environment.NewLine;

                // The item is matched against ID_tbl_Kala_Mavad, the raw-material column of the
                // formula lines, and joined to the formula header to get its number. The ID is
                // parsed to long before it is concatenated, so a non-numeric cell throws and is
                // caught below.
                dtSearch = anbar_class.select(@"select Number_Formol_Tld from tbl_F_Aglm_Formol_Tld 
                                                inner join tbl_Formol_Tld on tbl_F_Aglm_Formol_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                where ID_tbl_Kala_Mavad=" + long.Parse(DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString()));

                // Only the first matching formula is named, even if the item appears in several.
                if (dtSearch.Rows.Count > 0)
                {
                    msg += " در فرمول تولید به شماره " + dtSearch.Rows[0]["Number_Formol_Tld"].ToString() + Environment.NewLine;
                    msg += ".استفاده شده است";

                    // The box is shown with an OK button only. The extra label strings are passed
                    // through to MsgBox unchanged.
                    MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                        "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);

                    // Returning here means the stocktaking and document checks are not run once a
                    // formula match is found.
                    return false;
                }


                // Three tables are joined so the warning can name the fiscal year title of the
                // stocktaking header whose line holds this item.
                dtSearch = anbar_class.select(@"select Title_SalMaly from tbl_Anb_G 
                                               inner join tbl_F_Aglm_Anb_G on tbl_Anb_G.ID_tbl_Anb_G=tbl_F_Aglm_Anb_G.ID_tbl_Anb_G
                                               inner join tbl_SalMaly on tbl_Anb_G.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                               where ID_tbl_Kala=" + long.Parse(DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString()));

                // A stocktaking line in any fiscal year blocks the change, not just the current
                // year.
                if (dtSearch.Rows.Count > 0)
                {
                    // This only appends to msg, so the text is the base prefix plus this
                    // fiscal-year clause.
                    msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                    msg += ".در انبارگردانی استفاده شده است";

                    MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                        "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);

                    return false;
                }


                // Type_tbl_F holds the name of the header table that owns the line, and ID_tbl_F
                // holds that header's key. Together they decide which follow-up query runs below.
                dtSearch = anbar_class.select("select ID_tbl_F,Type_tbl_F from tbl_F_Aglm where ID_tbl_Kala=" +
                    long.Parse(DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString()));

                // When the item has no document lines at all, control skips the switch and reaches
                // the final return true.
                if (dtSearch.Rows.Count > 0)
                {
                    // Only the first row's type is examined. If its header lookup finds nothing,
                    // the case breaks and the method returns true without looking at other lines.
                    switch (dtSearch.Rows[0]["Type_tbl_F"].ToString())
                    {
                        // In every case below, the ID_tbl_F value is read from the old dtSearch
                        // while the argument is evaluated, before dtSearch is replaced by the
                        // header query result.
                        case "tbl_P_Kh":
                            // The header's number column and its fiscal year title are fetched in
                            // one join. This pattern is repeated in each case with that table's
                            // own number column.
                            dtSearch = anbar_class.select(@"select N_P_Kh,Title_SalMaly from tbl_P_Kh 
                                                                inner join tbl_SalMaly on tbl_P_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_P_Kh=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            // A missing header row falls through to break rather than blocking, so
                            // the method ends up returning true.
                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در پیش فاکتور خرید به شماره " + dtSearch.Rows[0]["N_P_Kh"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            // Leaving the switch leads straight to the final return true; no other
                            // document type is tried.
                            break;

                        // Same lookup against tbl_F_Kh, reporting N_F_Kh.
                        case "tbl_F_Kh":

                            dtSearch = anbar_class.select(@"select N_F_Kh,Title_SalMaly from tbl_F_Kh 
                                                                inner join tbl_SalMaly on tbl_F_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_F_Kh=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در فاکتور خرید به شماره " + dtSearch.Rows[0]["N_F_Kh"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        case "tbl_BB":

                            // tbl_BB uses N_BB as its number column in the warning.
                            dtSearch = anbar_class.select(@"select N_BB,Title_SalMaly from tbl_BB 
                                                                inner join tbl_SalMaly on tbl_BB.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_BB=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در فاکتور برگشت از خرید به شماره " + dtSearch.Rows[0]["N_BB"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // tbl_PF reports N_PF. The parsed ID_tbl_F must fit in a long, or the
                        // parse throws and the catch returns false.
                        case "tbl_PF":
                            dtSearch = anbar_class.select(@"select N_PF,Title_SalMaly from tbl_PF 
                                                                inner join tbl_SalMaly on tbl_PF.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_PF=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در پیش فاکتور فروش به شماره " + dtSearch.Rows[0]["N_PF"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // The number column for tbl_FF is N_F, not N_FF, so this case's select
                        // list differs from the table-name pattern.
                        case "tbl_FF":
                            dtSearch = anbar_class.select(@"select N_F,Title_SalMaly from tbl_FF 
                                                                inner join tbl_SalMaly on tbl_FF.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_FF=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در فاکتور فروش به شماره " + dtSearch.Rows[0]["N_F"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        case "tbl_FBB":

                            dtSearch = anbar_class.select(@"select N_FBB,Title_SalMaly from tbl_FBB 
                                                                inner join tbl_SalMaly on tbl_FBB.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_FBB=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در فاکتور برگشت از فروش به شماره " + dtSearch.Rows[0]["N_FBB"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // tbl_Z reports N_Z with its fiscal year.
                        case "tbl_Z":

                            dtSearch = anbar_class.select(@"select N_Z,Title_SalMaly from tbl_Z 
                                                                inner join tbl_SalMaly on tbl_Z.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Z=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در فاکتور ضایعات به شماره " + dtSearch.Rows[0]["N_Z"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // tbl_Am_D_Nz_Ma and the next case both read a column named N_AM from
                        // their own tables.
                        case "tbl_Am_D_Nz_Ma":

                            dtSearch = anbar_class.select(@"select N_AM,Title_SalMaly from tbl_Am_D_Nz_Ma 
                                                                inner join tbl_SalMaly on tbl_Am_D_Nz_Ma.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Am_D_Nz_Ma=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در فاکتور امانی دیگران نزد ما به شماره " + dtSearch.Rows[0]["N_AM"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // Uses its own table tbl_BAm_D_Nz_Ma, but reads the same N_AM column name
                        // as the previous case.
                        case "tbl_BAm_D_Nz_Ma":

                            dtSearch = anbar_class.select(@"select N_AM,Title_SalMaly from tbl_BAm_D_Nz_Ma 
                                                                inner join tbl_SalMaly on tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_BAm_D_Nz_Ma=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در فاکتور برگشت امانی دیگران نزد ما به شماره " + dtSearch.Rows[0]["N_AM"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // tbl_Rsd reports N_Rsd.
                        case "tbl_Rsd":

                            dtSearch = anbar_class.select(@"select N_Rsd,Title_SalMaly from tbl_Rsd 
                                                                inner join tbl_SalMaly on tbl_Rsd.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Rsd=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در رسید انبار به شماره " + dtSearch.Rows[0]["N_Rsd"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // tbl_HV reports N_HV.
                        case "tbl_HV":

                            dtSearch = anbar_class.select(@"select N_HV,Title_SalMaly from tbl_HV 
                                                                inner join tbl_SalMaly on tbl_HV.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_HV=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در حواله خروج انبار به شماره " + dtSearch.Rows[0]["N_HV"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // tbl_EAnb reports N_EAnb.
                        case "tbl_EAnb":

                            dtSearch = anbar_class.select(@"select N_EAnb,Title_SalMaly from tbl_EAnb 
                                                                inner join tbl_SalMaly on tbl_EAnb.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_EAnb=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در انتقال بین انبار به شماره " + dtSearch.Rows[0]["N_EAnb"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // The production send tables use a Number_ prefix instead of N_ for their
                        // number column.
                        case "tbl_Send_Tld":

                            dtSearch = anbar_class.select(@"select Number_Send_Tld,Title_SalMaly from tbl_Send_Tld 
                                                                inner join tbl_SalMaly on tbl_Send_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Send_Tld=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در ارسال به تولید به شماره " + dtSearch.Rows[0]["Number_Send_Tld"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // Same pattern as tbl_Send_Tld against tbl_Send_Tld_Sofaresh, reporting
                        // Number_Send_Tld_Sofaresh.
                        case "tbl_Send_Tld_Sofaresh":

                            dtSearch = anbar_class.select(@"select Number_Send_Tld_Sofaresh,Title_SalMaly from tbl_Send_Tld_Sofaresh 
                                                                inner join tbl_SalMaly on tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Send_Tld_Sofaresh=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در ارسال به تولید سفارشی به شماره " + dtSearch.Rows[0]["Number_Send_Tld_Sofaresh"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // tbl_Daryaft_Tld reports Number_Daryaft_Tld.
                        case "tbl_Daryaft_Tld":

                            dtSearch = anbar_class.select(@"select Number_Daryaft_Tld,Title_SalMaly from tbl_Daryaft_Tld 
                                                                inner join tbl_SalMaly on tbl_Daryaft_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Daryaft_Tld=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در دریافت از تولید به شماره " + dtSearch.Rows[0]["Number_Daryaft_Tld"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // tbl_Daryaft_Tld_Sofaresh reports Number_Daryaft_Tld_Sofaresh.
                        case "tbl_Daryaft_Tld_Sofaresh":

                            dtSearch = anbar_class.select(@"select Number_Daryaft_Tld_Sofaresh,Title_SalMaly from tbl_Daryaft_Tld_Sofaresh 
                                                                inner join tbl_SalMaly on tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Daryaft_Tld_Sofaresh=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در دریافت از تولید سفارشی به شماره " + dtSearch.Rows[0]["Number_Daryaft_Tld_Sofaresh"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // Both line types point into the single header table tbl_TK_Tld, so one
                        // query serves either value of Type_tbl_F.
                        case "tbl_TK_Tld_snd": case "tbl_TK_Tld_Dr":

                            dtSearch = anbar_class.select(@"select Number_TK_Tld,Title_SalMaly from tbl_TK_Tld 
                                                                inner join tbl_SalMaly on tbl_TK_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_TK_Tld=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در تولید تک مرحله به شماره " + dtSearch.Rows[0]["Number_TK_Tld"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;

                        // This is the last listed type. Any Type_tbl_F value not matched by a case
                        // leaves the switch with no lookup, and the method returns true.
                        case "tbl_Masraf":

                            dtSearch = anbar_class.select(@"select N_Masraf,Title_SalMaly from tbl_Masraf 
                                                                inner join tbl_SalMaly on tbl_Masraf.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_Masraf=" + long.Parse(dtSearch.Rows[0]["ID_tbl_F"].ToString()));

                            if (dtSearch.Rows.Count > 0)
                            {
                                msg += " در برگه مصرف به شماره " + dtSearch.Rows[0]["N_Masraf"].ToString() + Environment.NewLine;
                                msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                msg += ".استفاده شده است";

                                MsgBox.ShowMessage(0, msg, "خطا", "تاييد",
                                    "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                                return false;
                            }

                            break;
                    }

                }


                // Reached when the unit changed but no formula, stocktaking or resolvable document
                // header was found, so the new unit is accepted.
                return true;
            }
            catch (Exception ms)
            {
                // The raw exception message is shown with the same OK warning layout as the
                // business warnings.
                MsgBox.ShowMessage(0, ms.Message, "خطا", "تاييد",
                        "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);

                // Failing closed: an error is treated the same as a found usage.
                return false;
            }
        }

        /// <summary>
        /// Returns false to stop removal of the item's opening quantity when the stored balance
        /// minus that quantity would be negative. Two cases block it: the item has no
        /// negative-stock permission, or the user answers Yes to the prompt. It reads row 0 of
        /// dtOld_Kala, so that table must already hold the item's previous values.
        /// </summary>
        bool Check_Mojodi_Kala_When_Del_AvalDore()
        {
            // Errors from the setting, the procedure or any parse are caught below and block the
            // operation.
            try
            {

                // This empty table is only a placeholder; one of the two branches always replaces
                // it.
                DataTable dt = new DataTable();


                // The setting is stored as text and parsed with Convert.ToBoolean, so a value
                // other than True/False throws and is caught. False selects Proc_Mnd_Kala and true
                // selects Proc_Mnd_Kala1.
                if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                {
                    // The item ID, the opening-balance warehouse Avl_ID_tbl_Anbar, the global
                    // fiscal year and the fixed arguments "one" and "@fmKala" are passed. The
                    // result is read as a table with a Mnd_Kala column in its first row.
                    dt = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString()),
                        int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "one", "@fmKala");
                }
                else
                {
                    // Same arguments as the other branch; only the procedure name differs.
                    dt = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString()), 
                        int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "one", "@fmKala");

                }


                // Example: a stored balance of 5 and an opening quantity of 8 give 5 − 8 = −3,
                // which is below zero and enters the check. A balance of 10 gives 2 and goes
                // straight to return true. An exact zero result also passes.
                if ((double.Parse(dt.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString())) < 0)
                {

                    // Alw_To_Mnus on the old item row decides whether a negative balance is a hard
                    // stop or a question.
                    if (!Convert.ToBoolean(dtOld_Kala.Rows[0]["Alw_To_Mnus"].ToString()))
                    {
                        // The message names the item from TName_Kala.Text, the form's current
                        // text, not from dtOld_Kala.
                        string msg = "با کم کردن موجودی اول دوره" + Environment.NewLine;
                        msg += " ،برای " + TName_Kala.Text + Environment.NewLine;
                        msg += "موجودی کالا منفی می شود" + Environment.NewLine;
                        msg += "کالا مجوز موجودی منفی ندارد" + Environment.NewLine;

                        // Only an OK button is offered here, so the user cannot override the
                        // block.
                        MsgBox.ShowMessage(0, msg, "!خطا", "تایید",
                            "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);

                        // The item may not go negative, so removal of the opening quantity is
                        // refused.
                        return false;
                    }
                    else
                    {
                        // The item may go negative, so the user is asked instead of being refused
                        // outright.
                        string msg = "با کم کردن موجودی اول دوره" + Environment.NewLine;
                        msg += " ،برای " + TName_Kala.Text + Environment.NewLine;
                        msg += "موجودی کالا منفی می شود" + Environment.NewLine;
                        msg += " ،کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                        msg += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                        // The box is YesNo with Button2 as the default button, and the result is
                        // kept for the test below.
                        DialogResult dialogResult = MsgBox.ShowMessage(0, msg, "پرســـش", "خیر",
                                    "بله", "انصراف",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                    MessageBoxOptions.RightAlign);

                        // A Yes result returns false; any other result falls through to return
                        // true.
                        if (dialogResult == DialogResult.Yes)
                            return false;
                    }

                }

                // Reached when the balance stays at zero or above, or when a negative result was
                // allowed and the answer was not Yes.
                return true;
            }
            catch (Exception ms)
            {
                // The exception text is shown in the same right-aligned warning box as the other
                // messages.
                MsgBox.ShowMessage(0, ms.Message, "خطا", "تایید",
                        "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);

                // Any failure, including an empty dt or dtOld_Kala that makes Rows[0] throw,
                // blocks the deletion.
                return false;
            }
        }
    }
}
