/*
 * Validates a payment form's inputs and database state before saving, and returns true only when
 * every check passes. The checks run in a fixed order: the form's payment number and sources of
 * payment first, then dates and recipients, each bank-withdrawal row, the record that opened this
 * form, the matching of totals, a concurrency check on an existing record, and finally whether the
 * financial year is already closed. Each failed check shows a warning through FarsiMessageBox and
 * returns false at once, so later checks are not reached. Some failures also set
 * Close_This_Page_Without_Update and call Close(), which the form's closing logic can read.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;

using System.IO.Compression;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// Returns false on the first failed check or on any exception. A non-numeric text in
        /// cmbN_PA1, a grid cell, or an amount box makes Parse throw, and the catch turns that into
        /// a warning showing ex.Message.
        /// </summary>
        private bool Chek_Values_To_Save()
        {
            try
            {
                //!!!
                //!!!چک شماره حساب که آیا در هر ردیف پرداخت قبل تر پرداخت شده
                //!!!است و یا خیر
                //!!! بصورت پورسانت بازاریاب
                //!!! یا
                //!!! بصورت مساعده پرسنل
                //!!! یا
                //!!! بصورت پایان کار پرسنل
                //!!!
                if ((long.Parse(cmbN_PA1.Text)) <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, "شماره برگه پرداخت گروهی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                // With no cash box selected, the cash amount is forced to zero in both the text
                // box and J_Mablag_From_S, so the next check treats cash as no source.
                if (cmbSandog.SelectedValue == null) { T_Mablag_From_S.Text = "0"; J_Mablag_From_S = 0; }
                // When chkUse_AvalD is ticked, the save needs at least one cheque row in DGChek.
                if (chkUse_AvalD.Checked == true && DGChek.Rows.Count <= 0 == true) { FarsiMessageBox.MsgBox.ShowMessage(0, "با انتخاب گزینه «استفاده در عملیات اول دوره» هیچ پرداختنی گروهی در قسمت چک ها صورت نگرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                // Fails when all four sources are empty at once: no cheque, withdrawal or dgS
                // rows, and a cash amount of zero or less. It also fails when the total in T_J_PA
                // is not positive. Commas are removed before parsing, so "1,250,000" is read as
                // 1250000.
                if ((DGChek.Rows.Count <= 0 && DGBardasht_Az_Hesab.Rows.Count <= 0
                    && dgS.Rows.Count <= 0 && double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) <= 0)
                    || double.Parse(T_J_PA.Text.Trim().Replace(",", "")) <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ پرداختنی گروهی صورت نگرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                // The payment date must be a valid date and must also fall inside the system's
                // financial year (next line). The first failure puts focus on the date box and
                // selects its text.
                if (tarikh_shamsi.Check_Date(txtDate_PA.Text) == false) { FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ پرداخت گروهی نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); txtDate_PA.Focus(); txtDate_PA.SelectAll(); return false; }
                if (tarikh_shamsi.Check_Date_With_SalMaly(txtDate_PA.Text) == false) { FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ پرداخت گروهی در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); txtDate_PA.Focus(); txtDate_PA.SelectAll(); return false; }
                // The cash-box payment date is checked with Check_Date1, a different method from
                // the two used on txtDate_PA.
                if (tarikh_shamsi.Check_Date1(TDate_Pardakht_Be_Sandog.Text) == false) { FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ پرداخت گروهی مربوط به صندوق نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); txtDate_PA.Focus(); txtDate_PA.SelectAll(); return false; }
                // At least one row of recipients is required.
                if (dgDaryaft_Konandegan.Rows.Count <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده ای انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); dgDaryaft_Konandegan.Focus(); return false; }
                // Each bank-withdrawal row is checked in order. The message reports i + 1, so the
                // first grid row appears as row 1.
                for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                {
                    // The amount must be above zero, while a fee of exactly zero is allowed
                    // because only negative fees are rejected.
                    if (double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString()) <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ برداشت از حساب در ردیف شماره " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                    if (double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString()) < 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کارمزد برداشت از حساب در ردیف شماره " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                    // The null test must come before the empty-string test, because the next line
                    // calls ToString on the same cell value.
                    if (DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", i].Value == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی برای برداشت از حساب در ردیف شماره " + (i + 1) + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                    if (DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", i].Value.ToString() == string.Empty) { FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی برای برداشت از حساب در ردیف شماره " + (i + 1) + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                    // The row's account ID must still exist in tbl_Hesab. A missing row means the
                    // account was removed after it was picked, and a non-integer ID throws and is
                    // caught below.
                    dtSearch = PA_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + (int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString())).ToString() + "");
                    if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی در قسمت برداشت از حساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); DGBardasht_Az_Hesab.Focus(); DGBardasht_Az_Hesab.SelectAll(); return false; }
                }
                //!!!
                //!!!چک شماره حساب که آیا در هر ردیف پرداخت قبل تر پرداخت شده
                //!!!است و یا خیر
                //!!! بصورت مساعده پرسنل
                //!!!
                if (Call_This_Page_For1 == "P_Ms")
                {
                    // When this form was opened for a P_Ms record, that record must still exist.
                    // If it is gone, the form is marked "Close_Without_Update" and closed.
                    // Chek_AllReady_Updated then compares the current state with the
                    // dt_Old_Update_Mos_Pyk_Pardakht snapshot, and on a non-true result the form
                    // closes with no further message here.
                    dtSearch = s1_class.select("select ID_tbl_Ms from tbl_Ms where ID_tbl_Ms=" + ID_tbl_Called_This_Page);
                    if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, "مساعده پرسنل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                    if (Mosaede_Class.Chek_AllReady_Updated(dt_Old_Update_Mos_Pyk_Pardakht, ID_tbl_Called_This_Page) != true)
                    { Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                }
                //!!!
                //!!!چک شماره حساب که آیا در هر ردیف پرداخت قبل تر پرداخت شده
                //!!!است و یا خیر
                //!!! بصورت پایان کار پرسنل
                //!!!
                if (Call_This_Page_For1 == "P_Pyk")
                {
                    // Same existence and snapshot checks as the P_Ms branch, applied to tbl_Pyk
                    // through PayanKar_Class.
                    dtSearch = s1_class.select("select ID_tbl_Pyk from tbl_Pyk where ID_tbl_Pyk=" + ID_tbl_Called_This_Page);
                    if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, "پایانکار پرسنل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                    if (PayanKar_Class.Chek_AllReady_Updated(dt_Old_Update_Mos_Pyk_Pardakht, ID_tbl_Called_This_Page) != true)
                    { Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                }
                //!!!
                //!!!چک شماره حساب که آیا در هر ردیف پرداخت قبل تر پرداخت شده
                //!!!است و یا خیر
                //!!! بصورت عیدی پرسنل
                //!!!
                if (Call_This_Page_For1 == "P_Eyd")
                {
                    // Same pattern for P_Eyd, using tbl_Eyd and Eydi_Class.
                    dtSearch = s1_class.select("select ID_tbl_Eyd from tbl_Eyd where ID_tbl_Eyd=" + ID_tbl_Called_This_Page);
                    if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, "عیدی پرسنل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                    if (Eydi_Class.Chek_AllReady_Updated(dt_Old_Update_Mos_Pyk_Pardakht, ID_tbl_Called_This_Page) != true)
                    { Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                }
                //!!!
                //!!!چک شماره حساب که آیا در هر ردیف پرداخت قبل تر پرداخت شده
                //!!!است و یا خیر
                //!!! بصورت پرداخت حقوق پرسنل
                //!!!
                if (Call_This_Page_For1 == "P_Pardakht_Hog")
                {
                    // Same pattern for P_Pardakht_Hog, using tbl_Pardakht_Hog and
                    // Pardakht_Hog_Class.
                    dtSearch = s1_class.select("select ID_tbl_Pardakht_Hog from tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog=" + ID_tbl_Called_This_Page);
                    if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, "پرداخت حقوق پرسنل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                    if (Pardakht_Hog_Class.Chek_AllReady_Updated(dt_Old_Update_Mos_Pyk_Pardakht, ID_tbl_Called_This_Page) != true)
                    { Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                }
                //!!!
                //!!!چک شماره حساب که آیا در هر ردیف پرداخت قبل تر پرداخت شده
                //!!!است و یا خیر
                //!!! بصورت پرداخت بازخرید مرخصی پرسل
                //!!!
                if (Call_This_Page_For1 == "P_Bazkh_Morkhs")
                {
                    // Same pattern for P_Bazkh_Morkhs, using tbl_Bazkh_Morkhs and
                    // BazKh_Morkhs_Class.
                    dtSearch = s1_class.select("select ID_tbl_Bazkh_Morkhs from tbl_Bazkh_Morkhs where ID_tbl_Bazkh_Morkhs=" + ID_tbl_Called_This_Page);
                    if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, "بازخرید مرخصی پرسنل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                    if (BazKh_Morkhs_Class.Chek_AllReady_Updated(dt_Old_Update_Mos_Pyk_Pardakht, ID_tbl_Called_This_Page) != true)
                    { Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                }
                //!!!
                //!!!چک شماره حساب که آیا در هر ردیف پرداخت قبل تر پرداخت شده
                //!!!است و یا خیر
                //!!! بصورت پورسانت بازاریاب
                //!!!
                if (Call_This_Page_For1 == "P_tbl_Moh_Porsant")
                {
                    // Same pattern for P_tbl_Moh_Porsant. Each branch compares against its own
                    // distinct literal, so at most one of these blocks runs.
                    dtSearch = s1_class.select("select ID_tbl_Moh_Porsant from tbl_Moh_Porsant where ID_tbl_Moh_Porsant=" + ID_tbl_Called_This_Page);
                    if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, "پورسانت بازاریاب توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                    if (Moh_Porsant_Class.Chek_AllReady_Updated(dt_Old_Update_Mos_Pyk_Pardakht, ID_tbl_Called_This_Page) != true)
                    { Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false; }
                }

                // The payment total must exactly equal the recipients' total, and both must be
                // positive. For example, 1,500,000 against 1,500,000 passes, while 1,500,000
                // against 1,499,000 fails and moves focus to the recipients grid.
                if ((double.Parse(T_J_PA.Text.Trim().Replace(",", ""))) !=
                    (double.Parse(txtSum_mablagh.Text.Trim().Replace(",", ""))) ||
                    (double.Parse(T_J_PA.Text.Trim().Replace(",", ""))) <= 0 ||
                    (double.Parse(txtSum_mablagh.Text.Trim().Replace(",", ""))) <= 0)
                { FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت کنندگان با جمع مبلغ پرداخت برابر نیست", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); dgDaryaft_Konandegan.Focus(); return false; }
                // Only an existing record (ID_tbl_PA11 > 0) gets the concurrency check against the
                // dt_Old_Update snapshot. A change by another user closes the form without saving.
                if (ID_tbl_PA11 > 0)
                {
                    if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA11) != true)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false;
                    }
                }
                // Looks for an "Ekhtetamye" document in the current financial year, and any such
                // row blocks the save. For an existing record the form closes marked
                // "Close_With_Update", while a new record just returns false and keeps the form
                // open.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht1");
                if (dtSearch.Rows.Count > 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); if (ID_tbl_PA11 > 0) { Close_This_Page_Without_Update = "Close_With_Update"; Close(); return false; } return false; }
                // The same blocking and closing rules apply when a "Bastan_HesabHaye_Sod_Zyany"
                // document exists for the year.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht1");
                if (dtSearch.Rows.Count > 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); if (ID_tbl_PA11 > 0) { Close_This_Page_Without_Update = "Close_With_Update"; Close(); return false; } return false; }
                // Reached only after every check above has passed.
                return true;
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
        }
    }
}
