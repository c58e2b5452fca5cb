/*
 * Validates the installment form before saving and returns true only when every check passes; on
 * the first failure it shows a right-aligned message box and returns false. The checks run in a
 * fixed order: the counterparty and the optional guarantor; the item, amount, period, count and
 * start date; a database lookup of the counterparty; the invoice checks selected by
 * Created_By_Tb_N_G1; the ledger and detail accounts in row 0 of dg1 and dg2; and, when editing,
 * the stale-data and payment checks. Every query result is stored in the shared dtSearch field,
 * and resolved account names are written back into the grid cells. Some failures close the form
 * after setting Close_This_Page_Without_Update.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : System.Windows.Forms.Form
    {
        /// <summary>
        /// Relies on form state loaded elsewhere. For invoice sources it needs dtOld_Factor,
        /// Date_Factor and Mablagh_Bagimande_Factor. When ID_tbl_G11 is not zero and the source is
        /// an invoice, it reads dtOld_Gest.Rows[0]. When ID_tbl_G11 is above zero, it needs
        /// dt_Old_Update. Besides the result, it has side effects: it overwrites the name cells in
        /// dg1 and dg2 with names from the database, and it can close the form.
        /// </summary>
        private bool Check_TextBoxs()
        {
            // Every parse and query below runs inside this try. An empty or non-numeric field
            // throws instead of returning false, and the catch at the end turns that exception
            // into a message and a false result.
            try
            {
                // Fails when any of three things holds: the combo text is blank, the hidden ID box
                // is blank, or the ID box is "0". For example, an ID of " 0 " trims to "0" and is
                // rejected. Later steps call Int64.Parse on this ID without checking it again, and
                // they depend on this guard.
                if ((cmbTaraf_Hesab.Text.Trim() == "" || txtID_TarafHesab.Text.Trim() == "") || txtID_TarafHesab.Text.Trim() == "0")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Focus is set before SelectAll, so the user's next keystrokes replace the
                    // whole bad entry. The other field checks follow the same pattern.
                    cmbTaraf_Hesab.Focus();
                    cmbTaraf_Hesab.SelectAll();
                    return false;
                }
                // The guarantor is optional. Its checks run only when its ID box holds something
                // other than blank or "0", so an empty guarantor passes straight through.
                if (txtID_TarafHesab_Zamen.Text.Trim() != "" && txtID_TarafHesab_Zamen.Text.Trim() != "0")
                {
                    // The two IDs are compared as numbers, not as text, so "007" and "7" count as
                    // the same counterparty and are rejected. A guarantor ID that is not numeric
                    // throws here and ends up in the catch.
                    if (Int64.Parse(txtID_TarafHesab_Zamen.Text.Trim()) == Int64.Parse(txtID_TarafHesab.Text.Trim()))
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب وام گیرنده و ضامن نمی تواند یکی انتخاب شده باشند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab_Zamen.Focus();
                        cmbTaraf_Hesab_Zamen.SelectAll();
                        return false;
                    }
                    // Confirms that the guarantor ID exists in tbl_TarafHesab. The text is parsed
                    // to Int64 before it is concatenated, so only the number's digits, and a minus
                    // sign if present, reach the SQL text. Unlike the other field errors, this
                    // failure moves no focus.
                    dtSearch = gest1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(txtID_TarafHesab_Zamen.Text.Trim()));
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده به عنوان ضامن در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // The item check is skipped when the plan comes from tbl_TarafHesab or
                // tbl_Vam_TarafHesab. Every other source, including the four invoice tables
                // handled below, needs both the item combo text and its ID, and the ID must not be
                // "0".
                if (Created_By_Tb_N_G1 != "tbl_TarafHesab" && Created_By_Tb_N_G1 != "tbl_Vam_TarafHesab")
                {
                    if ((cmbMored.Text.Trim() == "" || txtID_Mored.Text.Trim() == "") || txtID_Mored.Text.Trim() == "0")
                    {
                        MsgBox.ShowMessage(0, ".مورد قسط مشخص نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab.Focus();
                        cmbTaraf_Hesab.SelectAll();
                        return false;
                    }
                }
                // Commas are stripped before parsing, so "1,250,000" becomes 1250000. Zero or a
                // negative amount is rejected here. Empty text throws a FormatException, which the
                // catch handles.
                if (double.Parse(txtMablagh.Text.Trim().Replace(",", "")) <= 0)
                {
                    MsgBox.ShowMessage(0, ".مبلغ قابل قسط بایستی بزرگتر از عدد صفر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtMablagh.Focus();
                    txtMablagh.SelectAll();
                    return false;
                }
                // int.Parse accepts only whole numbers. "12" passes, "0" or "-3" is rejected here,
                // and "1.5" or empty text throws into the catch.
                if (int.Parse(txtModat_Gest.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".مدت قسط بایستی بزرگتر از عدد صفر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtModat_Gest.Focus();
                    txtModat_Gest.SelectAll();
                    return false;
                }
                // Same rule as the period: the number of installments must be a whole number
                // greater than zero.
                if (int.Parse(txtTedad_Gest.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".تعدا اقساط بایستی بزرگتر از عدد صفر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtTedad_Gest.Focus();
                    txtTedad_Gest.SelectAll();
                    return false;
                }
                // Tarikh_Shamsi.Check_Date decides whether the start date is valid. The invoice
                // branches later parse the same text again with DateTime.Parse, and that parse can
                // still throw into the catch if its format does not match the current culture.
                if (Tarikh_Shamsi.Check_Date(txtDate_Start_Gest.Text.Trim()) == false)
                {
                    MsgBox.ShowMessage(0, ".تاریخ شروع اقساط نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Start_Gest.Focus();
                    txtDate_Start_Gest.SelectAll();
                    return false;
                }

                dtSearch = gest1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(txtID_TarafHesab.Text.Trim()));
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Each of the four invoice branches (tbl_F_Kh, tbl_BB, tbl_FF, tbl_FBB) runs the
                // same four steps. First, the invoice row must still exist. Second,
                // Chek_AllReady_Updated compares the invoice with the snapshot in dtOld_Factor.
                // Third, the start date must not be earlier than Date_Factor. Fourth, the amount
                // must fit within Mablagh_Bagimande_Factor. A Created_By_Tb_N_G1 value that
                // matches none of these tables skips all invoice checks.
                if (Created_By_Tb_N_G1 == "tbl_F_Kh")
                {
                    // Created_By_Tb_I_G1 is concatenated into the query as it stands. An empty
                    // result means the invoice row is no longer present in tbl_F_Kh.
                    dtSearch = factor_Kharid_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + Created_By_Tb_I_G1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // The flag is set before Close is called. That way it is already set when
                        // the form's closing events fire during Close, and false is still returned
                        // so the caller does not continue.
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    // When the comparison against the dtOld_Factor snapshot returns false, the
                    // form closes the same way. This method shows no message of its own for this
                    // case.
                    if (factor_Kharid_class.Chek_AllReady_Updated(dtOld_Factor, Created_By_Tb_I_G1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    // Both strings are parsed with DateTime.Parse under the current culture. Only
                    // a start date strictly earlier than the invoice date is rejected; a start on
                    // the invoice date itself passes.
                    if (DateTime.Parse(txtDate_Start_Gest.Text.Trim()) < DateTime.Parse(Date_Factor))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ شروع اقساط کوچکتر از تاریخ  فاکتور خرید، وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Start_Gest.Focus();
                        txtDate_Start_Gest.SelectAll();
                        return false;
                    }
                    // ID_tbl_G11 equal to 0 means a new plan, and the whole amount must fit within
                    // the remaining invoice balance. Equal is allowed. For example, with 200
                    // remaining, 200 passes and 250 is rejected.
                    if (ID_tbl_G11 == 0)
                    {
                        if (double.Parse(txtMablagh.Text.Trim().Replace(",", "")) > Mablagh_Bagimande_Factor)
                        {
                            MsgBox.ShowMessage(0, ".مبلغ قابل قسط وارد شده، بیشتر از مبلغ باقیمانده فاکتور خرید می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtMablagh.Focus();
                            txtMablagh.SelectAll();
                            return false;
                        }
                    }
                    else if (ID_tbl_G11 != 0)
                    {
                        // When editing, an unchanged amount skips the limit check entirely, even
                        // if the remaining balance has since dropped below it. The stored amount
                        // is read from column J_G1 of the first row of dtOld_Gest.
                        if (double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) != double.Parse(txtMablagh.Text.Replace(",", "").Trim()))
                        {
                            // The allowance is the stored amount plus the remaining balance. For
                            // example, with a stored 500 and 200 remaining, the allowance is 700:
                            // a new amount of 650 passes and 750 is rejected.
                            double Add = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) + Mablagh_Bagimande_Factor;
                            if (double.Parse(txtMablagh.Text.Replace(",", "").Trim()) > Add)
                            {
                                MsgBox.ShowMessage(0, ".مبلغ قابل قسط وارد شده، بیشتر از مبلغ باقیمانده فاکتور خرید می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtMablagh.Focus();
                                txtMablagh.SelectAll();
                                return false;
                            }
                        }
                    }
                }
                // Return-from-purchase source. It runs the same four steps as the purchase branch,
                // using factor_Bargasht_AZ_Kharid_class and tbl_BB.
                if (Created_By_Tb_N_G1 == "tbl_BB")
                {
                    dtSearch = factor_Bargasht_AZ_Kharid_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + Created_By_Tb_I_G1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور برگشت از خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    if (factor_Bargasht_AZ_Kharid_class.Chek_AllReady_Updated(dtOld_Factor, Created_By_Tb_I_G1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    if (DateTime.Parse(txtDate_Start_Gest.Text.Trim()) < DateTime.Parse(Date_Factor))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ شروع اقساط کوچکتر از تاریخ  فاکتور برگشت از خرید، وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Start_Gest.Focus();
                        txtDate_Start_Gest.SelectAll();
                        return false;
                    }
                    // This branch uses two separate ifs where the others use if/else. ID_tbl_G11
                    // is either 0 or not 0, so exactly one of the two blocks runs, just as in the
                    // other branches.
                    if (ID_tbl_G11 == 0)
                    {
                        if (double.Parse(txtMablagh.Text.Trim().Replace(",", "")) > Mablagh_Bagimande_Factor)
                        {
                            MsgBox.ShowMessage(0, ".مبلغ قابل قسط وارد شده، بیشتر از مبلغ باقیمانده فاکتور برگشت از خرید می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtMablagh.Focus();
                            txtMablagh.SelectAll();
                            return false;
                        }
                    }
                    if (ID_tbl_G11 != 0)
                    {
                        // Same edit rule as in the purchase branch: an unchanged amount passes,
                        // and a changed amount may reach at most the stored amount plus the
                        // remaining balance.
                        if (double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) != double.Parse(txtMablagh.Text.Replace(",", "").Trim()))
                        {
                            double Add = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) + Mablagh_Bagimande_Factor;
                            if (double.Parse(txtMablagh.Text.Replace(",", "").Trim()) > Add)
                            {
                                MsgBox.ShowMessage(0, ".مبلغ قابل قسط وارد شده، بیشتر از مبلغ باقیمانده فاکتور برگشت از خرید می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtMablagh.Focus();
                                txtMablagh.SelectAll();
                                return false;
                            }
                        }
                    }
                }
                // Sales-invoice source. It runs the same four steps using factor_Forosh_class and
                // tbl_FF.
                if (Created_By_Tb_N_G1 == "tbl_FF")
                {
                    dtSearch = factor_Forosh_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + Created_By_Tb_I_G1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    if (factor_Forosh_class.Chek_AllReady_Updated(dtOld_Factor, Created_By_Tb_I_G1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    if (DateTime.Parse(txtDate_Start_Gest.Text.Trim()) < DateTime.Parse(Date_Factor))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ شروع اقساط کوچکتر از تاریخ  فاکتور فروش، وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Start_Gest.Focus();
                        txtDate_Start_Gest.SelectAll();
                        return false;
                    }
                    // The second part of this condition always holds inside this block, so in
                    // effect only ID_tbl_G11 == 0 selects the new-plan check.
                    if (ID_tbl_G11 == 0 && Created_By_Tb_N_G1 == "tbl_FF")
                    {
                        if (double.Parse(txtMablagh.Text.Trim().Replace(",", "")) > Mablagh_Bagimande_Factor)
                        {
                            MsgBox.ShowMessage(0, ".مبلغ قابل قسط وارد شده، بیشتر از مبلغ باقیمانده فاکتور فروش می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtMablagh.Focus();
                            txtMablagh.SelectAll();
                            return false;
                        }
                    }
                    else if (ID_tbl_G11 != 0)
                    {
                        // Editing a sales plan: the amount is compared with J_G1 from dtOld_Gest,
                        // and the allowance is built the same way as in the other branches.
                        if (double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) != double.Parse(txtMablagh.Text.Replace(",", "").Trim()))
                        {
                            double Add = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) + Mablagh_Bagimande_Factor;
                            if (double.Parse(txtMablagh.Text.Replace(",", "").Trim()) > Add)
                            {
                                MsgBox.ShowMessage(0, ".مبلغ قابل قسط وارد شده، بیشتر از مبلغ باقیمانده فاکتور فروش می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtMablagh.Focus();
                                txtMablagh.SelectAll();
                                return false;
                            }
                        }
                    }
                }
                // Return-from-sales source. It runs the same four steps using
                // factor_Bargasht_AZ_Forosh_class and tbl_FBB.
                if (Created_By_Tb_N_G1 == "tbl_FBB")
                {
                    dtSearch = factor_Bargasht_AZ_Forosh_class.select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + Created_By_Tb_I_G1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    if (factor_Bargasht_AZ_Forosh_class.Chek_AllReady_Updated(dtOld_Factor, Created_By_Tb_I_G1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    if (DateTime.Parse(txtDate_Start_Gest.Text.Trim()) < DateTime.Parse(Date_Factor))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ شروع اقساط کوچکتر از تاریخ  فاکتور برگشت از فروش، وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Start_Gest.Focus();
                        txtDate_Start_Gest.SelectAll();
                        return false;
                    }
                    if (ID_tbl_G11 == 0)
                    {
                        if (double.Parse(txtMablagh.Text.Trim().Replace(",", "")) > Mablagh_Bagimande_Factor)
                        {
                            MsgBox.ShowMessage(0, ".مبلغ قابل قسط وارد شده، بیشتر از مبلغ باقیمانده فاکتور برگشت از فروش می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtMablagh.Focus();
                            txtMablagh.SelectAll();
                            return false;
                        }
                    }
                    else if (ID_tbl_G11 != 0)
                    {
                        // Editing a return-from-sales plan: an unchanged amount passes, and a
                        // changed one is capped at the stored J_G1 plus Mablagh_Bagimande_Factor.
                        if (double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) != double.Parse(txtMablagh.Text.Replace(",", "").Trim()))
                        {
                            double Add = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) + Mablagh_Bagimande_Factor;
                            if (double.Parse(txtMablagh.Text.Replace(",", "").Trim()) > Add)
                            {
                                MsgBox.ShowMessage(0, ".مبلغ قابل قسط وارد شده، بیشتر از مبلغ باقیمانده فاکتور برگشت از فروش می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtMablagh.Focus();
                                txtMablagh.SelectAll();
                                return false;
                            }
                        }
                    }
                }
                // The loop bound is 1, so only row 0 of dg1 is validated, and dg1 must contain at
                // least that row. A cell whose Value is null throws on ToString, and the catch
                // handles it.
                for (int j = 0; j < 1; j++)
                {
                    // The ledger code and ledger name cells must both be filled. If either is
                    // blank, the check fails before any query runs.
                    if (dg1["Cd_Moen_DirKard", j].Value.ToString().Trim() == "" || dg1["Nam_Moen_DirKard", j].Value.ToString().Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".حساب معین دیرکرد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Looks up the ledger account by its code. Single quotes in the code are
                    // doubled to fit inside the N'' string literal, so a code typed as 12'3 is
                    // sent as 12''3.
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_DirKard", j].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده دیرکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The name cell is overwritten with the name from the database, so whatever
                    // name the user typed is replaced by the one stored for that code.
                    dg1["Nam_Moen_DirKard", j].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsir_Pazir is converted from its string form, for example "True" or
                    // "False". When it is false, the detail-account cells are not checked at all
                    // and the method moves on to dg2. A null value gives an empty string, which
                    // throws into the catch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both detail cells empty means no detail account was chosen, and that
                        // gets its own message. The next check handles the case where exactly one
                        // of them is filled.
                        if (dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim() == "" && dg1["Nam_Tafsl_DirKard", j].Value.ToString().Trim() == "")
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل دیرکرد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Exactly one of the detail code and detail name filled counts as invalid.
                        // After this check, both cells are filled.
                        if ((dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim() != "" && dg1["Nam_Tafsl_DirKard", j].Value.ToString().Trim() == "")
                            || (dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim() == "" && dg1["Nam_Tafsl_DirKard", j].Value.ToString().Trim() != ""))
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده دیرکرد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The Name_tbl_Hesab_DirKard cell picks the table that the detail account
                        // belongs to. Sarfasl, Anbar, Sandog, Hesab, SA and Tankhah are looked up
                        // by code. TarafHesab and SayerTafsil are looked up by the numeric ID in
                        // ID_tbl_Hesab_DirKard. Any other value ends in the final else.
                        if (dg1["Name_tbl_Hesab_DirKard", j].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده دیرکرد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The resolved ledger name replaces the detail name cell, just as the
                            // ledger name was replaced above.
                            dg1["Nam_Tafsl_DirKard", j].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_DirKard", j].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar. Only Name_Anbar is selected, because
                            // that is the only value written back.
                            dtSearch = gest1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب انبار وارد شده دیرکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg1["Nam_Tafsl_DirKard", j].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_DirKard", j].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box lookup by Code_Hesab_Sarfasl_Tafsil_Sandog. The matched
                            // Name_Sandog becomes the displayed detail name.
                            dtSearch = gest1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب صندوق وارد شده دیرکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg1["Nam_Tafsl_DirKard", j].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_DirKard", j].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank-account lookup. Here Number_Hesab, not a name, is written into
                            // the name cell.
                            dtSearch = gest1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب بانکی وارد شده دیرکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg1["Nam_Tafsl_DirKard", j].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_DirKard", j].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Lookup in tbl_SA by Code_Hesab_Sarfasl_Tafsil_SA. N_Taraf_SA fills
                            // the name cell.
                            dtSearch = gest1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده دیرکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg1["Nam_Tafsl_DirKard", j].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_DirKard", j].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // tbl_Tankhah holds no name of its own here, so the query joins
                            // tbl_TarafHesab on ID_tbl_TarafHesab to get the Name_TarafHesab to
                            // display.
                            dtSearch = gest1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                              " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dg1["Cd_Tafsl_DirKard", j].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده دیرکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg1["Nam_Tafsl_DirKard", j].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_DirKard", j].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Looked up by ID, not by code. ID_tbl_Hesab_DirKard must parse as
                            // Int64, otherwise the exception reaches the catch.
                            dtSearch = gest1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(dg1["ID_tbl_Hesab_DirKard", j].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".طرفحساب وارد شده دیرکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg1["Nam_Tafsl_DirKard", j].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_DirKard", j].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Also looked up by ID, from the same ID_tbl_Hesab_DirKard cell, in
                            // tbl_SayerTafsil.
                            dtSearch = gest1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Int64.Parse(dg1["ID_tbl_Hesab_DirKard", j].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده دیرکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg1["Nam_Tafsl_DirKard", j].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            {
                                // An empty or unknown value in Name_tbl_Hesab_DirKard is rejected,
                                // so a detail account needs a recognised source table even when
                                // its code and name are filled.
                                MsgBox.ShowMessage(0, ".تفصیل وارد شده دیرکرد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // Repeats the dg1 rules for the Bahre columns of dg2, again only for row 0. The
                // same lookups by code or by ID apply, and the resolved names are written back the
                // same way.
                for (int J = 0; J < 1; J++)
                {
                    // The ledger code and name for Bahre must both be non-blank before the
                    // database is queried.
                    if (dg2["Cd_Moen_Bahre", J].Value.ToString().Trim() == "" || dg2["Nam_Moen_Bahre", J].Value.ToString().Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".حساب معین برای بهره انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Same ledger lookup as for dg1, with quotes in Cd_Moen_Bahre doubled inside
                    // the N'' literal.
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_Bahre", J].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بهره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dg2["Nam_Moen_Bahre", J].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // When Tafsir_Pazir is false for this ledger account, the Bahre detail cells
                    // are ignored and validation continues with the edit-mode checks.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both Bahre detail cells empty means no detail was chosen; exactly one
                        // filled is caught by the next check.
                        if (dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim() == "" && dg2["Nam_Tafsl_Bahre", J].Value.ToString().Trim() == "")
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل بهره انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if ((dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim() != "" && dg2["Nam_Tafsl_Bahre", J].Value.ToString().Trim() == "")
                            || (dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim() == "" && dg2["Nam_Tafsl_Bahre", J].Value.ToString().Trim() != ""))
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بهره نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Dispatches on Name_tbl_Hesab_Bahre with the same table list as dg1, each
                        // match writing its resolved name into Nam_Tafsl_Bahre.
                        if (dg2["Name_tbl_Hesab_Bahre", J].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بهره در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg2["Nam_Tafsl_Bahre", J].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_Bahre", J].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            dtSearch = gest1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بهره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg2["Nam_Tafsl_Bahre", J].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_Bahre", J].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = gest1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بهره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg2["Nam_Tafsl_Bahre", J].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_Bahre", J].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            dtSearch = gest1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بهره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg2["Nam_Tafsl_Bahre", J].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_Bahre", J].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = gest1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بهره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg2["Nam_Tafsl_Bahre", J].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_Bahre", J].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The same join as for dg1 gives the Tankhah entry the name of its
                            // linked counterparty.
                            dtSearch = gest1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                              " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dg2["Cd_Tafsl_Bahre", J].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بهره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg2["Nam_Tafsl_Bahre", J].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_Bahre", J].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // ID-based lookup parsed from ID_tbl_Hesab_Bahre. Non-numeric text
                            // throws into the catch.
                            dtSearch = gest1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(dg2["ID_tbl_Hesab_Bahre", J].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای بهره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg2["Nam_Tafsl_Bahre", J].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_Bahre", J].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            dtSearch = gest1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Int64.Parse(dg2["ID_tbl_Hesab_Bahre", J].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای بهره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dg2["Nam_Tafsl_Bahre", J].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            {
                                // An unrecognised Bahre source table is rejected in the same way
                                // as in dg1.
                                MsgBox.ShowMessage(0, ".تفصیل وارد شده برای بهره نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                // These edit-mode checks run only for a positive ID_tbl_G11, after every field and
                // account check has passed.
                if (ID_tbl_G11 > 0)
                {
                    // Compares the stored plan with the dt_Old_Update snapshot. A false result
                    // closes the form without saving, in the same way as the invoice checks.
                    if (gest1_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_G11) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                    //-----------کنترل وجود سند پرداختی/پرداختی
                    dtSearch = gest1_class.select("select ID_tbl_D_P_A from tbl_G2 where ID_tbl_G1=" + ID_tbl_G11);
                    for (int x = 0; x < dtSearch.Rows.Count; x++)
                    {
                        // Any linked row with a value above 0 blocks editing. Rows with 0 pass,
                        // and a plan with no rows passes. A null value gives an empty string, and
                        // the parse then throws into the catch.
                        if (Int64.Parse(dtSearch.Rows[x]["ID_tbl_D_P_A"].ToString()) > 0)
                        {
                            MsgBox.ShowMessage(0, "!پرداختی/پرداختی برای این تقسیط صورت گرفته است، امکان ویرایش اقساط وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Reached only after every check above has passed. Note that the name cells in dg1
                // and dg2 may already have been rewritten by this point.
                return true;
            }
            catch (Exception ex)
            {
                // Shows the exception's own message instead of a field-specific one. No focus is
                // moved, and the form stays open.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
