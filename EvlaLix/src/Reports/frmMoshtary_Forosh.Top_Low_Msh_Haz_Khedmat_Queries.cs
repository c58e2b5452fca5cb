/*
 * Builds SQL filter text for three reports on frmMoshtary_Forosh from the filter rows the user has
 * listed and the values held in JugArr, then passes that text to Exec_Proc_Func_Sql_class.Factors
 * and stores the returned table in dtSearch. Each method walks the items of a ListBox, compares
 * each item's text with fixed Persian labels, and appends one condition for each recognized label,
 * so clause order follows list order. The methods share form state: the loop counter field i, the
 * Where field, JugArr and dtSearch. JugArr must hold values for every listed label before a method
 * runs. Each method catches any exception, shows its message in a right-aligned FarsiMessageBox,
 * and leaves dtSearch unchanged.
 */
using DataLayer;
using System;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {

        /// <summary>
        /// Builds Where for the Top_Low_Msh mode of Proc_Mogayesei_Forosh. For text filters, each
        /// JugArr row n holds four alternative inputs, checked in order: [0] exact match, [1]
        /// prefix (value%), [2] contains (%value%), and [3] a LIKE pattern used as typed. Only the
        /// first non-blank input is used. Row numbers are fixed per label, running from 1 for the
        /// customer-name label to 10 for the date label. Row 0 holds the sort flags read after the
        /// loop.
        /// </summary>
        private void Create_Top_Low_Msh_Query()
        {
            try
            {
                // Where is a form field, so it must be reset here; otherwise conditions from an
                // earlier report run would be prepended to this one.
                Where = "";

                // The counter is the field i, not a local, so after the call i equals the item
                // count.
                for (i = 0; i < ListMogayesei_Forosh.Items.Count; i++)
                {
                    // Items are matched by their displayed text. An item whose text matches no
                    // case adds nothing, and a label listed twice appends its condition twice.
                    string Kol = ListMogayesei_Forosh.Items[i].ToString();

                    switch (Kol)
                    {
                        // This label is accepted but adds no condition; the report-type choice
                        // comes from JugArr[0] after the loop.
                        case "نوع گزارش":
                            break;

                        case "نام مشتری":
                            // Example: JugArr[1] = {"", "ab", "", ""} skips [0], matches [1], and
                            // appends AND(tbl_TarafHesab.Name_TarafHesab LIKE N'ab%'). The blank
                            // test trims the value, but the untrimmed value is what goes into the
                            // clause. Every fragment starts with AND and has no leading space.
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0]) + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                // Slot [3] adds no wildcards of its own, so any % or _ the user
                                // typed act as LIKE patterns; with neither, this behaves like the
                                // exact match.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            }
                            else { }
                            break;

                        // Uses the same four-slot order on the customer code, read from row 2.
                        case "کد مشتری":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0]) + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3]) + "')";
                            }
                            else { }
                            break;

                        // Row 3 filters on the group name from tbl_Group_TF, again exact, then
                        // prefix, then contains, then the pattern as typed.
                        case "گروه مشتری":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0]) + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3]) + "')";
                            }
                            else { }
                            break;

                        // Row 4 uses the same scheme on CodeMelli_TarafHesab.
                        case "شماره ثبت/کد ملی مشتری":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0]) + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                            }
                            else { }
                            break;

                        // Row 5 uses the same scheme on CodeEgtesad_TarafHesab.
                        case "کد اقتصادی مشتری":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(JugArr[5][0]) + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][3]) + "')";
                            }
                            else { }
                            break;

                        // Name_Kala has no table qualifier, unlike the customer columns above; row
                        // 6 follows the same four-slot order.
                        case "نام کالا":
                            if (JugArr[6][0].Trim() != "")
                            {
                                Where += "AND(Name_Kala=N'" + Sql_Text(JugArr[6][0]) + "')";
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                Where += "AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                Where += "AND(Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                Where += "AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                            }
                            else { }
                            break;

                        // Row 7 applies the four-slot order to Code_Kala.
                        case "کد کالا":
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where += "AND(Code_Kala=N'" + Sql_Text(JugArr[7][0]) + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                Where += "AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                Where += "AND(Code_Kala LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                Where += "AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            }
                            else { }
                            break;

                        // Row 8 supplies the Ful_Bach_Nam filter in the same exact, prefix,
                        // contains, pattern order.
                        case "گروه کالا":
                            if (JugArr[8][0].Trim() != "")
                            {
                                Where += " where(Ful_Bach_Nam=N'" + Sql_Text(JugArr[8][0]) + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where += " where(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where += " where(Ful_Bach_Nam LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where += " where(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                            }
                            else { }
                            break;

                        // Row 9 supplies the Name_Anbar filter with the same four-slot order.
                        case "نام انبار":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where += "AND(Name_Anbar=N'" + Sql_Text(JugArr[9][0]) + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where += "AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where += "AND(Name_Anbar LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where += "AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[9][3]) + "')";
                            }
                            else { }
                            break;

                        // Dates use three slots: [0] is an exact date; otherwise [1] is a lower
                        // bound and [2] an upper bound, and both may apply. A value that trims to
                        // "/  /" counts as no input, the same as an empty string.
                        case "تاریخ":
                            if (JugArr[10][0].Trim() != "" && JugArr[10][0].Trim() != "/  /")
                            {
                                Where += "AND(Dt_F=N'" + Sql_Text(JugArr[10][0]) + "')";
                            }
                            else
                            {
                                // The two bound checks are independent, so a range can be open at
                                // either end; for example, [1] set and [2] blank appends only
                                // AND(Dt_F>='...').
                                if (JugArr[10][1].Trim() != "" && JugArr[10][1].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_F>='" + Sql_Text(JugArr[10][1]) + "')";
                                }
                                if (JugArr[10][2].Trim() != "" && JugArr[10][2].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_F<='" + Sql_Text(JugArr[10][2]) + "')";
                                }
                            }
                            break;
                    }
                }

                // JugArr[0] holds two flags as text, parsed with Convert.ToBoolean. Text other
                // than True or False (in any letter case) throws FormatException, which the catch
                // reports. [0][0] wins when both flags are true. When neither is true, nothing is
                // appended, so the text carries no '@' section.
                if (Convert.ToBoolean(JugArr[0][0]) == true)
                {
                    // The '@' splits the string: the part before it holds the conditions and the
                    // part after it holds the sort direction. A full result has the shape
                    // <conditions> AND(tbl_FF.Spnd_F=N'False')@ asc.
                    Where += " AND(tbl_FF.Spnd_F=N'False')@ asc";
                }
                else if (Convert.ToBoolean(JugArr[0][1]) == true)
                {
                    Where += " AND(tbl_FF.Spnd_F=N'False')@ desc";
                }

                // Passes the built text with the mode name, the fixed 0 and Global_ID_tbl_SalMaly.
                // dtSearch is replaced only when this call returns without throwing.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Mogayesei_Forosh", "Top_Low_Msh", 0, Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception ex)
            {
                // Any failure ends up here, including a null JugArr entry reaching Trim, a bad
                // flag string or an exception from Factors. The user sees ex.Message, and nothing
                // is rethrown.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds input for the Haz_Factors mode from two separate condition strings. The Where
        /// field collects AND conditions on the cost-account name and code (JugArr rows 8 and 9).
        /// The local Where_Haz collects conditions on Typee and Datee (rows 7 and 10). They are
        /// joined as Where + "@" + Where_Haz, so the '@' is present even when both are empty.
        /// </summary>
        private void Create_Haz_Factors_Query()
        {
            try
            {
                Where = "";
                // Where_Haz starts empty, and the date branch tests for that to decide whether its
                // fragment opens with where or with AND.
                string Where_Haz = "";

                for (i = 0; i < ListMogayesei_Forosh.Items.Count; i++)
                {
                    string Kol = ListMogayesei_Forosh.Items[i].ToString();

                    switch (Kol)
                    {
                        // This label and the labels down to the goods-name label are recognized
                        // but add nothing to this report, so their JugArr rows are never read
                        // here.
                        case "نوع گزارش":
                            break;

                        case "نام مشتری":
                            break;

                        case "کد مشتری":
                            break;

                        case "گروه مشتری":
                            break;

                        case "شماره ثبت/کد ملی مشتری":
                            break;

                        case "کد اقتصادی مشتری":
                            break;

                        case "نام کالا":
                            break;

                        case "نام فاکتور/نوع فاکتور":
                            // The Typee fragment always opens with " where" and goes into
                            // Where_Haz. It keeps the usual order: exact, prefix, contains, then
                            // the pattern as typed.
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where_Haz += " where(Typee=N'" + Sql_Text(JugArr[7][0]) + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                Where_Haz += " where(Typee LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                Where_Haz += " where(Typee LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                Where_Haz += " where(Typee LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            }
                            else { }
                            break;

                        case "نام حساب هزینه":
                            if (JugArr[8][0].Trim() != "")
                            {
                                // Cost-account conditions go into Where, not Where_Haz, so they
                                // land before the '@' in the final text.
                                Where += "AND(N_Hst_Haz_F=N'" + Sql_Text(JugArr[8][0]) + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where += "AND(N_Hst_Haz_F LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where += "AND(N_Hst_Haz_F LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where += "AND(N_Hst_Haz_F LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                            }
                            else { }
                            break;

                        case "کد حساب هزینه":
                            // Row 9 filters on the cost-account code with the same four slots,
                            // also into Where.
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where += "AND(C_Hst_Haz_F=N'" + Sql_Text(JugArr[9][0]) + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where += "AND(C_Hst_Haz_F LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where += "AND(C_Hst_Haz_F LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where += "AND(C_Hst_Haz_F LIKE N'" + Sql_Text(JugArr[9][3]) + "')";
                            }
                            else { }
                            break;

                        // Example: if a Typee filter is already present, a lower bound appends "
                        // AND(Datee>='...')"; if Where_Haz is still empty, it appends "
                        // where(Datee>='...')" instead. The exact-date slot follows the same
                        // where-or-AND choice.
                        case "تاریخ فاکتور":
                            if (JugArr[10][0].Trim() != "" && JugArr[10][0].Trim() != "/  /")
                            {
                                if (Where_Haz == "")
                                    Where_Haz += " where(Datee=N'" + Sql_Text(JugArr[10][0]) + "')";
                                else
                                    Where_Haz += " AND(Datee=N'" + Sql_Text(JugArr[10][0]) + "')";
                            }
                            else
                            {
                                // The lower and upper bounds are independent. The upper-bound test
                                // sees Where_Haz after the lower bound was added, so when both are
                                // given the second joins with AND.
                                if (JugArr[10][1].Trim() != "" && JugArr[10][1].Trim() != "/  /")
                                {
                                    if (Where_Haz == "")
                                        Where_Haz += " where(Datee>='" + Sql_Text(JugArr[10][1]) + "')";
                                    else
                                        Where_Haz += " AND(Datee>='" + Sql_Text(JugArr[10][1]) + "')";
                                }
                                if (JugArr[10][2].Trim() != "" && JugArr[10][2].Trim() != "/  /")
                                {
                                    if (Where_Haz == "")
                                        Where_Haz += " where(Datee<='" + Sql_Text(JugArr[10][2]) + "')";
                                    else
                                        Where_Haz += " AND(Datee<='" + Sql_Text(JugArr[10][2]) + "')";
                                }
                            }
                            break;
                    }
                }

                // Example: an exact cost-account code "11" with no Typee or date filter gives
                // "AND(C_Hst_Haz_F=N'11')@", while only a date lower bound gives "@
                // where(Datee>='...')".
                Where = Where + "@" + Where_Haz;

                // The call has the same shape as in the sales report, but passes mode Haz_Factors
                // and the '@'-joined string.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Mogayesei_Forosh", "Haz_Factors", 0, Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception ex)
            {
                // This handler reports the failure in the same way as the sales report; dtSearch
                // keeps its previous table.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        
        /// <summary>
        /// Builds Where for the Print_f mode of Proc_tbl_FF_KHed_To_Print, walking
        /// ListFactor_Khedmat instead of the sales list. Rows here start at 0, so the customer
        /// labels read different JugArr rows than in Create_Top_Low_Msh_Query, and JugArr must be
        /// laid out for this list before the call. Rows 9 to 11 are value ranges, row 12 is a date
        /// range, and rows 13 and 14 hold flag strings.
        /// </summary>
        private void Create_Factor_Khedmat_Query()
        {
            try
            {
                // Reset so that conditions left in the shared Where field by another report are
                // not carried into this one.
                Where = "";

                // This loop also uses the shared field i, over ListFactor_Khedmat's item count.
                for (i = 0; i < ListFactor_Khedmat.Items.Count; i++)
                {
                    string Kol = ListFactor_Khedmat.Items[i].ToString();

                    switch (Kol)
                    {
                        // The customer name is read from row 0 here, not row 1 as in the sales
                        // report, with the same four-slot order.
                        case "نام مشتری":
                            if (JugArr[0][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[0][0]) + "')";
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                            }
                            else if (JugArr[0][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                            }
                            else if (JugArr[0][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                            }
                            else { }
                            break;

                        case "کد مشتری":
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[1][0]) + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            }
                            else { }
                            break;

                        // The group name comes from row 3 in the sales report but from row 2 here.
                        case "گروه مشتری":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[2][0]) + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[2][3]) + "')";
                            }
                            else { }
                            break;

                        case "شماره ثبت/کد ملی مشتری":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[3][0]) + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[3][3]) + "')";
                            }
                            else { }
                            break;

                        // Province (row 4) and city (row 5) names are matched without a table
                        // prefix, using the same four-slot order.
                        case "استان مشتری":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where += "AND(Name_Ostan=N'" + Sql_Text(JugArr[4][0]) + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where += "AND(Name_Ostan LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where += "AND(Name_Ostan LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where += "AND(Name_Ostan LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                            }
                            else { }
                            break;

                        case "شهر مشتری":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where += "AND(Name_SharOstan=N'" + Sql_Text(JugArr[5][0]) + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                Where += "AND(Name_SharOstan LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                Where += "AND(Name_SharOstan LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                Where += "AND(Name_SharOstan LIKE N'" + Sql_Text(JugArr[5][3]) + "')";
                            }
                            else { }
                            break;

                        // Row 6 is never read; this label adds nothing to Where.
                        case "نام خدمت":
                            break;

                        // Filters on tbl_TarafHesab_Moj.Name_TarafHesab, a different qualifier
                        // from the customer-name filter above, so the two filters can be set
                        // independently.
                        case "نام مجری کلی فاکتور":
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab_Moj.Name_TarafHesab=N'" + Sql_Text(JugArr[7][0]) + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab_Moj.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab_Moj.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab_Moj.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            }
                            else { }
                            break;

                        // Row 8 applies the four-slot text scheme to Dc_FF_KHed.
                        case "شرح":
                            if (JugArr[8][0].Trim() != "")
                            {
                                Where += "AND(Dc_FF_KHed=N'" + Sql_Text(JugArr[8][0]) + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where += "AND(Dc_FF_KHed LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where += "AND(Dc_FF_KHed LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where += "AND(Dc_FF_KHed LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                            }
                            else { }
                            break;

                        // The amount uses the range scheme without the date placeholder check: [0]
                        // is exact; otherwise [1] gives >= and [2] gives <=. Values are quoted
                        // without N, so the database converts the literal for the comparison.
                        case "مبلغ":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where += "AND(J_FF_KHed='" + Sql_Text(JugArr[9][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[9][1].Trim() != "")
                                {
                                    Where += "AND(J_FF_KHed>='" + Sql_Text(JugArr[9][1]) + "')";
                                }
                                if (JugArr[9][2].Trim() != "")
                                {
                                    Where += "AND(J_FF_KHed<='" + Sql_Text(JugArr[9][2]) + "')";
                                }
                            }
                            break;

                        // The same range scheme on N_FF_KHed from row 10; for example, [1] = "5"
                        // and [2] = "9" append AND(N_FF_KHed>='5')AND(N_FF_KHed<='9').
                        case "شماره فاکتور":
                            if (JugArr[10][0].Trim() != "")
                            {
                                Where += "AND(N_FF_KHed='" + Sql_Text(JugArr[10][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "")
                                {
                                    Where += "AND(N_FF_KHed>='" + Sql_Text(JugArr[10][1]) + "')";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    Where += "AND(N_FF_KHed<='" + Sql_Text(JugArr[10][2]) + "')";
                                }
                            }
                            break;

                        // Row 11 applies the same exact-or-range scheme to Number_S1.
                        case "شماره سند حسابداری":
                            if (JugArr[11][0].Trim() != "")
                            {
                                Where += "AND(Number_S1='" + Sql_Text(JugArr[11][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                {
                                    Where += "AND(Number_S1>='" + Sql_Text(JugArr[11][1]) + "')";
                                }
                                if (JugArr[11][2].Trim() != "")
                                {
                                    Where += "AND(Number_S1<='" + Sql_Text(JugArr[11][2]) + "')";
                                }
                            }
                            break;

                        // Dates come from row 12 and follow the sales report's rules, including
                        // treating "/  /" as blank.
                        case "تاریخ فاکتور":
                            if (JugArr[12][0].Trim() != "" && JugArr[12][0].Trim() != "/  /")
                            {
                                Where += "AND(Dt_FF_KHed=N'" + Sql_Text(JugArr[12][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[12][1].Trim() != "" && JugArr[12][1].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_FF_KHed>='" + Sql_Text(JugArr[12][1]) + "')";
                                }
                                if (JugArr[12][2].Trim() != "" && JugArr[12][2].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_FF_KHed<='" + Sql_Text(JugArr[12][2]) + "')";
                                }
                            }
                            break;

                        // Row 13 holds two flags. If [0] is true, rows with Conred_FF_KHed True
                        // are kept; otherwise, if [1] is true, rows with False are kept. If both
                        // are false, no filter is added. Either string must parse as a Boolean or
                        // the catch reports it.
                        case "فاکتور های کنترل شده/نشده":
                            if (Convert.ToBoolean(JugArr[13][0]) == true)
                            {
                                Where += "AND(Conred_FF_KHed=N'True')";
                            }
                            else if (Convert.ToBoolean(JugArr[13][1]) == true)
                            {
                                Where += "AND(Conred_FF_KHed=N'False')";
                            }
                            else { }
                            break;

                        case "صادر کننده":
                            // [14][0] is a flag that turns the filter on, and [14][1] holds a user
                            // id as text.
                            if (Convert.ToBoolean(JugArr[14][0]) == true)
                            {
                                // int.Parse followed by ToString means only a parsed integer
                                // reaches the clause: " 42 " becomes
                                // AND(tbl_FF_KHed.ID_tbl_Users=42), while non-numeric text throws
                                // FormatException and the catch reports it.
                                Where += "AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                            }
                            else { }
                            break;

                        // The sorting label is accepted but adds nothing to Where.
                        case "مرتب سازی":
                            break;
                    }
                }

                // Unlike the other two methods, this call passes Where with no '@' section and
                // uses a different procedure and mode name.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Print_f", 0, Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
