/*
 * Validates the form's fields before a save and returns true only when every check passes. The
 * checks run in a fixed order: a record-state check when editing, then the number field's range
 * and its uniqueness within the current fiscal year, the date's validity and range, and whether
 * the selected send row and warehouse still exist. It then checks whether that send row is already
 * used, compares the date with the latest tbl_ReC_Bah and tbl_Anb_G rows, and runs two Proc_Asnad
 * lookups. The first failing check shows a message and returns false. When editing, some failures
 * also close the form. ID_tbl_Daryaft_Tld_Sofaresh1 > 0 marks the edit case, and the shared
 * dtSearch field holds each query's result in turn.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_Tld_Sofaresh_Sofaresh : Form
    {
        /// <summary>
        /// Returns false at the first failed check, so the caller must not save unless this returns
        /// true.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                // Applies only when editing an existing record. If Chek_AllReady_Updated returns
                // false for dt_Old_Update and this ID, the marker string is set before Close so
                // the close path can see that nothing should be saved.
                if (ID_tbl_Daryaft_Tld_Sofaresh1 > 0)
                {
                    if (Daryaft_Sofaresh_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Daryaft_Tld_Sofaresh1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }


                // The empty test short-circuits, so Parse never sees an empty string. "0" or "-5"
                // is rejected here. Text like "abc" makes long.Parse throw, which lands in the
                // catch block.
                if (txtNumber_Daryaft_Tld_Sofaresh.Text.Trim() == "" || long.Parse(txtNumber_Daryaft_Tld_Sofaresh.Text.Trim())<=0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره دریافت از تولید سفارشی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_Daryaft_Tld_Sofaresh.Focus();
                    txtNumber_Daryaft_Tld_Sofaresh.SelectAll();
                    return false;
                }

                // The limit is fifteen nines, and the number 999999999999999 itself is already
                // rejected. Text beyond the range of long makes Parse throw instead.
                if (long.Parse(txtNumber_Daryaft_Tld_Sofaresh.Text.Trim()) >= 999999999999999)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره دریافت از تولید سفارشی به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_Daryaft_Tld_Sofaresh.Focus();
                    txtNumber_Daryaft_Tld_Sofaresh.SelectAll();
                    return false;
                }

                // The lookup is filtered by GlobalVars.Global_ID_tbl_SalMaly, so the same number
                // in another fiscal year does not count as a duplicate.
                dtSearch = Daryaft_Sofaresh_class.select("select Number_Daryaft_Tld_Sofaresh from tbl_Daryaft_Tld_Sofaresh where Number_Daryaft_Tld_Sofaresh=" + txtNumber_Daryaft_Tld_Sofaresh.Text.Trim() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                // Applies only to new records, because an edited record would find its own number.
                // Create_Number is called before focus returns to the field.
                if (ID_tbl_Daryaft_Tld_Sofaresh1 <= 0 && dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره دریافت از تولید سفارشی تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number();
                    txtNumber_Daryaft_Tld_Sofaresh.Focus();
                    txtNumber_Daryaft_Tld_Sofaresh.SelectAll();
                    return false;
                }

                // Check_Date runs before Check_Date_With_SalMaly, so the fiscal-year range check
                // only sees a date that passed the first check.
                if (tarikh_shamsi.Check_Date(txtDt_Daryaft_Tld_Sofaresh.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Daryaft_Tld_Sofaresh.Focus();
                    txtDt_Daryaft_Tld_Sofaresh.SelectAll();
                    return false;
                }

                if (tarikh_shamsi.Check_Date_With_SalMaly(txtDt_Daryaft_Tld_Sofaresh.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Daryaft_Tld_Sofaresh.Focus();
                    txtDt_Daryaft_Tld_Sofaresh.SelectAll();
                    return false;
                }

                // An empty value or "0" means no send row is selected. No control is focused here.
                if (txtID_tbl_Send_Tld_Sofaresh.Text.Trim() == "" || txtID_tbl_Send_Tld_Sofaresh.Text.Trim() == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت از تولید سفارشی انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The selected send row is re-queried at save time, so a row removed since
                // selection gives zero rows and is rejected.
                dtSearch = Daryaft_Sofaresh_class.select("select ID_tbl_Send_Tld_Sofaresh from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text.Trim()));

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال به تولید سفارشی انتخاب شده توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // If cmbAnbar has no SelectedValue, ToString throws and the catch block handles
                // it.
                dtSearch = Daryaft_Sofaresh_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + cmbAnbar.SelectedValue.ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار محصول انتخاب شده توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // This query has no fiscal-year filter and joins tbl_SalMaly only for its title,
                // so use of the send row in any year is found.
                dtSearch = Daryaft_Sofaresh_class.select(@"select Number_Daryaft_Tld_Sofaresh,Title_SalMaly from tbl_Daryaft_Tld_Sofaresh
                                                inner join tbl_SalMaly on tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where ID_tbl_Send_Tld_Sofaresh =" + long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text.Trim()));



                // Only new records are blocked. The message is built from the first returned row's
                // number and year title.
                if (ID_tbl_Daryaft_Tld_Sofaresh1 <= 0 && dtSearch.Rows.Count > 0)
                {
                    string Str_Message_Star_Line_FactorDaroo = "ارسال به تولید سفارشی انتخاب شده " + Environment.NewLine;
                    Str_Message_Star_Line_FactorDaroo += " در دریافت از تولید سفارشی به شماره " + dtSearch.Rows[0]["Number_Daryaft_Tld_Sofaresh"].ToString() + Environment.NewLine;
                    Str_Message_Star_Line_FactorDaroo += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است ";

                    FarsiMessageBox.MsgBox.ShowMessage(0, Str_Message_Star_Line_FactorDaroo, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The newest tbl_ReC_Bah row for the current year, by descending ID, supplies
                // End_Date. If the year has no rows, this check is skipped.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");

                if (dtSearch.Rows.Count > 0)
                {
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Daryaft_Tld_Sofaresh.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت از تولید سفارشی قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // An edited record is closed without saving. A new record keeps the form
                        // open so the user can change the date.
                        if (ID_tbl_Daryaft_Tld_Sofaresh1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }

                        return false;
                    }
                }

                // Takes the single newest tbl_Anb_G row where ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi is
                // nonzero, across all years, and compares the date against its Dt.
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");

                if (dtSearch.Rows.Count > 0)
                {
                    if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Daryaft_Tld_Sofaresh.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت از تولید سفارشی قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        if (ID_tbl_Daryaft_Tld_Sofaresh1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }

                        return false;
                    }
                }

                // Any row returned for type Ekhtetamye in the current fiscal year blocks the save.
                // An edited record is also closed.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft_Tld_Sofaresh");

                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    if (ID_tbl_Daryaft_Tld_Sofaresh1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }

                    return false;
                }

                // Works the same way as the previous lookup, for type Bastan_HesabHaye_Sod_Zyany.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft_Tld_Sofaresh");

                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    if (ID_tbl_Daryaft_Tld_Sofaresh1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }

                    return false;
                }

                // Reached only after all checks have passed.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a parse failure, a null SelectedValue or a database
                // error, shows its message and returns false without closing the form.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

    }
}
