/*
 * Checks every row of the DGHazine grid and returns true only when all of them pass; the first
 * failing row shows a warning and stops the check with false. For a row whose M_Haz_Fact amount is
 * positive, exactly one of the P_User_Haz_Fact and P_Sh_Haz_Fact flags must be set. The Bed
 * account code must then exist in tbl_Sarfasl, and a Bed detail account is looked up in the table
 * named by the row. The Bes side gets the same lookups only when P_Sh_Haz_Fact is set. Found names
 * are written back into the grid cells as the loop goes. The two static helpers shape user text
 * into SQL literals, and the form fields i and dtSearch carry the row index and the latest query
 * result.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Kharid : Form
    {
        /// <summary>
        /// Makes a value usable inside a single-quoted SQL string literal by doubling each
        /// apostrophe. Every caller wraps the result in N'...' itself, so the quotes are not added
        /// here. A null value throws, but callers always pass the result of ToString().Trim(),
        /// which is never null.
        /// </summary>
        private static string SqlText_Hazine(string value)
        {
            // Example: "Ali's" becomes "Ali''s". The database reads that back as the one
            // apostrophe the user typed, so the literal stays closed at the intended place.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a cell value into a bare integer for SQL text that is placed without quotes after
        /// "=". Anything that does not parse as a long is replaced with "0". The lookup then
        /// searches for ID 0 instead of building broken SQL.
        /// </summary>
        private static string SqlNumber_Hazine(string value)
        {
            long number;
            // TryParse with default integer styles accepts surrounding whitespace and a leading
            // sign but no thousands separators. Examples: "42" gives "42", " 7 " gives "7",
            // "1,000" gives "0", and a number beyond the range of long gives "0". Invariant
            // formatting keeps the digits plain ASCII whatever the current culture is.
            return long.TryParse(value, out number) ? number.ToString(CultureInfo.InvariantCulture) : "0";
        }

        /// <summary>
        /// Runs the row checks in grid order and stops at the first failing row, showing one
        /// warning for it. Rows checked before the failure keep any names already written into
        /// their Nam_ cells, and the failing row keeps names written before its failing step.
        /// </summary>
        private bool Check_Validation_Hazine()
        {
            // Every step sits inside this try, so a null cell, an unparsable number or flag, or a
            // failed query all end in the catch below. That path returns false and shows no
            // message.
            try
            {
                // i is a form field, not a local, so after this method returns it holds the index
                // where the loop stopped. Messages show i + 1 so the user sees 1-based row
                // numbers. An empty grid skips the loop and the method returns true.
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // Commas are removed before parsing, so "1,250,000" is read as 1250000. A null
                    // cell throws on ToString and lands in the catch. Only a strictly positive
                    // amount enters the branch that checks accounts.
                    if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Both flag cells null means nothing was chosen, so the row is rejected
                        // with a message. If only one of the two is null, the next check calls
                        // ToString on it; that throws, and the catch returns false without a
                        // message.
                        if (DGHazine["P_User_Haz_Fact", i].Value == null && DGHazine["P_Sh_Haz_Fact", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه ای جهت پرداخت هزینه در ردیف شماره " + (i + 1) + " انتخاب نمایید ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Convert.ToBoolean on a string accepts only "True" or "False" in any
                        // letter case, and any other text throws. Here both flags are false, so no
                        // payer was chosen.
                        if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) == false &&
                            Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه ای جهت پرداخت هزینه در ردیف شماره " + (i + 1) + " انتخاب نمایید ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Both flags set is also rejected. Together with the two checks above, a
                        // positive-amount row continues only when exactly one of P_User_Haz_Fact
                        // and P_Sh_Haz_Fact is true.
                        if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) == true &&
                            Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1) + " انتخاب نمایید ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            return false;
                        }

                        #region بدهکار هزینه

                        // Looks up the Bed account code typed in Cd_Moen_Bed_Haz_Fact. The result
                        // goes into the shared dtSearch field, and the branches below replace it
                        // with later lookups.
                        dtSearch = hazine_Fact_class.select(
                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                    SqlText_Hazine(DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                        // No row in tbl_Sarfasl with that exact code means the code is unknown, so
                        // the row fails. If several rows match, only the first is used below.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                " حساب معین وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Shows the stored name of the account next to the code. The grid is
                        // updated even if a later check fails.
                        DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        // Tafsir_Pazir is read through ToString, so a bit column yields "True" or
                        // "False"; an empty value from DBNull throws and ends in the catch. When
                        // the flag is false, no detail account is required and the Bed detail
                        // cells are not checked at all.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            #region Taffsir

                            // A detail account is needed here, so both the detail code and the
                            // detail name being blank is rejected. Values are trimmed first, so
                            // cells holding only spaces count as blank.
                            if (DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "" &&
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    " حساب تفصیل برای بدهکار هزینه در ردیف " + (i + 1) +
                                    " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // && binds tighter than ||, so this is true when exactly one of code
                            // and name is filled. For example, code "1101" with an empty name
                            // fails here, while both filled passes on to the table lookup.
                            if (DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "" &&
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "" ||
                                DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "" &&
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    " حساب تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                    " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Name_tbl_Hesab_Bed_Haz_Fact names the table the detail account comes
                            // from, and it is compared as exact, case-sensitive text. The
                            // tbl_Sarfasl, tbl_Anbar, tbl_Sandog, tbl_Hesab, tbl_SA and
                            // tbl_Tankhah branches search by the detail code. The tbl_TarafHesab
                            // and tbl_SayerTafsil branches search by the numeric ID cell instead.
                            if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                // Searches tbl_Sarfasl again, this time for the detail code. This
                                // replaces the Bed account result held in dtSearch.
                                dtSearch =
                                    hazine_Fact_class.select(
                                        "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                        SqlText_Hazine(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " حساب تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                        " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Overwrites whatever name the user saw with the name stored for
                                // that code, so the grid shows the database value.
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // Searches tbl_Anbar by its Code_Anbar column. Only Name_Anbar is
                                // selected, because the name is all this check writes back.
                                dtSearch =
                                    hazine_Fact_class.select(
                                        "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                        SqlText_Hazine(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " حساب انبار وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                        " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Shows the name found in tbl_Anbar in the Bed detail name cell.
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                // Searches tbl_Sandog by its own detail-code column, not by its
                                // primary key, so the code the user typed must match that column
                                // exactly after trimming.
                                dtSearch =
                                    hazine_Fact_class.select(
                                        "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                        SqlText_Hazine(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " حساب صندوق وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                        " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Shows the name found in tbl_Sandog in the Bed detail name cell.
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            }
                            else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                // Searches tbl_Hesab by its detail-code column. Number_Hesab is
                                // selected here rather than a name column.
                                dtSearch =
                                    hazine_Fact_class.select(
                                        "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                        SqlText_Hazine(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " حساب بانکی وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                        " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // For this table the "name" cell receives Number_Hesab, so it
                                // holds that column's value rather than a descriptive name.
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_SA")
                            {
                                // Searches tbl_SA by its detail-code column and reads N_Taraf_SA
                                // for display.
                                dtSearch =
                                    hazine_Fact_class.select(
                                        "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                        SqlText_Hazine(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " حساب سرمایه وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                        " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Shows N_Taraf_SA in the Bed detail name cell.
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }
                            else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // tbl_Tankhah holds no display name of its own here, so it is
                                // joined to tbl_TarafHesab through ID_tbl_TarafHesab to take
                                // Name_TarafHesab. The line breaks and spaces inside the SQL text
                                // are only whitespace to the database. A code whose tbl_Tankhah
                                // row has no matching tbl_TarafHesab row returns no rows and fails
                                // like an unknown code.
                                dtSearch =
                                    hazine_Fact_class.select(
                                        "select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                        SqlText_Hazine(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " حساب تنخواه گردان وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                        " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Shows the joined Name_TarafHesab in the Bed detail name cell.
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() ==
                                     "tbl_TarafHesab")
                            {
                                // This branch matches on the ID column, not on the typed code.
                                // SqlNumber_Hazine turns a non-numeric ID cell into 0, so the
                                // query looks for ID 0 instead of failing on bad SQL.
                                dtSearch =
                                    hazine_Fact_class.select(
                                        "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                        SqlNumber_Hazine(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim()));
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " طرفحساب وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                        " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Shows Name_TarafHesab in the Bed detail name cell.
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() ==
                                     "tbl_SayerTafsil")
                            {
                                // Works like the tbl_TarafHesab branch: it searches by the numeric
                                // ID_tbl_Hesab_Bed_Haz_Fact value, with 0 used when that cell is
                                // not an integer.
                                dtSearch =
                                    hazine_Fact_class.select(
                                        "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" +
                                        SqlNumber_Hazine(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim()));
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " سایر تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                        " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Shows Name_SayerTafsil in the Bed detail name cell.
                                DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }
                            else if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    " تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1) +
                                    " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                                return false;
                            }

                            #endregion Taffsir
                        }

                        #endregion بدهکار هزینه

                        #region بستانکار هزینه

                        // The Bes side is checked only when P_Sh_Haz_Fact is true. Because exactly
                        // one flag is true by now, a row paid through P_User_Haz_Fact skips every
                        // Bes check and its Bes cells are left untouched.
                        if (Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                        {
                            // || short-circuits, so long.Parse runs only when a table name is
                            // present. An empty or non-numeric ID cell makes long.Parse throw,
                            // which ends in the catch. An ID of "0" or a negative number fails the
                            // "> 0" test and shows the message.
                            if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString() == "" ||
                                !(long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString()) > 0))
                            {
                                // Builds the three-line message with Environment.NewLine, so each
                                // part shows on its own line in the warning box.
                                var labelText = "جهت ثبت هزینه برای فاکتور" + Environment.NewLine;
                                labelText = labelText + " اگر پرداخت هزینه در ردیف" + (i + 1) + Environment.NewLine;
                                labelText = labelText + " بر عهده شرکت می باشد، بایستی طرف بستانکار هزینه را انتخاب نمایید";
                                FarsiMessageBox.MsgBox.ShowMessage(0, labelText, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Same account lookup as on the Bed side, using Cd_Moen_Bes_Haz_Fact.
                            // It replaces the Bed results still held in dtSearch.
                            dtSearch = hazine_Fact_class.select(
                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                    SqlText_Hazine(DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                            // An unknown Bes account code rejects the row. If several rows match,
                            // only the first one is used below.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    " حساب معین وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                    " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The Bes account name is written back before the detail checks, so it
                            // stays in the grid even if a detail check fails.
                            DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            // The same Tafsir_Pazir rule as on the Bed side applies: when the flag
                            // is false, the Bes detail cells are not checked at all.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                #region Taffsir

                                // Rejects the row when both the Bes detail code and the Bes detail
                                // name are blank after trimming.
                                if (DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "" &&
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                        " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // As on the Bed side, this fails when exactly one of the Bes
                                // detail code and name is filled and the other is blank.
                                if (DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != "" &&
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "" ||
                                    DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "" &&
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                        " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Same table dispatch as on the Bed side, driven by
                                // Name_tbl_Hesab_Bes_Haz_Fact. Each branch reads the Bes detail
                                // code and writes to the Bes detail name cell.
                                if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // Searches tbl_Sarfasl for the Bes detail code, replacing the
                                    // Bes account result held in dtSearch.
                                    dtSearch =
                                        hazine_Fact_class.select(
                                            "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            SqlText_Hazine(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                            " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // Shows the stored tbl_Sarfasl name in the Bes detail name
                                    // cell.
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // Searches tbl_Anbar by Code_Anbar using the Bes detail code.
                                    dtSearch =
                                        hazine_Fact_class.select(
                                            "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                            SqlText_Hazine(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            " حساب انبار وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                            " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // Shows the name found in tbl_Anbar in the Bes detail name
                                    // cell.
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // Searches tbl_Sandog by its detail-code column using the Bes
                                    // detail code.
                                    dtSearch =
                                        hazine_Fact_class.select(
                                            "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                            SqlText_Hazine(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            " حساب صندوق وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                            " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // Shows the name found in tbl_Sandog in the Bes detail name
                                    // cell.
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // Searches tbl_Hesab by its detail-code column using the Bes
                                    // detail code.
                                    dtSearch =
                                        hazine_Fact_class.select(
                                            "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                            SqlText_Hazine(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            " حساب بانکی وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                            " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // As on the Bed side, the Bes detail name cell receives
                                    // Number_Hesab rather than a descriptive name.
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    // Searches tbl_SA by its detail-code column using the Bes
                                    // detail code.
                                    dtSearch =
                                        hazine_Fact_class.select(
                                            "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                            SqlText_Hazine(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            " حساب سرمایه وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                            " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // Shows N_Taraf_SA in the Bes detail name cell.
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (
                                    DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() ==
                                    "tbl_Tankhah")
                                {
                                    // Uses the same join as the Bed side, taking the display name
                                    // from tbl_TarafHesab through ID_tbl_TarafHesab.
                                    dtSearch =
                                        hazine_Fact_class.select(
                                            "select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                            SqlText_Hazine(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            " حساب تنخواه گردان وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                            " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // Shows the joined Name_TarafHesab in the Bes detail name
                                    // cell.
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() ==
                                         "tbl_TarafHesab")
                                {
                                    // Searches by ID_tbl_Hesab_Bes_Haz_Fact. That cell already
                                    // passed long.Parse with a value above 0 earlier in this row,
                                    // so SqlNumber_Hazine returns the same number here.
                                    dtSearch =
                                        hazine_Fact_class.select(
                                            "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                            SqlNumber_Hazine(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim()));
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            " طرفحساب وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                            " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // Shows Name_TarafHesab in the Bes detail name cell.
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value =
                                        dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() ==
                                         "tbl_SayerTafsil")
                                {
                                    // Searches tbl_SayerTafsil by the same positive Bes ID that
                                    // was checked earlier in this row.
                                    dtSearch =
                                        hazine_Fact_class.select(
                                            "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" +
                                            SqlNumber_Hazine(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim()));
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            " سایر تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                            " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    // Shows Name_SayerTafsil in the Bes detail name cell.
                                    DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value =
                                        dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        " تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1) +
                                        " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    return false;
                                }

                                #endregion Taffsir
                            }
                        }

                        #endregion بستانکار هزینه
                    }
                    else
                    {
                        // The amount is parsed again, with commas removed as before. A parse
                        // failure here also ends in the catch.
                        if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                        {
                            // A row with a zero or negative amount must have both flags unchecked;
                            // either flag set rejects it. A null flag cell throws on ToString and
                            // ends in the catch without a message.
                            if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) ||
                                Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1) + " انتخاب نمایید ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }

                    // This runs for every row after the branch above. For a zero or negative
                    // amount it rejects the row when both flags are set, using the same message as
                    // the check for both flags set.
                    if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) &&
                            Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1) + " انتخاب نمایید ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Reached only when every row passed. The grid's Nam_ cells now hold the names
                // read from the database for each row that went through the lookups.
                return true;
            }
            catch (Exception)
            {
                // The exception is dropped and no message is shown, so the caller sees the same
                // false as for a failing row that did show a warning.
                return false;
            }
        }
    }
}
