/*
 * Validates a payment voucher on the frmPardakht form before it is saved. One method,
 * Chek_Values_To_Save, does the work, and two small helpers turn user text into SQL literals. The
 * method reads form controls and form fields such as J_PA, BAG_Factor, dt_Old_PA and ID_tbl_PA1,
 * and it queries the database through several class objects. It stops at the first rule that
 * fails, showing a message and returning false. Checks run in a fixed order: totals and dates,
 * then counterparty and ledger lookups, cash box, currency and bank-withdrawal rows, then rules
 * for the calling document chosen by Call_This_Page_For1, then credit limits, the edit-conflict
 * check and finally fiscal-year closing. Along the way it writes back to the form: it zeroes the
 * cash fields, rewrites displayed names, sets Close_This_Page_Without_Update and may close the
 * form. Each query overwrites the shared dtSearch table, so each step reads only its own result.
 */
using static ClassLayer.GlobalVars;
using DorlaRex;
using System;
using System.Windows.Forms;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        /// <summary>
        /// Turns user text into a number literal for SQL. Only text that parses as a long gets
        /// through; null, blank, non-numeric or out-of-range text becomes "0". Example: " 42 "
        /// gives "42", "4a" gives "0".
        /// </summary>
        private static string Sql_Id(string text)
        {
            // The variable is declared separately only because TryParse needs an out target. It is
            // read only on the success branch of the conditional, so whatever it holds after a
            // failed parse is never used.
            long id;
            // The null test comes first so Trim is never called on null. TryParse with its default
            // integer style accepts a sign and surrounding spaces, so "-5" gives "-5" and "+007"
            // gives "7". Text such as "1,000", "1.5" or a number beyond the long range gives "0".
            // The reparsed number is returned rather than the input, so only digits and a minus
            // sign can reach the SQL text.
            return (text != null && long.TryParse(text.Trim(), out id)) ? id.ToString() : "0";
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside an N'...' literal. Null becomes an empty
        /// string. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string Sql_Text(string text)
        {
            // Every quote is doubled, so "a''b" becomes "a''''b". Callers wrap the result in
            // N'...', making a Unicode literal. Nothing here trims, so the text is searched for as
            // typed, spaces included, and a null code searches for the empty code.
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// Gatekeeper run before a payment voucher is saved. It returns true only when every
        /// applicable check passes. Each failure shows a message and returns false. Some failures
        /// also close the form after setting Close_This_Page_Without_Update, so the caller can tell
        /// how the form ended. Any exception thrown inside, such as a parse of empty or non-numeric
        /// text or a read of row 0 from an empty table, is caught at the bottom and turned into a
        /// message plus false.
        /// </summary>
        private bool Chek_Values_To_Save()
        {
            // All checks, including database queries and dialogs, run inside this try. Any
            // exception therefore ends validation with its text shown and false returned, and
            // never reaches the caller. The extra block braces just inside change nothing about
            // control flow.
            try
            {
                {
                    // With no cash box selected, the cash amount is forced to zero in both the
                    // field and J_Mablag_From_S. This lets the empty-payment test below ignore
                    // stale cash, and the cash-box existence check further down is skipped.
                    if (cmbSandog.SelectedValue == null)
                    {
                        
                        
                        T_Mablag_From_S.Text = "0";
                        // J_Mablag_From_S is not read again in this method. It is reset together
                        // with the text so the two stay equal for whatever uses them after
                        // validation. The cash-box test further down depends on this block: it
                        // runs only when cmbSandog has a value, so a zeroed amount never meets it.
                        J_Mablag_From_S = 0;
                    }
                    // Not pard
                    if (chkUse_AvalD.Checked && DGChek.Rows.Count <= 0 && (dt_Old_PA.Rows.Count <= 0 || !Convert.ToBoolean(dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"].ToString())))
                    {
                        // This check applies when the opening-period box is ticked and the cheque
                        // grid is empty, and dt_Old_PA either has no row or its Trans_Frm_Old_PA
                        // flag is false. A voucher whose stored row has the flag set is exempt.
                        // Because || short-circuits, the flag is read only when dt_Old_PA has a
                        // row, so an empty table cannot throw here. Flag text other than True or
                        // False makes Convert.ToBoolean throw into the catch.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "با انتخاب گزینه «استفاده در عملیات اول دوره» هیچ پرداختنی در قسمت چک ها صورت نگرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    //Not_Pard_Is_Avl_H_S_KH_Bargasht
                    if (
                            (DGChek.Rows.Count <= 0)
                            && (DGBardasht_Az_Hesab.Rows.Count <= 0)
                            && (DgKhrj_Ch.Rows.Count <= 0)
                            && (dgS.Rows.Count <= 0)
                            && (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) <= 0)
                            || (double.Parse(T_J_PA.Text.Trim().Replace(",", "")) <= 0)
                    )
                    {
                        // The condition above groups as (all four grids empty and cash amount ≤ 0)
                        // OR (total T_J_PA ≤ 0), because && binds tighter than ||. So one cheque
                        // row with T_J_PA "0" still fails here, and a voucher with empty grids and
                        // no cash fails even when its total shows 500. The cash text is parsed
                        // only when all four grids are empty, but T_J_PA is parsed whenever the
                        // left side is false. Blank or non-numeric text makes double.Parse throw
                        // into the catch.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ پرداختنی صورت نگرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    //Wrong_Date
                    if (!tarikh_shamsi.Check_Date(txtDate_PA.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ پرداخت نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Focus and SelectAll put the whole date under the caret, so the next
                        // keystrokes replace it. Every field-specific error below follows the same
                        // pattern.
                        txtDate_PA.Focus();
                        txtDate_PA.SelectAll();
                        return false;
                    }
                    //Date_Not_Shamsi_In_Salmaly
                    if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDate_PA.Text))
                    {
                        // This check runs only once the date is well formed, so it rejects a valid
                        // date that Check_Date_With_SalMaly does not accept. Both date messages
                        // return false before any database query has been made.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ پرداخت در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_PA.Focus();
                        txtDate_PA.SelectAll();
                        return false;
                    }
                    // The cash-box payment date goes through Check_Date1, not the fiscal-year
                    // check. On failure, focus still goes to the voucher date field.
                    if (!tarikh_shamsi.Check_Date1(TDate_Pardakht_Be_Sandog.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ پرداخت مربوط به صندوق نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_PA.Focus();
                        txtDate_PA.SelectAll();
                        return false;
                    }
                    //Tarafhesab_Is_Empty
                    if (
                            cmbType_Pardakht.SelectedIndex != 6
                            && (
                                    (cmbTaraf_Hesab.Text.Trim() == "") || (txtID_tbl_TarafHesab.Text == "0")
                                ||  (txtID_tbl_TarafHesab.Text == "")
                               )
                    )
                    {
                        // The counterparty is required for every cmbType_Pardakht index except 6.
                        // The ID text counts as missing only when it is "0" or empty. Any other
                        // text passes, even non-numeric text, which the lookups below send as 0
                        // through Sql_Id. For index 6 the ID may stay blank, and the credit checks
                        // below never see that blank because they run only for indexes 0 to 2.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرف حساب را انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab.Focus();
                        cmbTaraf_Hesab.SelectAll();
                        return false;
                    }
                    ////Not_Exist_TarafHesab
                    if (Typ_PA_Str == "Typ_PA_MSH" || Typ_PA_Str == "Typ_PA_TA" || Typ_PA_Str == "Typ_PA_KA")
                    {
                        // txtID_tbl_TarafHesab holds an ID from a different table depending on
                        // Typ_PA_Str: payee, petty-cash holder, bank account or cash box. The
                        // matching table is queried to confirm the ID still exists.
                        dtSearch = PA_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Sql_Id(txtID_tbl_TarafHesab.Text));
                        // One query serves Typ_PA_MSH, Typ_PA_TA and Typ_PA_KA because all three
                        // keep their ID in tbl_TarafHesab. Only the row count is used: any row
                        // means the ID exists, and the selected column is never read. The result
                        // replaces dtSearch, so nothing from earlier steps survives in it.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرف حساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTaraf_Hesab.Focus();
                            cmbTaraf_Hesab.SelectAll();
                            return false;
                        }
                    }
                    ////Not_Exist_Tankhah
                    if (Typ_PA_Str == "Typ_PA_TAN_Riy")
                    {
                        // These Typ_PA_Str tests are separate ifs, but the string holds one value,
                        // so at most one of the ID lookups runs. A type that matches none of them,
                        // such as Typ_PA_Sarfasl handled below by code, skips the ID lookup
                        // entirely.
                        dtSearch = PA_class.select("select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + Sql_Id(txtID_tbl_TarafHesab.Text));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTaraf_Hesab.Focus();
                            cmbTaraf_Hesab.SelectAll();
                            return false;
                        }
                    }
                    ////Not_Exist_tbl_Hesab
                    if (Typ_PA_Str == "Typ_PA_Bank")
                    {
                        // For Typ_PA_Bank the ID must have a row in tbl_Hesab. Blank or malformed
                        // text reaches the query as ID 0 through Sql_Id.
                        dtSearch = PA_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + Sql_Id(txtID_tbl_TarafHesab.Text));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTaraf_Hesab.Focus();
                            cmbTaraf_Hesab.SelectAll();
                            return false;
                        }
                    }
                    ////Not_Exist_tbl_Sandog
                    if (Typ_PA_Str == "Typ_PA_Sandog")
                    {
                        // This checks the counterparty when the payee itself is a cash box. The
                        // cmbSandog check further down is a separate test of the box chosen for
                        // the cash amount, and both can run on the same voucher.
                        dtSearch = PA_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + Sql_Id(txtID_tbl_TarafHesab.Text));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTaraf_Hesab.Focus();
                            cmbTaraf_Hesab.SelectAll();
                            return false;
                        }

                    }
                    ////Not_Exist_tbl_Moein
                    if (Typ_PA_Str == "Typ_PA_Sarfasl")
                    {
                        // Ledger accounts are looked up by code rather than by ID. The displayed
                        // name is refreshed from the database when the row is found.
                        dtSearch = PA_class.select("select Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(txtCode_Moein.Text) + "'");
                        // The code is compared as a Unicode literal after its quotes are doubled.
                        // If several rows share the code, row 0 supplies both the name and the
                        // Tafsir_Pazir flag read below. Only this payment type validates by
                        // txtCode_Moein instead of txtID_tbl_TarafHesab.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // On failure focus goes to the ledger combo cmbMoein, not to the
                            // counterparty combo used by the other lookups.
                            cmbMoein.Focus();
                            cmbMoein.SelectAll();
                            return false;
                        }
                        else
                        {
                            // After this write, a save that passes uses the database name,
                            // whatever the combo showed before. The write stays in place even when
                            // a later check in this method fails.
                            cmbMoein.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        ////Sarfasl_Pazir_Nist
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) && txtCode_TarafHesab.Text != "")
                        {
                            // The flag comes from the same row 0 as the name. When
                            // txtCode_TarafHesab is empty the flag is ignored, so an account
                            // without Tafsir_Pazir passes when no detail code is given.
                            // Convert.ToBoolean reads the stored text, and empty text, as produced
                            // by a database null, throws into the catch.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده تفصیل پذیر نمی باشد، حساب تفصیل انتخاب شده را ریست(حذف) نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        ////Check_TafzTarafHesab
                        if (txtCode_TarafHesab.Text != "" && cmbTaraf_Hesab.Text != "")
                        {
                            // txtType_Tafsir_In_Sayer names the table the detail code belongs to.
                            // Each case confirms the code exists and rewrites the displayed name
                            // from the database. A value matching no case passes without any
                            // check.
                            switch (txtType_Tafsir_In_Sayer.Text)
                            {
                                // The switch compares exact strings, so a value with different
                                // letter case or extra spaces matches no case and passes without a
                                // lookup.
                                case "tbl_Sarfasl":
                                    {
                                        // In this case the detail code is itself a ledger code, so
                                        // it is matched against Code_Hesab_Sarfasl in the same way
                                        // as txtCode_Moein above. Every lookup in this switch goes
                                        // through s1_class, while the lookups before it go through
                                        // PA_class.
                                        dtSearch = s1_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب سرفصل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            // The refreshed name replaces what the user typed in
                                            // cmbTaraf_Hesab, and later messages such as the
                                            // credit-limit refusal quote this text. Every case
                                            // below does the same overwrite with its own name
                                            // column.
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                        }

                                        break;
                                    }
                                case "tbl_Sandog":
                                    {
                                        // Each table keeps its detail code in its own column, so
                                        // the WHERE column differs from case to case.
                                        dtSearch = s1_class.select("select Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(صندوق) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                        }

                                        break;
                                    }
                                case "tbl_Hesab":
                                    {
                                        dtSearch = s1_class.select("select Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب بانکی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            // Only Number_Hesab is selected, so for a bank account
                                            // the displayed name becomes the account number.
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                        }

                                        break;
                                    }
                                case "tbl_SA":
                                    {
                                        dtSearch = s1_class.select("select N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب صاحبان سرمایه) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                        }

                                        break;
                                    }
                                case "tbl_Tankhah":
                                    {
                                        // A petty-cash holder has no name of its own here. The
                                        // name shown is that of the linked payee.
                                        dtSearch = s1_class.select(@"select Name_TarafHesab from tbl_Tankhah 
                                                        inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        // Because of the inner join, a petty-cash row whose
                                        // ID_tbl_TarafHesab has no match in tbl_TarafHesab returns
                                        // no row. It then fails exactly as if the code were
                                        // absent.
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(تنخواه گردان ریالی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                        }

                                        break;
                                    }
                                case "tbl_TarafHesab":
                                    {
                                        // Counterparties are matched here on Code_TarafHesab, in
                                        // the same table that the Typ_PA lookup above searched by
                                        // ID.
                                        dtSearch = s1_class.select("select Name_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(طرفحساب) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                        }

                                        break;
                                    }
                                case "tbl_Anbar":
                                    {
                                        dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(انبار) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                        }

                                        break;
                                    }
                                case "tbl_Tld_Prj":
                                    {
                                        dtSearch = s1_class.select("select Name_Tld_Prj from tbl_Tld_Prj where Code_Tld_Prj=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(پروژه ارسال به تولید) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                                        }
                                        break;
                                    }
                                case "tbl_SayerTafsil":
                                    {
                                        dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where Code_SayerTafsil=N'" + Sql_Text(txtCode_TarafHesab.Text) + "'");
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(سایر تفصیل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                        }
                                        break;
                                    }
                            }
                        }
                    }



                    ////Not_Exist_tbl_Sandog
                    if (cmbSandog.SelectedValue != null)
                    {
                        // The selected value must parse as an int, otherwise it throws into the
                        // catch. A missing cash box is an error only when a cash amount is
                        // actually entered.
                        dtSearch = PA_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + int.Parse(cmbSandog.SelectedValue.ToString()).ToString());
                        // The amount text is read again here because this branch never zeroed it.
                        // Example: with no cash-box row found and T_Mablag_From_S "0", validation
                        // continues. With "1,500" the comma is removed, 1500 > 0, and the message
                        // appears.
                        if (dtSearch.Rows.Count <= 0 && double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Focus goes to the amount rather than to the combo, because clearing
                            // the amount is enough to pass this test.
                            T_Mablag_From_S.Focus();
                            T_Mablag_From_S.SelectAll();
                            return false;
                        }

                    }
                    // Currency mode requires a positive rate and an existing currency, and allows
                    // no issued or endorsed cheques.
                    if (chkArz.Checked)
                    {
                        // The rate is trimmed and stripped of commas before parsing, and a rate of
                        // 0 or below fails. An empty rate box throws into the catch here, before
                        // the currency ID is looked at.
                        if (double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نرخ ارز وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // This ID is parsed without trimming. Blank text throws into the catch.
                        if (double.Parse(txtID_tbl_Arz.Text) <= 0)
                        {
                            // IDs of 0 or below fail. Text such as "1.5" passes this test, but
                            // Sql_Id below turns it into "0", so the lookup then searches for ID
                            // 0.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        ////Not_Exist_tbl_Arz
                        dtSearch = Tarafhesab_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + Sql_Id(txtID_tbl_Arz.Text) + "");
                        // The currency lookup runs through Tarafhesab_class. As elsewhere, any
                        // returned row means the currency exists. The lookup runs only after a
                        // positive rate and a positive ID have passed.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // Cheque rows and endorsed-cheque rows are refused separately, so each
                        // message names the grid to empty. Bank withdrawals and cash-box payments
                        // remain allowed in currency mode.
                        if (DGChek.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".در حالت دریافت ارزی هیچ پرداخت چکی نباید وجود داشته باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (DgKhrj_Ch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".در حالت دریافت ارزی هیچ خرج چکی نباید وجود داشته باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Per bank-withdrawal row: the amount must be positive, the fee may be zero
                    // but not negative, and an account must be chosen. Row numbers in messages
                    // start at 1.
                    for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                    {
                        // Rows are checked top to bottom, and the loop stops at the first bad
                        // cell. The amount cell is parsed before anything else in the row, and a
                        // null amount makes Value.ToString throw into the catch, so the
                        // row-numbered message appears only for values that parse. Example: an
                        // amount of 0 in the grid's second row fails while i is 1.
                        if (double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString()) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ برداشت از حساب در ردیف شماره " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Example: amount 500 with fee 0 passes, while fee -1 fails. As with the
                        // amount, a null fee cell throws into the catch.
                        if (double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString()) < 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کارمزد برداشت از حساب در ردیف شماره " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The account cell is tested for null first so that ToString in the next
                        // test cannot throw. A cell holding an empty string fails the next test
                        // instead, with the same message.
                        if (DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی برای برداشت از حساب در ردیف شماره " + (i + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", i].Value.ToString() == string.Empty)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی برای برداشت از حساب در ردیف شماره " + (i + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // Existence is checked through the hidden ID column, not the combo's
                        // displayed value.
                        dtSearch = PA_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString()).ToString());
                        // int.Parse on the hidden ID cell throws into the catch for a null, blank
                        // or non-integer value. A row with an account chosen but no ID therefore
                        // fails with the exception text rather than a row message.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی در قسمت برداشت از حساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTaraf_Hesab.Focus();
                            cmbTaraf_Hesab.SelectAll();
                            return false;
                        }
                    }
                    // Payment tied to a purchase invoice. The invoice must still exist, be
                    // unchanged, and not be overpaid.
                    if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Kharid")
                    {
                        // The form was opened for a purchase invoice, and ID_tbl_Called_This_Page
                        // carries that invoice's ID. Call_This_Page_For1 holds one value, so at
                        // most one of the four document blocks below runs.
                        dtSearch = s1_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + ID_tbl_Called_This_Page.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // The flag is set before Close(), so it is already in place while the
                            // form closes. Returning false right after keeps this method's result
                            // consistent with the closed form.
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                        // Returns false when the invoice changed in the database since dt_Factor
                        // was loaded. The form then closes without saving, so stale totals are
                        // never used.
                        if (!factor_Kharid_class.Chek_AllReady_Updated(dt_Factor, ID_tbl_Called_This_Page))
                        {
                            // Unlike the deletion branch, this branch shows no message before the
                            // form closes.
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }

                        // A new voucher may pay at most the invoice's remaining amount BAG_Factor.
                        if (ID_tbl_PA1 == 0)
                        {
                            // The test uses the field J_PA rather than the T_J_PA text, and it is
                            // strictly greater. Example: remaining 800 with J_PA 800 passes, while
                            // 800.5 fails.
                            if (J_PA > BAG_Factor)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع پرداخت وجه بیشتر از مبلغ باقیمانده فاکتور خرید می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else if (ID_tbl_PA1 != 0)
                        {
                            // When editing, the voucher's own previous payment has already reduced
                            // the invoice's remaining amount, so that payment is added back first.
                            // Example: remaining 300 and old payment 200 allow up to 500.
                            double msp = double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) + BAG_Factor;
                            // dt_Old_PA must hold a row in edit mode, or Rows[0] above throws into
                            // the catch. Example: remaining 0 and old payment 200 allow J_PA 200,
                            // while 250 fails.
                            if (J_PA > msp)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع پرداخت وجه بیشتر از مبلغ باقیمانده فاکتور خرید می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }

                    // Payment of a loan installment of a purchase invoice. The installment row in
                    // tbl_G2 is located first, and its parent ID_tbl_G1 is used for the change
                    // check against dt_Gest.
                    if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Kharid")
                    {
                        // Missing installment means another form deleted it. The form closes
                        // without saving.
                        dtSearch = s1_class.select("select ID_tbl_G1 from tbl_G2 where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "قسط مربوط به فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                        // The parent ID comes from row 0 of the installment lookup. long.Parse
                        // throws into the catch if that column is empty, as with a database null.
                        if (!gest1_class.Chek_AllReady_Updated(dt_Gest, long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString())))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }

                        // The payment must equal the settlement amount exactly. This is a direct
                        // equality test on doubles, so the two values must come out identical.
                        if (J_PA != M_GT_G2)
                        {
                            // Example: settlement 1,250 with J_PA 1,250 passes. J_PA 1,249 and
                            // 1,251 both fail, so part payment and overpayment are both refused.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع پرداخت وجه باید برابر مبلغ قابل تسویه برای وام فاکتور خرید باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                    }





                  
                    // Payment tied to a sales-return invoice. The rules mirror the
                    // purchase-invoice block: it must exist, be unchanged, and the total must fit
                    // the remaining amount.
                    if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Bargasht_Az_Forosh")
                    {
                        // The same ID_tbl_Called_This_Page field now holds a sales-return invoice
                        // ID. Which table it refers to depends only on Call_This_Page_For1.
                        dtSearch = s1_class.select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + ID_tbl_Called_This_Page.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور برگشت از فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                        // dt_Factor is passed here just as in the purchase block. Only one calling
                        // mode runs per call, so its two uses never meet in one validation.
                        if (!factor_Bargasht_AZ_Forosh_class.Chek_AllReady_Updated(dt_Factor, ID_tbl_Called_This_Page))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }

                        if (ID_tbl_PA1 == 0)
                        {
                            if (J_PA > BAG_Factor)
                            {
                                // Example: remaining 400 with J_PA 401 fails, while J_PA 400
                                // passes.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع پرداخت وجه بیشتر از مبلغ باقیمانده فاکتور برگشت از فروش می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        else if (ID_tbl_PA1 != 0)
                        {
                            // Same add-back as for purchase invoices: the old payment plus the
                            // remaining amount is the ceiling when editing.
                            double msp = double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) + BAG_Factor;
                            // Example: old payment 150 and remaining 50 allow J_PA up to 200 when
                            // editing.
                            if (J_PA > msp)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع پرداخت وجه بیشتر از مبلغ باقیمانده فاکتور برگشت از فروش  می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }

                    // Installment of a sales-return invoice. It mirrors the purchase-invoice
                    // installment block, including the exact-amount rule.
                    if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Bargasht_AZ_Forosh")
                    {
                        // This is the same installment lookup as the purchase path.
                        // ID_tbl_Called_This_Page here names a sales-return installment row in
                        // tbl_G2, and its parent ID_tbl_G1 drives the change check on dt_Gest.
                        dtSearch = s1_class.select("select ID_tbl_G1 from tbl_G2 where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "قسط مربوط به فاکتور برگشت از فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                        if (!gest1_class.Chek_AllReady_Updated(dt_Gest, long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString())))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }

                        // As with the purchase installment, any difference in either direction
                        // fails. Example: settlement 900 with J_PA 900.01 is refused.
                        if (J_PA != M_GT_G2)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع پرداخت وجه باید برابر مبلغ قابل تسویه برای وام فاکتور برگشت از فروش باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                    }

                    //*Chek_Had_Etebar
                    if (ID_tbl_PA1 == 0
                        && (
                               (cmbType_Pardakht.SelectedIndex == 0 || cmbType_Pardakht.SelectedIndex == 1)
                               || (cmbType_Pardakht.SelectedIndex == 2)
                           )
                        )
                    {
                        // The counterparty's balance Mnd, its Type_Mnd, both credit limits and the
                        // blocking flag come from Proc_Mnd_TarafHesab in mode ALL_Mnd1 for
                        // Global_ID_tbl_SalMaly. Only indexes 0, 1 and 2 reach this call, so
                        // long.Parse never meets the blank ID allowed for index 6. Other
                        // non-numeric text still throws into the catch.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors
                            (
                                "Proc_Mnd_TarafHesab",
                                "ALL_Mnd1",
                                long.Parse(txtID_tbl_TarafHesab.Text),
                                Global_ID_tbl_SalMaly,
                                "",
                                "frmPardakht"
                            );

                        // A cash limit of 0 or less turns the cash check off. If the procedure
                        // returns no row, Rows[0] throws into the catch. A Type_Mnd other than the
                        // three texts tested skips both limit checks without any message.
                        if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                        {
                            //*Type_Mandeh:بستانکار
                            if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                            {
                                // Cash part of the payment is the total minus the cheque total.
                                // Example: total 1,000 and cheques 400 give 600. Both fields lose
                                // their thousands separators before parsing.
                                Tempp = double.Parse(T_J_PA.Text.Replace(",", "")) - double.Parse(T_J_PA_Chek.Text.Replace(",", ""));
                                // Only a positive cash part is measured. A voucher paid wholly by
                                // cheque, where T_J_PA equals T_J_PA_Chek, gives 0 and skips the
                                // cash limit.
                                if (Tempp > 0)
                                {
                                    // For a creditor or zero balance, the measured figure is the
                                    // distance between the cash part and the balance. Example:
                                    // cash 600 against a balance of 900 gives |600 − 900| = 300,
                                    // which is compared with the cash credit limit.
                                    Tempp = Tempp - double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                                    // Taking the absolute value makes the test symmetric around
                                    // the balance. With a balance of 900, a cash part of 600 and
                                    // one of 1,200 both give 300.
                                    if (Tempp < 0) Tempp = Tempp * (-1);
                                    // The test is strictly greater, so a distance equal to the
                                    // limit passes. Example: limit 300 and distance 300 continue
                                    // without a question.
                                    if (Tempp > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                    {
                                        // A Yes result returns false at once with no further
                                        // message. A No result is settled by the payee's blocking
                                        // flag just below. The dialog's default is its second
                                        // button.
                                        DialogResult Result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ پرداخت از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                        if (Result1 == DialogResult.No)
                                        {
                                            // When the user declines, the payee's blocking flag
                                            // decides the outcome. If set, saving is refused. If
                                            // not set, validation goes on with the remaining
                                            // checks in this method.
                                            if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                            {
                                                // The message names the payee from
                                                // cmbTaraf_Hesab.Text, which the detail-code switch
                                                // may already have refreshed from the database.
                                                FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTaraf_Hesab.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                        }
                                        else if (Result1 == DialogResult.Yes) return false;
                                    }
                                }
                            }
                            else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                            {

                                Tempp = double.Parse(T_J_PA.Text.Replace(",", "")) - double.Parse(T_J_PA_Chek.Text.Replace(",", ""));
                                // As in the creditor branch, a cash part of 0 or less skips the
                                // check entirely.
                                if (Tempp > 0)
                                {
                                    // For a debtor balance, the cash part adds to what is already
                                    // owed. Example: a balance of 500 plus cash 600 gives 1,100,
                                    // which is compared with the cash credit limit. Because Tempp
                                    // is positive here, the comparison on the next line always
                                    // holds.
                                    Tempp = Tempp + double.Parse(dtSearch.Rows[0]["Mnd"].ToString());

                                    if (Tempp > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                                    {
                                        // Example: the 1,100 total passes without a question
                                        // against a limit of 1,200, and raises the question
                                        // against a limit of 1,000.
                                        if (Tempp > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                        {
                                            DialogResult Result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ پرداخت از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                            if (Result1 == DialogResult.No)
                                            {
                                                if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                                {
                                                    FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTaraf_Hesab.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                    return false;
                                                }
                                            }
                                            else if (Result1 == DialogResult.Yes) return false;
                                        }
                                    }
                                }

                            }

                        }
                        // The documentary limit is tested on its own, after the cash one, so one
                        // voucher can raise both questions in turn. A Yes, or a No for a blocked
                        // payee, on the first question returns before the second is asked. A limit
                        // of 0 or less turns this check off.
                        if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString()) > 0)
                        {
                            //*Type_Mandeh:بستانکار

                            if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                            {
                                // Document part is the total minus bank withdrawals (T_J_PA_H) and
                                // the cash-box amount (T_J_PA_S). Example: total 1,000, bank 300
                                // and cash 200 leave 500 for the documentary credit limit.
                                Tempp = double.Parse(T_J_PA.Text.Replace(",", "")) - (double.Parse(T_J_PA_H.Text.Replace(",", "")) + double.Parse(T_J_PA_S.Text.Replace(",", "")));
                                // A voucher paid wholly by bank withdrawals and the cash box gives
                                // 0 here and skips the documentary limit.
                                if (Tempp > 0)
                                {
                                    // This is the same distance rule as for cash. Example: balance
                                    // 700 and a document part of 500 give |500 − 700| = 200, which
                                    // is compared with the documentary limit.
                                    Tempp = Tempp - double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                                    if (Tempp < 0) Tempp = Tempp * (-1);
                                    if (Tempp > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString()))
                                    {

                                        // The Yes, No and blocking-flag handling matches the
                                        // cash-limit dialog above.
                                        DialogResult Result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ پرداخت چک از سقف اعتبار اسنادی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                        if (Result1 == DialogResult.No)
                                        {
                                            if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTaraf_Hesab.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                        }
                                        else if (Result1 == DialogResult.Yes) return false;
                                    }
                                }
                            }
                            else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                            {
                                Tempp = double.Parse(T_J_PA.Text.Replace(",", "")) - (double.Parse(T_J_PA_H.Text.Replace(",", "")) + double.Parse(T_J_PA_S.Text.Replace(",", "")));
                                if (Tempp > 0)
                                {
                                    // Example: balance 300 and a document part of 500 give 800, so
                                    // a documentary limit of 600 raises the question.
                                    Tempp = Tempp + double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                                    if (Tempp > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                                    {
                                        if (Tempp > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString()))
                                        {
                                            DialogResult Result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ پرداخت چک از سقف اعتبار اسنادی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                            if (Result1 == DialogResult.No)
                                            {
                                                if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                                {
                                                    FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTaraf_Hesab.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                    return false;
                                                }
                                            }
                                            else if (Result1 == DialogResult.Yes) return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Edit path for payment types 0, 1 and 2. Unlike the new-voucher path above,
                    // each branch first compares the new amount with the amount of the voucher as
                    // it was loaded. If the new amount is not larger, its limit check is skipped, so
                    // only increases are measured against the credit limit. Example: old J_PA
                    // 1,000 with old J_PA_Chek 400 gives an old cash part of 600. A new cash part
                    // of 500 is accepted without any limit check.
                    if (ID_tbl_PA1 != 0)
                    {
                        //*Chek_Had_Etebar
                        if (
                            (cmbType_Pardakht.SelectedIndex == 0 || cmbType_Pardakht.SelectedIndex == 1)
                                            || (cmbType_Pardakht.SelectedIndex == 2)
                           )
                        {
                            // This is the same procedure call as for a new voucher. The new and
                            // edit blocks exclude each other because one needs ID_tbl_PA1 == 0 and
                            // the other != 0. A negative ID_tbl_PA1 takes this edit path but skips
                            // the conflict check below, which needs > 0.
                            dtSearch = Exec_Proc_Func_Sql_class.Factors
                                (
                                  "Proc_Mnd_TarafHesab",
                                  "ALL_Mnd1",
                                  long.Parse(txtID_tbl_TarafHesab.Text),
                                  Global_ID_tbl_SalMaly,
                                  "",
                                  "frmPardakht"
                                );

                            if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                            {
                                if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                                {
                                    Tempp = double.Parse(T_J_PA.Text.Replace(",", "")) - double.Parse(T_J_PA_Chek.Text.Replace(",", ""));
                                    //*BAG_Before_Update
                                    //--جمع مبلغ پرداخت وجه با مجموع بانک و صندوق قبل از ویرایش
                                    if (double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) - double.Parse(dt_Old_PA.Rows[0]["J_PA_Chek"].ToString())
                                        >= Tempp)//اگر مبلغ جدید کمتر یا مساوی مجموع بانک و صندوق قبل از ویرایش باشد ادامه می دهیم
                                    {
                                        // Zeroing Tempp is how the check is skipped: the Tempp > 0
                                        // test below then fails.
                                        Tempp = 0;
                                    }

                                    if (Tempp > 0)
                                    {
                                        // When this is reached, the full new cash part is measured
                                        // against the balance, not just the increase. Example: old
                                        // cash part 600, new 800 and balance 900 give |800 − 900|
                                        // = 100 for the limit test.
                                        Tempp = Tempp - double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                                        if (Tempp < 0) Tempp = Tempp * (-1);
                                        if (Tempp > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                        {
                                            DialogResult Result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ پرداخت از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                            if (Result1 == DialogResult.No)
                                            {
                                                if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                                {
                                                    FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTaraf_Hesab.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                    return false;
                                                }
                                            }
                                            else if (Result1 == DialogResult.Yes) return false;
                                        }
                                    }
                                }

                                else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                                {

                                    Tempp = double.Parse(T_J_PA.Text.Replace(",", "")) - double.Parse(T_J_PA_Chek.Text.Replace(",", ""));//جمع مبلغ پرداخت وجه مربوط به بانک و صندوق

                                    // Same early skip as in the creditor branch. A decrease
                                    // or no change in the cash part skips the limit check.
                                    if (double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) - double.Parse(dt_Old_PA.Rows[0]["J_PA_Chek"].ToString())
                                        >= Tempp)//اگر مبلغ جدید کمتر یا مساوی مجموع بانک و صندوق قبل از ویرایش باشد ادامه می دهیم
                                    {
                                        Tempp = 0;
                                    }

                                    if (Tempp > 0)
                                    {
                                        // Example: old cash part 600, new 800 and balance 500 give
                                        // 800 + 500 = 1,300 for the limit test. As in the
                                        // new-voucher path, the test against Mnd just below always
                                        // holds here.
                                        Tempp = Tempp + double.Parse(dtSearch.Rows[0]["Mnd"].ToString());

                                        if (Tempp > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                                        {
                                            if (Tempp > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                            {
                                                DialogResult Result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ پرداخت از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                                if (Result1 == DialogResult.No)
                                                {
                                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTaraf_Hesab.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                }
                                                else if (Result1 == DialogResult.Yes) return false;
                                            }
                                        }
                                    }
                                }
                            }

                                // Although indented deeper, this if is a sibling of the cash-limit
                                // if and still sits inside the payment-type block. It runs whether
                                // or not the cash check applied.
                                if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString()) > 0)
                                {
                                    if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                                    {
                                        Tempp = double.Parse(T_J_PA.Text.Replace(",", "")) - (double.Parse(T_J_PA_H.Text.Replace(",", "")) + double.Parse(T_J_PA_S.Text.Replace(",", "")));


                                        // The old document part is taken from stored columns,
                                        // using M_Frm_S for the cash-box amount. Example: old J_PA
                                        // 1,000, J_PA_H 300 and M_Frm_S 200 give 500; a new
                                        // document part of 500 or less skips the limit check.
                                        if (double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) - (double.Parse(dt_Old_PA.Rows[0]["J_PA_H"].ToString()) + double.Parse(dt_Old_PA.Rows[0]["M_Frm_S"].ToString()))
                                            >= Tempp)//اگر مبلغ جدید کمتر یا مساوی مجموع چک و حواله قبل از ویرایش باشد ادامه می دهیم
                                        {
                                            Tempp = 0;
                                        }

                                        if (Tempp > 0)
                                        {
                                            // Example: old document part 500, new 700 and balance
                                            // 200 give |700 − 200| = 500, which is compared with
                                            // the documentary limit.
                                            Tempp = Tempp - double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                                            if (Tempp < 0) Tempp = Tempp * (-1);
                                            if (Tempp > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString()))
                                            {

                                                DialogResult Result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ پرداخت چک از سقف اعتبار اسنادی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                                if (Result1 == DialogResult.No)
                                                {
                                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTaraf_Hesab.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                }
                                                else if (Result1 == DialogResult.Yes) return false;
                                            }
                                        }
                                    }
                                    else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                                    {
                                        Tempp = double.Parse(T_J_PA.Text.Replace(",", "")) - (double.Parse(T_J_PA_H.Text.Replace(",", "")) + double.Parse(T_J_PA_S.Text.Replace(",", "")));
                                        if (double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString()) - (double.Parse(dt_Old_PA.Rows[0]["J_PA_H"].ToString()) + double.Parse(dt_Old_PA.Rows[0]["M_Frm_S"].ToString()))
                                            >= Tempp)//اگر مبلغ جدید کمتر یا مساوی مجموع چک و حواله قبل از ویرایش باشد ادامه می دهیم
                                        {
                                            Tempp = 0;
                                        }
                                        if (Tempp > 0)
                                        {
                                            // Example: a new document part of 700 above an old one
                                            // of 500, with balance 400, gives 1,100 for the limit
                                            // test.
                                            Tempp = Tempp + double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                                            if (Tempp > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                                            {
                                                if (Tempp > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString()))
                                                {
                                                    DialogResult Result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ پرداخت چک از سقف اعتبار اسنادی طرفحساب بیشتر می باشد، آیا مایل به ثبت برگه پرداخت می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                                    if (Result1 == DialogResult.No)
                                                    {
                                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                                        {
                                                            FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTaraf_Hesab.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                            return false;
                                                        }
                                                    }
                                                    else if (Result1 == DialogResult.Yes) return false;
                                                }
                                            }
                                        }
                                    }
                                }
                        }
                    }

                    // When editing, the voucher must be unchanged since it was loaded. Otherwise
                    // the form closes without saving.
                    if (ID_tbl_PA1 > 0)//EDIT_PA
                    {
                        // This runs after the credit-limit dialogs, so dt_Old_Update is compared
                        // with the database after any time spent answering them. A false result
                        // closes the form without a message from this method.
                        if (!PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA1))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                    }

                    // A closing document for the fiscal year means the year is closed and nothing
                    // may be saved. In edit mode the form also closes, with Close_With_Update set.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors
                        (
                            "Proc_Asnad",
                            "Call_Sanad_By_Type1",
                            0,
                            Global_ID_tbl_SalMaly,
                            "AND(Type_ES1=N'Ekhtetamye')",
                            "frmPardakht"
                        );
                    ////ESFNDD_Baste
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Any row returned for the year-closing filter counts as closed, and the
                        // row's content is not read. The query passes 0 as its ID argument and the
                        // condition as extra filter text.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        if (ID_tbl_PA1 > 0)
                        {
                            // In edit mode the form closes with Close_With_Update rather than
                            // Close_Without_Update. A new voucher keeps the form open and simply
                            // returns false.
                            Close_This_Page_Without_Update = "Close_With_Update";
                            Close();
                            return false;
                        }
                        else return false;
                    }
                    // Once profit and loss accounts have been closed for the year, payments are
                    // refused just as for a closed year.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors
                        (
                            "Proc_Asnad",
                            "Call_Sanad_By_Type1",
                            0,
                            Global_ID_tbl_SalMaly,
                            "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                            "frmPardakht"
                        );
                    // This is reached only when no closing document exists, since that case
                    // returned above. The same procedure is asked for Bastan_HesabHaye_Sod_Zyany
                    // documents, and again any row counts.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        if (ID_tbl_PA1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            Close();
                            return false;
                        }
                        else return false;
                    }
                    // true is reached only when every applicable check passed and each credit
                    // question was either not asked or answered No for a payee without the
                    // blocking flag.
                    return true;
                }
            }
            catch (Exception eex45)
            {
                // The exception text is shown as it is. The form keeps whatever earlier steps
                // already changed, such as the zeroed cash amount or the refreshed names in
                // cmbMoein and cmbTaraf_Hesab.
                FarsiMessageBox.MsgBox.ShowMessage(0, eex45.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }
    }
}
