/*
 * Checks, before a send, that the company settings and every service invoice ticked in dgKhed are
 * complete, and returns true only when all of them pass. It first reads one row of company data
 * into dtompany and rejects the send if any required column is blank. It then walks the grid. For
 * each ticked row it loads the invoice into dtSearch and tests it against the state of
 * cmbOlgo_Khed, cmbSubject_Sorathesab_Khed and cmbType_Sorathesab_Khed. The first failure shows
 * one right-aligned Farsi message and returns false, so the user sees only one problem per call.
 */
using ClassLayer;
using System;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan : Form
    {
        /// <summary>
        /// Returns false on the first failed rule, and also when no grid row is ticked, so a caller
        /// can use it as a plain guard before sending. The only side effects are the message boxes
        /// and writes to dtompany, dtSearch, str and i, which are all declared outside this method.
        /// </summary>
        private bool Chek_Values_To_Save_Khed()
        {
            // Every int.Parse, Convert.ToBoolean and Rows[0] below can throw on bad or missing
            // data. The catch at the end turns any such exception into a message and a false
            // result, so the method never throws to its caller.
            try
            {
                // An empty grid is rejected here, before any database call is made.
                if (dgKhed.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ فاکتور خدمتی وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Only the tbl_Comp row with ID 1 is read. If that row does not exist, the Rows[0]
                // lookups that follow throw IndexOutOfRangeException, which the catch block
                // reports.
                dtompany = s1_class.select("select Name_Comp,NSabt_Comp,Code_E_Comp,Shenase_Comp,WebService_Moadayan,Shenase_Yekta_Hafeze_Malyati_Moadayan,Private_Key_Moadayan from tbl_Comp where ID_tbl_Comp=1");
                // Each company check compares the column's ToString() with "". A DBNull value also
                // gives "", so a NULL column fails the same way as an empty one.
                if (dtompany.Rows[0]["NSabt_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره ثبتی شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (dtompany.Rows[0]["Code_E_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد اقتصادی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The Shenase_Comp column is required only when NSabt_Comp holds exactly "1". For
                // any other non-empty value this check is skipped.
                if (dtompany.Rows[0]["NSabt_Comp"].ToString() == "1" && dtompany.Rows[0]["Shenase_Comp"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شناسه ملی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The web service address, the unique memory identifier and the private key are
                // checked in that order. The message for the first blank one is the only one
                // shown.
                if (dtompany.Rows[0]["WebService_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".آدرس وب سرویس سامانه مودیان برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شناسه یکتای حافظه مالیاتی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (dtompany.Rows[0]["Private_Key_Moadayan"].ToString() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کلید خصوصی برای شرکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // exists becomes true only after a ticked row has passed every check. It lets the
                // final test tell "nothing ticked" apart from "all ticked rows valid".
                bool exists = false;

                // eror collects the party-detail failures for the full invoice type, so that
                // several missing fields can be listed in one message instead of stopping at the
                // first.
                bool eror = false;
                // i is not declared in this method, so the loop writes to that shared variable.
                // After the method returns, i holds the index where it stopped.
                for (i = 0; i < dgKhed.Rows.Count; i++)
                {
                    // A row counts as ticked only if its cell is non-null, non-blank and converts
                    // to true. Convert.ToBoolean accepts "True" or "False" in any case, and any
                    // other text throws into the catch.
                    if (dgKhed["Select_Forosh_Khed", i].Value != null && dgKhed["Select_Forosh_Khed", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgKhed["Select_Forosh_Khed", i].Value.ToString()))
                    {
                        long idFactor;
                        // If the ID cell does not parse, TryParse leaves idFactor at 0. The query
                        // then looks for ID 0, and the empty-result check below rejects the row. A
                        // null ID cell throws on ToString() instead.
                        long.TryParse(dgKhed["ID_tbl_FF_KHed", i].Value.ToString(), out idFactor);
                        // The filter is built by string concatenation, but only the parsed long is
                        // inserted, so the SQL text holds digits only. The rows that come back are
                        // treated below as one row per invoice line, with header fields read from
                        // row 0.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed", "select_FF", 0, Global_ID_tbl_SalMaly, "and tbl_FF_KHed.ID_tbl_FF_KHed=" + idFactor.ToString(), "frmSamane_Moadayan");

                        // Row numbers in the messages are i + 1, so the user sees 1-based
                        // positions matching the grid.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت وارد شده در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // When the pattern combo is at index 3, the invoice must carry a
                        // Number_Garardad value. All other pattern indexes skip this check.
                        if (cmbOlgo_Khed.SelectedIndex == 3 && dtSearch.Rows[0]["Number_Garardad"].ToString() == "")
                        {
                            str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                            str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                            str += "با الگوی قرارداد پیمانکاری صادر می شود" + Environment.NewLine;
                            str += "ولی شماره قرارداد پیمانکار در فاکتور وارد نشده است";
                            FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // A party type of 0 stops the row. int.Parse throws, and the catch reports
                        // it, if the column is empty or not a number.
                        if (int.Parse(dtSearch.Rows[0]["Type_TarafHesab_Samane_Moadyan"].ToString()) == 0)
                        {
                            str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                            str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                            str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " صادر شده است " + Environment.NewLine;
                            str += "ولی نوع متناظر سامانه مودیان برای طرفحساب تنظیم نشده است";

                            FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Invoices whose TypeSend_MySelf_Sam equals "Sam" are refused here
                        // whatever the combo settings are. The message points the user to another
                        // screen for changes to them.
                        if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "Sam")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده با شرکت معتمد اول سام ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The subject combo and the stored Subject_Sorathesab status together
                        // decide whether the row may go on. At index 0 only status 0 passes;
                        // statuses 1, 2 and 3 each return false with their own message. A status
                        // outside 0 to 3 falls through every branch and passes.
                        if (cmbSubject_Sorathesab_Khed.SelectedIndex == 0)
                        {
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0) { }

                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                str += ".قبلا جهت « ثبت » به سامانه مودیان ارسال شده است";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }

                        // At index 1 only status 1 passes. Status 0 gets the "not registered yet"
                        // message, and statuses 2 and 3 get the "already sent" messages. For
                        // example, a stored status of 2 with the combo at 1 stops at the branch
                        // below.
                        if (cmbSubject_Sorathesab_Khed.SelectedIndex == 1)
                        {
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                str += "قبلا در سامانه مودیان « ثبت » نشده است" + Environment.NewLine;
                                str += ".بنابراین « اصلاح فاکتور » امکان پذیر نمی باشد";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1) { }

                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }

                        // Indexes 2 and 3 share one rule: statuses 1 and 2 pass, while 0 and 3 are
                        // refused. A subject index of -1 or above 3 matches none of the three
                        // blocks, so no status check runs at all.
                        if (cmbSubject_Sorathesab_Khed.SelectedIndex == 2 || cmbSubject_Sorathesab_Khed.SelectedIndex == 3)
                        {
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                str += "قبلا در سامانه مودیان « ثبت » نشده است" + Environment.NewLine;
                                str += ".بنابراین « ابطال فاکتور » امکان پذیر نمی باشد";

                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1) { }

                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2) { }
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }

                        // eror is reset and str restarted with the row and party header for each
                        // ticked row. Any earlier text therefore never leaks into this row's party
                        // message.
                        eror = false;
                        str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                        str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                        str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " صادر شده است " + Environment.NewLine;
                        // Index 0 of the type combo runs the full party checks plus the per-line
                        // checks. Index 1 runs only the per-line checks. Index 2 refuses the row.
                        // Any other index, such as -1 with nothing chosen, skips all of them and
                        // marks the row valid.
                        if (cmbType_Sorathesab_Khed.SelectedIndex == 0)
                        {
                            // These checks append a fragment ending in "_" to str and set eror,
                            // without returning. For example, a missing economic code and a
                            // missing address produce one message that names both.
                            if (dtSearch.Rows[0]["CodeEgtesad_TarafHesab"].ToString() == "")
                            {
                                str += "کد اقتصادی طرفحساب وارد نشده _";
                                eror = true;
                            }
                            if (dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString() == "")
                            {
                                str += "کد ملی طرفحساب وارد نشده است _";
                                eror = true;
                            }



                            if (dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString() == "")
                            {
                                str += "کد ملی طرفحساب وارد نشده است _";
                                eror = true;
                            }

                            // A province or city ID of 1 returns at once. The message includes any
                            // fragments already collected above, so earlier missing fields are
                            // shown with it even though later ones are not checked.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Ostan_Asli"].ToString()) == 1)
                            {
                                str += "استان طرفحساب به درستی انتخاب نشده است _";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_SharOstan_Asli"].ToString()) == 1)
                            {
                                str += "شهرستان طرفحساب به درستی انتخاب نشده است _";
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            
                            if (dtSearch.Rows[0]["CodePosti_Asli"].ToString() == "")
                            {
                            }


                            // The address is the last field added to the combined message before
                            // eror is tested.
                            if (dtSearch.Rows[0]["Address_Asli"].ToString() == "")
                            {
                                str += "آدرس طرفحساب وارد نشده است _";
                                eror = true;
                            }

                            // Only now are all the collected party problems shown together. The
                            // per-line checks below run only when none were found.
                            if (eror)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Every line of the invoice is checked, not just row 0. str is rebuilt
                            // from scratch for each failure, so the party header text is dropped
                            // and the message names only the service line.
                            for (int k = 0; k < dtSearch.Rows.Count; k++)
                            {
                                if (dtSearch.Rows[k]["Shenase_Khedmat"].ToString() == "" || dtSearch.Rows[k]["Desc_Shenase_Khedmat"].ToString() == "")
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                    str += " برای خدمت فروش رفته " + dtSearch.Rows[k]["Name_Khedmat"].ToString() + Environment.NewLine;
                                    str += ".شناسه مالیاتی یا شرح مالیاتی وارد نشده است";

                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // A unit ID that is blank or exactly "1" means no matching unit
                                // has been chosen for the line, and the row is rejected.
                                // Vahede_Name is shown so the user can see which local unit needs
                                // a mapping.
                                if (dtSearch.Rows[k]["ID_tblVahede_Kala_Moadyan"].ToString() == "" || dtSearch.Rows[k]["ID_tblVahede_Kala_Moadyan"].ToString() == "1")
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                    str += " برای خدمت فروش رفته " + dtSearch.Rows[k]["Name_Khedmat"].ToString() + Environment.NewLine;
                                    str += " واحد سنجش " + dtSearch.Rows[k]["Vahede_Name"].ToString() + " انتخاب شده است " + Environment.NewLine;
                                    str += ".واحد سنجش سامانه مودیان متناظر انتخاب نشده است";

                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }

                        }
                        else if (cmbType_Sorathesab_Khed.SelectedIndex == 1)
                        {
                            // This loop runs the same per-line checks as the one under index 0.
                            // Party details are not examined for this invoice type.
                            for (int k = 0; k < dtSearch.Rows.Count; k++)
                            {

                                if (dtSearch.Rows[k]["Shenase_Khedmat"].ToString() == "" || dtSearch.Rows[k]["Desc_Shenase_Khedmat"].ToString() == "")
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                    str += " برای خدمت فروش رفته " + dtSearch.Rows[k]["Name_Khedmat"].ToString() + Environment.NewLine;
                                    str += ".شناسه مالیاتی یا شرح مالیاتی وارد نشده است";

                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                if (dtSearch.Rows[k]["ID_tblVahede_Kala_Moadyan"].ToString() == "" || dtSearch.Rows[k]["ID_tblVahede_Kala_Moadyan"].ToString() == "1")
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;

                                    str += " برای خدمت فروش رفته " + dtSearch.Rows[k]["Name_Khedmat"].ToString() + Environment.NewLine;
                                    str += " واحد سنجش " + dtSearch.Rows[k]["Vahede_Name"].ToString() + " انتخاب شده است " + Environment.NewLine;
                                    str += ".واحد سنجش سامانه مودیان متناظر انتخاب نشده است";

                                    FarsiMessageBox.MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                        else if (cmbType_Sorathesab_Khed.SelectedIndex == 2)
                        {
                            // This branch returns false without showing any message.
                            return false;
                        }
                        // Reached only after all checks for this row pass. A later ticked row can
                        // still fail and make the whole call return false.
                        exists = true;

                    }
                }
                // With rows present but none ticked, the loop leaves exists false and this message
                // is shown.
                if (!exists)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ فاکتور خدمتی جهت ارسال انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // True here means at least one row was ticked and every ticked row passed.
                // Unticked rows are never checked.
                return true;
            }
            catch (Exception ex)
            {
                // Shows the exception text as it is, in the same message box form used by the
                // validation messages.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
