/*
 * Checks a batch of sales invoices before they are sent to the web service whose address is stored
 * in WebService_Moadayan, and returns true only when every check passes. It first requires at
 * least one row in dgForosh. It then loads company record 1 from tbl_Comp into dtompany and
 * requires the company fields that the sending step depends on. Each ticked grid row is reloaded
 * through a stored-procedure call into dtSearch and tested against the operation chosen in
 * cmbSubject_Sorathesab and the party type chosen in cmbType_Sorathesab. The first failure shows
 * one right-aligned message and returns false, and any exception is reported the same way.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : System.Windows.Forms.Form
    {



        /// <summary>
        /// Returns false at the first problem, after showing one message for it, so the caller only
        /// needs to test the result before sending. It reads the form's dgForosh,
        /// cmbSubject_Sorathesab and cmbType_Sorathesab. dtompany, dtSearch, str and i are not
        /// declared here, so after the method returns they keep the values from the last step
        /// reached.
        /// </summary>
        private bool Chek_Values_To_Save()
        {
            // Every failure not caught by an explicit check ends in the catch block below, which
            // shows the exception text and returns false, so no exception reaches the caller.
            // Examples are a missing company row (Rows[0] on an empty table), a non-numeric value
            // in an int.Parse column, or a tick cell that Convert.ToBoolean cannot read.
            try
            {
                // An empty grid is rejected before any database query runs.
                if (!(dgForosh.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox
                        .ShowMessage(0, ".هیچ فاکتور فروشی وجود ندارد", "خطا", "تایید", "بله", "انصراف",
                       System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                       System.Windows.Forms.MessageBoxOptions.RightAlign
                   );
                    return false;
                }

                // Always reads the company record whose ID_tbl_Comp is 1. Every company check
                // below reads Rows[0] of this result, so an empty result is handled only by the
                // catch block.
                dtompany = s1_class.select("select Name_Comp,NSabt_Comp,Code_E_Comp,Shenase_Comp,WebService_Moadayan,Shenase_Yekta_Hafeze_Malyati_Moadayan,Private_Key_Moadayan from tbl_Comp where ID_tbl_Comp=" + "1" + "");


                // Each company field is compared to the empty string after ToString(), so a DBNull
                // value also counts as missing: DBNull.ToString() returns an empty string.
                if (dtompany.Rows[0]["NSabt_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage
                     (0, ".شماره ثبتی شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                      MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (dtompany.Rows[0]["Code_E_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage
              (0, ".کد اقتصادی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The Shenase_Comp check applies only when NSabt_Comp is exactly the string "1";
                // any other non-empty registration value skips it.
                if (dtompany.Rows[0]["NSabt_Comp"].ToString() == "1" && dtompany.Rows[0]["Shenase_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage
              (0, ".شناسه ملی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (dtompany.Rows[0]["WebService_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage
              (0, ".آدرس وب سرویس سامانه مودیان برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage
              (0, ".شناسه یکتای حافظه مالیاتی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (dtompany.Rows[0]["Private_Key_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage
              (0, ".کلید خصوصی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                // Sel records that at least one ticked row got through all of its checks. EMile
                // marks that some party field in the current row is missing, so several missing
                // fields can be gathered into one message before the method stops.
                bool Sel = false; bool EMile = false;

                // Rows whose tick cell is null, blank or false are skipped. The first ticked row
                // that fails a check ends the whole method, so rows after it are never examined.
                for (i = 0; i < dgForosh.Rows.Count; i++)
                {
                    // The null and blank tests run before Convert.ToBoolean, so empty tick cells
                    // are skipped instead of throwing. A string other than True or False
                    // (case-insensitive) throws FormatException, which is caught below.
                    if ((dgForosh["Select_Forosh", i].Value != null && dgForosh["Select_Forosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgForosh["Select_Forosh", i].Value.ToString())))
                    {
                        long ID_FF;
                        // If ID_tbl_FF does not parse, ID_FF stays 0 and the lookup runs for id 0.
                        // A null cell throws on ToString() and goes to the catch block.
                        long.TryParse(dgForosh["ID_tbl_FF", i].Value.ToString(), out ID_FF);
                        // Reloads the invoice for the current fiscal year. Header columns such as
                        // the party fields and Subject_Sorathesab are read from Rows[0]. The item
                        // checks further down walk every returned row.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan", "select_FF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and tbl_FF.ID_tbl_FF=" + ID_FF.ToString() + "", "frmSamane_Moadayan");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور فروش وارد شده در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // A party type of 0 means no matching Moadayan type was set for the party,
                        // and the row is refused. int.Parse throws on an empty or non-numeric
                        // value, which ends in the catch block.
                        if (int.Parse(dtSearch.Rows[0]["Type_TarafHesab_Samane_Moadyan"].ToString()) == 0)
                        {
                            str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                            str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                            str = str + " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " صادر شده است " + System.Environment.NewLine;
                            str = str + "ولی نوع متناظر سامانه مودیان برای طرفحساب تنظیم نشده است";
                            FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }



                        #region Servises
                        // Invoices whose TypeSend_MySelf_Sam is "Sam" are refused here, whatever
                        // operation is chosen.
                        if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                            #region Unit Mrbous be servis
                            // cmbSubject_Sorathesab picks the operation, and Subject_Sorathesab
                            // holds the invoice's stored status. The accepted pairs are index 0
                            // with status 0, index 1 with status 1, and index 2 or 3 with status 1
                            // or 2. For example, choosing index 1 for an invoice with status 2
                            // fails with the message saying it was already sent for edit. A status
                            // outside 0 to 3, or an index above 3, passes this block without a
                            // check.
                            if (this.cmbSubject_Sorathesab.SelectedIndex == 0)//Reg
                            {
                                // Status 0 is the only one index 0 lets through, via the empty
                                // branch. Statuses 1, 2 and 3 each report what the invoice was
                                // already sent for.
                                if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                                {
                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                                {
                                    str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                    str = str + ".قبلا جهت « ثبت » به سامانه مودیان ارسال شده است";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                                {
                                    str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                    str = str + ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                                {
                                    str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                    str = str + ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                            else
                if (this.cmbSubject_Sorathesab.SelectedIndex == 1)//Edit
                            {
                                // Index 1 needs status 1. Status 0 means the invoice was never
                                // registered, so there is nothing to edit.
                                if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                                {
                                    str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                    str = str + "قبلا در سامانه مودیان « ثبت » نشده است" + System.Environment.NewLine;
                                    str = str + ".بنابراین « اصلاح فاکتور » امکان پذیر نمی باشد";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                                {
                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                                {
                                    str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                    str = str + ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                                {
                                    str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                    str = str + ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                            else
                            if (this.cmbSubject_Sorathesab.SelectedIndex == 2 || this.cmbSubject_Sorathesab.SelectedIndex == 3)//Ibtal
                            {
                                // Indexes 2 and 3 share these rules. Statuses 1 and 2 pass through
                                // the empty branches, while 0 (never registered) and 3 (already
                                // sent for the same operation) are refused.
                                if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                                {
                                    str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                    str = str + "قبلا در سامانه مودیان « ثبت » نشده است" + System.Environment.NewLine;
                                    str = str + ".بنابراین « ابطال فاکتور » امکان پذیر نمی باشد";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                                {

                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                                {
                                }
                                else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                                {
                                    str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                    str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                    str = str + ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                            #endregion

                            // EMile is reset for each row. str starts a message naming the grid
                            // row (1-based, so the first row reads as 1) and the party, and the
                            // party checks below append to it.
                            EMile = false;
                            str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                            str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                            str = str + " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " صادر شده است " + System.Environment.NewLine;
                            // Index 0 checks the party's details and then every item. Index 1
                            // checks only the items. Index 2 rejects the ticked row by returning
                            // false at once. Any other index skips both groups, and the row counts
                            // as passed.
                            if (cmbType_Sorathesab.SelectedIndex == 0)
                            {
                                // A missing economic code, national code or address only sets
                                // EMile and appends text, so all of them show together in the
                                // single message after the address check.
                                if (dtSearch.Rows[0]["CodeEgtesad_TarafHesab"].ToString() == "")
                                {
                                    str = str + "کد اقتصادی طرفحساب وارد نشده _";
                                    EMile = true;
                                }
                                if (dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString() == "")
                                {
                                    str = str + "کد ملی طرفحساب وارد نشده است _";
                                    EMile = true;
                                }
                                if (dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString() == "")
                                {
                                    str = str + "کد ملی طرفحساب وارد نشده است _";
                                    EMile = true;
                                }
                                // A province or city id equal to 1 stops at once with the text
                                // gathered so far, before the address is examined. int.Parse
                                // throws on an empty value here.
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_Ostan_Asli"].ToString()) == 1)
                                {
                                    str = str + "استان طرفحساب به درستی انتخاب نشده است _";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_SharOstan_Asli"].ToString()) == 1)
                                {
                                    str = str + "شهرستان طرفحساب به درستی انتخاب نشده است _";
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                if (dtSearch.Rows[0]["CodePosti_Asli"].ToString() == "")
                                {
                                }
                                if (dtSearch.Rows[0]["Address_Asli"].ToString() == "")
                                {
                                    str = str + "آدرس طرفحساب وارد نشده است _";
                                    EMile = true;
                                }

                                // Shows every party problem gathered above in one message. When
                                // any party field is missing, the item checks for this row are not
                                // reached.
                                if (EMile)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }


                                // Every item row of the invoice needs both Shenase_Kala and
                                // Desc_Shenase_Kala, plus a unit id that is neither empty nor "1".
                                // The first item that fails is named in the message and stops the
                                // method. Each of these messages rebuilds str from scratch, so any
                                // party text from above is dropped.
                                for (int aya = 0; aya < dtSearch.Rows.Count; aya++)
                                {
                                    if (dtSearch.Rows[aya]["Shenase_Kala"].ToString() == "" || dtSearch.Rows[aya]["Desc_Shenase_Kala"].ToString() == "")
                                    {
                                        str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                        str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                        str = str + " برای کالای فروش رفته " + dtSearch.Rows[aya]["Name_Kala"].ToString() + System.Environment.NewLine;
                                        str = str + ".شناسه مالیاتی یا شرح مالیاتی وارد نشده است";
                                        FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }

                                    // The unit check follows the tax id check, so an item that is
                                    // missing both reports only the tax id problem.
                                    if (dtSearch.Rows[aya]["ID_tblVahede_Kala_Moadyan"].ToString() == "" || dtSearch.Rows[aya]["ID_tblVahede_Kala_Moadyan"].ToString() == "1")
                                    {
                                        str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                        str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                        str = str + " برای کالای فروش رفته " + dtSearch.Rows[aya]["Name_Kala"].ToString() + System.Environment.NewLine;
                                        str = str + " واحد سنجش " + dtSearch.Rows[aya]["Vahede_Name"].ToString() + " انتخاب شده است " + System.Environment.NewLine;
                                        str = str + ".واحد سنجش سامانه مودیان متناظر انتخاب نشده است";
                                        FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                            }
                            else if (cmbType_Sorathesab.SelectedIndex == 1)
                            {
                                // Same item checks as in the index 0 branch, without the party
                                // checks.
                                for (int ayf = 0; ayf < dtSearch.Rows.Count; ayf++)
                                {
                                    if (dtSearch.Rows[ayf]["Shenase_Kala"].ToString() == "" || dtSearch.Rows[ayf]["Desc_Shenase_Kala"].ToString() == "")
                                    {
                                        str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                        str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                        str = str + " برای کالای فروش رفته " + dtSearch.Rows[ayf]["Name_Kala"].ToString() + System.Environment.NewLine;
                                        str = str + ".شناسه مالیاتی یا شرح مالیاتی وارد نشده است";
                                        FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }

                                    if (dtSearch.Rows[ayf]["ID_tblVahede_Kala_Moadyan"].ToString() == "" || dtSearch.Rows[ayf]["ID_tblVahede_Kala_Moadyan"].ToString() == "1")
                                    {
                                        str = "فاکتور فروش انتخاب شده" + System.Environment.NewLine;
                                        str = str + " در ردیف شماره " + (i + 1).ToString() + System.Environment.NewLine;
                                        str = str + " برای کالای فروش رفته " + dtSearch.Rows[ayf]["Name_Kala"].ToString() + System.Environment.NewLine;
                                        str = str + " واحد سنجش " + dtSearch.Rows[ayf]["Vahede_Name"].ToString() + " انتخاب شده است " + System.Environment.NewLine;
                                        str = str + ".واحد سنجش سامانه مودیان متناظر انتخاب نشده است";
                                        FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }

                                }
                            }
                            else if (cmbType_Sorathesab.SelectedIndex == 2)
                            {
                                // Returning here also skips setting Sel, so no later row is
                                // examined.
                                return false;
                            }



                            // Reached only after this row passed every check that applies to it.
                            // Because every failure returns, a true Sel at the end means each
                            // ticked row passed.
                            Sel = true;
                        #endregion
                    }

                }

                // A false Sel here can only mean that no row was ticked, because a ticked row that
                // failed would already have returned.
                if (!Sel)
                {
                    FarsiMessageBox.MsgBox
                        .ShowMessage(0, ".هیچ فاکتور فروشی جهت ارسال انتخاب نشده است", "خطا", "تایید", "بله", "انصراف",
                       System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                       System.Windows.Forms.MessageBoxOptions.RightAlign
                   );
                    return false;
                }

                // Reached only when the company record is complete, at least one row is ticked and
                // every ticked row passed.
                return true;

            }


            catch (Exception ex)
            {
                // Shows the raw exception message instead of one of the form's own messages. The
                // method still returns false, so the caller treats it like any other failed check.
                FarsiMessageBox.MsgBox
                    .ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                   System.Windows.Forms.MessageBoxOptions.RightAlign
               );
                return false;
            }
        }
    }
}
