/*
 * Validates the receipt entry form before it is saved by running a fixed sequence of checks on the
 * form's controls and on the database, stopping at the first one that fails. Each failing check
 * shows a message, usually moves focus to the offending control, and returns false, so the caller
 * saves only when true comes back. ID_tbl_DS_Tld1 is greater than zero when an existing receipt is
 * being edited, and several checks act differently in that case. Some failures also set
 * Close_This_Page_Without_Update and close the form. The shared dtSearch table is overwritten by
 * each lookup, so each check reads only the rows of the query just before it.
 */
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Tolid;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Tolid
{
    /// <summary>
    /// فرم ثبت دریافت برون سپاری
    /// </summary>
    public partial class frmDaryaft_BronSepari : Form
    {
        /// <summary>
        /// Returns true only when every check below passes. Checks run cheapest and most basic
        /// first, so later queries can rely on the parsed numbers and dates being valid.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                // In edit mode the record is compared with the snapshot in dt_Old_Update_DS. A
                // false result closes the form with the "Close_Without_Update" marker rather than
                // going on to validate stale data.
                if (ID_tbl_DS_Tld1 > 0 && !BronSepari_class.Chek_AllReady_Updated(dt_Old_Update_DS, ID_tbl_DS_Tld1))
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return false;
                }

                // Empty text and values of zero or less are rejected here. Text that is not a
                // number, such as "abc", makes long.Parse throw, and the catch at the end then
                // shows the exception message instead.
                if (txtNumber_DS_Tld.Text.Trim() == "" || !(long.Parse(txtNumber_DS_Tld.Text.Trim()) > 0))
                {
                    MsgBox.ShowMessage(0, ".شماره دریافت برون سپاری وارد نشده است");
                    txtNumber_DS_Tld.Focus();
                    txtNumber_DS_Tld.SelectAll();
                    return false;
                }

                // The comparison is strict, so 999999999999999 itself fails and the largest number
                // accepted is 999999999999998.
                if (!(long.Parse(txtNumber_DS_Tld.Text.Trim()) < 999999999999999L))
                {
                    MsgBox.ShowMessage(0, ".شماره دریافت برون سپاری به حداکثر مقدار خودش رسیده است");
                    txtNumber_DS_Tld.Focus();
                    txtNumber_DS_Tld.SelectAll();
                    return false;
                }

                // A blank combo text or an id box holding exactly "0" means no counterparty has
                // been picked.
                if (cmbName_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب را مشخص نمایید", "!خطا");
                    cmbName_TarafHesab.Focus();
                    cmbName_TarafHesab.SelectAll();
                    return false;
                }

                // TryParse leaves the value at 0 when the text is not a number, so the lookup
                // below runs with 0 instead of throwing.
                long.TryParse(txtID_tbl_TarafHesab.Text.Trim(), out long id_TarafHesab);
                // Confirms the chosen counterparty row still exists, because another form may have
                // deleted it after the combo was filled.
                dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + id_TarafHesab);
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده از سیستم حذف شده است");
                    cmbName_TarafHesab.Focus();
                    cmbName_TarafHesab.SelectAll();
                    return false;
                }

                // The date must first be valid on its own. Only then is it checked against the
                // current fiscal year range.
                if (!tarikh_shamsi.Check_Date(txtDt_DS_Tld.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد");
                    txtDt_DS_Tld.Focus();
                    txtDt_DS_Tld.SelectAll();
                    return false;
                }

                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt_DS_Tld.Text))
                {
                    MsgBox.ShowMessage(0, "!تاریخ در محدوده تاریخ سال مالی سیستم نمی باشد");
                    txtDt_DS_Tld.Focus();
                    txtDt_DS_Tld.SelectAll();
                    return false;
                }

                dtSearch = s1_class.select("select Number_DS_Tld from tbl_DS_Tld where Number_DS_Tld=" + long.Parse(txtNumber_DS_Tld.Text.Trim()) + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                // The duplicate-number test applies only to new records, since an edited record
                // would always match its own number. The lookup is limited to the current fiscal
                // year, so the same number can appear in other years.
                if (ID_tbl_DS_Tld1 <= 0L && dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".شماره دریافت برون سپاری تکراری می باشد");
                    Create_Number();
                    txtNumber_DS_Tld.Focus();
                    txtNumber_DS_Tld.SelectAll();
                    return false;
                }

                // Rows are ordered by id descending, so row 0 is the latest entry for this fiscal
                // year. Its End_Date is the cutoff the entered date is tested against.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0 && !tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_DS_Tld.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".تاریخ دریافت برون سپاری قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد");
                    // When editing, the form is closed with the "Close_With_Update" marker. A new
                    // record just stays open with false returned. The same pattern repeats in the
                    // next three date and period checks.
                    if (ID_tbl_DS_Tld1 > 0L)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    return false;
                }

                // Only rows where ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi is non-zero count, and top(1)
                // with descending id picks the newest of them. Unlike the check above, this query
                // has no fiscal-year filter.
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0 && !tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_DS_Tld.Text, dtSearch.Rows[0]["Dt"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".تاریخ دریافت برون سپاری قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد");
                    if (ID_tbl_DS_Tld1 > 0L)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    return false;
                }

                // Any row returned for type 'Ekhtetamye' in the current fiscal year blocks saving.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft_BronSepari");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است");
                    if (ID_tbl_DS_Tld1 > 0L)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    return false;
                }

                // Any row returned for type 'Bastan_HesabHaye_Sod_Zyany' in the current fiscal
                // year also blocks saving.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft_BronSepari");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است");
                    if (ID_tbl_DS_Tld1 > 0L)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    return false;
                }

                // long.Parse throws on empty text, so a blank id reaches the catch block rather
                // than this message.
                if (!(long.Parse(txtID_tbl_BS_Tld.Text.Trim()) > 0))
                {
                    MsgBox.ShowMessage(0, ".ارسال برون سپاری انتخاب نشده است");
                    cmbtbl_BS_Tld.Focus();
                    cmbtbl_BS_Tld.SelectAll();
                    return false;
                }

                // Dt_BS_Tld is fetched along with the id, because the date comparison just below
                // reads it from this same result.
                dtSearch = s1_class.select("select ID_tbl_BS_Tld,Dt_BS_Tld from tbl_BS_Tld where ID_tbl_BS_Tld=" + long.Parse(txtID_tbl_BS_Tld.Text.Trim()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".ارسال برون سپاری انتخاب شده از سیستم حدف شده است");
                    cmbtbl_BS_Tld.Focus();
                    cmbtbl_BS_Tld.SelectAll();
                    return false;
                }

                // This uses the strict Lower variant, unlike the LowerEqual checks above. It also
                // leaves focus where it is.
                if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt_DS_Tld.Text, dtSearch.Rows[0]["Dt_BS_Tld"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".تاریخ دریافت برون سپاری کوچکتر از تاریخ برون سپاری وارد شده است");
                    return false;
                }

                // Excluding ID_tbl_DS_Tld1 lets an edited receipt keep its own link. Any other
                // receipt in any fiscal year that points to the same sent record blocks saving.
                // The join supplies the year title shown in the message.
                dtSearch = s1_class.select("select Number_DS_Tld,Title_SalMaly from tbl_DS_Tld \r\n                                            inner join tbl_SalMaly on tbl_DS_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n                                            where ID_tbl_DS_Tld!=" + ID_tbl_DS_Tld1 + " AND ID_tbl_BS_Tld=" + long.Parse(txtID_tbl_BS_Tld.Text.Trim()));
                if (dtSearch.Rows.Count > 0)
                {
                    // The warning is built in the xxx field, one Environment.NewLine per line.
                    // Only row 0 is reported even if several receipts match.
                    xxx = " برون سپاری ارسالی انتخاب شده " + Environment.NewLine;
                    xxx += " در دریافت برون سپاری به شماره " + dtSearch.Rows[0]["Number_DS_Tld"].ToString() + Environment.NewLine;
                    xxx += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                    xxx += " .استفاده شده است " + Environment.NewLine;
                    MsgBox.ShowMessage(0, xxx, "!هشدار");
                    return false;
                }

                tbl_BS_Tld_Class tbl_BS_Tld_Class1 = new tbl_BS_Tld_Class();
                // The sent record is compared with its snapshot in dt_Old_Update_BS. A false
                // result closes the form without updating, the same way as the first check.
                if (!tbl_BS_Tld_Class1.Chek_AllReady_Updated(dt_Old_Update_BS, long.Parse(txtID_tbl_BS_Tld.Text.Trim())))
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return false;
                }

                // The grid must hold at least one row. Its contents are not checked here.
                if (!(dg.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".هیچ کالا(موادی) انتخاب نشده است", "!خطا");
                    return false;
                }

                // Product, warehouse, quantity and wage fields are validated only when rdo2 is
                // checked. Otherwise true is returned straight after the grid check.
                if (rdo2.Checked)
                {
                    if (txtID_tbl_Kala_Product.Text.Trim() == "" || txtID_tbl_Kala_Product.Text.Trim() == "0")
                    {
                        MsgBox.ShowMessage(0, ".محصول انتخاب نشده است");
                        cmbName_Kala_Product.Focus();
                        cmbName_Kala_Product.SelectAll();
                        return false;
                    }

                    long.TryParse(txtID_tbl_Kala_Product.Text.Trim(), out long id_Kala_Product);
                    dtSearch = s1_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + id_Kala_Product);
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".کالای انتخاب شده به عنوان محصول توسط فرم دیگری حذف شده است");
                        cmbName_Kala_Product.Focus();
                        cmbName_Kala_Product.SelectAll();
                        return false;
                    }

                    // An empty ValueMember means the combo was never bound. SelectedValue, used in
                    // the next query, would then not hold a warehouse id.
                    if (cmbAnbar_Product.ValueMember == null || cmbAnbar_Product.ValueMember == "" || cmbAnbar_Product.Text.Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".انبار محصول انتخاب نشده است");
                        cmbAnbar_Product.Focus();
                        cmbAnbar_Product.SelectAll();
                        return false;
                    }

                    dtSearch = s1_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + cmbAnbar_Product.SelectedValue);
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".انبار محصول انتخاب شده توسط فرم دیگری حذف شده است");
                        cmbAnbar_Product.Focus();
                        cmbAnbar_Product.SelectAll();
                        return false;
                    }

                    // The quantity text is parsed as it stands, with no comma stripping. A
                    // non-numeric or empty value ends in the catch block.
                    if (double.Parse(txtTedad_DS_Tld.Text.Trim()) <= 0.0)
                    {
                        MsgBox.ShowMessage(0, ".تعداد وارد شده برای تولید محصول متفاوت نامعتبر می باشد");
                        txtTedad_DS_Tld.Focus();
                        txtTedad_DS_Tld.SelectAll();
                        return false;
                    }

                    // Commas are stripped before parsing. For example, "1,250" becomes "1250",
                    // parses to 1250 and passes, while "0" or "-10" fails.
                    if (double.Parse(txtMbg_Dstm2.Text.Trim().Replace(",", "")) <= 0.0)
                    {
                        MsgBox.ShowMessage(0, ".هزینه دسمزد برای تولید محصول متفاوت نامعتبر می باشد");
                        txtMbg_Dstm2.Focus();
                        txtMbg_Dstm2.SelectAll();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Every exception, parse errors included, is shown as its raw message and leads to
                // false. The form stays open in this case.
                MsgBox.ShowMessage(0, ex.Message);
                return false;
            }
        }
    }
}
