/*
 * Validates a personnel order form and then saves one copy of the order for each checked account
 * party. Check_Valid_Values requires every lookup combo box to have a selection whose id still
 * exists in its table. It also checks the date fields and their order, re-checks each continuous
 * benefit and deduction grid row, and, for an already saved order, tests for concurrent edits and
 * payroll use. Save_Sodor_Hokm_Bishtar walks dgTarafHesab and, for every checked row, finds an
 * unused order number, copies the form into sodor_Hokm_class, and inserts the order. It then
 * inserts the benefit and deduction amounts as child rows and writes their new ids back into the
 * grids. Both methods share dtSearch, ID_tbl_Sdr_Hkm1, the button states and the closing flags;
 * the save method does not call the validator and parses text with int.Parse and double.Parse, so
 * non-numeric text ends in its catch block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using System.Net.Http;

namespace EvlaLix.Hogog
{
    public partial class frmSodor_Ahkam : Form
    {

         /// <summary>
         /// Returns true only when every check passes; on the first failure it shows a warning,
         /// moves focus to the offending control and returns false, so the user sees one problem at
         /// a time in the fixed order below. Any exception, including a failed query or a null grid
         /// cell, is shown to the user and also yields false.
         /// </summary>
         private bool Check_Valid_Values()
       {
           try
           {
               #region رکوردهای باطل
               // Only emptiness after trimming is tested here; the number is parsed later by the
               // save method with long.Parse.
               if (cmbN_Sdr_Hkm.Text.Trim() == "")
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره حکم وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbN_Sdr_Hkm.Focus();
                   return false;
               }

               // Both a SelectedValue and non-blank text are required, because text typed into the
               // combo that matches no item leaves SelectedValue null.
               if (cmbHokm.SelectedValue == null || cmbHokm.Text.Trim() == "")
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع حکم وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbHokm.Focus();
                   return false;
               }
               // The selected id is looked up again in its own table to catch a row deleted by
               // another form after the combo was filled; zero returned rows means the item is
               // gone. The id is concatenated directly into the query text.
               dtSearch = s1_class.select("select ID_tbl_Hkm from tbl_Hkm where ID_tbl_Hkm=" + cmbHokm.SelectedValue?.ToString());
               if (dtSearch.Rows.Count <= 0)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع حکم انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbHokm.Focus();
                   return false;
               }

               // Service location uses the same two steps: first the combo must have a selection,
               // then the id must still exist in tbl_Mhl_Khdmt.
               if (cmbMahaleKhedmat.SelectedValue == null || cmbMahaleKhedmat.Text.Trim() == "")
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbMahaleKhedmat.Focus();
                   return false;
               }
               dtSearch = s1_class.select("select ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + cmbMahaleKhedmat.SelectedValue?.ToString());
               if (dtSearch.Rows.Count <= 0)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbMahaleKhedmat.Focus();
                   return false;
               }

               // Organizational unit follows the same selection-then-existence pattern, against
               // tbl_VSzman.
               if (cmbVahedhaye_Sazemany.SelectedValue == null || cmbVahedhaye_Sazemany.Text.Trim() == "")
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbVahedhaye_Sazemany.Focus();
                   return false;
               }
               dtSearch = s1_class.select("select ID_tbl_VSzman from tbl_VSzman where ID_tbl_VSzman=" + cmbVahedhaye_Sazemany.SelectedValue?.ToString());
               if (dtSearch.Rows.Count <= 0)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbVahedhaye_Sazemany.Focus();
                   return false;
               }

               // Organizational job follows the same pattern, against tbl_MshSzman.
               if (cmbMashagel_Sazemany.SelectedValue == null || cmbMashagel_Sazemany.Text.Trim() == "")
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".مشاغل سازمانی وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbMashagel_Sazemany.Focus();
                   return false;
               }
               dtSearch = s1_class.select("select ID_tbl_MshSzman from tbl_MshSzman where ID_tbl_MshSzman=" + cmbMashagel_Sazemany.SelectedValue?.ToString());
               if (dtSearch.Rows.Count <= 0)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".مشاغل سازمانی انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbMashagel_Sazemany.Focus();
                   return false;
               }
               // Insurance type follows the same pattern, against tbl_Bime, and the save method
               // later parses this SelectedValue with int.Parse.
               if (cmbBime.SelectedValue == null || cmbBime.Text.Trim() == "")
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع بیمه وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbBime.Focus();
                   return false;
               }

               dtSearch = s1_class.select("select ID_tbl_Bime from tbl_Bime where ID_tbl_Bime=" + cmbBime.SelectedValue?.ToString());
               if (dtSearch.Rows.Count <= 0)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع بیمه انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbBime.Focus();
                   return false;
               }

               // Service location is checked a second time with the same two steps; the second
               // existence query can only fail if the row was deleted between the two queries.
               if (cmbMahaleKhedmat.SelectedValue == null || cmbMahaleKhedmat.Text.Trim() == "")
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbMahaleKhedmat.Focus();
                   return false;
               }
               dtSearch = s1_class.select("select ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + cmbMahaleKhedmat.SelectedValue?.ToString());
               if (dtSearch.Rows.Count <= 0)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   cmbMahaleKhedmat.Focus();
                   return false;
               }
               #endregion

               #region تاریخ ها
               // Issue, execution and end dates go through Check_Date, while the insurance hire
               // and leave dates below go through Check_Date1; each failure also selects the
               // field's text so it can be retyped at once.
               if (Tarikh_Shamsi.Check_Date(txtDt_Sdr.Text) == false)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ صدور حکم نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   txtDt_Sdr.Focus();
                   txtDt_Sdr.SelectAll();
                   return false;
               }
               if (Tarikh_Shamsi.Check_Date(txtDt_RSdr.Text) == false)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ اجرای حکم نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   txtDt_RSdr.Focus();
                   txtDt_RSdr.SelectAll();
                   return false;
               }
               if (Tarikh_Shamsi.Check_Date(txtDt_ESdr.Text) == false)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ اتمام حکم نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   txtDt_ESdr.Focus();
                   txtDt_ESdr.SelectAll();
                   return false;
               }
               // Insurance hire date validated with Check_Date1 rather than Check_Date.
               if (Tarikh_Shamsi.Check_Date1(txtDt_BSdr.Text) == false)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ استخدام بیمه نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   txtDt_BSdr.Focus();
                   txtDt_BSdr.SelectAll();
                   return false;
               }
               // Leave date validated with Check_Date1 as well.
               if (Tarikh_Shamsi.Check_Date1(txtDt_TSdr.Text) == false)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ ترک کار نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   txtDt_TSdr.Focus();
                   txtDt_TSdr.SelectAll();
                   return false;
               }

               // The first argument is the date that must not be earlier than the second: here the
               // execution date is compared against the issue date, matching the warning text.
               if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDt_RSdr.Text, txtDt_Sdr.Text) == false)
               {
                   FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ اجرای حکم نباید از تاریخ صدور حکم کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                   txtDt_RSdr.Focus();
                   txtDt_RSdr.SelectAll();
                   return false;
               }
               // The end date is split on '/' and its ordering check runs only if at least one
               // part is non-blank; text made of only separators and spaces splits into three
               // blank parts and skips the comparison. Text with fewer than two slashes makes
               // arr[1] or arr[2] throw, which the catch block reports.
               arr = txtDt_ESdr.Text.Trim().Split('/');
               if (arr[0].Trim() != "" || arr[1].Trim() != "" || arr[2].Trim() != "")
               {
                   // End date is compared against the execution date, not the issue date.
                   if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDt_ESdr.Text, txtDt_RSdr.Text) == false)
                   {
                       FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ اتمام حکم نباید از تاریخ اجرای حکم کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                       txtDt_ESdr.Focus();
                       txtDt_ESdr.SelectAll();
                       return false;
                   }
               }
               #endregion

               #region مزایایی از جدول مزایایی
               // Every continuous benefit row's id is re-queried; the first missing one is
               // reported with a 1-based row number (a + 1), so index 0 is shown as row 1. A null
               // id cell makes Value.ToString() throw into the catch block.
               for (int a = 0; a < this.dgMazayaye_Mostar.Rows.Count; a++)
               {
                   dtSearch = s1_class.select("select ID_tbl_MzyMostr from tbl_MzyMostr where ID_tbl_MzyMostr=" + this.dgMazayaye_Mostar["ID_tbl_MzyMostr", a].Value.ToString());
                   if (dtSearch.Rows.Count <= 0)
                   {
                       FarsiMessageBox.MsgBox.ShowMessage(0, " مزایای مستمر در ردیف شماره " + (a + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                       return false;
                   }
               }
               #endregion

               #region کسورات از جدول کسورات
               // Same per-row existence check for continuous deductions, against tbl_KosMostr.
               for (int a = 0; a < this.dgKosorat_Mostr.Rows.Count; a++)
               {
                   dtSearch = s1_class.select("select ID_tbl_KosMostr from tbl_KosMostr where ID_tbl_KosMostr=" + this.dgKosorat_Mostr["ID_tbl_KosMostr", a].Value.ToString());
                   if (dtSearch.Rows.Count <= 0)
                   {
                       FarsiMessageBox.MsgBox.ShowMessage(0, " کسورات مستمر در ردیف شماره " + (a + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                       return false;
                   }
               }

               #endregion

               #region بازدید از همزمانی آپدیت

               // This block runs only for an order already saved (id above zero); new orders skip
               // both the concurrency and payroll checks.
               if (ID_tbl_Sdr_Hkm1 > 0)
               {
                   // Compares the stored record against the dt_Old_Update snapshot; when it
                   // reports a change, the flag is set before Close() so it is already in place
                   // while the form closes, and validation fails.
                   if (sodor_Hokm_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Sdr_Hkm1) == false)
                   {
                       Close_This_Page_Without_Update = "Close_Without_Update";
                       this.Close();
                       return false;
                   }

                   // Asks the stored procedure whether payroll for the current fiscal year has
                   // used this order; any returned row blocks the save.
                   dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Search_moh_Hog", ID_tbl_Sdr_Hkm1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                   if (dtSearch.Rows.Count > 0)
                   {
                       // Save and delete are disabled, and the message is built from the first
                       // returned row's Mh, N_Moh and Title_SalMaly columns, shown both in LState
                       // and in the popup.
                       btnSave.Enabled = false;
                       btnDel.Enabled = false;
                       LState.Text = " از این حکم در محاسبه حقوق ماه " + dtSearch.Rows[0]["Mh"].ToString() + " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + " استفاده شده است. ";
                       FarsiMessageBox.MsgBox.ShowMessage(0, LState.Text, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                       return false;
                   }

               }
               #endregion

               // Reached only when every check above passed.
               return true;
           }
           catch (Exception ex)
           {
               // Any exception is shown with its message and treated as a failed validation.
               FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
               return false;
           }

       }

        /// <summary>
        /// Inserts one new order per checked row of dgTarafHesab, each with the same header values
        /// and grid amounts but its own account party id and order number. It returns nothing;
        /// success or failure is visible only through LState, the button states and the message
        /// box.
        /// </summary>
        private void Save_Sodor_Hokm_Bishtar()
        {
            try
            {
                // Buttons and flags are set first so they already hold if an exception interrupts
                // the loop part way.
                btnSave.Enabled = false;
                btnDel.Enabled = false;
                Close_This_Page_Without_Update = "Close_With_Update";
                is_Save_Final = true;

                #region
                for (int a = 0; a < this.dgTarafHesab.Rows.Count; a++)
                {
                    // A null or blank checkbox cell counts as unchecked; other text goes through
                    // Convert.ToBoolean, which accepts "True" or "False" and throws on anything
                    // else.
                    if (this.dgTarafHesab["Select_TarafHesab", a].Value != null && this.dgTarafHesab["Select_TarafHesab", a].Value.ToString().Trim() != string.Empty)
                    {
                        if (Convert.ToBoolean(this.dgTarafHesab["Select_TarafHesab", a].Value.ToString()))
                        {

                            // Keeps calling Load_Number_Hokm while the current order number
                            // already exists in tbl_Sdr_Hkm; the loop ends only when the query
                            // returns no rows. long.Parse normalizes the text, so "00125" is
                            // queried as 125.
                            int Zaraib = 1;
                            while (Zaraib == 1)
                            {
                                dtSearch = s1_class.select("select N_Sdr_Hkm from tbl_Sdr_Hkm where N_Sdr_Hkm=" + long.Parse(this.cmbN_Sdr_Hkm.Text).ToString());
                                if (dtSearch.Rows.Count > 0)
                                {
                                    Zaraib = 1;
                                    Load_Number_Hokm();
                                }
                                else
                                {
                                    Zaraib = 0;
                                }
                            }

                            // Only _ID_tbl_TarafHesab changes from one selected row to the next;
                            // every other field is read again from the same form controls, and
                            // combo box SelectedIndex values are stored as type codes.
                            sodor_Hokm_class._N_Sdr_Hkm = long.Parse(this.cmbN_Sdr_Hkm.Text);
                            sodor_Hokm_class._ID_tbl_TarafHesab = long.Parse(this.dgTarafHesab["ID_tbl_TarafHesab", a].Value.ToString());
                            sodor_Hokm_class._ID_tbl_Hkm = int.Parse(this.cmbHokm.SelectedValue.ToString());
                            sodor_Hokm_class._ID_tbl_Mhl_Khdmt = int.Parse(this.cmbMahaleKhedmat.SelectedValue.ToString());
                            sodor_Hokm_class._ID_tbl_VSzman = int.Parse(this.cmbVahedhaye_Sazemany.SelectedValue.ToString());
                            sodor_Hokm_class._ID_tbl_MshSzman = int.Parse(this.cmbMashagel_Sazemany.SelectedValue.ToString());
                            // Employment and the following type fields store the combo's position,
                            // not a database id, so reordering those combo items changes the saved
                            // codes.
                            sodor_Hokm_class._Type_Estekhdam = this.cmbType_Estekhdam.SelectedIndex;
                            sodor_Hokm_class._Type_Gard = this.cmbType_Gard.SelectedIndex;
                            sodor_Hokm_class._Grp = int.Parse(this.txtGrp.Text);
                            sodor_Hokm_class._Pye = int.Parse(this.txtPye.Text);
                            sodor_Hokm_class._Dt_Sdr = this.txtDt_Sdr.Text;
                            sodor_Hokm_class._Dt_RSdr = this.txtDt_RSdr.Text;
                            sodor_Hokm_class._Dt_ESdr = this.txtDt_ESdr.Text;
                            sodor_Hokm_class._Dt_BSdr = this.txtDt_BSdr.Text;
                            sodor_Hokm_class._Dt_TSdr = this.txtDt_TSdr.Text;

                            // Thousands separators are stripped before parsing, so "1,250,000"
                            // becomes 1250000; double.Parse uses the current culture, and empty
                            // text throws FormatException into the catch block.
                            sodor_Hokm_class._MblgHog_P_Roz = double.Parse(this.txtMblgHog_P_Roz.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PMorkhsi_Roz = double.Parse(this.txtMblg_PMorkhsi_Roz.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PGhybt_Roz = double.Parse(this.txtMblg_PGhybt_Roz.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PMamor_Roz = double.Parse(this.txtMblg_PMamor_Roz.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PEzaf_Sat = double.Parse(this.txtMblg_PEzaf_Sat.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PEzaf_Kar_Tatil_Sat = double.Parse(this.txtMblg_PEzaf_Kar_Tatil_Sat.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PKar_Tatil_Sat = double.Parse(this.txtMblg_PKar_Tatil_Sat.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Hog_P_Sat = double.Parse(this.txtHog_P_Sat.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PTakh_Sat = double.Parse(this.txtMblg_PTakh_Sat.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PKasr_Sat = double.Parse(this.txtMblg_PKasr_Sat.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PMamor_Sat = double.Parse(this.txtMblg_PMamor_Sat.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Mblg_PEzaf_Tld_Sat = double.Parse(this.txtMblg_PEzaf_Tld_Sat.Text.Trim().Replace(",", ""));

                            sodor_Hokm_class._Type_Vorod_Khoroj = this.cmbType_Vorod_Khoroj.SelectedIndex;

                            sodor_Hokm_class._ID_tbl_Bime = int.Parse(this.cmbBime.SelectedValue.ToString());
                            sodor_Hokm_class._Type_Bime_Darayi = this.cmbType_Bime_Darayi.SelectedIndex;
                            sodor_Hokm_class._chkBime_Mzy = Convert.ToBoolean(this.chkBime_Mzy.Checked);
                            sodor_Hokm_class._Hog_PRoz_Bime = double.Parse(this.txtHog_PRoz_Bime.Text.Trim().Replace(",", ""));

                            sodor_Hokm_class._Type_Malyat = this.cmbType_Malyat.SelectedIndex;
                            sodor_Hokm_class._D_Mlyat = double.Parse(this.txtD_Mlyat.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._D_Moaf = double.Parse(this.txtD_Moaf.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._rdoMala_Ba_Karkard = Convert.ToBoolean(this.rdoMala_Ba_Karkard.Checked);
                            sodor_Hokm_class._rdoMala_Ba_Karkard_Bim = Convert.ToBoolean(this.rdoMala_Ba_Karkard_Bim.Checked);
                            sodor_Hokm_class._Moaf_DMal_Mzy_GMzy = double.Parse(this.txtMoaf_DMal_Mzy_GMzy.Text.Trim().Replace(",", ""));
                            sodor_Hokm_class._Moaf_MMal_Mzy_GMzy = double.Parse(this.txtMoaf_MMal_Mzy_GMzy.Text.Trim().Replace(",", ""));

                            sodor_Hokm_class._chkEzaf_K_B = Convert.ToBoolean(this.chkEzaf_K_B.Checked);
                            sodor_Hokm_class._chkEzaf_T_B = Convert.ToBoolean(this.chkEzaf_T_B.Checked);
                            sodor_Hokm_class._chkEzaf_M_B = Convert.ToBoolean(this.chkEzaf_M_B.Checked);
                            sodor_Hokm_class._chkEzaf_K_M = Convert.ToBoolean(this.chkEzaf_K_M.Checked);
                            sodor_Hokm_class._chkEzaf_T_M = Convert.ToBoolean(this.chkEzaf_T_M.Checked);
                            sodor_Hokm_class._chkM_M = Convert.ToBoolean(this.chkM_M.Checked);
                            sodor_Hokm_class._Mbg_M_M = double.Parse(this.txtMbg_M_M.Text.Trim().Replace(",", ""));
                            // Both amounts default to zero and are read from their text boxes only
                            // when the type index is nonzero; at index 0 the text boxes are
                            // ignored.
                            sodor_Hokm_class._Zakh_Mablag1 = 0;
                            sodor_Hokm_class._Zakh_Mablag2 = 0;
                            sodor_Hokm_class._Type_Zakh_Mablag = this.cmbType_Zakh_Mablag.SelectedIndex;
                            if (this.cmbType_Zakh_Mablag.SelectedIndex != 0)
                            {
                                sodor_Hokm_class._Zakh_Mablag1 = double.Parse(this.txtZakh_Mablag1.Text.Trim().Replace(",", ""));
                                sodor_Hokm_class._Zakh_Mablag2 = double.Parse(this.txtZakh_Mablag2.Text.Trim().Replace(",", ""));
                            }
                            // The user id comes from the first row of the permission table and is
                            // reused below to find the row just inserted.
                            sodor_Hokm_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            sodor_Hokm_class.Insert();
                            // Insert's result is not used; the new order id is read back as the
                            // highest ID_tbl_Sdr_Hkm for this user and order number, then kept in
                            // ID_tbl_Sdr_Hkm1 as the parent for the child rows.
                            dtSearch = sodor_Hokm_class.select("select top(1) ID_tbl_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " and N_Sdr_Hkm=" + long.Parse(this.cmbN_Sdr_Hkm.Text).ToString() + " order by ID_tbl_Sdr_Hkm desc");
                            ID_tbl_Sdr_Hkm1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sdr_Hkm"].ToString());

                            // Each benefit grid row becomes a child row tagged "tbl_MzyMostr"; its
                            // new id is found by order id, type and source id and written into the
                            // grid's ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm column, overwriting the
                            // value left by the previous selected party.
                            for (int i = 0; i < this.dgMazayaye_Mostar.Rows.Count; i++)
                            {
                                mablagh_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                                mablagh_MzyMostr_Sdr_Hkm_Class._ID_tbl = int.Parse(this.dgMazayaye_Mostar["ID_tbl_MzyMostr", i].Value.ToString());
                                mablagh_MzyMostr_Sdr_Hkm_Class._Type_tbl = "tbl_MzyMostr";
                                mablagh_MzyMostr_Sdr_Hkm_Class._Mbg = double.Parse(this.dgMazayaye_Mostar["Mbg_MzyMostr", i].Value.ToString().Replace(",", ""));
                                mablagh_MzyMostr_Sdr_Hkm_Class.Insert();
                                dtSearch = s1_class.select("select ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + " and Type_tbl=N'tbl_MzyMostr' and ID_tbl=" + this.dgMazayaye_Mostar["ID_tbl_MzyMostr", i].Value.ToString());
                                this.dgMazayaye_Mostar["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", i].Value = dtSearch.Rows[0]["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm"].ToString();
                            }

                            // Deductions go into the same child table through a separate class
                            // instance, tagged "tbl_KosMostr", and their ids are written into the
                            // column ending in "1".
                            for (int i = 0; i < this.dgKosorat_Mostr.Rows.Count; i++)
                            {
                                Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                                Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl = int.Parse(this.dgKosorat_Mostr["ID_tbl_KosMostr", i].Value.ToString());
                                Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._Type_tbl = "tbl_KosMostr";
                                Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._Mbg = double.Parse(this.dgKosorat_Mostr["Mbg_KosMostr", i].Value.ToString().Replace(",", ""));
                                Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class.Insert();
                                dtSearch = s1_class.select("select ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + "  and Type_tbl=N'tbl_KosMostr' and ID_tbl=" + this.dgKosorat_Mostr["ID_tbl_KosMostr", i].Value.ToString());
                                this.dgKosorat_Mostr["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1", i].Value = dtSearch.Rows[0]["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm"].ToString();
                            }
                            // Loads a fresh number so the next selected party starts from a new
                            // candidate; the while loop above still re-checks it against the
                            // table.
                            Load_Number_Hokm();
                        }
                    }
                }
                #endregion
                // Also runs when no row was checked, so the group-saved status appears then too;
                // resetting the id to zero makes a later Check_Valid_Values skip the concurrency
                // and payroll block.
                ID_tbl_Sdr_Hkm1 = 0;
                btnSave.Enabled = false;
                btnNew.Enabled = false;
                mnuPrint.Enabled = false;
                LState.Text = "حکم پرسنلی به صورت گروهی ثبت گردید.";
            }
            catch (Exception ex)
            {
                // Leaves the form in the same end state as a successful run, with the default
                // cursor restored; orders inserted before the exception are not undone here.
                this.Cursor = Cursors.Default;
                ID_tbl_Sdr_Hkm1 = 0;
                btnSave.Enabled = false;
                btnNew.Enabled = false;
                mnuPrint.Enabled = false;
                Close_This_Page_Without_Update = "Close_With_Update";
                is_Save_Final = true;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }
}
