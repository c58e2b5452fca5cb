/*
 * Validates the account codes entered in six grids of the form, looks each one up in the database
 * and writes the stored names back into the grid cells. Check_Hesabs works through dg1, dg6, dg2,
 * dg3, dg4 and dg5 in that order, and each section takes the same path. It reads row 0 and skips
 * it if the main code or name is blank, then confirms the code in tbl_Sarfasl. When that row's
 * Tafsir_Pazir flag is true, it resolves the detail account against the table named in the row's
 * Name_tbl_Hesab cell. Every query reuses the dtSearch field and passes cell text through
 * EscapeSql. The first failure shows a warning and returns false; true comes back only after all
 * six sections pass.
 */
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// فرم وام بیمه و حکم کارگزینی
    /// </summary>
    public partial class frmVam_Bime_Hokm : Form
    {
        #region Methods - Validation Functions

        /// <summary>
        /// آماده سازی مقدار متنی برای قرار گرفتن در دستور SQL
        /// </summary>
        private static string EscapeSql(string value)
        {
            // A null value becomes an empty string. Otherwise each single quote is doubled so the
            // value stays inside the N'...' literal the callers wrap around it: for example, a
            // code typed as 12'3 is spliced into the query as N'12''3'. No other character is
            // altered, and the callers trim the cell text before passing it in.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// بررسی اعتبار حساب‌های بیمه (بیمه کارفرما و سهم کارکنان)
        /// این متد بررسی می‌کند که آیا حساب‌های ثبت شده برای بیمه در سیستم موجود هستند
        /// </summary>
        private bool Check_Hesabs()
        {
            // Every cell is read with .Value.ToString(), so a cell whose Value is null throws
            // NullReferenceException. Convert.ToBoolean throws FormatException when the flag text
            // is neither True nor False, including the empty text that a database null gives. Both
            // exceptions end in the catch below, which shows the exception message and returns
            // false.
            try
            {
                // One counter serves all six loops, and each for statement resets it to 0. With a
                // bound of 1, every loop looks only at row 0 of its grid, so any further rows are
                // never examined by this method.
                int i = 0;

                #region بررسی حساب‌های سازمان بیمه (سهم کارفرما)
                // این بخش حساب‌های بیمه سهم کارفرما را بررسی می‌کند
                for (i = 0; i < (1); i++)
                {
                    // اگر کد یا نام حساب معین خالی باشد، این مرحله را نادیده بگیر
                    if (this.dg1["Cd_Moen_Saz_Bime", i].Value.ToString().Trim() == "" || this.dg1["Nam_Moen_Saz_Bime", i].Value.ToString().Trim() == "")
                    {
                        // The loop runs a single time, so continue ends the dg1 section and
                        // control moves on to the dg6 check. A row with only one of the main code
                        // and name filled in is skipped without any warning; it is not rejected.
                        continue;
                    }

                    // بررسی وجود حساب معین در سیستم
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg1["Cd_Moen_Saz_Bime", i].Value.ToString().Trim()) + "'");

                    // dtSearch now holds the result of the lookup by trimmed code. For example, a
                    // cell holding ' 1101 ' is queried as N'1101'. An empty result means the main
                    // account code is unknown, and the method stops here without checking any
                    // later grid.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // Every warning in this method passes the same first argument, caption,
                        // button captions, OK button, icon, default button and right alignment.
                        // Only the message text changes from section to section and from one kind
                        // of failure to another.
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // False is the only result the caller receives. At this point the dg1 name
                        // cell has not yet been overwritten, so the row still shows what the user
                        // typed.
                        return false;
                    }

                    // The name cell is replaced only after the code is proven to exist, so
                    // whatever the user typed as the name gives way to the stored
                    // Name_Hesab_Sarfasl text. If several rows share the code, the first returned
                    // row is the one used.
                    this.dg1["Nam_Moen_Saz_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // بررسی وجود حساب تفصیل در صورت نیاز
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Reached only when the main account's Tafsir_Pazir text converts to true.
                        // When it is false, the detail cells, Name_tbl_Hesab_Saz_Bime and
                        // ID_tbl_Hesab_Saz_Bime are neither checked nor changed. Both detail cells
                        // empty is the accepted default and is handled here.
                        if (this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim() == "" && this.dg1["Nam_Tafsl_Saz_Bime", i].Value.ToString().Trim() == "")
                        {
                            // With no detail account entered, the row falls back to the main
                            // account itself. The table name cell becomes tbl_Sarfasl, and the id
                            // cell receives the ID_tbl_Sarfasl of the row just found: a found id
                            // of 42 is stored as the text "42". This reads dtSearch before any
                            // detail query replaces it.
                            this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value = "tbl_Sarfasl";
                            this.dg1["ID_tbl_Hesab_Saz_Bime", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // Exactly one of the two detail cells filled in is rejected. Code
                            // '205' with an empty name fails, and an empty code with a typed name
                            // fails the same way. Past this check, both detail cells are known to
                            // be non-empty.
                            if ((this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim() != "" && this.dg1["Nam_Tafsl_Saz_Bime", i].Value.ToString().Trim() == "") || (this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim() == "" && this.dg1["Nam_Tafsl_Saz_Bime", i].Value.ToString().Trim() != ""))
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای حساب سازمان بیمه(سهم کارفرما) نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            // The detail code is resolved against whichever table name is already
                            // stored in Name_tbl_Hesab_Saz_Bime; this method never sets that cell
                            // on this path. Each branch below queries a different table and copies
                            // a different column into the name cell.
                            if (this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                // For tbl_Sarfasl the detail code is looked up in the same table
                                // as the main account, matched on Code_Hesab_Sarfasl. This
                                // replaces dtSearch, so the main account's row is no longer
                                // available after this query.
                                dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Only the name cell is refreshed. ID_tbl_Hesab_Saz_Bime keeps its
                                // earlier value even though the query also returned
                                // ID_tbl_Sarfasl.
                                this.dg1["Nam_Tafsl_Saz_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else if (this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // This query selects only Name_Anbar and matches on Code_Anbar.
                                // The tbl_Anbar branch therefore checks that the code exists and
                                // updates the displayed name, but has no id it could write.
                                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + EscapeSql(this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg1["Nam_Tafsl_Saz_Bime", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                // tbl_Sandog rows are matched on Code_Hesab_Sarfasl_Tafsil_Sandog.
                                // ID_tbl_Sandog is fetched but never written to the grid; only
                                // Name_Sandog reaches the name cell.
                                dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + EscapeSql(this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg1["Nam_Tafsl_Saz_Bime", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            }
                            else if (this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                // For tbl_Hesab the text placed in the name cell is Number_Hesab,
                                // not a name column. After this step the name cell therefore holds
                                // that number as text.
                                dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + EscapeSql(this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg1["Nam_Tafsl_Saz_Bime", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim() == "tbl_SA")
                            {
                                // tbl_SA rows are matched on Code_Hesab_Sarfasl_Tafsil_SA, and
                                // N_Taraf_SA supplies the displayed text. ID_tbl_SA is returned
                                // but not used.
                                dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + EscapeSql(this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg1["Nam_Tafsl_Saz_Bime", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }
                            else if (this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // tbl_Tankhah gives no name column here, so the inner join through
                                // ID_tbl_TarafHesab supplies Name_TarafHesab. A tbl_Tankhah row
                                // whose ID_tbl_TarafHesab has no match in tbl_TarafHesab produces
                                // no result row. It is then reported as missing even when its code
                                // exists.
                                dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + EscapeSql(this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg1["Nam_Tafsl_Saz_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim() == "tbl_TarafHesab")
                            {
                                // Unlike the branches above, this one matches on ID_tbl_TarafHesab
                                // using the id cell ID_tbl_Hesab_Saz_Bime, not the typed detail
                                // code. The detail code only has to be non-empty to get past the
                                // earlier pairing check, and the id is quoted as an N'...' literal
                                // just as the codes are.
                                dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=N'" + EscapeSql(this.dg1["ID_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg1["Nam_Tafsl_Saz_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg1["Name_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                            {
                                // tbl_SayerTafsil is also matched on its id column, using the
                                // value already in ID_tbl_Hesab_Saz_Bime. That cell must hold an
                                // existing id when this runs, whatever the detail code cell says.
                                dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=N'" + EscapeSql(this.dg1["ID_tbl_Hesab_Saz_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای حساب سازمان بیمه(سهم کارفرما) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg1["Nam_Tafsl_Saz_Bime", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }
                            else
                            {
                                // When this else is reached, both detail cells are non-empty, so
                                // this condition is true. Any table name outside the eight handled
                                // above, including an empty one, therefore ends with the
                                // invalid-detail warning.
                                if (this.dg1["Cd_Tafsl_Saz_Bime", i].Value.ToString().Trim() != "")
                                {
                                    MsgBox.ShowMessage(0, ".تفصیل وارد شده برای حساب سازمان بیمه(سهم کارفرما) نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region بررسی حساب‌های سازمان بیمه (سهم کارکنان)
                // این بخش حساب‌های بیمه سهم کارکنان را بررسی می‌کند
                for (i = 0; i < (1); i++)
                {
                    // اگر کد یا نام حساب معین خالی باشد، این مرحله را نادیده بگیر
                    if (this.dg6["Cd_Moen_Saz_Bime_Karkon", i].Value.ToString().Trim() == "" || this.dg6["Nam_Moen_Saz_Bime_Karkon", i].Value.ToString().Trim() == "")
                    {
                        // A blank code or name in row 0 of dg6 ends this section, and control
                        // passes to the dg2 check. The section uses the same column names as the
                        // first one, with the _Karkon suffix.
                        continue;
                    }

                    // بررسی وجود حساب معین در سیستم
                    dtSearch = Bime_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg6["Cd_Moen_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                    // This section sends every query through Bime_Class.select, while every other
                    // section uses s1_class.select. The tables, columns, branch order and failure
                    // rules are otherwise the same as in the dg1 section.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Returning here leaves any dg1 name or id cells already rewritten by the
                        // first section; nothing done earlier in this call is undone.
                        return false;
                    }
                    // Nam_Moen_Saz_Bime_Karkon now shows the stored name for the confirmed code.
                    // This write happens before the Tafsir_Pazir branch, so the name is refreshed
                    // even when the detail checks later fail.
                    this.dg6["Nam_Moen_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // بررسی وجود حساب تفصیل در صورت نیاز
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Tafsir_Pazir is read from the main account row before dtSearch is
                        // replaced. Empty detail code and name together is the default case for
                        // dg6 as well.
                        if (this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim() == "" && this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim() == "")
                        {
                            // The fallback again points the row at tbl_Sarfasl, copying the main
                            // account's ID_tbl_Sarfasl into ID_tbl_Hesab_Saz_Bime_Karkon as text.
                            this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value = "tbl_Sarfasl";
                            this.dg6["ID_tbl_Hesab_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // Code present with an empty name, or the reverse, is rejected for
                            // dg6. For example, code '310' with no name ends the whole method with
                            // false.
                            if ((this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim() != "" && this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim() == "") || (this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim() == "" && this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim() != ""))
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای حساب سازمان بیمه(سهم کارکنان) نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The dispatch reads Name_tbl_Hesab_Saz_Bime_Karkon as it already
                            // stands. A value with surrounding spaces still matches, because the
                            // cell text is trimmed before the comparison.
                            if (this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                // The lookup runs through Bime_Class against tbl_Sarfasl on the
                                // trimmed detail code, and only the name cell is updated
                                // afterwards.
                                dtSearch = Bime_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }

                                // Only the detail name is replaced. The id cell of dg6 keeps
                                // whatever it held before this call.
                                this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else if (this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // As in the first section, the tbl_Anbar branch fetches Name_Anbar
                                // alone, matched on Code_Anbar.
                                dtSearch = Bime_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + EscapeSql(this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                // The code is matched against Code_Hesab_Sarfasl_Tafsil_Sandog,
                                // and Name_Sandog becomes the displayed detail name.
                                dtSearch = Bime_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + EscapeSql(this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            }
                            else if (this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                // The tbl_Hesab branch writes Number_Hesab into
                                // Nam_Tafsl_Saz_Bime_Karkon.
                                dtSearch = Bime_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + EscapeSql(this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim() == "tbl_SA")
                            {
                                // For tbl_SA, N_Taraf_SA becomes the displayed detail text for
                                // dg6.
                                dtSearch = Bime_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + EscapeSql(this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }
                            else if (this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // The join to tbl_TarafHesab is needed to get a display name.
                                // Codes whose tbl_Tankhah row has no joined row count as not
                                // found.
                                dtSearch = Bime_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + EscapeSql(this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim() == "tbl_TarafHesab")
                            {
                                // Matching uses ID_tbl_Hesab_Saz_Bime_Karkon, not the typed code.
                                // An id that has since been removed from tbl_TarafHesab fails here
                                // even when the typed code looks correct.
                                dtSearch = Bime_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=N'" + EscapeSql(this.dg6["ID_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg6["Name_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                            {
                                // tbl_SayerTafsil is matched by the id cell of dg6, the same way
                                // as the tbl_TarafHesab branch.
                                dtSearch = Bime_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=N'" + EscapeSql(this.dg6["ID_tbl_Hesab_Saz_Bime_Karkon", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای حساب سازمان بیمه(سهم کارکنان) در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg6["Nam_Tafsl_Saz_Bime_Karkon", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }
                            else
                            {
                                // Both detail cells are non-empty here, so an unrecognised table
                                // name in dg6 always produces the invalid-detail warning.
                                if (this.dg6["Cd_Tafsl_Saz_Bime_Karkon", i].Value.ToString().Trim() != "")
                                {
                                    MsgBox.ShowMessage(0, ".تفصیل وارد شده برای حساب سازمان بیمه(سهم کارکنان) نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region بررسی حساب‌های بیمه
                // این بخش حساب‌های بیمه را بررسی می‌کند
                for (i = 0; i < (1); i++)
                {
                    // اگر کد یا نام حساب معین خالی باشد، این مرحله را نادیده بگیر
                    if (this.dg2["Cd_Moen_Bim_Bime", i].Value.ToString().Trim() == "" || this.dg2["Nam_Moen_Bim_Bime", i].Value.ToString().Trim() == "")
                    {
                        // The dg2 section begins only after both earlier sections have passed or
                        // been skipped. A blank code or name in its row 0 moves control on to dg3.
                        continue;
                    }

                    // بررسی وجود حساب معین در سیستم
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg2["Cd_Moen_Bim_Bime", i].Value.ToString().Trim()) + "'");
                    // From here on, queries go back through s1_class.select. A code that is not
                    // found in tbl_Sarfasl stops the method before dg3, dg4 and dg5 are examined.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Nam_Moen_Bim_Bime is replaced with the stored account name for the typed
                    // code.
                    this.dg2["Nam_Moen_Bim_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // بررسی وجود حساب تفصیل در صورت نیاز
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Detail validation for dg2 applies only when the main account's flag text
                        // converts to true. Both detail cells empty triggers the tbl_Sarfasl
                        // fallback.
                        if (this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim() == "" && this.dg2["Nam_Tafsl_Bim_Bime", i].Value.ToString().Trim() == "")
                        {
                            // The fallback writes the table name and the main account's id, so
                            // later code reading Name_tbl_Hesab_Bim_Bime and ID_tbl_Hesab_Bim_Bime
                            // finds the main account itself.
                            this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value = "tbl_Sarfasl";
                            this.dg2["ID_tbl_Hesab_Bim_Bime", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // Half-filled detail input is rejected: for example, an empty code
                            // with a typed name fails here.
                            if ((this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim() != "" && this.dg2["Nam_Tafsl_Bim_Bime", i].Value.ToString().Trim() == "") || (this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim() == "" && this.dg2["Nam_Tafsl_Bim_Bime", i].Value.ToString().Trim() != ""))
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بیمه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            // Dispatch is on the trimmed Name_tbl_Hesab_Bim_Bime text, compared
                            // exactly and case-sensitively against each table name.
                            if (this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                // tbl_Sarfasl is matched on Code_Hesab_Sarfasl using the detail
                                // code, not the main code.
                                dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بیمه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg2["Nam_Tafsl_Bim_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else if (this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // The warehouse lookup returns only Name_Anbar, and the dg2 id
                                // cell is left untouched.
                                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + EscapeSql(this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg2["Nam_Tafsl_Bim_Bime", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                // tbl_Sandog is matched on its Code_Hesab_Sarfasl_Tafsil_Sandog
                                // column.
                                dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + EscapeSql(this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg2["Nam_Tafsl_Bim_Bime", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            }
                            else if (this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                // After this branch, the name cell in dg2 holds Number_Hesab text.
                                dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + EscapeSql(this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg2["Nam_Tafsl_Bim_Bime", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim() == "tbl_SA")
                            {
                                // tbl_SA is matched on Code_Hesab_Sarfasl_Tafsil_SA, and
                                // N_Taraf_SA is displayed.
                                dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + EscapeSql(this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg2["Nam_Tafsl_Bim_Bime", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }
                            else if (this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // The name comes from tbl_TarafHesab through the inner join on
                                // ID_tbl_TarafHesab.
                                dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + EscapeSql(this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg2["Nam_Tafsl_Bim_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim() == "tbl_TarafHesab")
                            {
                                // The lookup key is ID_tbl_Hesab_Bim_Bime; the typed detail code
                                // plays no part in this query.
                                dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=N'" + EscapeSql(this.dg2["ID_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg2["Nam_Tafsl_Bim_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg2["Name_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                            {
                                // The lookup key is again ID_tbl_Hesab_Bim_Bime, this time matched
                                // against ID_tbl_SayerTafsil.
                                dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=N'" + EscapeSql(this.dg2["ID_tbl_Hesab_Bim_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg2["Nam_Tafsl_Bim_Bime", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }
                            else
                            {
                                // Any table name other than the eight handled ones fails here,
                                // because the detail code is known to be non-empty.
                                if (this.dg2["Cd_Tafsl_Bim_Bime", i].Value.ToString().Trim() != "")
                                {
                                    MsgBox.ShowMessage(0, ".تفصیل وارد شده برای بیمه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region بررسی حساب‌های مالیات
                // این بخش حساب‌های مالیات را بررسی می‌کند
                for (i = 0; i < (1); i++)
                {
                    // اگر کد یا نام حساب معین خالی باشد، این مرحله را نادیده بگیر
                    if (this.dg3["Cd_Moen_Mal_Bime", i].Value.ToString().Trim() == "" || this.dg3["Nam_Moen_Mal_Bime", i].Value.ToString().Trim() == "")
                    {
                        // The dg3 section uses the _Mal_Bime columns. A blank code or name in row
                        // 0 skips straight to dg4.
                        continue;
                    }

                    // بررسی وجود حساب معین در سیستم
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg3["Cd_Moen_Mal_Bime", i].Value.ToString().Trim()) + "'");
                    // An unknown main code in dg3 stops the method before dg4 and dg5 are checked,
                    // while names already written into dg1, dg6 and dg2 stay as they are.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The stored account name replaces the typed one in Nam_Moen_Mal_Bime.
                    this.dg3["Nam_Moen_Mal_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // بررسی وجود حساب تفصیل در صورت نیاز
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // This check depends on the Tafsir_Pazir text read from the main account
                        // row. Both detail cells empty is accepted and filled in below.
                        if (this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim() == "" && this.dg3["Nam_Tafsl_Mal_Bime", i].Value.ToString().Trim() == "")
                        {
                            // The fallback stores tbl_Sarfasl and the main account's
                            // ID_tbl_Sarfasl in the dg3 table name and id cells.
                            this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value = "tbl_Sarfasl";
                            this.dg3["ID_tbl_Hesab_Mal_Bime", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // Code and name must be either both empty or both filled in. Mixed
                            // input is rejected with the dg3 warning.
                            if ((this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim() != "" && this.dg3["Nam_Tafsl_Mal_Bime", i].Value.ToString().Trim() == "") || (this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim() == "" && this.dg3["Nam_Tafsl_Mal_Bime", i].Value.ToString().Trim() != ""))
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مالیات نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            // Name_tbl_Hesab_Mal_Bime selects one of eight lookup branches. Its
                            // value comes from the grid, not from this method.
                            if (this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مالیات در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg3["Nam_Tafsl_Mal_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else if (this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // Only Name_Anbar is fetched for tbl_Anbar, and the id cell stays
                                // as it was.
                                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + EscapeSql(this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg3["Nam_Tafsl_Mal_Bime", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                // tbl_Sandog is matched on Code_Hesab_Sarfasl_Tafsil_Sandog, and
                                // Name_Sandog is displayed.
                                dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + EscapeSql(this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg3["Nam_Tafsl_Mal_Bime", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            }
                            else if (this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                // For tbl_Hesab, Number_Hesab is written into Nam_Tafsl_Mal_Bime.
                                dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + EscapeSql(this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg3["Nam_Tafsl_Mal_Bime", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim() == "tbl_SA")
                            {
                                // tbl_SA is matched on its Code_Hesab_Sarfasl_Tafsil_SA column.
                                dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + EscapeSql(this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg3["Nam_Tafsl_Mal_Bime", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }
                            else if (this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // The joined Name_TarafHesab supplies the display text for a
                                // tbl_Tankhah code.
                                dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + EscapeSql(this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg3["Nam_Tafsl_Mal_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim() == "tbl_TarafHesab")
                            {
                                // This branch matches on ID_tbl_Hesab_Mal_Bime, not the detail
                                // code.
                                dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=N'" + EscapeSql(this.dg3["ID_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg3["Nam_Tafsl_Mal_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg3["Name_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                            {
                                // tbl_SayerTafsil is also found through ID_tbl_Hesab_Mal_Bime.
                                dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=N'" + EscapeSql(this.dg3["ID_tbl_Hesab_Mal_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg3["Nam_Tafsl_Mal_Bime", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }
                            else
                            {
                                // Since the detail code is non-empty here, an unmatched table name
                                // in dg3 always fails.
                                if (this.dg3["Cd_Tafsl_Mal_Bime", i].Value.ToString().Trim() != "")
                                {
                                    MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مالیات نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region بررسی حساب‌های مالیات (جدول دوم)
                // این بخش حساب‌های جدول دوم مالیات را بررسی می‌کند
                for (i = 0; i < (1); i++)
                {
                    // اگر کد یا نام حساب معین خالی باشد، این مرحله را نادیده بگیر
                    if (this.dg4["Cd_Moen_Dar_Bime", i].Value.ToString().Trim() == "" || this.dg4["Nam_Moen_Dar_Bime", i].Value.ToString().Trim() == "")
                    {
                        // The dg4 section uses the _Dar_Bime columns. A blank code or name in row
                        // 0 passes control to the dg5 check.
                        continue;
                    }

                    // بررسی وجود حساب معین در سیستم
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg4["Cd_Moen_Dar_Bime", i].Value.ToString().Trim()) + "'");
                    // An unknown main code stops the method here, before dg5 is examined.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // The dg4 warnings use the same wording as the dg3 warnings, so the text
                        // alone does not show which of these two grids was rejected.
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Nam_Moen_Dar_Bime receives the stored account name for the confirmed code.
                    this.dg4["Nam_Moen_Dar_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // بررسی وجود حساب تفصیل در صورت نیاز
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Detail cells are examined only when Tafsir_Pazir converts to true. Both
                        // empty selects the tbl_Sarfasl fallback.
                        if (this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim() == "" && this.dg4["Nam_Tafsl_Dar_Bime", i].Value.ToString().Trim() == "")
                        {
                            // The fallback sets Name_tbl_Hesab_Dar_Bime to tbl_Sarfasl and copies
                            // the main account's id into ID_tbl_Hesab_Dar_Bime.
                            this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value = "tbl_Sarfasl";
                            this.dg4["ID_tbl_Hesab_Dar_Bime", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // A detail code without a name, or a name without a code, is rejected
                            // for dg4.
                            if ((this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim() != "" && this.dg4["Nam_Tafsl_Dar_Bime", i].Value.ToString().Trim() == "") || (this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim() == "" && this.dg4["Nam_Tafsl_Dar_Bime", i].Value.ToString().Trim() != ""))
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مالیات نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Branch selection reads the trimmed Name_tbl_Hesab_Dar_Bime text.
                            if (this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مالیات در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg4["Nam_Tafsl_Dar_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else if (this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // The tbl_Anbar check updates only the detail name.
                                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + EscapeSql(this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg4["Nam_Tafsl_Dar_Bime", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                // tbl_Sandog is matched on Code_Hesab_Sarfasl_Tafsil_Sandog.
                                dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + EscapeSql(this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg4["Nam_Tafsl_Dar_Bime", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            }
                            else if (this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                // Number_Hesab becomes the displayed detail value for tbl_Hesab.
                                dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + EscapeSql(this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg4["Nam_Tafsl_Dar_Bime", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim() == "tbl_SA")
                            {
                                // N_Taraf_SA becomes the displayed detail value for tbl_SA.
                                dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + EscapeSql(this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg4["Nam_Tafsl_Dar_Bime", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }
                            else if (this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // A tbl_Tankhah code counts only if its tbl_TarafHesab row also
                                // exists.
                                dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + EscapeSql(this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg4["Nam_Tafsl_Dar_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim() == "tbl_TarafHesab")
                            {
                                // Matching uses ID_tbl_Hesab_Dar_Bime, not the typed detail code.
                                dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=N'" + EscapeSql(this.dg4["ID_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg4["Nam_Tafsl_Dar_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg4["Name_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                            {
                                // tbl_SayerTafsil is matched through ID_tbl_Hesab_Dar_Bime.
                                dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=N'" + EscapeSql(this.dg4["ID_tbl_Hesab_Dar_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مالیات در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg4["Nam_Tafsl_Dar_Bime", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }
                            else
                            {
                                // An unrecognised table name with a non-empty detail code fails
                                // for dg4.
                                if (this.dg4["Cd_Tafsl_Dar_Bime", i].Value.ToString().Trim() != "")
                                {
                                    MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مالیات نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region بررسی حساب‌های مشاغل سخت و زیان آور
                // این بخش حساب‌های مشاغل سخت و زیان آور را بررسی می‌کند
                for (i = 0; i < (1); i++)
                {
                    // اگر کد یا نام حساب معین خالی باشد، این مرحله را نادیده بگیر
                    if (this.dg5["Cd_Moen_Mash_Bime", i].Value.ToString().Trim() == "" || this.dg5["Nam_Moen_Mash_Bime", i].Value.ToString().Trim() == "")
                    {
                        // dg5 is the last section and uses the _Mash_Bime columns. A blank code or
                        // name in row 0 skips it, and the method goes on to return true.
                        continue;
                    }

                    // بررسی وجود حساب معین در سیستم
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg5["Cd_Moen_Mash_Bime", i].Value.ToString().Trim()) + "'");
                    // An unknown main code fails here, after all five earlier sections have
                    // already passed.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Nam_Moen_Mash_Bime is replaced with the stored account name.
                    this.dg5["Nam_Moen_Mash_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // بررسی وجود حساب تفصیل در صورت نیاز
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // The detail rules apply only when Tafsir_Pazir converts to true. Both
                        // detail cells empty is accepted.
                        if (this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim() == "" && this.dg5["Nam_Tafsl_Mash_Bime", i].Value.ToString().Trim() == "")
                        {
                            // The fallback records tbl_Sarfasl and the main account's
                            // ID_tbl_Sarfasl for dg5.
                            this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value = "tbl_Sarfasl";
                            this.dg5["ID_tbl_Hesab_Mash_Bime", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // Half-filled detail input in dg5 is rejected.
                            if ((this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim() != "" && this.dg5["Nam_Tafsl_Mash_Bime", i].Value.ToString().Trim() == "") || (this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim() == "" && this.dg5["Nam_Tafsl_Mash_Bime", i].Value.ToString().Trim() != ""))
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مشاغل سختی زیان آور نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Dispatch is on Name_tbl_Hesab_Mash_Bime, compared case-sensitively
                            // after trimming.
                            if (this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim() == "tbl_Sarfasl")
                            {
                                dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + EscapeSql(this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg5["Nam_Tafsl_Mash_Bime", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            }
                            else if (this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim() == "tbl_Anbar")
                            {
                                // The tbl_Anbar lookup fetches Name_Anbar only.
                                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + EscapeSql(this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg5["Nam_Tafsl_Mash_Bime", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            }
                            else if (this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim() == "tbl_Sandog")
                            {
                                // tbl_Sandog is matched on Code_Hesab_Sarfasl_Tafsil_Sandog.
                                dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + EscapeSql(this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg5["Nam_Tafsl_Mash_Bime", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            }
                            else if (this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim() == "tbl_Hesab")
                            {
                                // Number_Hesab is written as the detail name for tbl_Hesab.
                                dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + EscapeSql(this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg5["Nam_Tafsl_Mash_Bime", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            }
                            else if (this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim() == "tbl_SA")
                            {
                                // N_Taraf_SA is written as the detail name for tbl_SA.
                                dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + EscapeSql(this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg5["Nam_Tafsl_Mash_Bime", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                            }
                            else if (this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim() == "tbl_Tankhah")
                            {
                                // A tbl_Tankhah code must join to a tbl_TarafHesab row to be
                                // found.
                                dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + EscapeSql(this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg5["Nam_Tafsl_Mash_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim() == "tbl_TarafHesab")
                            {
                                // This branch matches on ID_tbl_Hesab_Mash_Bime, not the typed
                                // code.
                                dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=N'" + EscapeSql(this.dg5["ID_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg5["Nam_Tafsl_Mash_Bime", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                            }
                            else if (this.dg5["Name_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                            {
                                // tbl_SayerTafsil is matched through ID_tbl_Hesab_Mash_Bime.
                                dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=N'" + EscapeSql(this.dg5["ID_tbl_Hesab_Mash_Bime", i].Value.ToString().Trim()) + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مشاغل سختی زیان آور در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                this.dg5["Nam_Tafsl_Mash_Bime", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                            }
                            else
                            {
                                // Any other table name fails for dg5 because the detail code is
                                // non-empty.
                                if (this.dg5["Cd_Tafsl_Mash_Bime", i].Value.ToString().Trim() != "")
                                {
                                    MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مشاغل سختی زیان آور نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                // Reached only when each of the six sections either skipped its row 0 or passed
                // every check. The name and id cells rewritten along the way stay in the grids.
                return true;
            }
            catch (Exception ex)
            {
                // The exception's own message text is shown, using the same warning layout as the
                // validation failures.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Callers cannot tell an exception from a validation failure, because both return
                // false.
                return false;
            }
        }
        #endregion
    }
}
