/*
 * Builds SQL filter text for two sales reports on this form and loads the matching rows into
 * dtSearch. Both query methods walk the labels in ListFactor_Khedmat in list order; each label
 * they recognise reads one fixed row of the form's JugArr field and turns its non-empty cells into
 * "AND(...)" conditions. Before any of this, Escape_Quotes copies JugArr with every single quote
 * doubled, so values can sit inside quoted SQL literals. The first method appends everything to
 * the shared Where field and calls the Factors procedure once. The second keeps separate fragments
 * for customer, service-line and invoice columns, joins them with "@" into one argument, and then
 * chooses a procedure mode from Type_Call_This_Page.
 */
using FarsiMessageBox;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;


using ClassLayer;
using DataLayer;
using EvlaLix;

using Microsoft.Win32.TaskScheduler;
using System.Management;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        /// <summary>
        /// Returns a new jagged array shaped like the input, with each apostrophe in each cell
        /// doubled. A value can then go between SQL single quotes and still end at the right place.
        /// The input array is left unchanged, so the caller keeps the raw user text in the JugArr
        /// field.
        /// </summary>
        private static string[][] Escape_Quotes(string[][] source)
        {
            // A null array gives null back. The query methods then fail on their first
            // JugArr[row][col] read, and their catch block reports that failure.
            if (source == null)
            {
                return null;
            }

            // The outer array has the same length as the source. Its row slots start as null, and
            // a slot stays null unless the matching source row exists.
            var result = new string[source.Length][];
            for (var row = 0; row < source.Length; row++)
            {
                // A missing row stays missing in the copy rather than becoming an empty row. Any
                // later read of a cell in that row still throws, just as it would on the original.
                if (source[row] == null)
                {
                    continue;
                }

                result[row] = new string[source[row].Length];
                for (var col = 0; col < source[row].Length; col++)
                {
                    // The null-conditional operator keeps null cells null instead of throwing
                    // here. Example: the cell O'Neil becomes O''Neil, so "N'" + cell + "'" gives
                    // N'O''Neil', which SQL reads back as the text O'Neil.
                    result[row][col] = source[row][col]?.Replace("'", "''");
                }
            }

            return result;
        }


        /// <summary>
        /// Builds the filter for the per-invoice service report in the shared Where field and fills
        /// dtSearch from procedure Proc_tbl_FFB_KHed_To_Print in mode Print_f. Row indexes into
        /// JugArr are fixed per label. For example, row 0 is read for the first label and row 12
        /// for the invoice-date label, so the form must fill the rows in that order.
        /// </summary>
        private void Create_Factor_BKhedmat_Query()
        {
            try
            {
                // This local hides the field of the same name. Every JugArr read below, in this
                // method only, therefore sees the quote-doubled copy, while the form's own array
                // keeps what the user typed.
                var JugArr = Escape_Quotes(this.JugArr);
                // Where and i are form fields, not locals. Clearing them first keeps a previous
                // call's conditions and loop position from leaking into this query.
                Where = "";
                i = 0;
                // Conditions are added in the order the labels appear in the list, with no
                // separator between them. A label whose text matches no case adds nothing, so the
                // list text must match the case strings exactly, character for character.
                for (; (i < ListFactor_Khedmat.Items.Count); i += 1)
                {
                    string str = ListFactor_Khedmat.Items[i].ToString();
                    switch (str)
                    {
                        case "نام مشتری":
                            // Each text filter row has four cells that are tried in turn, and only
                            // the first non-empty one is used. Cell 0 is an exact match, cell 1 is
                            // "starts with", cell 2 is "contains", and cell 3 is a raw LIKE
                            // pattern. Example: with cell 0 empty and cell 1 = "Ali", the clause
                            // is AND(tbl_TarafHesab.Name_TarafHesab LIKE N'Ali%').
                            if ((JugArr[0][0].Trim() != ""))
                            {
                                Where = (Where + ("AND(tbl_TarafHesab.Name_TarafHesab=N\'" + (JugArr[0][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[0][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(tbl_TarafHesab.Name_TarafHesab LIKE N\'" + (JugArr[0][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[0][2].Trim() != ""))
                                    {
                                        Where = (Where + ("AND(tbl_TarafHesab.Name_TarafHesab LIKE N\'%" + (JugArr[0][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[0][3].Trim() != ""))
                                        {
                                            // Cell 3 goes into LIKE without any added percent
                                            // signs. Any SQL wildcards the user typed, such as %
                                            // or _, are therefore the whole pattern; with no
                                            // wildcards the test acts like an equality test.
                                            Where = (Where + ("AND(tbl_TarafHesab.Name_TarafHesab LIKE N\'" + (JugArr[0][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "کد مشتری":
                            // Same four-cell rule as the name row, applied to the customer code,
                            // which is compared as Unicode text (N'...') rather than as a number.
                            if ((JugArr[1][0].Trim() != ""))
                            {
                                Where = (Where + ("AND(tbl_TarafHesab.Code_TarafHesab=N\'" + (JugArr[1][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[1][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(tbl_TarafHesab.Code_TarafHesab LIKE N\'" + (JugArr[1][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[1][2].Trim() != ""))
                                    {
                                        Where = (Where + ("AND(tbl_TarafHesab.Code_TarafHesab LIKE N\'%" + (JugArr[1][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[1][3].Trim() != ""))
                                        {
                                            Where = (Where + ("AND(tbl_TarafHesab.Code_TarafHesab LIKE N\'" + (JugArr[1][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "گروه مشتری":
                            if ((JugArr[2][0].Trim() != ""))
                            {
                                // Group conditions refer to tbl_Group_TF.Name_Group. The query
                                // that receives Where must therefore include that table under that
                                // name.
                                Where = (Where + ("AND(tbl_Group_TF.Name_Group=N\'" + (JugArr[2][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[2][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(tbl_Group_TF.Name_Group LIKE N\'" + (JugArr[2][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[2][2].Trim() != ""))
                                    {
                                        Where = (Where + ("AND(tbl_Group_TF.Name_Group LIKE N\'%" + (JugArr[2][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[2][3].Trim() != ""))
                                        {
                                            Where = (Where + ("AND(tbl_Group_TF.Name_Group LIKE N\'" + (JugArr[2][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "شماره ثبت/کد ملی مشتری":
                            if ((JugArr[3][0].Trim() != ""))
                            {
                                Where = (Where + ("AND(tbl_TarafHesab.CodeMelli_TarafHesab=N\'" + (JugArr[3][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[3][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N\'" + (JugArr[3][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[3][2].Trim() != ""))
                                    {
                                        Where = (Where + ("AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N\'%" + (JugArr[3][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[3][3].Trim() != ""))
                                        {
                                            Where = (Where + ("AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N\'" + (JugArr[3][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "استان مشتری":
                            if ((JugArr[4][0].Trim() != ""))
                            {
                                // Province and city columns are written without a table prefix.
                                // They resolve only if the column name is unique among the tables
                                // joined in the receiving query.
                                Where = (Where + ("AND(Name_Ostan=N\'" + (JugArr[4][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[4][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(Name_Ostan LIKE N\'" + (JugArr[4][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[4][2].Trim() != ""))
                                    {
                                        Where = (Where + ("AND(Name_Ostan LIKE N\'%" + (JugArr[4][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[4][3].Trim() != ""))
                                        {
                                            Where = (Where + ("AND(Name_Ostan LIKE N\'" + (JugArr[4][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "شهر مشتری":
                            if ((JugArr[5][0].Trim() != ""))
                            {
                                Where = (Where + ("AND(Name_SharOstan=N\'" + (JugArr[5][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[5][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(Name_SharOstan LIKE N\'" + (JugArr[5][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[5][2].Trim() != ""))
                                    {
                                        Where = (Where + ("AND(Name_SharOstan LIKE N\'%" + (JugArr[5][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[5][3].Trim() != ""))
                                        {
                                            Where = (Where + ("AND(Name_SharOstan LIKE N\'" + (JugArr[5][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "نام خدمت":
                            // In this query the service-name label adds no condition, so row 6 of
                            // JugArr is never read here.
                            break;
                        // This label text differs from the one the second method matches, and the
                        // column here is qualified with tbl_TarafHesab_Moj. A list item matches
                        // only one of the two methods.
                        case "نام مجری کلی فاکتور":
                            if ((JugArr[7][0].Trim() != ""))
                            {
                                Where = (Where + ("AND(tbl_TarafHesab_Moj.Name_TarafHesab=N\'" + (JugArr[7][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[7][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(tbl_TarafHesab_Moj.Name_TarafHesab LIKE N\'" + (JugArr[7][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[7][2].Trim() != ""))
                                    {
                                        Where = (Where + ("AND(tbl_TarafHesab_Moj.Name_TarafHesab LIKE N\'%" + (JugArr[7][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[7][3].Trim() != ""))
                                        {
                                            Where = (Where + ("AND(tbl_TarafHesab_Moj.Name_TarafHesab LIKE N\'" + (JugArr[7][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "شرح":
                            if ((JugArr[8][0].Trim() != ""))
                            {
                                Where = (Where + ("AND(Dc_FFB_KHed=N\'" + (JugArr[8][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[8][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(Dc_FFB_KHed LIKE N\'" + (JugArr[8][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[8][2].Trim() != ""))
                                    {
                                        Where = (Where + ("AND(Dc_FFB_KHed LIKE N\'%" + (JugArr[8][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[8][3].Trim() != ""))
                                        {
                                            Where = (Where + ("AND(Dc_FFB_KHed LIKE N\'" + (JugArr[8][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "مبلغ":
                            // Numeric rows use cell 0 as an exact value that overrides the range.
                            // Otherwise cells 1 and 2 are lower and upper bounds that can both
                            // apply. Example: cells "", "1000", "5000" give
                            // AND(J_FFB_KHed>='1000')AND(J_FFB_KHed<='5000'). The values are
                            // written inside quotes here.
                            if ((JugArr[9][0].Trim() != ""))
                            {
                                Where = (Where + ("AND(J_FFB_KHed=\'" + (JugArr[9][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[9][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(J_FFB_KHed>=\'" + (JugArr[9][1].Trim() + "\')")));
                                }

                                // This check sits outside the else-if of the lower bound on
                                // purpose, so a lower and an upper bound can combine. Either bound
                                // alone gives an open-ended range.
                                if ((JugArr[9][2].Trim() != ""))
                                {
                                    Where = (Where + ("AND(J_FFB_KHed<=\'" + (JugArr[9][2].Trim() + "\')")));
                                }
                            }

                            break;
                        case "شماره فاکتور":
                            if ((JugArr[10][0].Trim() != ""))
                            {
                                // Invoice number uses the same exact-or-range rule as the amount.
                                // The value is quoted as text and is not checked to be numeric.
                                Where = (Where + ("AND(N_FFB_KHed=\'" + (JugArr[10][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[10][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(N_FFB_KHed>=\'" + (JugArr[10][1].Trim() + "\')")));
                                }

                                if ((JugArr[10][2].Trim() != ""))
                                {
                                    Where = (Where + ("AND(N_FFB_KHed<=\'" + (JugArr[10][2].Trim() + "\')")));
                                }
                            }

                            break;
                        case "شماره سند حسابداری":
                            if ((JugArr[11][0].Trim() != ""))
                            {
                                // This row filters on Number_S1. The second method instead matches
                                // a different label for row 11 and filters on ID_tbl_S1.
                                Where = (Where + ("AND(Number_S1=\'" + (JugArr[11][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[11][1].Trim() != ""))
                                {
                                    Where = (Where + ("AND(Number_S1>=\'" + (JugArr[11][1].Trim() + "\')")));
                                }

                                if ((JugArr[11][2].Trim() != ""))
                                {
                                    Where = (Where + ("AND(Number_S1<=\'" + (JugArr[11][2].Trim() + "\')")));
                                }
                            }

                            break;
                        case "تاریخ فاکتور":
                            // A date cell that trims to "/  /" (separators with blank digits)
                            // counts as empty, the same as "". An untouched masked date entry
                            // therefore adds no condition. An exact date is written as N'...',
                            // while range bounds use plain '...'.
                            if ((JugArr[12][0].Trim() != "" && JugArr[12][0].Trim() != "/  /"))
                            {
                                Where = (Where + ("AND(Dt_FFB_KHed=N\'" + (JugArr[12][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[12][1].Trim() != "" && JugArr[12][1].Trim() != "/  /"))
                                {
                                    Where = (Where + ("AND(Dt_FFB_KHed>=\'" + (JugArr[12][1].Trim() + "\')")));
                                }

                                // As with the numeric rows, the upper date bound is checked
                                // independently of the lower one. A from-date alone or a to-date
                                // alone still filters.
                                if ((JugArr[12][2].Trim() != "" && JugArr[12][2].Trim() != "/  /"))
                                {
                                    Where = (Where + ("AND(Dt_FFB_KHed<=\'" + (JugArr[12][2].Trim() + "\')")));
                                }
                            }

                            break;
                        case "فاکتور های کنترل شده/نشده":
                            // Convert.ToBoolean on a string accepts "True" or "False" in any case
                            // and returns false for null; any other text throws FormatException,
                            // which the catch below reports. The second flag is read only when the
                            // first is false, so at most one Conred condition is added.
                            if (Convert.ToBoolean(JugArr[13][0]))
                            {
                                Where += "AND(Conred_FFB_KHed=N\'True\')";
                            }
                            else
                            {
                                if (Convert.ToBoolean(JugArr[13][1]))
                                {
                                    Where += "AND(Conred_FFB_KHed=N\'False\')";
                                }
                            }

                            break;
                        case "صادر کننده":
                            // Row 14 holds a flag in cell 0 and a user id in cell 1. The id must
                            // parse as an int; its parsed value is written unquoted, so a
                            // non-numeric cell throws here instead of reaching SQL.
                            if (Convert.ToBoolean(JugArr[14][0]))
                            {
                                Where = (Where + ("AND(tbl_FFB_KHed.ID_tbl_Users=" + (int.Parse(JugArr[14][1]) + ")")));
                            }

                            break;
                        case "مرتب سازی":
                            if ((Convert.ToBoolean(JugArr[15][0])))
                            {
                                Where = (Where + "");
                            }
                            else
                            {
                                if ((Convert.ToBoolean(JugArr[15][1])))
                                {
                                    Where = (Where + "");
                                }
                                else
                                {
                                    if ((Convert.ToBoolean(JugArr[15][2])))
                                    {
                                        Where = (Where + "");
                                    }
                                    else
                                    {
                                        if ((Convert.ToBoolean(JugArr[15][3])))
                                        {
                                            Where = (Where + "");
                                        }
                                        else
                                        {
                                            if ((Convert.ToBoolean(JugArr[15][4])))
                                            {
                                                Where = (Where + "");
                                            }
                                        }
                                    }
                                }
                            }

                            break;
                    }
                }

                // Runs only if every label was processed without an exception. dtSearch receives
                // the result, and the current fiscal year from GlobalVars goes along with Where.
                // When any step above throws, dtSearch keeps whatever it held before.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception objException)
            {
                // Any failure, such as a missing JugArr row, a null cell hit by Trim, or a bad
                // bool or int, lands here. The error is shown in a right-aligned message box and
                // is not rethrown, so callers cannot tell from the return whether the query ran.
                MsgBox.ShowMessage(0, objException.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the filter for the service sales report in separate fragments and fills dtSearch
        /// from Proc_Khedmat. The fragments are customer conditions, a service-name condition, and
        /// conditions on tbl_FF_KHed and tbl_FFB_KHed columns. The shared Where field is not used,
        /// so this method does not disturb the first method's filter.
        /// </summary>
        private void Create_Hajm_Forosh_Ba_Khed_Query()
        {
            try
            {
                // Same shadowing as in the first method: all reads below see the quote-doubled
                // copy, not the form's raw field.
                var JugArr = Escape_Quotes(this.JugArr);
                // Customer and contractor conditions go here. The same text is later appended to
                // both the service-line part and the invoice part of the final argument.
                var Where2 = "";
                // Holds only the service-name condition, which becomes the segment before the
                // first "@" in the final argument.
                var Where_Khedmat = "";
                // Every invoice-level filter below writes two parallel conditions. One goes here
                // against the tbl_FF_KHed columns (_FF_ names), and the other goes in
                // Where_Factor_Main against the tbl_FFB_KHed columns (_FFB_ names).
                var Where_Khedmat_Main = "";
                var Where_Order_By = "";
                var Where_Factor = "";
                var Where_Factor_Main = "";
                // Only the shared loop counter field is reset here; every string fragment is a
                // fresh local, so nothing carries over from an earlier call.
                i = 0;
                for (; (i < ListFactor_Khedmat.Items.Count); i += 1)
                {
                    string str = ListFactor_Khedmat.Items[i].ToString();
                    switch (str)
                    {
                        case "نام مشتری":
                            if ((JugArr[0][0].Trim() != ""))
                            {
                                Where2 = (Where2 + ("AND(tbl_TarafHesab.Name_TarafHesab=N\'" + (JugArr[0][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[0][1].Trim() != ""))
                                {
                                    Where2 = (Where2 + ("AND(tbl_TarafHesab.Name_TarafHesab LIKE N\'" + (JugArr[0][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[0][2].Trim() != ""))
                                    {
                                        Where2 = (Where2 + ("AND(tbl_TarafHesab.Name_TarafHesab LIKE N\'%" + (JugArr[0][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[0][3].Trim() != ""))
                                        {
                                            Where2 = (Where2 + ("AND(tbl_TarafHesab.Name_TarafHesab LIKE N\'" + (JugArr[0][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "کد مشتری":
                            if ((JugArr[1][0].Trim() != ""))
                            {
                                Where2 = (Where2 + ("AND(tbl_TarafHesab.Code_TarafHesab=N\'" + (JugArr[1][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[1][1].Trim() != ""))
                                {
                                    Where2 = (Where2 + ("AND(tbl_TarafHesab.Code_TarafHesab LIKE N\'" + (JugArr[1][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[1][2].Trim() != ""))
                                    {
                                        Where2 = (Where2 + ("AND(tbl_TarafHesab.Code_TarafHesab LIKE N\'%" + (JugArr[1][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[1][3].Trim() != ""))
                                        {
                                            Where2 = (Where2 + ("AND(tbl_TarafHesab.Code_TarafHesab LIKE N\'" + (JugArr[1][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "گروه مشتری":
                            if ((JugArr[2][0].Trim() != ""))
                            {
                                Where2 = (Where2 + ("AND(tbl_Group_TF.Name_Group=N\'" + (JugArr[2][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[2][1].Trim() != ""))
                                {
                                    Where2 = (Where2 + ("AND(tbl_Group_TF.Name_Group LIKE N\'" + (JugArr[2][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[2][2].Trim() != ""))
                                    {
                                        Where2 = (Where2 + ("AND(tbl_Group_TF.Name_Group LIKE N\'%" + (JugArr[2][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[2][3].Trim() != ""))
                                        {
                                            Where2 = (Where2 + ("AND(tbl_Group_TF.Name_Group LIKE N\'" + (JugArr[2][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "شماره ثبت/کد ملی مشتری":
                            if ((JugArr[3][0].Trim() != ""))
                            {
                                Where2 = (Where2 + ("AND(tbl_TarafHesab.CodeMelli_TarafHesab=N\'" + (JugArr[3][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[3][1].Trim() != ""))
                                {
                                    Where2 = (Where2 + ("AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N\'" + (JugArr[3][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[3][2].Trim() != ""))
                                    {
                                        Where2 = (Where2 + ("AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N\'%" + (JugArr[3][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[3][3].Trim() != ""))
                                        {
                                            Where2 = (Where2 + ("AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N\'" + (JugArr[3][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "استان مشتری":
                            if ((JugArr[4][0].Trim() != ""))
                            {
                                // The leading space before AND has no effect on the SQL meaning.
                                // Fragments with and without it can be concatenated in any order.
                                Where2 = (Where2 + (" AND(Name_Ostan=N\'" + (JugArr[4][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[4][1].Trim() != ""))
                                {
                                    Where2 = (Where2 + (" AND(Name_Ostan LIKE N\'" + (JugArr[4][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[4][2].Trim() != ""))
                                    {
                                        Where2 = (Where2 + (" AND(Name_Ostan LIKE N\'%" + (JugArr[4][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[4][3].Trim() != ""))
                                        {
                                            Where2 = (Where2 + (" AND(Name_Ostan LIKE N\'" + (JugArr[4][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "شهر مشتری":
                            if ((JugArr[5][0].Trim() != ""))
                            {
                                Where2 = (Where2 + (" AND(Name_SharOstan=N\'" + (JugArr[5][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[5][1].Trim() != ""))
                                {
                                    Where2 = (Where2 + (" AND(Name_SharOstan LIKE N\'" + (JugArr[5][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[5][2].Trim() != ""))
                                    {
                                        Where2 = (Where2 + (" AND(Name_SharOstan LIKE N\'%" + (JugArr[5][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[5][3].Trim() != ""))
                                        {
                                            Where2 = (Where2 + (" AND(Name_SharOstan LIKE N\'" + (JugArr[5][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "نام خدمت":
                            // The service-name condition is added only when cell 0 holds a name
                            // and cell 1 is neither empty nor "0". Example: cells "Repair", "0"
                            // add nothing, while "Repair", "12" add AND(Name_Khedmat=N'Repair').
                            // Cell 1 itself never appears in the SQL.
                            if ((JugArr[6][0].Trim() != "" && JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "0"))
                            {
                                Where_Khedmat = (Where_Khedmat + ("AND(Name_Khedmat=N\'" + (JugArr[6][0].Trim() + "\')")));
                            }

                            break;
                        case "نام مجری فاکتور":
                            // The contractor name here is the unqualified column
                            // Name_TarafHesab_Moj, and it goes into Where2. It therefore applies
                            // to both the service-line and invoice parts.
                            if ((JugArr[7][0].Trim() != ""))
                            {
                                Where2 = (Where2 + ("AND(Name_TarafHesab_Moj=N\'" + (JugArr[7][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[7][1].Trim() != ""))
                                {
                                    Where2 = (Where2 + ("AND(Name_TarafHesab_Moj LIKE N\'" + (JugArr[7][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[7][2].Trim() != ""))
                                    {
                                        Where2 = (Where2 + ("AND(Name_TarafHesab_Moj LIKE N\'%" + (JugArr[7][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[7][3].Trim() != ""))
                                        {
                                            Where2 = (Where2 + ("AND(Name_TarafHesab_Moj LIKE N\'" + (JugArr[7][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "شرح":
                            if ((JugArr[8][0].Trim() != ""))
                            {
                                // Same four-cell text rule as the customer rows, but each choice
                                // writes the description test twice: once for Dc_FF_KHed and once
                                // for Dc_FFB_KHed.
                                Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(Dc_FF_KHed=N\'" + (JugArr[8][0].Trim() + "\')")));
                                Where_Factor_Main = (Where_Factor_Main + ("AND(Dc_FFB_KHed=N\'" + (JugArr[8][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[8][1].Trim() != ""))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(Dc_FF_KHed LIKE N\'" + (JugArr[8][1].Trim() + "%\')")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(Dc_FFB_KHed LIKE N\'" + (JugArr[8][1].Trim() + "%\')")));
                                }
                                else
                                {
                                    if ((JugArr[8][2].Trim() != ""))
                                    {
                                        Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(Dc_FF_KHed LIKE N\'%" + (JugArr[8][2].Trim() + "%\')")));
                                        Where_Factor_Main = (Where_Factor_Main + ("AND(Dc_FFB_KHed LIKE N\'%" + (JugArr[8][2].Trim() + "%\')")));
                                    }
                                    else
                                    {
                                        if ((JugArr[8][3].Trim() != ""))
                                        {
                                            Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(Dc_FF_KHed LIKE N\'" + (JugArr[8][3].Trim() + "\')")));
                                            Where_Factor_Main = (Where_Factor_Main + ("AND(Dc_FFB_KHed LIKE N\'" + (JugArr[8][3].Trim() + "\')")));
                                        }
                                    }
                                }
                            }

                            break;
                        case "مبلغ":
                            if ((JugArr[9][0].Trim() != ""))
                            {
                                // Numeric values pass through Sql_Number and are inserted without
                                // quotes, unlike the first method. The exact-or-range rule is the
                                // same: cell 0 wins, otherwise cells 1 and 2 act as independent
                                // bounds.
                                Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(J_FF_KHed=" + (Sql_Number(JugArr[9][0].Trim()) + ")")));
                                Where_Factor_Main = (Where_Factor_Main + ("AND(J_FFB_KHed=" + (Sql_Number(JugArr[9][0].Trim()) + ")")));
                            }
                            else
                            {
                                if ((JugArr[9][1].Trim() != ""))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(J_FF_KHed>=" + (Sql_Number(JugArr[9][1].Trim()) + ")")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(J_FFB_KHed>=" + (Sql_Number(JugArr[9][1].Trim()) + ")")));
                                }

                                if ((JugArr[9][2].Trim() != ""))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(J_FF_KHed<=" + (Sql_Number(JugArr[9][2].Trim()) + ")")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(J_FFB_KHed<=" + (Sql_Number(JugArr[9][2].Trim()) + ")")));
                                }
                            }

                            break;
                        case "شماره فاکتور":
                            if ((JugArr[10][0].Trim() != ""))
                            {
                                Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(N_FF_KHed=" + (Sql_Number(JugArr[10][0].Trim()) + ")")));
                                Where_Factor_Main = (Where_Factor_Main + ("AND(N_FFB_KHed=" + (Sql_Number(JugArr[10][0].Trim()) + ")")));
                            }
                            else
                            {
                                if ((JugArr[10][1].Trim() != ""))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(N_FF_KHed>=" + (Sql_Number(JugArr[10][1].Trim()) + ")")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(N_FFB_KHed>=" + (Sql_Number(JugArr[10][1].Trim()) + ")")));
                                }

                                if ((JugArr[10][2].Trim() != ""))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(N_FF_KHed<=" + (Sql_Number(JugArr[10][2].Trim()) + ")")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(N_FFB_KHed<=" + (Sql_Number(JugArr[10][2].Trim()) + ")")));
                                }
                            }

                            break;
                        case "عطف سند حسابداری":
                            // This label text differs from the first method's and filters on the
                            // ID_tbl_S1 column of each table, not Number_S1. It keeps the same
                            // exact-or-range rule with Sql_Number values.
                            if ((JugArr[11][0].Trim() != ""))
                            {
                                Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(tbl_FF_KHed.ID_tbl_S1=" + (Sql_Number(JugArr[11][0].Trim()) + ")")));
                                Where_Factor_Main = (Where_Factor_Main + ("AND(tbl_FFB_KHed.ID_tbl_S1=" + (Sql_Number(JugArr[11][0].Trim()) + ")")));
                            }
                            else
                            {
                                if ((JugArr[11][1].Trim() != ""))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(tbl_FF_KHed.ID_tbl_S1>=" + (Sql_Number(JugArr[11][1].Trim()) + ")")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(tbl_FFB_KHed.ID_tbl_S1>=" + (Sql_Number(JugArr[11][1].Trim()) + ")")));
                                }

                                if ((JugArr[11][2].Trim() != ""))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(tbl_FF_KHed.ID_tbl_S1<=" + (Sql_Number(JugArr[11][2].Trim()) + ")")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(tbl_FFB_KHed.ID_tbl_S1<=" + (Sql_Number(JugArr[11][2].Trim()) + ")")));
                                }
                            }

                            break;
                        case "تاریخ فاکتور":
                            // Dates follow the first method's rule: empty or "/  /" means unset,
                            // cell 0 is an exact N'...' match, and cells 1 and 2 are separate
                            // quoted bounds. Each condition is written once for Dt_FF_KHed and
                            // once for Dt_FFB_KHed.
                            if ((JugArr[12][0].Trim() != "" && JugArr[12][0].Trim() != "/  /"))
                            {
                                Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(Dt_FF_KHed=N\'" + (JugArr[12][0].Trim() + "\')")));
                                Where_Factor_Main = (Where_Factor_Main + ("AND(Dt_FFB_KHed=N\'" + (JugArr[12][0].Trim() + "\')")));
                            }
                            else
                            {
                                if ((JugArr[12][1].Trim() != "" && JugArr[12][1].Trim() != "/  /"))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(Dt_FF_KHed>=\'" + (JugArr[12][1].Trim() + "\')")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(Dt_FFB_KHed>=\'" + (JugArr[12][1].Trim() + "\')")));
                                }

                                if ((JugArr[12][2].Trim() != "" && JugArr[12][2].Trim() != "/  /"))
                                {
                                    Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(Dt_FF_KHed<=\'" + (JugArr[12][2].Trim() + "\')")));
                                    Where_Factor_Main = (Where_Factor_Main + ("AND(Dt_FFB_KHed<=\'" + (JugArr[12][2].Trim() + "\')")));
                                }
                            }

                            break;
                        case "فاکتور های کنترل شده/نشده":
                            // The first flag is tested first, and the second is read only when the
                            // first is false. Each branch appends one Conred condition to each of
                            // the two parallel fragments.
                            if (Convert.ToBoolean(JugArr[13][0]))
                            {
                                Where_Khedmat_Main += "AND(Conred_FF_KHed=N\'True\')";
                                Where_Factor_Main += "AND(Conred_FFB_KHed=N\'False\')";
                            }
                            else
                            {
                                if (Convert.ToBoolean(JugArr[13][1]))
                                {
                                    Where_Khedmat_Main += "AND(Conred_FF_KHed=N\'False\')";
                                    Where_Factor_Main += "AND(Conred_FFB_KHed=N\'False\')";
                                }
                            }

                            break;
                        case "صادر کننده":
                            if (Convert.ToBoolean(JugArr[14][0]))
                            {
                                // The user id from cell 1 must parse as an int, or the catch
                                // reports a FormatException. The parsed value is written unquoted
                                // against ID_tbl_Users of both tables.
                                Where_Khedmat_Main = (Where_Khedmat_Main + ("AND(tbl_FF_KHed.ID_tbl_Users=" + (int.Parse(JugArr[14][1]) + ")")));
                                Where_Factor_Main = (Where_Factor_Main + ("AND(tbl_FFB_KHed.ID_tbl_Users=" + (int.Parse(JugArr[14][1]) + ")")));
                            }

                            break;
                        case "مرتب سازی":
                            if ((Convert.ToBoolean(JugArr[15][0])))
                            {
                                Where_Order_By = " order by ";
                            }
                            else
                            {
                                if ((Convert.ToBoolean(JugArr[15][1])))
                                {
                                    Where_Order_By = " order by ";
                                }
                                else
                                {
                                    if ((Convert.ToBoolean(JugArr[15][2])))
                                    {
                                        Where_Order_By = " order by ";
                                    }
                                    else
                                    {
                                        if ((Convert.ToBoolean(JugArr[15][3])))
                                        {
                                            Where_Order_By = " order by ";
                                        }
                                    }
                                }
                            }

                            break;
                    }
                }

                // Joins the fragments as: service-name condition, then "@", then the service-line
                // conditions followed by the customer conditions. Example: service "Repair" plus
                // name prefix "Ali" gives
                // AND(Name_Khedmat=N'Repair')@AND(tbl_TarafHesab.Name_TarafHesab LIKE N'Ali%').
                // With no filters at all the argument is just "@".
                Where_Khedmat = (Where_Khedmat + ("@" + (Where_Khedmat_Main + Where2)));
                Where_Factor = (Where_Factor + (Where_Khedmat + ("@" + (Where_Factor_Main + Where2))));
                // The two mode checks are independent ifs. A value matching neither leaves
                // dtSearch unchanged, and no error is raised. Both calls pass the fiscal year from
                // GlobalVars and the same Where_Khedmat argument.
                if ((Type_Call_This_Page == "Riz_Forosh_Ba_Khed"))
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Khedmat", "Riz_Forosh_Ba_Khed", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, 0L, 0L, Where_Khedmat, "frmKardeks_Khedmat");
                }

                if ((Type_Call_This_Page == "Tajm_Forosh_Ba_Khed"))
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Khedmat", "Tajm_Forosh_Ba_Khed", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, 0L, 0L, Where_Khedmat, "frmKardeks_Khedmat");
                }
            }
            catch (Exception objException)
            {
                // Any exception from the loop, from Sql_Number, or from the procedure call is
                // shown here with the same right-aligned message box as the first method. The
                // method then returns without rethrowing.
                MsgBox.ShowMessage(0, objException.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
