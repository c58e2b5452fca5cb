/*
 * Turns the user's chosen search filters into SQL condition text and runs a stored-procedure
 * report for either a summary or a detail view. Each builder walks the labels in ListKala in order
 * and reads the matching slot of the JugArr input table. Each label that has input appends a
 * condition to the shared Where field and a parallel one to a local Where2. The form field
 * Type_Call_This_Page decides which report runs through
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors; the result lands in the form field dtSearch.
 * Sql_Number checks numeric input before it is put into the condition text.
 */
#region using

using System;
using System.Windows.Forms;
using System.Globalization;
using ClassLayer;
using DorlaRex;
using System.Data.SqlClient;
using FarsiMessageBox;

#endregion

namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        #region Tajmi_Top_Form

        /// <summary>
        /// Builds the filter for the report variant whose operation names end in "Ba_Kal" and fills
        /// dtSearch from it. Where and the loop counter i are form fields, so both are overwritten
        /// here and keep their last values after the call. Any exception from the parsing or the
        /// database call is shown in a message box. dtSearch is then left with whatever it held
        /// before. If Type_Call_This_Page matches neither report name, no query runs and dtSearch
        /// is also left unchanged.
        /// </summary>
        void Create_Tajmi_Riz_Send_Tld_Anboh_Ba_Kal_Query()
        {
            try
            {
                // Where_Formol holds one optional clause that starts with "Where". It is built
                // only from the three status flags in JugArr[13]. Only the detail report receives
                // it.
                string Where_Formol = "";
                // Where2 gets the same conditions as Where, except that send columns
                // (Number_Send_Tld, Dc_Send_Tld, Tedad_Send_Tld, Dt_Send_Tld) are swapped for
                // their TK counterparts. This lets the detail report filter a second row source by
                // the same user input.
                string Where2 = "";
                // Where is reset before the loop. Each fragment then only adds to it, and
                // leftovers from an earlier search never carry over.
                Where = "";
                // The loop visits the filter labels in list order, so fragments appear in the same
                // order as the list. A label that matches no case adds nothing. A label listed
                // twice appends its condition twice.
                for (i = 0; i < ListKala.Items.Count; i++)
                {
                    // Each case reads one fixed row of JugArr, rows 0 to 14, with row 12 unused by
                    // the empty creation-date case. Text rows use four slots: 0 is exact match, 1
                    // is starts-with, 2 is contains and 3 is a LIKE pattern used as typed. The
                    // first non-blank slot wins and the rest are ignored. Numeric rows use slot 0
                    // for an exact value, or slots 1 and 2 as lower and upper bounds.
                    switch (ListKala.Items[i].ToString())
                    {
                        // Example: if slot 0 is blank and slot 1 is "ab", the starts-with branch
                        // runs and adds a LIKE condition ending in %. A later slot 2 or 3 value is
                        // ignored.
                        case "نام کالا-مواد":
                            // Values are trimmed before testing and before use. A slot holding
                            // only spaces counts as blank and adds no condition.
                            if (JugArr[0][0].Trim() != "")
                            {
                                // Every fragment starts with "AND(" and no space, so Where is a
                                // chain such as AND(x)AND(y). An empty Where means no filter at
                                // all.
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala=N'" + Sql_Text(JugArr[0][0].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Name_Kala=N'" + Sql_Text(JugArr[0][0].Trim()) + "')";
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][1].Trim()) + "%')";
                            }
                            else if (JugArr[0][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + Sql_Text(JugArr[0][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + Sql_Text(JugArr[0][2].Trim()) + "%')";
                            }
                            else if (JugArr[0][3].Trim() != "")
                            {
                                // Slot 3 adds no % of its own. Any wildcard in the condition is
                                // the one the user typed, so without one it behaves like an exact
                                // match.
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][3].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][3].Trim()) + "')";
                            }
                            break;

                        // The material code is compared as quoted Unicode text through Sql_Text,
                        // unlike the product code further down, which goes through Sql_Number
                        // without quotes.
                        case "کد کالا-مواد":
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Code_Kala=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')";
                            }
                            break;

                        case "گروه کالا-مواد":
                            // Both a blank value and "0" mean no group is chosen, so neither adds
                            // a condition. Example: "7" gives AND(tbl_G_Tee.ID_tbl_G_Tee=7).
                            if (JugArr[2][0].Trim() != "" && JugArr[2][0].Trim() != "0")
                            {
                                // Sql_Number returns the text unchanged when it parses as a
                                // decimal. Otherwise it throws, the catch below shows the message
                                // and no query runs.
                                Where = Where + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + Sql_Number(JugArr[2][0].Trim()) + ")";
                                Where2 = Where2 + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + Sql_Number(JugArr[2][0].Trim()) + ")";
                            }
                            break;

                        // Numeric range pattern: an exact value in slot 0 overrides both bounds.
                        // Otherwise each bound is added on its own. Example: lower "10" and upper
                        // "20" give AND(Number_Send_Tld>=10)AND(Number_Send_Tld<=20), while only
                        // "10" gives the lower condition alone.
                        case "شماره ارسال":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where = Where + "AND(Number_Send_Tld=" + Sql_Number(JugArr[3][0].Trim()) + ")";
                                // Where2 filters the TK number with the same value. The two
                                // strings stay in step for every case except the status case.
                                Where2 = Where2 + "AND(Number_TK_Tld=" + Sql_Number(JugArr[3][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld>=" + Sql_Number(JugArr[3][1].Trim()) + ")";
                                    Where2 = Where2 + "AND(Number_TK_Tld>=" + Sql_Number(JugArr[3][1].Trim()) + ")";
                                }
                                // This is a separate if, not an else-if, so both bounds can apply
                                // together. Nothing checks that the lower bound is not above the
                                // upper one, which would give an empty result.
                                if (JugArr[3][2].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld<=" + Sql_Number(JugArr[3][2].Trim()) + ")";
                                    Where2 = Where2 + "AND(Number_TK_Tld<=" + Sql_Number(JugArr[3][2].Trim()) + ")";
                                }
                            }
                            break;

                        // Same four-slot text pattern as the name cases, on the send description
                        // column, with Dc_TK_Tld used in Where2.
                        case "شرح ارسال":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld=N'" + Sql_Text(JugArr[4][0].Trim()) + "')";
                                Where2 = Where2 + "AND(Dc_TK_Tld=N'" + Sql_Text(JugArr[4][0].Trim()) + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'" + Sql_Text(JugArr[4][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(Dc_TK_Tld LIKE N'" + Sql_Text(JugArr[4][1].Trim()) + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'%" + Sql_Text(JugArr[4][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(Dc_TK_Tld LIKE N'%" + Sql_Text(JugArr[4][2].Trim()) + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'" + Sql_Text(JugArr[4][3].Trim()) + "')";
                                Where2 = Where2 + "AND(Dc_TK_Tld LIKE N'" + Sql_Text(JugArr[4][3].Trim()) + "')";
                            }
                            break;

                        // The quantity filter follows the numeric exact-or-range pattern against
                        // Tedad_Send_Tld and Tedad_TK_Tld.
                        case "تعداد ارسال محصول":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where = Where + "AND(Tedad_Send_Tld=" + Sql_Number(JugArr[5][0].Trim()) + ")";
                                Where2 = Where2 + "AND(Tedad_TK_Tld=" + Sql_Number(JugArr[5][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld>=" + Sql_Number(JugArr[5][1].Trim()) + ")";
                                    Where2 = Where2 + "AND(Tedad_TK_Tld>=" + Sql_Number(JugArr[5][1].Trim()) + ")";
                                }
                                if (JugArr[5][2].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld<=" + Sql_Number(JugArr[5][2].Trim()) + ")";
                                    Where2 = Where2 + "AND(Tedad_TK_Tld<=" + Sql_Number(JugArr[5][2].Trim()) + ")";
                                }
                            }
                            break;

                        // The product-name filter targets tbl_Kala rather than tbl_Kala_Mavad, so
                        // it filters the sent product, not the material. The same name text can
                        // therefore apply to two different tables.
                        case "نام محصول ارسالی":
                            if (JugArr[6][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][1].Trim()) + "%')";
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2].Trim()) + "%')";
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][3].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][3].Trim()) + "')";
                            }
                            break;

                        case "کد محصول ارسالی":
                            // The product code goes through Sql_Number and is written without
                            // quotes, so it is compared as a number. A non-numeric code throws and
                            // aborts the whole search.
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Code_Kala=" + Sql_Number(JugArr[7][0].Trim()) + ")";
                                Where2 = Where2 + "AND(tbl_Kala.Code_Kala=" + Sql_Number(JugArr[7][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[7][1].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(JugArr[7][1].Trim()) + ")";
                                    Where2 = Where2 + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(JugArr[7][1].Trim()) + ")";
                                }
                                if (JugArr[7][2].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(JugArr[7][2].Trim()) + ")";
                                    Where2 = Where2 + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(JugArr[7][2].Trim()) + ")";
                                }
                            }
                            break;

                        // The production line name uses the four-slot text pattern. The column is
                        // not table-qualified, and the same text goes into Where and Where2.
                        case "نام خط تولید":
                            if (JugArr[8][0].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld=N'" + Sql_Text(JugArr[8][0].Trim()) + "')";
                                Where2 = Where2 + "AND(Name_Khat_Tld=N'" + Sql_Text(JugArr[8][0].Trim()) + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][1].Trim()) + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(JugArr[8][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(JugArr[8][2].Trim()) + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][3].Trim()) + "')";
                                Where2 = Where2 + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][3].Trim()) + "')";
                            }
                            break;

                        // The formula name uses the four-slot text pattern with an unqualified
                        // column, identical in both strings.
                        case "نام فرمول تولید":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld=N'" + Sql_Text(JugArr[9][0].Trim()) + "')";
                                Where2 = Where2 + "AND(Name_Formol_Tld=N'" + Sql_Text(JugArr[9][0].Trim()) + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][1].Trim()) + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'%" + Sql_Text(JugArr[9][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(Name_Formol_Tld LIKE N'%" + Sql_Text(JugArr[9][2].Trim()) + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][3].Trim()) + "')";
                                Where2 = Where2 + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][3].Trim()) + "')";
                            }
                            break;

                        case "شماره فرمول تولید":
                            // Numeric exact-or-range filter on the formula number, identical in
                            // Where and Where2.
                            if (JugArr[10][0].Trim() != "")
                            {
                                Where = Where + "AND(Number_Formol_Tld=" + Sql_Number(JugArr[10][0].Trim()) + ")";
                                Where2 = Where2 + "AND(Number_Formol_Tld=" + Sql_Number(JugArr[10][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Formol_Tld>=" + Sql_Number(JugArr[10][1].Trim()) + ")";
                                    Where2 = Where2 + "AND(Number_Formol_Tld>=" + Sql_Number(JugArr[10][1].Trim()) + ")";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Formol_Tld<=" + Sql_Number(JugArr[10][2].Trim()) + ")";
                                    Where2 = Where2 + "AND(Number_Formol_Tld<=" + Sql_Number(JugArr[10][2].Trim()) + ")";
                                }
                            }
                            break;

                        case "تاریخ ارسال":
                            // The literal "/  /" is treated the same as an empty date, so a date
                            // slot holding only that text adds no condition.
                            if (JugArr[11][0].Trim() != "" && JugArr[11][0].Trim() != "/  /")
                            {
                                // The exact date is quoted with an N prefix, while the range
                                // bounds below use plain quotes. Both compare the date columns as
                                // text.
                                Where = Where + "AND(Dt_Send_Tld=N'" + Sql_Text(JugArr[11][0].Trim()) + "')";
                                Where2 = Where2 + "AND(Dt_TK_Tld=N'" + Sql_Text(JugArr[11][0].Trim()) + "')";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /")
                                {
                                    // The bounds compare date strings as text, so the range only
                                    // follows calendar order if every date is written in the same
                                    // fixed-width layout.
                                    Where = Where + "AND(Dt_Send_Tld>='" + Sql_Text(JugArr[11][1].Trim()) + "')";
                                    Where2 = Where2 + "AND(Dt_TK_Tld>='" + Sql_Text(JugArr[11][1].Trim()) + "')";
                                }
                                if (JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Dt_Send_Tld<='" + Sql_Text(JugArr[11][2].Trim()) + "')";
                                    Where2 = Where2 + "AND(Dt_TK_Tld<='" + Sql_Text(JugArr[11][2].Trim()) + "')";
                                }
                            }
                            break;

                        // This label is matched but adds no condition, so picking it has no effect
                        // on either query.
                        case "تاریخ ایجاد":
                            break;

                        // Flags 0, 1 and 2 of row 13 are tested in that order and the first true
                        // one decides. Flag 0 selects Tedad_Daryaft_Tld>0, flag 1 selects <=0, and
                        // flag 2 clears the clause. Convert.ToBoolean accepts "True"/"False" text,
                        // returns false for null and throws on any other text.
                        case "وضعیت ارسال به تولیدها":
                            if (Convert.ToBoolean(JugArr[13][0]))
                                Where_Formol = "Where(Tedad_Daryaft_Tld>0)";
                            else if (Convert.ToBoolean(JugArr[13][1]))
                                Where_Formol = "Where(Tedad_Daryaft_Tld<=0)";
                            else if (Convert.ToBoolean(JugArr[13][2]))
                                Where_Formol = "";
                            break;

                        // The user filter applies only when flag 0 of row 14 is true. Slot 1 must
                        // then parse with int.Parse, or the search aborts into the catch. Parsing
                        // and re-printing the number means only digits reach the condition.
                        case "کاربر سیستم":
                            if (Convert.ToBoolean(JugArr[14][0]))
                            {
                                Where = Where + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                                Where2 = Where2 + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                            }
                            break;
                    }
                }
                // The summary report gets Where alone. Where2 and the status clause are built but
                // never sent on this path.
                if (Type_Call_This_Page == "Tajmi_Send_Tld_Anboh_Ba_Kal")
                {
                    // The arguments are the procedure name, the operation name, 0, the current
                    // GlobalVars.Global_ID_tbl_SalMaly and the filter text. The returned table
                    // replaces dtSearch.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Tajmi_Send_Tld_Anboh_Ba_Kal", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                }
                if (Type_Call_This_Page == "Riz_Send_Tld_Anboh_Ba_Kal")
                {
                    // The detail report gets three parts joined by "@": Where, the status clause
                    // and Where2. Example: an exact material name plus status flag 0 gives
                    // AND(...Name_Kala=N'...')@Where(Tedad_Daryaft_Tld>0)@AND(...Name_Kala=N'...').
                    // With no filters it is just "@@". Where keeps this joined form after the
                    // call.
                    Where = Where + "@" + Where_Formol + "@" + Where2;
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Riz_Send_Tld_Anboh_Ba_Kal", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown in a right-aligned dialog with one OK button. No
                // result is assigned on this path.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        /// <summary>
        /// Builds the same filters as the method above, case for case, for the line-based variant.
        /// Only the report names that Type_Call_This_Page is compared against and the operation
        /// names passed to Factors differ. A change to one filter case has to be made in both
        /// methods to keep the two reports in step.
        /// </summary>
        void Create_Tajmi_Riz_Send_Tld_Anboh_Ba_Khat_Tld_Query()
        {
            try
            {
                // Like the first builder, the status clause starts empty and is only set by the
                // row 13 flags.
                string Where_Formol = "";
                string Where2 = "";
                // Where and the counter i are the same shared form fields the first builder uses.
                // Whichever builder ran last leaves its text in Where.
                Where = "";
                for (i = 0; i < ListKala.Items.Count; i++)
                {
                    // The labels and JugArr rows are the same as in the first builder, so the same
                    // input table drives both reports.
                    switch (ListKala.Items[i].ToString())
                    {
                        case "نام کالا-مواد":
                            if (JugArr[0][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala=N'" + Sql_Text(JugArr[0][0].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Name_Kala=N'" + Sql_Text(JugArr[0][0].Trim()) + "')";
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][1].Trim()) + "%')";
                            }
                            else if (JugArr[0][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + Sql_Text(JugArr[0][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + Sql_Text(JugArr[0][2].Trim()) + "%')";
                            }
                            else if (JugArr[0][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][3].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][3].Trim()) + "')";
                            }
                            break;

                        case "کد کالا-مواد":
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Code_Kala=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')";
                            }
                            break;

                        case "گروه کالا-مواد":
                            // Again, "0" counts as no group.
                            if (JugArr[2][0].Trim() != "" && JugArr[2][0].Trim() != "0")
                            {
                                Where = Where + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + Sql_Number(JugArr[2][0].Trim()) + ")";
                                Where2 = Where2 + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + Sql_Number(JugArr[2][0].Trim()) + ")";
                            }
                            break;

                        case "شماره ارسال":
                            // The exact number overrides the range. Where gets Number_Send_Tld and
                            // Where2 gets Number_TK_Tld.
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where = Where + "AND(Number_Send_Tld=" + Sql_Number(JugArr[3][0].Trim()) + ")";
                                Where2 = Where2 + "AND(Number_TK_Tld=" + Sql_Number(JugArr[3][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld>=" + Sql_Number(JugArr[3][1].Trim()) + ")";
                                    Where2 = Where2 + "AND(Number_TK_Tld>=" + Sql_Number(JugArr[3][1].Trim()) + ")";
                                }
                                if (JugArr[3][2].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld<=" + Sql_Number(JugArr[3][2].Trim()) + ")";
                                    Where2 = Where2 + "AND(Number_TK_Tld<=" + Sql_Number(JugArr[3][2].Trim()) + ")";
                                }
                            }
                            break;

                        case "شرح ارسال":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld=N'" + Sql_Text(JugArr[4][0].Trim()) + "')";
                                Where2 = Where2 + "AND(Dc_TK_Tld=N'" + Sql_Text(JugArr[4][0].Trim()) + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'" + Sql_Text(JugArr[4][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(Dc_TK_Tld LIKE N'" + Sql_Text(JugArr[4][1].Trim()) + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'%" + Sql_Text(JugArr[4][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(Dc_TK_Tld LIKE N'%" + Sql_Text(JugArr[4][2].Trim()) + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'" + Sql_Text(JugArr[4][3].Trim()) + "')";
                                Where2 = Where2 + "AND(Dc_TK_Tld LIKE N'" + Sql_Text(JugArr[4][3].Trim()) + "')";
                            }
                            break;

                        case "تعداد ارسال محصول":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where = Where + "AND(Tedad_Send_Tld=" + Sql_Number(JugArr[5][0].Trim()) + ")";
                                Where2 = Where2 + "AND(Tedad_TK_Tld=" + Sql_Number(JugArr[5][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld>=" + Sql_Number(JugArr[5][1].Trim()) + ")";
                                    Where2 = Where2 + "AND(Tedad_TK_Tld>=" + Sql_Number(JugArr[5][1].Trim()) + ")";
                                }
                                if (JugArr[5][2].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld<=" + Sql_Number(JugArr[5][2].Trim()) + ")";
                                    Where2 = Where2 + "AND(Tedad_TK_Tld<=" + Sql_Number(JugArr[5][2].Trim()) + ")";
                                }
                            }
                            break;

                        case "نام محصول ارسالی":
                            if (JugArr[6][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][1].Trim()) + "%')";
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2].Trim()) + "%')";
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][3].Trim()) + "')";
                                Where2 = Where2 + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][3].Trim()) + "')";
                            }
                            break;

                        case "کد محصول ارسالی":
                            // The product code is again numeric and unquoted.
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Code_Kala=" + Sql_Number(JugArr[7][0].Trim()) + ")";
                                Where2 = Where2 + "AND(tbl_Kala.Code_Kala=" + Sql_Number(JugArr[7][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[7][1].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(JugArr[7][1].Trim()) + ")";
                                    Where2 = Where2 + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(JugArr[7][1].Trim()) + ")";
                                }
                                if (JugArr[7][2].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(JugArr[7][2].Trim()) + ")";
                                    Where2 = Where2 + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(JugArr[7][2].Trim()) + ")";
                                }
                            }
                            break;

                        case "نام خط تولید":
                            if (JugArr[8][0].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld=N'" + Sql_Text(JugArr[8][0].Trim()) + "')";
                                Where2 = Where2 + "AND(Name_Khat_Tld=N'" + Sql_Text(JugArr[8][0].Trim()) + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][1].Trim()) + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(JugArr[8][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(JugArr[8][2].Trim()) + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][3].Trim()) + "')";
                                Where2 = Where2 + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][3].Trim()) + "')";
                            }
                            break;

                        case "نام فرمول تولید":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld=N'" + Sql_Text(JugArr[9][0].Trim()) + "')";
                                Where2 = Where2 + "AND(Name_Formol_Tld=N'" + Sql_Text(JugArr[9][0].Trim()) + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][1].Trim()) + "%')";
                                Where2 = Where2 + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][1].Trim()) + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'%" + Sql_Text(JugArr[9][2].Trim()) + "%')";
                                Where2 = Where2 + "AND(Name_Formol_Tld LIKE N'%" + Sql_Text(JugArr[9][2].Trim()) + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][3].Trim()) + "')";
                                Where2 = Where2 + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][3].Trim()) + "')";
                            }
                            break;

                        case "شماره فرمول تولید":
                            if (JugArr[10][0].Trim() != "")
                            {
                                Where = Where + "AND(Number_Formol_Tld=" + Sql_Number(JugArr[10][0].Trim()) + ")";
                                Where2 = Where2 + "AND(Number_Formol_Tld=" + Sql_Number(JugArr[10][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Formol_Tld>=" + Sql_Number(JugArr[10][1].Trim()) + ")";
                                    Where2 = Where2 + "AND(Number_Formol_Tld>=" + Sql_Number(JugArr[10][1].Trim()) + ")";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Formol_Tld<=" + Sql_Number(JugArr[10][2].Trim()) + ")";
                                    Where2 = Where2 + "AND(Number_Formol_Tld<=" + Sql_Number(JugArr[10][2].Trim()) + ")";
                                }
                            }
                            break;

                        case "تاریخ ارسال":
                            // The "/  /" text counts as no date here too.
                            if (JugArr[11][0].Trim() != "" && JugArr[11][0].Trim() != "/  /")
                            {
                                Where = Where + "AND(Dt_Send_Tld=N'" + Sql_Text(JugArr[11][0].Trim()) + "')";
                                Where2 = Where2 + "AND(Dt_TK_Tld=N'" + Sql_Text(JugArr[11][0].Trim()) + "')";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Dt_Send_Tld>='" + Sql_Text(JugArr[11][1].Trim()) + "')";
                                    Where2 = Where2 + "AND(Dt_TK_Tld>='" + Sql_Text(JugArr[11][1].Trim()) + "')";
                                }
                                if (JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Dt_Send_Tld<='" + Sql_Text(JugArr[11][2].Trim()) + "')";
                                    Where2 = Where2 + "AND(Dt_TK_Tld<='" + Sql_Text(JugArr[11][2].Trim()) + "')";
                                }
                            }
                            break;

                        case "تاریخ ایجاد":
                            break;

                        case "وضعیت ارسال به تولیدها":
                            // The status flags only reach the detail branch further down.
                            if (Convert.ToBoolean(JugArr[13][0]))
                                Where_Formol = "Where(Tedad_Daryaft_Tld>0)";
                            else if (Convert.ToBoolean(JugArr[13][1]))
                                Where_Formol = "Where(Tedad_Daryaft_Tld<=0)";
                            else if (Convert.ToBoolean(JugArr[13][2]))
                                Where_Formol = "";
                            break;

                        case "کاربر سیستم":
                            // A user id that int.Parse rejects ends the search in the catch with
                            // no query.
                            if (Convert.ToBoolean(JugArr[14][0]))
                            {
                                Where = Where + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                                Where2 = Where2 + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                            }
                            break;
                    }
                }
                // The summary line report receives only Where, so the status flags and Where2 have
                // no effect on it.
                if (Type_Call_This_Page == "Tajmi_Send_Tld_Anboh_Ba_Khat_Tld")
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Tajmi_Send_Tld_Anboh_Ba_Khat_Tld", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                }
                // The detail line report joins the three parts with "@" in the same order as
                // above. The operation name passed to Factors is "Riz_Send_Tld_Anboh_Ba_Kal", the
                // same string the first builder sends.
                if (Type_Call_This_Page == "Riz_Send_Tld_Anboh_Ba_Khat_Tld")
                {
                    Where = Where + "@" + Where_Formol + "@" + Where2;
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Riz_Send_Tld_Anboh_Ba_Kal", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                }
            }
            catch (Exception ex)
            {
                // The error is reported the same way as in the first builder, and dtSearch keeps
                // its previous table.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }



        /// <summary>
        /// Checks that text is a number before it is put into a condition. NumberStyles.Float with
        /// the invariant culture accepts a sign, a '.' decimal point, an exponent and surrounding
        /// white space, but no thousands separators. On success the original text comes back
        /// unchanged, so "2e3" is inserted as "2e3", not "2000". Example: "12.5" passes; "1,000"
        /// and null throw FormatException with a Persian message that the calling builders show in
        /// their catch.
        /// </summary>
        string Sql_Number(string Value)
        {
            decimal Number;
            // The null check runs first, so a null value goes straight to the throw below.
            if (Value != null && decimal.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out Number))
                return Value;
            throw new FormatException("مقدار عددی وارد شده معتبر نیست");
        }

        #endregion
    }
}
