/*
 * Checks the opening-period voucher form before it is saved and returns true only when every check
 * passes. It runs in a fixed order: the summed amounts, the description, the date's validity and
 * fiscal-year range, then each grid row's ID against the database, and finally date and closing
 * blocks taken from stored records. The first failure shows a warning and returns false. Along the
 * way it writes the form fields Temp, i and dtSearch, and it moves focus to the failing text box
 * where one applies.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using DorlaRex; 

 


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmAmaliyat_AvalDore : Form
    {
        /// <summary>
        /// Callers get false both for a failed rule and for any exception, because the catch block
        /// turns errors into a shown message and a false result.
        /// </summary>
        private bool Check_TextBoxs()
        {
            // Everything sits inside one try, so a parse failure or a database error anywhere
            // below stops the checks without throwing to the caller.
            try
            {
                // Strips thousands separators and adds the twelve amount boxes, both debit-named
                // and credit-named, into the shared Temp field. For example, "1,250,000" becomes
                // 1250000 before parsing. An empty or non-numeric box makes double.Parse throw,
                // which lands in the catch block and returns false.
                Temp = double.Parse(txtJBed_Sandog.Text.Replace(",", "")) + double.Parse(txtJBed_Hesab.Text.Replace(",", "")) + double.Parse(txtJBed_Kala.Text.Replace(",", "")) + double.Parse(txtJBed_Moshtary.Text.Replace(",", "")) + double.Parse(txtJBes_Moshtary.Text.Replace(",", "")) + double.Parse(txtJBed_Dchek.Text.Replace(",", "")) + double.Parse(txtJBed_TaminKonande.Text.Replace(",", "")) + double.Parse(txtJBes_TaminKonande.Text.Replace(",", "")) + double.Parse(txtJBed_Karmand.Text.Replace(",", "")) + double.Parse(txtJBes_Karmand.Text.Replace(",", "")) + double.Parse(txtJBes_Pchek.Text.Replace(",", "")) + double.Parse(txtJBes_Sarmaye.Text.Replace(",", ""));
                // Zero or a negative total means there is nothing to post. A negative entry can
                // offset positive ones, so the check applies to the net sum and not to each box.
                if (Temp <= 0)
                {
                    MsgBox.ShowMessage(0, "!هیچ موردی جهت صدور سند اول دوره وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Trimming makes a description of only spaces count as empty.
                if (txtDesc.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, "!شرح سند را وارد نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDesc.Focus();
                    txtDesc.SelectAll();
                    return false;
                }
                // Validity of the date's form is checked before the fiscal-year range check below,
                // so that check only sees dates that passed this one.
                if (tarikh_shamsi.Check_Date(txtDate.Text) == false)
                {
                    MsgBox.ShowMessage(0, "!تاریخ سند نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate.Focus();
                    txtDate.SelectAll();
                    return false;
                }
                // Rejects a date that passed the first check but that the helper reports as
                // outside the current fiscal year's range, then refocuses the date box.
                if (tarikh_shamsi.Check_Date_With_SalMaly(txtDate.Text) == false)
                {
                    MsgBox.ShowMessage(0, "!تاریخ سند در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate.Focus();
                    txtDate.SelectAll();
                    return false;
                }

                #region CHECK DGS
                // The loop counter i is a field shared with the rest of the form, not a local, so
                // its value after this method depends on where validation stopped.
                for (i = 0; i < DGSandog.Rows.Count; i++)
                {
                    // Each row's ID cell is read through ToString and long.Parse, so an empty or
                    // null cell throws and is reported through the catch block. This lookup is not
                    // filtered by fiscal year.
                    dtSearch = kala_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + long.Parse(DGSandog["ID_tbl_Sandog", i].Value.ToString()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        // The row number in the message is i + 1, so the first grid row is
                        // reported as 1. Only the first missing row is reported.
                        MsgBox.ShowMessage(0, ".صندوق وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }
                for (i = 0; i < DGBank.Rows.Count; i++)
                {
                    dtSearch = kala_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(DGBank["ID_tbl_Hesab", i].Value.ToString()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب بانکی وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }
                for (i = 0; i < DGKala.Rows.Count; i++)
                {
                    dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(DGKala["DGKala_ID_tbl_Kala", i].Value.ToString()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".کالای وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }
                // Received cheques come from the dtDaryaft_Chek DataTable, not from a grid. Each
                // row must match in two tables, and both matches must belong to the current fiscal
                // year.
                for (i = 0; i < dtDaryaft_Chek.Rows.Count; i++)
                {
                    // First lookup, on the ID_tbl_DA column of the row, restricted to
                    // GlobalVars.Global_ID_tbl_SalMaly.
                    dtSearch = kala_class.select("select ID_tbl_DA from tbl_DA where ID_tbl_DA=" + long.Parse(dtDaryaft_Chek.Rows[i]["ID_tbl_DA"].ToString()) + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".چک دریافتنی(اسناد دریافتنی) وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Second lookup, on the cheque's own ID, again limited to the current fiscal
                    // year. Either miss shows the same message, so the user cannot tell which of
                    // the two lookups failed.
                    dtSearch = kala_class.select("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=" + long.Parse(dtDaryaft_Chek.Rows[i]["ID_tbl_Daryaft_Chek"].ToString()) + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".چک دریافتنی(اسناد دریافتنی) وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Paid cheques follow the same two-step pattern as received ones, with tbl_PA and
                // tbl_P_Ch both filtered by the current fiscal year.
                for (i = 0; i < dtPardakht_Chek.Rows.Count; i++)
                {
                    dtSearch = kala_class.select("select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + long.Parse(dtPardakht_Chek.Rows[i]["ID_tbl_PA"].ToString()) + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".چک پرداختنی(اسناد پرداختنی) وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dtSearch = kala_class.select("select ID_tbl_P_Ch from tbl_P_Ch where ID_tbl_P_Ch=" + long.Parse(dtPardakht_Chek.Rows[i]["ID_tbl_P_Ch"].ToString()) + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".چک پرداختنی(اسناد پرداختنی) وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // From here on, the checks for the DGSarmayeh, DGKharidar, DGTaminKonande and
                // DGKarmand rows use no fiscal-year filter, the same as the first three grids.
                for (i = 0; i < DGSarmayeh.Rows.Count; i++)
                {
                    dtSearch = kala_class.select("select ID_tbl_SA from tbl_SA where ID_tbl_SA=" + long.Parse(DGSarmayeh["ID_tbl_SA", i].Value.ToString()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".سرمایه اول دوره وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }
                // The customer, supplier and employee grids all check against tbl_TarafHesab and
                // differ only in the ID column name each grid uses.
                for (i = 0; i < DGKharidar.Rows.Count; i++)
                {
                    dtSearch = kala_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DGKharidar["ID_tbl_TarafHesab_DGKharidar", i].Value.ToString()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب مشتری وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }
                for (i = 0; i < DGTaminKonande.Rows.Count; i++)
                {
                    dtSearch = kala_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DGTaminKonande["ID_tbl_TarafHesab_DGTaminKonande", i].Value.ToString()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب تامین کننده وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }
                for (i = 0; i < DGKarmand.Rows.Count; i++)
                {
                    dtSearch = kala_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DGKarmand["ID_tbl_TarafHesab_DGKarmand", i].Value.ToString()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب کارمند وارد شده در دریف شماره " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }
                #endregion
                #region BLOCK_DATE
                // Reads every End_Date row for the current fiscal year, newest ID first, and only
                // the first row is used below.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                // With no rows for this fiscal year, there is no date block from this source and
                // the check is skipped.
                if (dtSearch.Rows.Count > 0)
                {
                    // Compares the entered date with that latest End_Date and rejects the voucher
                    // when the helper returns false.
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Takes the single record with the highest ID in which either ID_tbl_S1_Kasr or
                // ID_tbl_S1_Ezafi is nonzero. This query has no fiscal-year filter, so a record
                // from any year can set the block.
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Asks the stored procedure for documents of the current fiscal year whose
                // Type_ES1 is Ekhtetamye. Any row at all blocks saving.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, @"AND(Type_ES1=N'Ekhtetamye')", "frmEntegal_Beyn_Anbar");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Same call with a different Type_ES1 filter. A single matching document for this
                // fiscal year is enough to reject the voucher.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, @"AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmEntegal_Beyn_Anbar");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                #endregion
                // Reached only when every check above has passed.
                return true;
            }
            catch (Exception ex2)
            {
                // Shows the raw exception text, such as a FormatException from an amount box or an
                // error from a database call.
                MsgBox.ShowMessage(0, ex2.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
