/*
 * Validates every row of the DGHazine grid in order and stops at the first row that breaks a rule.
 * Each row is checked in this order: its amount and payment flags, then its revenue ledger (Moen)
 * account and detail (Tafsl) account, then, for P_Sh rows with a cost amount, its cost (Bahaye)
 * accounts and counterparty. Account codes are looked up through hazine_class.select, using
 * queries built by two helpers: Sql_Matn for quoted text codes and Sql_Adad for numeric IDs. Each
 * successful lookup writes the stored name back into the grid's name cell, so validating also
 * refreshes what the grid shows. A failed rule shows a right-aligned warning and returns false.
 * Any exception is caught and reported by its message, which also returns false.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmEzafat_Forosh : Form
    {
        /// <summary>
        /// Turns any cell value into text that can sit inside a single-quoted SQL literal. The
        /// value's ToString is trimmed and every single quote is doubled, so " ab'c " becomes ab''c
        /// and the callers' N'...' literal stays closed at its own final quote. A null value throws
        /// on ToString; in Check_Hesab_Hazaine that exception lands in its catch block and the
        /// method returns false.
        /// </summary>
        string Sql_Matn(object value)
        {
            return value.ToString().Trim().Replace("'", "''");
        }

        /// <summary>
        /// Turns a cell value into digits for an unquoted SQL number by parsing it as a long and
        /// printing it back. Text that is not a whole number, such as 12.5 or abc, throws
        /// FormatException, and a value outside the long range throws OverflowException. Every call
        /// shown sits inside Check_Hesab_Hazaine's try block, so either exception becomes a warning
        /// and a false result.
        /// </summary>
        string Sql_Adad(object value)
        {
            // The round trip drops surrounding spaces, leading zeros and a plus sign, so " +007 "
            // reaches the query as 7.
            return long.Parse(value.ToString().Trim()).ToString();
        }

        /// <summary>
        /// Returns true only if every grid row passes; an empty grid passes at once. The first
        /// failing check shows a warning and returns false without looking at later rows; most of
        /// these messages give the 1-based row number. Within a row each check may assume the
        /// earlier ones passed. For example, the detail-account lookups rely on the ledger lookup
        /// having already read Tafsir_Pazir.
        /// </summary>
        bool Check_Hesab_Hazaine()
        {
            // Parsing, ToString on a null cell and the database queries can all throw anywhere in
            // the loop. The catch below turns such failures into a message and a false result
            // instead of letting them escape to the caller.
            try
            {
                // Each pass handles one grid row. Messages add one to the index, so the first row
                // is reported as 1.
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // Amounts may carry thousands separators, so commas are stripped before
                    // parsing: 1,250,000 is read as 1250000. An empty amount cell fails
                    // double.Parse and ends in the catch block. A row whose amount is zero or
                    // negative must have neither payment flag set. If both flags are clear, that
                    // row passes with no account checks, because all later checks sit in the
                    // positive-amount branch.
                    if (double.Parse(DGHazine["Mbg_DarAmad", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // Flags are read through their text, so a cell must hold True or False
                        // (any letter case). Any other text makes Convert.ToBoolean throw
                        // FormatException, which goes to the catch block.
                        if (Convert.ToBoolean(DGHazine["P_User", i].Value.ToString()) || Convert.ToBoolean(DGHazine["P_Sh", i].Value.ToString()))
                        {
                            // The row number in the message is the loop index plus one.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Everything below applies only to rows with a positive amount. The amount is
                    // parsed again here, with the same comma stripping.
                    if (double.Parse(DGHazine["Mbg_DarAmad", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Both flag cells holding no value at all counts as no payment choice for
                        // this row.
                        if (DGHazine["P_User", i].Value == null && DGHazine["P_Sh", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه ای جهت پرداخت در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Once the cells hold values, exactly one of P_User and P_Sh must be true.
                        // This check rejects both false, and the next one rejects both true.
                        if (!Convert.ToBoolean(DGHazine["P_User", i].Value.ToString()) && !Convert.ToBoolean(DGHazine["P_Sh", i].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه ای جهت پرداخت در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Both flags set gets the same wording as a non-positive amount with a
                        // flag set.
                        if (Convert.ToBoolean(DGHazine["P_User", i].Value.ToString()) && Convert.ToBoolean(DGHazine["P_Sh", i].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The revenue ledger account needs both its code and its name filled in.
                        // The name only has to be non-empty here, because it is replaced by the
                        // stored name after the lookup.
                        if (DGHazine["Cd_Moen_DarAmad", i].Value.ToString().Trim() == "" ||
                            DGHazine["Nam_Moen_DarAmad", i].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای اضافات و درآمد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false;
                        }
                        // The code is matched exactly against Code_Hesab_Sarfasl inside an N'...'
                        // Unicode literal, with any quote doubled by Sql_Matn. The same query
                        // returns Tafsir_Pazir, which decides below whether this row needs a
                        // detail account.
                        dtSearch = hazine_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Matn(DGHazine["Cd_Moen_DarAmad", i].Value) + "'");
                        // No matching row means the typed code is not recorded, and the row fails
                        // here.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Only the first matching row is used. Its stored name overwrites whatever
                        // the user typed, so the grid shows the name as recorded even if the row
                        // later fails another check.
                        DGHazine["Nam_Moen_DarAmad", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        // Tafsir_Pazir is converted from its text, so it must render as True or
                        // False. When it is false, the revenue detail cells are neither checked
                        // nor refreshed, and the row goes straight on to the cost checks.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            // Both detail cells empty means the detail account is missing, and the
                            // message gives the row number.
                            if (DGHazine["Cd_Tafsl_DarAmad", i].Value.ToString().Trim() == "" &&
                                DGHazine["Nam_Tafsl_DarAmad", i].Value.ToString().Trim() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل در ردیف شماره " + (i + 1).ToString() + " برای اضافات و درآمد ارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false;
                            }
                            // A code without a name, or a name without a code, is reported as an
                            // invalid detail rather than a missing one. After this check and the
                            // previous one, both cells are filled.
                            if ((DGHazine["Cd_Tafsl_DarAmad", i].Value.ToString().Trim() != "" && DGHazine["Nam_Tafsl_DarAmad", i].Value.ToString().Trim() == "") ||
                                (DGHazine["Cd_Tafsl_DarAmad", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_DarAmad", i].Value.ToString().Trim() != ""))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای اضافات و درآمد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false;
                            }
                            // Name_tbl_Hesab_DarAmad names the table the detail account comes from
                            // and picks which lookup runs. The comparison is exact and
                            // case-sensitive after trimming. The branches form one else-if chain,
                            // so a value matching none of them falls to the final else and is
                            // rejected.
                            if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                // A tbl_Sarfasl detail is looked up by code in the same table and
                                // column as the ledger account above. Only its name is kept.
                                dtSearch = hazine_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Matn(DGHazine["Cd_Tafsl_DarAmad", i].Value) + "'");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // dtSearch is shared by every lookup and now holds this detail's
                                // rows. Replacing the ledger row is harmless only because
                                // Tafsir_Pazir was already read from it.
                                DGHazine["Nam_Tafsl_DarAmad", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else
                                if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // An tbl_Anbar detail code is matched against Code_Anbar, and
                                    // the stored Name_Anbar becomes the shown name.
                                    dtSearch = hazine_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Sql_Matn(DGHazine["Cd_Tafsl_DarAmad", i].Value) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    DGHazine["Nam_Tafsl_DarAmad", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else
                                    if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() == "tbl_Sandog")
                                    {
                                        // For tbl_Sandog the code is matched against
                                        // Code_Hesab_Sarfasl_Tafsil_Sandog, and Name_Sandog is
                                        // written back.
                                        dtSearch = hazine_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Sql_Matn(DGHazine["Cd_Tafsl_DarAmad", i].Value) + "'");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        DGHazine["Nam_Tafsl_DarAmad", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                    }
                                    else
                                        if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() == "tbl_Hesab")
                                        {
                                            // For tbl_Hesab the value written into the name cell
                                            // is Number_Hesab, so this kind of detail shows a
                                            // number in the name column.
                                            dtSearch = hazine_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Sql_Matn(DGHazine["Cd_Tafsl_DarAmad", i].Value) + "'");
                                            if (!(dtSearch.Rows.Count > 0))
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            DGHazine["Nam_Tafsl_DarAmad", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                        }
                                        else
                                            if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() == "tbl_SA")
                                            {
                                                // For tbl_SA the code is matched against
                                                // Code_Hesab_Sarfasl_Tafsil_SA, and the shown name
                                                // comes from N_Taraf_SA.
                                                dtSearch = hazine_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Sql_Matn(DGHazine["Cd_Tafsl_DarAmad", i].Value) + "'");
                                                if (!(dtSearch.Rows.Count > 0))
                                                {
                                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                    return false;
                                                }
                                                DGHazine["Nam_Tafsl_DarAmad", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                            }
                                            else
                                                if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() == "tbl_Tankhah")
                                                {
                                                    // This query takes the name from tbl_TarafHesab
                                                    // through the inner join, not from tbl_Tankhah. A
                                                    // code whose linked tbl_TarafHesab row is absent
                                                    // therefore returns no rows and is reported as not
                                                    // found, the same as an unknown code.
                                                    dtSearch = hazine_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Sql_Matn(DGHazine["Cd_Tafsl_DarAmad", i].Value) + "'");
                                                    if (!(dtSearch.Rows.Count > 0))
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    DGHazine["Nam_Tafsl_DarAmad", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                }
                                                else
                                                    if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                                    {
                                                        // tbl_TarafHesab is matched by numeric ID taken from
                                                        // ID_tbl_Hesab_DarAmad, not by the code cell,
                                                        // although the code cell still had to be non-empty
                                                        // above. Sql_Adad turns " 17 " into 17, and a
                                                        // non-numeric ID throws and ends in the catch block.
                                                        dtSearch = hazine_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Sql_Adad(DGHazine["ID_tbl_Hesab_DarAmad", i].Value));
                                                        if (!(dtSearch.Rows.Count > 0))
                                                        {
                                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                            return false;
                                                        }
                                                        DGHazine["Nam_Tafsl_DarAmad", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                    }
                                                    else
                                                        if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                                        {
                                                            // tbl_SayerTafsil is likewise matched by the ID in
                                                            // ID_tbl_Hesab_DarAmad, passed through Sql_Adad with
                                                            // the same parsing rules.
                                                            dtSearch = hazine_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Sql_Adad(DGHazine["ID_tbl_Hesab_DarAmad", i].Value));
                                                            if (!(dtSearch.Rows.Count > 0))
                                                            {
                                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                return false;
                                                            }
                                                            DGHazine["Nam_Tafsl_DarAmad", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                                        }
                                                        else
                                                        {
                                                            // Reached when Name_tbl_Hesab_DarAmad names none of
                                                            // the eight tables above, including when it is
                                                            // empty.
                                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای اضافات و درآمد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                            return false;
                                                        }
                        }
                        // The cost accounts are checked only for P_Sh rows whose comma-stripped
                        // Mbg_Bahaye_DarAmad is above zero. Because && short-circuits, the cost
                        // amount is parsed only when P_Sh is true, so an empty cost cell on a
                        // P_User row does not throw here. A P_Sh row with a cost of 0 skips this
                        // whole block.
                        if (Convert.ToBoolean(DGHazine["P_Sh", i].Value.ToString()) &&
                            double.Parse(DGHazine["Mbg_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // From here the checks mirror the revenue ones step by step, reading
                            // the Bahaye columns and using their own messages.
                            if (DGHazine["Cd_Moen_Bahaye_DarAmad", i].Value.ToString().Trim() == "" ||
                            DGHazine["Nam_Moen_Bahaye_DarAmad", i].Value.ToString().Trim() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بهای تمام شده اضافات و درآمد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false;
                            }
                            // Same ledger lookup as for revenue. This row's Tafsir_Pazir decides
                            // whether a cost detail account is required, independently of the
                            // revenue ledger's flag.
                            dtSearch = hazine_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Matn(DGHazine["Cd_Moen_Bahaye_DarAmad", i].Value) + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The stored cost ledger name replaces the typed one, as on the
                            // revenue side.
                            DGHazine["Nam_Moen_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            // When the cost ledger does not require a detail account, the Bahaye
                            // detail cells are left unchecked and unchanged.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                // As on the revenue side, a missing detail (both cells empty) and
                                // a half-filled detail (one cell empty) get different messages.
                                if (DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value.ToString().Trim() == "" &&
                                DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value.ToString().Trim() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل در ردیف شماره " + (i + 1).ToString() + " برای بهای تمام شده اضافات و درآمد ارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false;
                                }
                                if ((DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value.ToString().Trim() != "" && DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value.ToString().Trim() == "") ||
                                    (DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value.ToString().Trim() != ""))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بهای تمام شده اضافات و درآمد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Name_tbl_Hesab_Bahaye_DarAmad chooses among the same eight
                                // tables, with the same key and name columns as the revenue chain.
                                // Anything else is rejected by the final else.
                                if (DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // A tbl_Sarfasl cost detail is looked up by its code, and only
                                    // its name is written back.
                                    dtSearch = hazine_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Matn(DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else
                                    if (DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString().Trim() == "tbl_Anbar")
                                    {
                                        // Match on Code_Anbar; the stored Name_Anbar becomes the
                                        // shown name.
                                        dtSearch = hazine_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Sql_Matn(DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value) + "'");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                    }
                                    else
                                        if (DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString().Trim() == "tbl_Sandog")
                                        {
                                            // Match on Code_Hesab_Sarfasl_Tafsil_Sandog;
                                            // Name_Sandog is written back.
                                            dtSearch = hazine_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Sql_Matn(DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value) + "'");
                                            if (!(dtSearch.Rows.Count > 0))
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                        }
                                        else
                                            if (DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString().Trim() == "tbl_Hesab")
                                            {
                                                // The written-back value is Number_Hesab, as on the
                                                // revenue side.
                                                dtSearch = hazine_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Sql_Matn(DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value) + "'");
                                                if (!(dtSearch.Rows.Count > 0))
                                                {
                                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                    return false;
                                                }
                                                DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                            }
                                            else
                                                if (DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString().Trim() == "tbl_SA")
                                                {
                                                    // Match on Code_Hesab_Sarfasl_Tafsil_SA; N_Taraf_SA
                                                    // is written back.
                                                    dtSearch = hazine_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Sql_Matn(DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value) + "'");
                                                    if (!(dtSearch.Rows.Count > 0))
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                                }
                                                else
                                                    if (DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString().Trim() == "tbl_Tankhah")
                                                    {
                                                        // The join again supplies the name and drops codes
                                                        // whose linked tbl_TarafHesab row is missing.
                                                        dtSearch = hazine_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Sql_Matn(DGHazine["Cd_Tafsl_Bahaye_DarAmad", i].Value) + "'");
                                                        if (!(dtSearch.Rows.Count > 0))
                                                        {
                                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                            return false;
                                                        }
                                                        DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                    }
                                                    else
                                                        if (DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                                        {
                                                            // Matched by numeric ID, this time from
                                                            // ID_tbl_Hesab_Bahaye_DarAmad; non-numeric text
                                                            // throws into the catch block.
                                                            dtSearch = hazine_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Sql_Adad(DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", i].Value));
                                                            if (!(dtSearch.Rows.Count > 0))
                                                            {
                                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                return false;
                                                            }
                                                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                        }
                                                        else
                                                            if (DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                                            {
                                                                // Matched by the ID in ID_tbl_Hesab_Bahaye_DarAmad,
                                                                // with the same Sql_Adad rules.
                                                                dtSearch = hazine_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Sql_Adad(DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", i].Value));
                                                                if (!(dtSearch.Rows.Count > 0))
                                                                {
                                                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای بهای تمام شده اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                    return false;
                                                                }
                                                                DGHazine["Nam_Tafsl_Bahaye_DarAmad", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                                            }
                                                            else
                                                            {
                                                                // Reached for an unknown or empty table name on the
                                                                // cost detail.
                                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای بهای تمام شده اضافات و درآمد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                return false;
                                                            }
                            }
                        }
                        // A cost-side counterparty must exist when P_User is false, P_Sh is true
                        // and both the revenue and cost amounts are above zero. This does not
                        // depend on whether the cost ledger needed a detail account. Inside this
                        // branch the revenue amount is already positive and exactly one flag is
                        // true, so the condition holds exactly when the cost block above ran.
                        if (!Convert.ToBoolean(DGHazine["P_User", i].Value.ToString()) &&
                            Convert.ToBoolean(DGHazine["P_Sh", i].Value.ToString()) &&
                            double.Parse(DGHazine["Mbg_DarAmad", i].Value.ToString().Trim().Replace(",", "")) > 0 &&
                            double.Parse(DGHazine["Mbg_Bahaye_DarAmad", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // The counterparty ID is compared as raw text: a literal 0 or an empty
                            // cell counts as not chosen, and the message gives the row number.
                            if (DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", i].Value.ToString() == "0" ||
                                DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", i].Value.ToString() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای بهای تمام شده اضافات و درآمد در ردیف " + (i + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Only existence by ID is checked here. Nothing from this lookup is
                            // written back to the grid.
                            dtSearch = hazine_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Sql_Adad(DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", i].Value));
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای بهای تمام شده اضافات و درآمد در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // Reached only after every row has passed, including when the grid has no rows.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception shows its own message in the same warning box instead of a
                // row-specific one. This covers unparsable amounts or IDs, flag text other than
                // True or False, and anything hazine_class.select throws.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Name cells already rewritten by earlier lookups stay changed, even though the
                // result is false.
                return false;
            }
        }
    }
}
