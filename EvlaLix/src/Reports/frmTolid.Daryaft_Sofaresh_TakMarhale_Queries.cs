/*
 * Builds SQL filter text for four report searches on frmTolid and hands it to
 * Exec_Proc_Func_Sql_class.Factors, storing what Factors returns in dtSearch. Each Create_*_Query
 * method clears Where, walks the labels held in a list box (ListDaryaft_Anboh or ListSend_Anboh),
 * and for every label it knows reads a fixed row of JugArr, appending one "AND(...)" fragment for
 * each filled input. Text is passed through SqlText and numbers through SqlNumber before it is
 * concatenated. JugArr must already hold the inputs when a method runs, and each method has its
 * own row layout, so the same label can map to different rows. Any exception is shown in a message
 * box and leaves dtSearch unchanged.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        /// <summary>
        /// Prepares text for a quoted SQL literal by trimming it and doubling each apostrophe, so
        /// it's becomes it''s. The % and _ characters are left alone, so inside the LIKE fragments
        /// built below they still act as wildcards. A null value throws NullReferenceException from
        /// Trim.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Trim().Replace("'", "''");
        }

        /// <summary>
        /// Confirms that the trimmed text is a plain decimal number and returns that same trimmed
        /// text rather than a reformatted value, so " 007 " yields "007". In invariant culture it
        /// accepts a leading sign and a decimal point. Thousands separators, exponents, letters and
        /// empty text make decimal.Parse throw FormatException, and out-of-range values throw
        /// OverflowException. Every caller checks that the input is not blank first, and a throw
        /// here abandons the whole query build.
        /// </summary>
        private static string SqlNumber(string value)
        {
            string text = value.Trim();
            // The parsed value is discarded. The call runs only for its exception, so input such
            // as "12a" or "1,000" stops the method before any of its text reaches the filter.
            decimal.Parse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            return text;
        }

        /// <summary>
        /// Builds the filter for Tld_Sofaresh records from ListDaryaft_Anboh and loads dtSearch
        /// from Proc_tbl_Daryaft_Tld_Sofaresh in Print_Daryaft_Tld mode. JugArr rows 0 to 10 map
        /// to: Number_Daryaft, Number_Send, Dc, an ignored row 3, Name_Anbar, Name_Kala, Code_Kala,
        /// Name_Khat_Tld, the date, an ignored row 9, and the user.
        /// </summary>
        private void Create_Daryaft_Tolid_Sofaresh_Query()
        {
            try
            {
                // Every case appends to Where, so without this reset the fragments from an earlier
                // search would be carried into the new filter.
                this.Where = "";

                // List order sets only the order of the fragments. Each label reads its own fixed
                // JugArr row, not a row chosen by its position in the list. A label that appears
                // twice adds its fragment twice, and a label with no matching case is passed over.
                for (this.i = 0; this.i <= this.ListDaryaft_Anboh.Items.Count - 1; this.i += 1)
                {
                    string textBox_Jug_Dr1_2 = this.ListDaryaft_Anboh.Items[this.i].ToString();
                    switch (textBox_Jug_Dr1_2)
                    {
                        // Exact-or-range pattern: a value in column 0 wins outright. Otherwise
                        // columns 1 and 2 are independent lower and upper bounds. For example,
                        // {"", "10", "20"} produces
                        // AND(Number_Daryaft_Tld_Sofaresh>=10)AND(Number_Daryaft_Tld_Sofaresh<=20),
                        // and {"", "", "20"} adds only the <= bound.
                        case "شماره دریافت از تولید":
                            {
                                // Trim makes an input of only spaces count as empty, so the range
                                // branch is taken instead.
                                if (this.JugArr[0][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld_Sofaresh=" + SqlNumber(this.JugArr[0][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[0][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_Daryaft_Tld_Sofaresh>=" + SqlNumber(this.JugArr[0][1]) + ")";
                                    }
                                    if (this.JugArr[0][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_Daryaft_Tld_Sofaresh<=" + SqlNumber(this.JugArr[0][2]) + ")";
                                    }
                                }
                                break;
                            }
                        // Row 1 uses the same exact-or-range pattern on Number_Send_Tld_Sofaresh.
                        case "شماره ارسال به تولید":
                            {
                                if (this.JugArr[1][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Send_Tld_Sofaresh=" + SqlNumber(this.JugArr[1][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[1][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_Send_Tld_Sofaresh>=" + SqlNumber(this.JugArr[1][1]) + ")";
                                    }
                                    if (this.JugArr[1][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_Send_Tld_Sofaresh<=" + SqlNumber(this.JugArr[1][2]) + ")";
                                    }
                                }
                                break;
                            }
                        // Text pattern: the first non-empty column from 0 to 3 chooses equality, a
                        // prefix LIKE (x%), a contains LIKE (%x%) or a LIKE that uses the text
                        // exactly as typed. Each break skips the remaining columns, so "ab" in
                        // column 1 and "cd" in column 2 yields only LIKE N'ab%'. A break leaves
                        // only the switch, and the loop still moves on to the next label.
                        case "شرح دریافت":
                            {
                                if (this.JugArr[2][0].Trim() != "")
                                {
                                    // The N prefix makes the literal a Unicode string in T-SQL.
                                    // Without it, non-Latin text in the comparison could be
                                    // converted to the column's code page.
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld_Sofaresh=N'" + SqlText(this.JugArr[2][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[2][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld_Sofaresh LIKE N'" + SqlText(this.JugArr[2][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[2][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld_Sofaresh LIKE N'%" + SqlText(this.JugArr[2][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[2][3].Trim() != "")
                                {
                                    // Column 3 adds no wildcards of its own, so whatever % or _
                                    // characters the user typed form the whole pattern. For
                                    // example, a%b matches any value that starts with a and ends
                                    // with b.
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld_Sofaresh LIKE N'" + SqlText(this.JugArr[2][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // This label is recognized but adds no filter in this report, so row 3 of
                        // JugArr is never read here.
                        case "تعداد دریافت محصول":
                            {
                                break;
                            }
                        // Row 4 applies the text pattern to Name_Anbar.
                        case "نام انبار دریافت محصول":
                            {
                                if (this.JugArr[4][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Anbar=N'" + SqlText(this.JugArr[4][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[4][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Anbar LIKE N'" + SqlText(this.JugArr[4][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[4][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Anbar LIKE N'%" + SqlText(this.JugArr[4][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[4][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Anbar LIKE N'" + SqlText(this.JugArr[4][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Row 5 applies the text pattern to Name_Kala, qualified with tbl_Kala as
                        // written here.
                        case "نام محصول دریافتی":
                            {
                                if (this.JugArr[5][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala=N'" + SqlText(this.JugArr[5][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[5][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + SqlText(this.JugArr[5][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[5][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + SqlText(this.JugArr[5][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[5][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + SqlText(this.JugArr[5][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Row 6 applies the exact-or-range pattern to tbl_Kala.Code_Kala. A
                        // non-numeric code such as "A12" makes SqlNumber throw, so no search runs
                        // and a message is shown instead.
                        case "کد محصول دریافتی":
                            {
                                if (this.JugArr[6][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala=" + SqlNumber(this.JugArr[6][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[6][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala.Code_Kala>=" + SqlNumber(this.JugArr[6][1]) + ")";
                                    }
                                    if (this.JugArr[6][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala.Code_Kala<=" + SqlNumber(this.JugArr[6][2]) + ")";
                                    }
                                }
                                break;
                            }
                        case "نام خط تولید":
                            {
                                if (this.JugArr[7][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld=N'" + SqlText(this.JugArr[7][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[7][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + SqlText(this.JugArr[7][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[7][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'%" + SqlText(this.JugArr[7][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[7][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + SqlText(this.JugArr[7][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Date pattern: an exact value in column 0 wins; otherwise columns 1 and 2
                        // are the bounds. A value that trims to "/  /" counts as empty, the same
                        // as "". The exact match uses an N'...' literal while the bounds use plain
                        // '...' literals.
                        case "تاریخ دریافت":
                            {
                                if (this.JugArr[8][0].Trim() != "" && this.JugArr[8][0].Trim() != "/  /")
                                {
                                    this.Where = this.Where + "AND(Dt_Daryaft_Tld_Sofaresh=N'" + SqlText(this.JugArr[8][0]) + "')";
                                }
                                else
                                {
                                    if (this.JugArr[8][1].Trim() != "" && this.JugArr[8][1].Trim() != "/  /")
                                    {
                                        this.Where = this.Where + "AND(Dt_Daryaft_Tld_Sofaresh>='" + SqlText(this.JugArr[8][1]) + "')";
                                    }
                                    if (this.JugArr[8][2].Trim() != "" && this.JugArr[8][2].Trim() != "/  /")
                                    {
                                        this.Where = this.Where + "AND(Dt_Daryaft_Tld_Sofaresh<='" + SqlText(this.JugArr[8][2]) + "')";
                                    }
                                }
                                break;
                            }
                        // Recognized but unused here; row 9 is never read.
                        case "تاریخ ایجاد":
                            {
                                break;
                            }
                        // Convert.ToBoolean needs column 0 of row 10 to hold "True" or "False" in
                        // any letter case, and other text throws FormatException. When the flag is
                        // true, column 1 goes through int.Parse and back to text, so "007" is sent
                        // as 7 and a value beyond the int range throws OverflowException.
                        case "کاربر سیستم":
                            {
                                if (Convert.ToBoolean(this.JugArr[10][0]))
                                {
                                    this.Where = this.Where + "AND(tbl_Daryaft_Tld_Sofaresh.ID_tbl_Users=" + int.Parse(this.JugArr[10][1]).ToString() + ")";
                                }
                                break;
                            }
                    }
                }
                // The finished Where is passed to Factors together with the literal procedure and
                // mode names, 0L, Global_ID_tbl_SalMaly and the form name. Whatever Factors
                // returns replaces dtSearch.
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld_Sofaresh", "Print_Daryaft_Tld", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
            }
            catch (Exception abc)
            {
                // Any error ends up here, whether a rejected number, a bad flag or a failure
                // inside Factors. It is shown right-aligned with an OK button only. dtSearch keeps
                // its previous contents, and Where may hold a partly built filter.
                MsgBox.ShowMessage(0, abc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the Tld_Sofaresh filter for the Tedad_Mablagh reports using a shorter row layout:
        /// 0 number, 1 Dc, 2 ignored, 3 Name_Kala, 4 Code_Kala, 5 Name_Anbar, 6 Name_Khat_Tld, 7
        /// date, 8 ignored, 9 user. No label here reads Number_Send_Tld_Sofaresh.
        /// Type_Call_This_Page decides which Proc_tbl_Send_Tld mode runs.
        /// </summary>
        private void Create_Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz_Query()
        {
          
            try
            {
                // Cleared first, because each case appends to what is already there.
                this.Where = "";

                // This walks the same list box as the first method. Any label this switch does not
                // know, such as the Number_Send label handled in the first method, adds nothing
                // here.
                for (this.i = 0; this.i <= this.ListDaryaft_Anboh.Items.Count - 1; this.i += 1)
                {
                    string textBox_Jug_Dr1_2 = this.ListDaryaft_Anboh.Items[this.i].ToString();
                    switch (textBox_Jug_Dr1_2)
                    {
                        // Row 0 uses the exact-or-range pattern on Number_Daryaft_Tld_Sofaresh,
                        // the same as the first method.
                        case "شماره دریافت از تولید":
                            {
                                if (this.JugArr[0][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld_Sofaresh=" + SqlNumber(this.JugArr[0][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[0][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_Daryaft_Tld_Sofaresh>=" + SqlNumber(this.JugArr[0][1]) + ")";
                                    }
                                    if (this.JugArr[0][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_Daryaft_Tld_Sofaresh<=" + SqlNumber(this.JugArr[0][2]) + ")";
                                    }
                                }
                                break;
                            }
                        // Here the Dc text filter comes from row 1, whereas the first method reads
                        // it from row 2, so JugArr must be filled in this method's layout.
                        case "شرح دریافت":
                            {
                                if (this.JugArr[1][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld_Sofaresh=N'" + SqlText(this.JugArr[1][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[1][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld_Sofaresh LIKE N'" + SqlText(this.JugArr[1][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[1][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld_Sofaresh LIKE N'%" + SqlText(this.JugArr[1][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[1][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld_Sofaresh LIKE N'" + SqlText(this.JugArr[1][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Recognized but filters nothing; row 2 is not read.
                        case "تعداد دریافت محصول":
                            {
                                break;
                            }
                        // Row 3 applies the text pattern to tbl_Kala.Name_Kala.
                        case "نام محصول دریافتی":
                            {
                                if (this.JugArr[3][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala=N'" + SqlText(this.JugArr[3][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[3][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + SqlText(this.JugArr[3][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[3][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + SqlText(this.JugArr[3][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[3][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + SqlText(this.JugArr[3][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Row 4 applies the exact-or-range pattern to tbl_Kala.Code_Kala.
                        case "کد محصول دریافتی":
                            {
                                if (this.JugArr[4][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala=" + SqlNumber(this.JugArr[4][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[4][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala.Code_Kala>=" + SqlNumber(this.JugArr[4][1]) + ")";
                                    }
                                    if (this.JugArr[4][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala.Code_Kala<=" + SqlNumber(this.JugArr[4][2]) + ")";
                                    }
                                }
                                break;
                            }
                        // Row 5 holds Name_Anbar, which comes after the product rows here, unlike
                        // the first method where it is row 4.
                        case "نام انبار دریافت محصول":
                            {
                                if (this.JugArr[5][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Anbar=N'" + SqlText(this.JugArr[5][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[5][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Anbar LIKE N'" + SqlText(this.JugArr[5][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[5][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Anbar LIKE N'%" + SqlText(this.JugArr[5][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[5][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Anbar LIKE N'" + SqlText(this.JugArr[5][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Row 6 applies the text pattern to Name_Khat_Tld.
                        case "نام خط تولید":
                            {
                                if (this.JugArr[6][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld=N'" + SqlText(this.JugArr[6][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[6][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + SqlText(this.JugArr[6][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[6][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'%" + SqlText(this.JugArr[6][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[6][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + SqlText(this.JugArr[6][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Row 7 applies the date pattern. "/  /" is treated as empty, and the
                        // exact value takes precedence over the bounds.
                        case "تاریخ دریافت":
                            {
                                if (this.JugArr[7][0].Trim() != "" && this.JugArr[7][0].Trim() != "/  /")
                                {
                                    this.Where = this.Where + "AND(Dt_Daryaft_Tld_Sofaresh=N'" + SqlText(this.JugArr[7][0]) + "')";
                                }
                                else
                                {
                                    if (this.JugArr[7][1].Trim() != "" && this.JugArr[7][1].Trim() != "/  /")
                                    {
                                        this.Where = this.Where + "AND(Dt_Daryaft_Tld_Sofaresh>='" + SqlText(this.JugArr[7][1]) + "')";
                                    }
                                    if (this.JugArr[7][2].Trim() != "" && this.JugArr[7][2].Trim() != "/  /")
                                    {
                                        this.Where = this.Where + "AND(Dt_Daryaft_Tld_Sofaresh<='" + SqlText(this.JugArr[7][2]) + "')";
                                    }
                                }
                                break;
                            }
                        // Recognized but unused; row 8 is not read.
                        case "تاریخ ایجاد":
                            {
                                break;
                            }
                        // Row 9 holds the user flag and id. It must be a boolean string and an int
                        // string, or the search is abandoned with a message.
                        case "کاربر سیستم":
                            {
                                if (Convert.ToBoolean(this.JugArr[9][0]))
                                {
                                    this.Where = this.Where + "AND(tbl_Daryaft_Tld_Sofaresh.ID_tbl_Users=" + int.Parse(this.JugArr[9][1]).ToString() + ")";
                                }
                                break;
                            }
                    }
                }
                // The two checks are independent, and their literal values differ, so at most one
                // of them runs. If Type_Call_This_Page holds anything else, neither runs: the
                // Where is built but dtSearch keeps its old contents and no message appears.
                if (this.Type_Call_This_Page == "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Tajmi")
                {
                    // The Tajmi value selects the Kla_Tajm_Dr1 mode.
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Kla_Tajm_Dr1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
                if (this.Type_Call_This_Page == "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz")
                {
                    // The Riz value selects the Kla_Riz_Dr1 mode with the same filter text.
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Kla_Riz_Dr1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
            }
            catch (Exception up)
            {
                // This handler works the same way: any failure is shown and dtSearch is left as it
                // was.
                MsgBox.ShowMessage(0, up.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }

        /// <summary>
        /// Builds the filter for TK_Tld records from ListDaryaft_Anboh and loads dtSearch from
        /// Proc_tbl_TK_Tld in Print_Tld mode. It uses the same labels and row numbers 0 to 10 as
        /// the first method, but row 1 is ignored, and row 3 becomes a working exact-or-range
        /// filter on Tedad_TK_Tld.
        /// </summary>
        private void Create_Tolid_TakMarhale_Query()
        {
            try
            {
                // Cleared before the loop so that only this search's fragments are sent.
                this.Where = "";

                for (this.i = 0; this.i <= this.ListDaryaft_Anboh.Items.Count - 1; this.i += 1)
                {
                    string textBox_Jug_Dr1_2 = this.ListDaryaft_Anboh.Items[this.i].ToString();
                    switch (textBox_Jug_Dr1_2)
                    {
                        // Row 0 uses the exact-or-range pattern on Number_TK_Tld.
                        case "شماره دریافت از تولید":
                            {
                                if (this.JugArr[0][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_TK_Tld=" + SqlNumber(this.JugArr[0][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[0][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_TK_Tld>=" + SqlNumber(this.JugArr[0][1]) + ")";
                                    }
                                    if (this.JugArr[0][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_TK_Tld<=" + SqlNumber(this.JugArr[0][2]) + ")";
                                    }
                                }
                                break;
                            }
                        // Recognized but filters nothing in this report; row 1 is not read.
                        case "شماره ارسال به تولید":
                            {
                                break;
                            }
                        // Row 2 applies the text pattern to Dc_TK_Tld.
                        case "شرح دریافت":
                            {
                                if (this.JugArr[2][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_TK_Tld=N'" + SqlText(this.JugArr[2][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[2][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_TK_Tld LIKE N'" + SqlText(this.JugArr[2][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[2][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_TK_Tld LIKE N'%" + SqlText(this.JugArr[2][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[2][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_TK_Tld LIKE N'" + SqlText(this.JugArr[2][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Unlike the two Tld_Sofaresh methods, the count label filters here. For
                        // example, {"", "5", ""} adds AND(Tedad_TK_Tld>=5), and a fractional bound
                        // such as "2.5" also passes SqlNumber.
                        case "تعداد دریافت محصول":
                            {
                                if (this.JugArr[3][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Tedad_TK_Tld=" + SqlNumber(this.JugArr[3][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[3][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Tedad_TK_Tld>=" + SqlNumber(this.JugArr[3][1]) + ")";
                                    }
                                    if (this.JugArr[3][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Tedad_TK_Tld<=" + SqlNumber(this.JugArr[3][2]) + ")";
                                    }
                                }
                                break;
                            }
                        // Row 4 applies the text pattern to Name_Anbar, qualified here with
                        // tbl_Anbar_Product.
                        case "نام انبار دریافت محصول":
                            {
                                if (this.JugArr[4][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Anbar_Product.Name_Anbar=N'" + SqlText(this.JugArr[4][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[4][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Anbar_Product.Name_Anbar LIKE N'" + SqlText(this.JugArr[4][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[4][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Anbar_Product.Name_Anbar LIKE N'%" + SqlText(this.JugArr[4][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[4][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Anbar_Product.Name_Anbar LIKE N'" + SqlText(this.JugArr[4][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Row 5 applies the text pattern to tbl_Kala_Product.Name_Kala.
                        case "نام محصول دریافتی":
                            {
                                if (this.JugArr[5][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala_Product.Name_Kala=N'" + SqlText(this.JugArr[5][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[5][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'" + SqlText(this.JugArr[5][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[5][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'%" + SqlText(this.JugArr[5][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[5][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'" + SqlText(this.JugArr[5][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Row 6 applies the exact-or-range pattern to tbl_Kala_Product.Code_Kala.
                        case "کد محصول دریافتی":
                            {
                                if (this.JugArr[6][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala_Product.Code_Kala=" + SqlNumber(this.JugArr[6][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[6][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala_Product.Code_Kala>=" + SqlNumber(this.JugArr[6][1]) + ")";
                                    }
                                    if (this.JugArr[6][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala_Product.Code_Kala<=" + SqlNumber(this.JugArr[6][2]) + ")";
                                    }
                                }
                                break;
                            }
                        // Row 7 applies the text pattern to Name_Khat_Tld, which is left
                        // unqualified.
                        case "نام خط تولید":
                            {
                                if (this.JugArr[7][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld=N'" + SqlText(this.JugArr[7][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[7][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + SqlText(this.JugArr[7][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[7][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'%" + SqlText(this.JugArr[7][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[7][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + SqlText(this.JugArr[7][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // Row 8 applies the date pattern to Dt_TK_Tld, with "/  /" treated as
                        // empty.
                        case "تاریخ دریافت":
                            {
                                if (this.JugArr[8][0].Trim() != "" && this.JugArr[8][0].Trim() != "/  /")
                                {
                                    this.Where = this.Where + "AND(Dt_TK_Tld=N'" + SqlText(this.JugArr[8][0]) + "')";
                                }
                                else
                                {
                                    if (this.JugArr[8][1].Trim() != "" && this.JugArr[8][1].Trim() != "/  /")
                                    {
                                        this.Where = this.Where + "AND(Dt_TK_Tld>='" + SqlText(this.JugArr[8][1]) + "')";
                                    }
                                    if (this.JugArr[8][2].Trim() != "" && this.JugArr[8][2].Trim() != "/  /")
                                    {
                                        this.Where = this.Where + "AND(Dt_TK_Tld<='" + SqlText(this.JugArr[8][2]) + "')";
                                    }
                                }
                                break;
                            }
                        // Recognized but unused; row 9 is not read.
                        case "تاریخ ایجاد":
                            {
                                break;
                            }
                        // The user filter compares tbl_Users.ID_tbl_Users rather than a user
                        // column on the record table. The id comes from row 10, column 1, parsed
                        // as an int.
                        case "کاربر سیستم":
                            {
                                if (Convert.ToBoolean(this.JugArr[10][0]))
                                {
                                    this.Where = this.Where + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(this.JugArr[10][1]).ToString() + ")";
                                }
                                break;
                            }
                    }
                }

                // Only reached if every fragment was built without throwing. The result replaces
                // dtSearch.
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Print_Tld", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
            }
            catch (Exception abc)
            {
                // Failures are reported here; dtSearch is not touched.
                MsgBox.ShowMessage(0, abc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Builds the filter for BS_Tld records from a different list box, ListSend_Anboh, with its
        /// own labels and JugArr rows 0 to 11, and loads dtSearch from Proc_tbl_BS_Tld in Load_Dt
        /// mode. Only the number (0), Dc (1), date (8), status (10) and user (11) rows add clauses.
        /// The labels for rows 2 to 7 and 9 are recognized but ignored.
        /// </summary>
        private void Create_Send_BronSepari_Query()
        {
            try
            {
                // Reset so that fragments from another report's search are not mixed into this
                // one.
                this.Where = "";

                // The labels come from ListSend_Anboh, so labels from ListDaryaft_Anboh, such as
                // the receipt-date label, match no case here.
                for (this.i = 0; this.i <= this.ListSend_Anboh.Items.Count - 1; this.i += 1)
                {
                    string textBox_Jug_Dr1_2 = this.ListSend_Anboh.Items[this.i].ToString();
                    switch (textBox_Jug_Dr1_2)
                    {
                        // Row 0 uses the exact-or-range pattern on Number_BS_Tld.
                        case "شماره ارسال":
                            {
                                if (this.JugArr[0][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_BS_Tld=" + SqlNumber(this.JugArr[0][0]) + ")";
                                }
                                else
                                {
                                    if (this.JugArr[0][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_BS_Tld>=" + SqlNumber(this.JugArr[0][1]) + ")";
                                    }
                                    if (this.JugArr[0][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_BS_Tld<=" + SqlNumber(this.JugArr[0][2]) + ")";
                                    }
                                }
                                break;
                            }
                        // Row 1 applies the text pattern to Dc_BS_Tld.
                        case "شرح":
                            {
                                if (this.JugArr[1][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_BS_Tld=N'" + SqlText(this.JugArr[1][0]) + "')";
                                    break;
                                }
                                if (this.JugArr[1][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_BS_Tld LIKE N'" + SqlText(this.JugArr[1][1]) + "%')";
                                    break;
                                }
                                if (this.JugArr[1][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_BS_Tld LIKE N'%" + SqlText(this.JugArr[1][2]) + "%')";
                                    break;
                                }
                                if (this.JugArr[1][3].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_BS_Tld LIKE N'" + SqlText(this.JugArr[1][3]) + "')";
                                    break;
                                }
                                break;
                            }
                        // This case and the five after it match their labels and only break, so
                        // JugArr rows 2 to 7 are never read by this method.
                        case "تعداد ارسال محصول":
                            {
                                break;
                            }
                        case "نام محصول ارسالی":
                            {
                                break;
                            }
                        case "کد محصول ارسالی":
                            {
                                break;
                            }
                        case "نام خط تولید":
                            {
                                break;
                            }
                        case "نام فرمول تولید":
                            {
                                break;
                            }
                        case "شماره فرمول تولید":
                            {
                                break;
                            }
                        // Row 8 applies the date pattern to Dt_BS_Tld. An exact value suppresses
                        // both bounds.
                        case "تاریخ ارسال":
                            {
                                if (this.JugArr[8][0].Trim() != "" && this.JugArr[8][0].Trim() != "/  /")
                                {
                                    this.Where = this.Where + "AND(Dt_BS_Tld=N'" + SqlText(this.JugArr[8][0]) + "')";
                                }
                                else
                                {
                                    if (this.JugArr[8][1].Trim() != "" && this.JugArr[8][1].Trim() != "/  /")
                                    {
                                        this.Where = this.Where + "AND(Dt_BS_Tld>='" + SqlText(this.JugArr[8][1]) + "')";
                                    }
                                    if (this.JugArr[8][2].Trim() != "" && this.JugArr[8][2].Trim() != "/  /")
                                    {
                                        this.Where = this.Where + "AND(Dt_BS_Tld<='" + SqlText(this.JugArr[8][2]) + "')";
                                    }
                                }
                                break;
                            }
                        // Recognized but unused; row 9 is not read.
                        case "تاریخ ایجاد":
                            {
                                break;
                            }
                        // Row 10 holds three flags checked in order, and only the first true one
                        // counts. Column 0 keeps records whose ID_tbl_BS_Tld appears in tbl_DS_Tld
                        // for the current Global_ID_tbl_SalMaly, and column 1 keeps the records
                        // that do not. Column 2 being true, or no flag being set, adds nothing.
                        // Each flag that is evaluated must be a boolean string, or FormatException
                        // is thrown.
                        case "وضعیت ارسال برون سپاری ها":
                            {
                                if (Convert.ToBoolean(this.JugArr[10][0]))
                                {
                                    // Unlike the other fragments, this one starts with a space and
                                    // has no outer parentheses. The only value inserted into it is
                                    // Global_ID_tbl_SalMaly.ToString(), so it needs no SqlText or
                                    // SqlNumber.
                                    this.Where = this.Where + " AND tbl_BS_Tld.ID_tbl_BS_Tld in(select ID_tbl_BS_Tld from tbl_DS_Tld where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                                }
                                else
                                {
                                    // Only checked when column 0 is false, so setting both flags
                                    // gives the "in" filter, not this one.
                                    if (Convert.ToBoolean(this.JugArr[10][1]))
                                    {
                                        this.Where = this.Where + " AND tbl_BS_Tld.ID_tbl_BS_Tld not in(select ID_tbl_BS_Tld from tbl_DS_Tld where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                                    }
                                    else if (Convert.ToBoolean(this.JugArr[10][2]))
                                    {
                                    }
                                }
                                break;
                            }
                        // Row 11 holds the user flag and id. The id is parsed by int.Parse and
                        // compared with tbl_BS_Tld.ID_tbl_Users.
                        case "کاربر سیستم":
                            {
                                if (Convert.ToBoolean(this.JugArr[11][0]))
                                {
                                    this.Where = this.Where + "AND(tbl_BS_Tld.ID_tbl_Users=" + int.Parse(this.JugArr[11][1]).ToString() + ")";
                                }
                                break;
                            }
                    }
                }
                // Factors receives the Load_Dt mode and the built filter. Its result replaces
                // dtSearch.
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BS_Tld", "Load_Dt", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
            }
            catch (Exception ii)
            {
                // Any exception, including one from Factors, is shown in the message box, and
                // dtSearch is left unchanged.
                MsgBox.ShowMessage(0, ii.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
