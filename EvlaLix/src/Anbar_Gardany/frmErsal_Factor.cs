/*
 * Check_TexBoxes validates the form's header fields and every row of dg against the database, and
 * returns true only when all checks pass. The checks run in a fixed order, and the first failure
 * shows a right-aligned warning, sometimes moves focus to the offending field, and returns false.
 * Each lookup goes through kala_class.select or Ersal_class.select into the shared dtSearch field,
 * which is overwritten by every query, so its contents after the call reflect only the last
 * lookup. Besides validating, the method changes state in two places: it can close the form after
 * setting Close_This_Page_Without_Update, and it rewrites each row's ID_tbl_Anbar cell with the
 * value read back from tbl_Anbar.
 */
using ClassLayer;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Factor;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using Microsoft.Win32.TaskScheduler;
using DorlaRex;
using System;
using System.Linq;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;


namespace EvlaLix.Anbar_Gardany
{
    public partial class frmErsal_Factor : Form
    {
        bool Check_TexBoxes()
        {
            try
            {
                // This runs before any field check and only when ID_tbl_Ers1 is positive. If
                // Chek_AllReady_Updated reports false against dt_Old_Update, the form is closed
                // instead of validated. The marker string is set before Close so that code
                // reacting to the close can see it.
                if (ID_tbl_Ers1 > 0 && Ersal_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Ers1) == false)
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return false;
                }
                // The vehicle id must be present; both an empty box and "0" count as no selection,
                // and focus goes back to cmbKhodro.
                if (txtID_tbl_Khod.Text.Trim() == "" || txtID_tbl_Khod.Text.Trim() == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خودرو و مامور پخش انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbKhodro.Focus(); cmbKhodro.SelectAll();
                    return false;
                }
                // One query fetches the active flag, the capacity-control flag and both capacity
                // limits, so the checks below can read them from row 0 without further lookups.
                // long.Parse throws on non-numeric text, and the catch block below handles that.
                dtSearch = kala_class.select("select State_Khod,Control_VKodro,Had_Vz_Er_Khod,Had_Haj_Er_Khod from tbl_Khod where ID_tbl_Khod=" + long.Parse(txtID_tbl_Khod.Text.Trim()));
                if (dtSearch.Rows.Count == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خودرو انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The flags are read through ToString and Convert.ToBoolean, so the column text
                // must be "True" or "False". Anything else throws and ends in the catch block.
                if (Convert.ToBoolean(dtSearch.Rows[0]["State_Khod"].ToString()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خودرو انتخاب شده غیر فعال شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Volume and weight limits apply only when Control_VKodro is true; otherwise any
                // totals pass. Example: Had_Haj_Er_Khod 12 and txtJ_Haj_Ers 12.5 fails, while 12
                // passes because the test is strictly greater.
                if (Convert.ToBoolean(dtSearch.Rows[0]["Control_VKodro"].ToString()) == true)
                {
                    if (double.Parse(txtJ_Haj_Ers.Text.Trim()) > double.Parse(dtSearch.Rows[0]["Had_Haj_Er_Khod"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حجم ارسالی بیشتر از سقف حجم خودرو وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtJ_Haj_Ers.Focus();
                        return false;
                    }
                    if (double.Parse(txtJ_Vz_Ers.Text.Trim()) > double.Parse(dtSearch.Rows[0]["Had_Vz_Er_Khod"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".وزن ارسالی بیشتر از سقف وزن خودرو وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtJ_Vz_Ers.Focus();
                        return false;
                    }
                }
                // The send date is first tested against the system's fiscal-year range and only
                // then for general validity, so an out-of-range date reports the fiscal-year
                // message even if it is also malformed.
                if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Ersal.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ ارسال در محدوده سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Ersal.Focus(); txtDate_Ersal.SelectAll();
                    return false;
                }
                if (Tarikh_Shamsi.Check_Date(txtDate_Ersal.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ ارسال نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Ersal.Focus(); txtDate_Ersal.SelectAll();
                    return false;
                }
                // The receive date is checked with Check_Date1 rather than Check_Date.
                if (Tarikh_Shamsi.Check_Date1(txtDate_Daryaft.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Daryaft.Focus(); txtDate_Daryaft.SelectAll();
                    return false;
                }
                // The overall count must be positive. On failure, focus goes to cmbKhodro, not to
                // txtTedad_Ers.
                if (double.Parse(txtTedad_Ers.Text.Trim()) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تعداد ارسالی کالا نمی تواند صفر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbKhodro.Focus(); cmbKhodro.SelectAll();
                    return false;
                }
                // Each row is checked in turn: item existence, store, duplicates, counts and the
                // referenced document, with row numbers shown 1-based (index i is row i + 1).
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کالا انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // A store name that is null or "0" counts as not chosen and gets the same
                    // message as a store missing from tbl_Anbar.
                    if (dg["Name_Anbar", i].Value != null && dg["Name_Anbar", i].Value.ToString() != "0")
                    {

                        dtSearch = kala_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(dg["ID_tbl_Anbar", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count == 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The row's ID_tbl_Anbar is replaced with the text read back from the
                        // database. For example, a cell holding " 12" becomes "12". This gives the
                        // duplicate comparison below normalized text for row i.
                        dg["ID_tbl_Anbar", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Row i is compared with every later row, so each pair is tested once. A pair
                    // is a duplicate only when the item, the store and ID_tbl_F_Aglm all match as
                    // text. Example: with indices 1 and 4 equal, the message names row 5 as
                    // already present in row 2.
                    for (int s = i + 1; s < dg.Rows.Count; s++)
                    {
                        if (dg["ID_tbl_Kala", i].Value.ToString() == dg["ID_tbl_Kala", s].Value.ToString() && dg["ID_tbl_Anbar", i].Value.ToString() == dg["ID_tbl_Anbar", s].Value.ToString()
                            && dg["ID_tbl_F_Aglm", i].Value.ToString() == dg["ID_tbl_F_Aglm", s].Value.ToString())
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " کالا وارد شده در ردیف " + (s + 1).ToString() + " قبلا در ردیف  " + (i + 1).ToString() + " موجود می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Only an exact zero is rejected here; the two comparisons below bound the
                    // value against Tedad and Tedad_Bar.
                    if (double.Parse(dg["Tedad_Ers", i].Value.ToString().Trim()) == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " تعداد ارسالی کالا در ردیف " + (i + 1).ToString() + " نمی تواند صفر باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Sent quantity may not exceed Tedad, and returned quantity Tedad_Bar may not
                    // exceed sent. Example: Tedad 10, Tedad_Ers 8, Tedad_Bar 3 passes; Tedad_Bar 9
                    // fails at the second test.
                    if (double.Parse(dg["Tedad_Ers", i].Value.ToString().Trim()) > double.Parse(dg["Tedad", i].Value.ToString().Trim()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " تعداد ارسالی کالا در ردیف " + (i + 1).ToString() + " بیشتر از تعداد کل کالا وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (double.Parse(dg["Tedad_Ers", i].Value.ToString().Trim()) < double.Parse(dg["Tedad_Bar", i].Value.ToString().Trim()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " تعداد برگشتی کالا در ردیف " + (i + 1).ToString() + " بیشتر از تعداد ارسالی کالا وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Type_Factor_EN holds a table name that chooses which table ID_tbl_F must
                    // exist in. Only tbl_FF, tbl_Z and tbl_BB are checked, and rows with any other
                    // value skip the existence test.
                    if (dg["Type_Factor_EN", i].Value.ToString() == "tbl_FF")
                    {
                        dtSearch = Ersal_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dg["ID_tbl_F", i].Value.ToString()));
                        if (dtSearch.Rows.Count == 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    if (dg["Type_Factor_EN", i].Value.ToString() == "tbl_Z")
                    {
                        dtSearch = Ersal_class.select("select ID_tbl_Z from tbl_Z where ID_tbl_Z=" + long.Parse(dg["ID_tbl_F", i].Value.ToString()));
                        if (dtSearch.Rows.Count == 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور ضایعات انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    if (dg["Type_Factor_EN", i].Value.ToString() == "tbl_BB")
                    {
                        dtSearch = Ersal_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + long.Parse(dg["ID_tbl_F", i].Value.ToString()));
                        if (dtSearch.Rows.Count == 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از خرید انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // The receiving party is required; as with the vehicle, empty text and "0" both
                // mean not chosen.
                if (txtID_tbl_TarafHesab_TahvilGirande.Text.Trim() == "0" || txtID_tbl_TarafHesab_TahvilGirande.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب (تحویل گیرنده) انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = Ersal_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab_TahvilGirande.Text.Trim()));
                if (dtSearch.Rows.Count == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب (تحویل گیرنده) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The delivering party is optional and is looked up only when one is set.
                if (txtID_tbl_TarafHesab_TahvilDahande.Text.Trim() != "0" && txtID_tbl_TarafHesab_TahvilDahande.Text.Trim() != "")
                {
                    dtSearch = Ersal_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab_TahvilDahande.Text.Trim()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب (تحویل دهنده) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // The vehicle's existence is checked again after all row checks, this time parsing
                // the id with int.Parse.
                dtSearch = Ersal_class.select("select ID_tbl_Khod from tbl_Khod where ID_tbl_Khod=" + int.Parse(txtID_tbl_Khod.Text.Trim()));
                if (dtSearch.Rows.Count == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خودروی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reaching this line means every header and row check passed.
                return true;
            }
            catch (Exception ee)
            {
                // Any exception inside the try block, such as a parse failure on a cell or text
                // box or an error from a select call, shows its message and returns false. Callers
                // therefore cannot tell an exception apart from an ordinary validation failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }
    }
}
