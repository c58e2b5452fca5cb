/*
 * Validates the service rows selected in dgKhed before they are sent, and returns true only when
 * every check passes. It first requires dgKhed to have rows and the tbl_Comp row with ID 1 to hold
 * every required company setting. It then loads each ticked row's record through the Factors
 * procedure call into the shared field dtSearch. Each record is checked against the cmbOlgo_Khed,
 * cmbSubject_Sorathesab_Khed and cmbType_Sorathesab_Khed selections and against its own party and
 * line fields. The first failure shows a message and returns false, and any exception is shown the
 * same way.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam : Form
    {
        #region Function......................................................   

        /// <summary>
        /// Returns true only if at least one grid row is ticked and every ticked row passes every
        /// check. Checks run in grid order, and the first failing row stops the method. The shared
        /// fields dtompany, dtSearch, str and i are overwritten as it runs, so callers should not
        /// rely on their earlier values.
        /// </summary>
        private bool Chek_Values_To_Save_Khed()
        {
            // Any exception from the body is caught below, shown as a message, and turned into
            // false. This covers int.Parse on an empty field, a missing company row, or a null
            // cell.
            try
            {
                // An empty grid is rejected before the company query runs. No database work
                // happens when there is nothing to check.
                if (!(dgKhed.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".هیچ فاکتور خدمتی وجود ندارد", "خطا");
                    return false;
                }

                #region Get_Info_Company
                // Reads the single company row with ID_tbl_Comp=1 into the dtompany field. The
                // checks below read Rows[0] directly, so if no row exists the index error goes to
                // the catch block and its message is shown.
                dtompany = s1_class.select("select " +
                  "Name_Comp" +
                ",NSabt_Comp" +
                ",Code_E_Comp" +
                ",Shenase_Comp" +
                ",WebService_Moadayan" +
                ",Shenase_Yekta_Hafeze_Malyati_Moadayan" +
                ",Private_Key_Moadayan,Sam_Api,Sam_Tocken " +
                "from tbl_Comp where ID_tbl_Comp=1");
                #endregion
                #region Check_Info_Company
                // The company settings are checked in a fixed order, and only the first missing
                // one is reported. Each field is compared as text, so a DBNull value counts as
                // empty because its ToString() gives an empty string.
                if (dtompany.Rows[0]["NSabt_Comp"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".شماره ثبتی شرکت وارد نشده است", "خطا");
                    return false;
                }
                if (dtompany.Rows[0]["Code_E_Comp"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".کد اقتصادی برای شرکت وارد نشده است", "خطا");
                    return false;
                }
                // The company Shenase_Comp value is required only when NSabt_Comp is exactly the
                // text "1". For any other non-empty NSabt_Comp, an empty Shenase_Comp passes.
                if (dtompany.Rows[0]["NSabt_Comp"].ToString() == "1" && dtompany.Rows[0]["Shenase_Comp"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".شناسه ملی برای شرکت وارد نشده است", "خطا");
                    return false;
                }
                // The service address, the Shenase_Yekta_Hafeze_Malyati_Moadayan value and the
                // private key must all be non-empty. Sam_Api and Sam_Tocken are selected by the
                // query but not checked here.
                if (dtompany.Rows[0]["WebService_Moadayan"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".آدرس وب سرویس سامانه مودیان برای شرکت وارد نشده است", "خطا");
                    return false;
                }
                if (dtompany.Rows[0]["Shenase_Yekta_Hafeze_Malyati_Moadayan"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".شناسه یکتای حافظه مالیاتی برای شرکت وارد نشده است", "خطا");
                    return false;
                }
                if (dtompany.Rows[0]["Private_Key_Moadayan"].ToString() == "")
                {
                    MsgBox.ShowMessage(0, ".کلید خصوصی برای شرکت وارد نشده است", "خطا");
                    return false;
                }
                #endregion
                // chek_check_boxes becomes true only after a ticked row passes all checks. Since
                // every failure returns at once, true at the end means at least one row was ticked
                // and all ticked rows passed.
                bool chek_check_boxes = false;
                bool chek_chek_box_flag;
                // Loops with the class field i rather than a local. i keeps the last index after
                // the method returns, and each message uses i + 1 as the one-based row number.
                for (i = 0; i < dgKhed.Rows.Count; i++)
                {
                    // A row counts as ticked only if its Select_Forosh_Khed cell is non-null, not
                    // blank, and converts to true. Text other than a boolean word makes
                    // Convert.ToBoolean throw, which the catch block reports.
                    if (dgKhed[Select_Forosh_Khed.Name, i].Value != null &&
                        dgKhed[Select_Forosh_Khed.Name, i].Value.ToString().Trim() != string.Empty &&
                         Convert.ToBoolean(dgKhed[Select_Forosh_Khed.Name, i].Value.ToString()))
                    {
                        {
                            long id_FF_Khed;
                            // If the ID cell does not parse as a long, TryParse leaves id_FF_Khed
                            // at 0. The query then filters on ID 0, and the row-count check below
                            // handles the result.
                            long.TryParse(dgKhed[ID_tbl_FF_KHed.Name, i].Value.ToString(), out id_FF_Khed);
                            // Fills dtSearch with the records for this one ID in the current
                            // fiscal year, GlobalVars.Global_ID_tbl_SalMaly. The ID is appended as
                            // an extra filter clause, and the form name is passed as the last
                            // argument. The checks below read header fields from Rows[0] and loop
                            // over every row for per-line fields.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Samane_Moadayan_Khed",
                           "select_FF", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_FF_KHed.ID_tbl_FF_KHed=" + id_FF_Khed.ToString()
                           , this.Name);
                        }

                        // An empty result means the grid row has no matching record, so the row is
                        // rejected with its one-based number.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            MsgBox.ShowMessage(0, "فاکتور خدمت وارد شده در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا");
                            return false;
                        }
                        // When cmbOlgo_Khed is at index 3, a record without Number_Garardad is
                        // rejected. Other indexes skip this check.
                        if (cmbOlgo_Khed.SelectedIndex == 3 && dtSearch.Rows[0]["Number_Garardad"].ToString() == "")
                        {
                            str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                            str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                            str += "با الگوی قرارداد پیمانکاری صادر می شود" + Environment.NewLine;
                            str += "ولی شماره قرارداد پیمانکار در فاکتور وارد نشده است";
                            MsgBox.ShowMessage(0, str, "خطا");
                            return false;
                        }
                        // A Type_TarafHesab_Samane_Moadyan of 0 is rejected with the party name. A
                        // non-numeric value throws and is reported by the catch block.
                        if (int.Parse(dtSearch.Rows[0]["Type_TarafHesab_Samane_Moadyan"].ToString()) == 0)
                        {
                            str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                            str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                            str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " صادر شده است " + Environment.NewLine;
                            str += "ولی نوع متناظر سامانه مودیان برای طرفحساب تنظیم نشده است";
                            MsgBox.ShowMessage(0, str, "خطا");
                            return false;
                        }
                        // Records whose TypeSend_MySelf_Sam equals "MySelf" are refused here
                        // whatever the other selections are.
                        if (dtSearch.Rows[0]["TypeSend_MySelf_Sam"].ToString() == "MySelf")
                        {
                            MsgBox.ShowMessage(0, "فاکتور خدمت انتخاب شده توسط خود مودی ارسال شده است. برای انجام تغییرات به صفحه مربوطه مراجعه نمایید", "خطا");
                            return false;
                        }
                        // Subject_Sorathesab index 0 accepts only records whose Subject_Sorathesab
                        // status is 0. Statuses 1, 2 and 3 are rejected, and each has its own
                        // message.
                        if (cmbSubject_Sorathesab_Khed.SelectedIndex == 0)
                        {
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                            {
                            }
                            else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ثبت » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                            else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                            else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                        }

                        // Index 1 accepts only status 1. Status 0 is rejected first, then 2 and 3.
                        // For example, a status-1 record passes, while a status-0 record fails
                        // with a message naming its row.
                        if (cmbSubject_Sorathesab_Khed.SelectedIndex == 1)
                        {
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += "قبلا در سامانه مودیان « ثبت » نشده است" + Environment.NewLine;
                                str += ".بنابراین « اصلاح فاکتور » امکان پذیر نمی باشد";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                            {
                            }
                            else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « اصلاح » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                            else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                        }
                        // Index 2 accepts status 1 or 2 and rejects 0 and 3. A status value
                        // outside 0 to 3 matches no branch in any of the three blocks and passes.
                        // A combo index outside 0 to 2 skips all status checks.
                        if (cmbSubject_Sorathesab_Khed.SelectedIndex == 2)
                        {
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 0)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += "قبلا در سامانه مودیان « ثبت » نشده است" + Environment.NewLine;
                                str += ".بنابراین « ابطال فاکتور » امکان پذیر نمی باشد";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 1)
                            {
                            }
                            else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 2)
                            {
                            }
                            else if (int.Parse(dtSearch.Rows[0]["Subject_Sorathesab"].ToString()) == 3)
                            {
                                str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                str += ".قبلا جهت « ابطال » به سامانه مودیان ارسال شده است";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                        }
                        #region Check_TarafHesab
                        // str starts with the row number and party name. Missing party fields are
                        // appended one after another so that a single message can list them all.
                        chek_chek_box_flag = false;
                        str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                        str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                        str += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " صادر شده است " + Environment.NewLine;
                        // Index 0 of cmbType_Sorathesab_Khed needs complete party details plus the
                        // per-line checks. Index 1 needs only the per-line checks. Index 2 always
                        // fails, and other indexes add no checks here.
                        if (cmbType_Sorathesab_Khed.SelectedIndex == 0)
                        {
                            // These four checks add text and set the flag instead of returning, so
                            // every missing field is listed in one message. CodeMelli_TarafHesab
                            // is tested twice, so an empty value adds its text twice.
                            if (dtSearch.Rows[0]["CodeEgtesad_TarafHesab"].ToString() == "")
                            {
                                str += "کد اقتصادی طرفحساب وارد نشده _";
                                chek_chek_box_flag = true;
                            }
                            if (dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString() == "")
                            {
                                str += "کد ملی طرفحساب وارد نشده است _";
                                chek_chek_box_flag = true;
                            }
                            if (dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString() == "")
                            {
                                str += "کد ملی طرفحساب وارد نشده است _";
                                chek_chek_box_flag = true;
                            }
                            // A province ID or city ID equal to 1 fails at once, before the postal
                            // code and address are examined. The message shows whatever str holds
                            // so far, including any fields already appended above.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Ostan_Asli"].ToString()) == 1)
                            {
                                str += "استان طرفحساب به درستی انتخاب نشده است _";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_SharOstan_Asli"].ToString()) == 1)
                            {
                                str += "شهرستان طرفحساب به درستی انتخاب نشده است _";
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }

                            // An empty postal code or an empty address is added to the accumulated
                            // list.
                            if (dtSearch.Rows[0]["CodePosti_Asli"].ToString() == "")
                            {
                                str += "کد پستی طرفحساب وارد نشده است _";
                                chek_chek_box_flag = true;
                            }
                            if (dtSearch.Rows[0]["Address_Asli"].ToString() == "")
                            {
                                str += "آدرس طرفحساب وارد نشده است _";
                                chek_chek_box_flag = true;
                            }
                            // All accumulated party problems are reported together in one message.
                            if (chek_chek_box_flag)
                            {
                                MsgBox.ShowMessage(0, str, "خطا");
                                return false;
                            }
                            // Each row of dtSearch is checked in turn. The first row with an empty
                            // Shenase_Khedmat or Desc_Shenase_Khedmat is reported by its
                            // Name_Khedmat, and str is rebuilt from scratch for that message.
                            for (int el = 0; el < dtSearch.Rows.Count; el++)
                            {
                                if (dtSearch.Rows[el]["Shenase_Khedmat"].ToString() == "" || dtSearch.Rows[el]["Desc_Shenase_Khedmat"].ToString() == "")
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += " برای خدمت فروش رفته " + dtSearch.Rows[el]["Name_Khedmat"].ToString() + Environment.NewLine;
                                    str += ".شناسه مالیاتی یا شرح مالیاتی وارد نشده است";
                                    MsgBox.ShowMessage(0, str, "خطا");
                                    return false;
                                }
                                // A unit ID that is empty or equal to "1" counts as unmapped. The
                                // message includes the row's own Vahede_Name.
                                if (dtSearch.Rows[el]["ID_tblVahede_Kala_Moadyan"].ToString() == "" || dtSearch.Rows[el]["ID_tblVahede_Kala_Moadyan"].ToString() == "1")
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += " برای خدمت فروش رفته " + dtSearch.Rows[el]["Name_Khedmat"].ToString() + Environment.NewLine;
                                    str += " واحد سنجش " + dtSearch.Rows[el]["Vahede_Name"].ToString() + " انتخاب شده است " + Environment.NewLine;
                                    str += ".واحد سنجش سامانه مودیان متناظر انتخاب نشده است";
                                    MsgBox.ShowMessage(0, str, "خطا");
                                    return false;
                                }
                            }
                        }
                        else if (cmbType_Sorathesab_Khed.SelectedIndex == 1)
                        {

                            // Runs the same per-row checks as the index 0 branch, without any
                            // party-detail checks.
                            for (int et = 0; et < dtSearch.Rows.Count; et++)
                            {
                                if (dtSearch.Rows[et]["Shenase_Khedmat"].ToString() == "" || dtSearch.Rows[et]["Desc_Shenase_Khedmat"].ToString() == "")
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += " برای خدمت فروش رفته " + dtSearch.Rows[et]["Name_Khedmat"].ToString() + Environment.NewLine;
                                    str += ".شناسه مالیاتی یا شرح مالیاتی وارد نشده است";
                                    MsgBox.ShowMessage(0, str, "خطا");
                                    return false;
                                }
                                if (dtSearch.Rows[et]["ID_tblVahede_Kala_Moadyan"].ToString() == "" || dtSearch.Rows[et]["ID_tblVahede_Kala_Moadyan"].ToString() == "1")
                                {
                                    str = "فاکتور خدمت انتخاب شده" + Environment.NewLine;
                                    str += " در ردیف شماره " + (i + 1).ToString() + Environment.NewLine;
                                    str += " برای خدمت فروش رفته " + dtSearch.Rows[et]["Name_Khedmat"].ToString() + Environment.NewLine;
                                    str += " واحد سنجش " + dtSearch.Rows[et]["Vahede_Name"].ToString() + " انتخاب شده است " + Environment.NewLine;
                                    str += ".واحد سنجش سامانه مودیان متناظر انتخاب نشده است";
                                    MsgBox.ShowMessage(0, str, "خطا");
                                    return false;
                                }
                            }
                        }
                        else if (cmbType_Sorathesab_Khed.SelectedIndex == 2)
                        {

                            // Returns false without showing any message.
                            return false;
                        }
                        #endregion
                        // Reached only after this ticked row has passed every check above.
                        chek_check_boxes = true;

                    }

                }
                // Grid rows exist but none is ticked, so there is nothing valid to send.
                if (!chek_check_boxes)
                {
                    MsgBox.ShowMessage(0, ".هیچ فاکتور خدمتی جهت ارسال انتخاب نشده است", "خطا");
                    return false;
                }

                return true;
            }

            catch (Exception ex1)
            {
                // Shows the exception text in the same message box used by the checks, and the
                // method returns false.
                MsgBox.ShowMessage(0, ex1.Message, "خطا");
                return false;
            }
        }
        #endregion
    }


}
