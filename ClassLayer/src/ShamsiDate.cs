/*
 * Formats DateTime values as zero-padded Persian-calendar text, and checks or orders dates held as
 * slash-separated text. The formatting methods all read the single PersianCalendar field. The
 * checking methods never touch it: they split their input on '/' and work on the parts as
 * integers. Check_Date and Check_Date1 test the shape and ranges of one string. The comparison
 * methods take two strings, compare year, then month, then day, and return false at the first part
 * that breaks their order. Check_Date_With_SalMaly chains two of those comparisons against bounds
 * read from GlobalVars on each call.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ClassLayer
{
    /// <summary>
    /// Converts between Gregorian DateTime values and Shamsi strings and validates and compares
    /// "yyyy/MM/dd" strings. Apart from Check_Date, every parse uses int.Parse, so a non-numeric
    /// part throws instead of returning false.
    /// </summary>
    public class ShamsiDate
    {
        
        /// <summary>
        /// One calendar per ShamsiDate object, shared by the five DateTime-to-string methods below.
        /// </summary>
        PersianCalendar pc = new PersianCalendar();

        //تابيع تبديل يک تاريخ ميلادي به تاريخ شمسي
        public string miladi_to_shamsi(DateTime _date)
        {
            // The year is padded to four digits and the month and day to two, so year 1402, month
            // 5, day 3 gives "1402/05/03", which has the widths Check_Date asks for.
            StringBuilder SB = new StringBuilder();
            SB.Append(pc.GetYear(_date).ToString("0000"));
            SB.Append("/");
            SB.Append(pc.GetMonth(_date).ToString("00"));
            SB.Append("/");
            SB.Append(pc.GetDayOfMonth(_date).ToString("00"));
            return SB.ToString();
        }
        
        //تبديل تاريخ ميلادي به تاريخ شمسي به صورت عدد متصل
        public string backup_date(DateTime _date)
        {
            // Same parts with no separators: year 1402, month 5, day 3 gives "14020503". The fixed
            // widths keep these strings in date order when they are sorted as text.
            StringBuilder SB = new StringBuilder();
            SB.Append(pc.GetYear(_date).ToString("0000"));
            SB.Append(pc.GetMonth(_date).ToString("00"));
            SB.Append(pc.GetDayOfMonth(_date).ToString("00"));
            return SB.ToString();
        }


        /////////////////////////////////////////////////////
        ///گرفتن مقادير سال و ماه و روز يک تاريخ شمسي ///////
        public string shamsi_year(DateTime _date)
        {
            // Joining this year, the month and day methods below, and two slashes gives the same
            // text as miladi_to_shamsi for the same date.
            StringBuilder SB = new StringBuilder();
            SB.Append(pc.GetYear(_date).ToString("0000"));
            return SB.ToString();
        }

        public string shamsi_month(DateTime _date)
        {
            StringBuilder SB = new StringBuilder();
            SB.Append(pc.GetMonth(_date).ToString("00"));
            return SB.ToString();
        }

        public string shamsi_day(DateTime _date)
        {
            StringBuilder SB = new StringBuilder();
            SB.Append(pc.GetDayOfMonth(_date).ToString("00"));
            return SB.ToString();
        }
        //////////////////////////////////////////////////////
        //////////////////////////////////////////////////////

        //تابع چک کردن صحت و سقم يک تاريخ شمسي
        public bool Check_Date(string Date_Str)
        {
            // Only the slash is a separator. A string with a single slash such as "1402/05" splits
            // into two parts and is rejected below.
            string[] Date_Str1 = Date_Str.Trim().Split('/');

            // An empty string or a string with fewer than two slashes is rejected here.
            if (Date_Str1.Length < 3) return false;
            // Catches a part left empty by two adjacent slashes, as in "1402//05".
            if (Date_Str1[0] == "" || Date_Str1[1] == "" || Date_Str1[2] == "")
            { return false; }
            // These are minimum widths only. "1402/5/3" fails here, while a longer part such as
            // "01402" goes on to the numeric checks.
            if (Date_Str1[0].Length < 4 || Date_Str1[1].Length < 2 || Date_Str1[2].Length < 2)
            { return false; }
            // Once all three parts parse here, the int.Parse calls below cannot throw.
            if (!int.TryParse(Date_Str1[0], out _) || !int.TryParse(Date_Str1[1], out _) || !int.TryParse(Date_Str1[2], out _))
            { return false; }
            // Years from 1300 through 9999 are accepted.
            if (int.Parse(Date_Str1[0]) < 1300 || int.Parse(Date_Str1[0]) > 9999)
            { return false; }
            if (int.Parse(Date_Str1[1]) <= 0 || int.Parse(Date_Str1[1]) > 12)
            { return false; }

            // The day limit depends only on the month. Months 1 to 6 allow up to 31 days and
            // months 7 to 12 up to 30, with no leap-year test, so "1402/12/30" passes.
            if (int.Parse(Date_Str1[1]) > 0 && int.Parse(Date_Str1[1]) <= 6)
                if (int.Parse(Date_Str1[2]) <= 0 || int.Parse(Date_Str1[2]) > 31)
                { return false; }

            if (int.Parse(Date_Str1[1]) >= 7 && int.Parse(Date_Str1[1]) <= 12)
                if (int.Parse(Date_Str1[2]) <= 0 || int.Parse(Date_Str1[2]) > 30)
                { return false; }

            return true;
        }


        //چک کردن صحت و سقم تاريخ بر اساس دو نقظه مشخص شده
        //اين ميدانهاي تاريخ براي وارد کردن مقادير غير اجباري هستند 
        //پس اگر هر سه ميدان خالي باشند هيچ خطايي برنمي گرداند
        //که ادامه برنامه را به درستي اجرا کند
        public bool Check_Date1(string Date_Str)
        {
            string[] Date_Str1 = Date_Str.Trim().Split('/');

            // With no slash at all, the string, even an empty one, is taken as a blank field and
            // accepted.
            if (Date_Str1.Length <= 1) return true;

            // Only the middle part needs its own trim, since the outer Trim already stripped the
            // ends. With two parts, only text that trims to "/" counts as blank.
            Date_Str1[1] = Date_Str1[1].Trim();
            if (Date_Str1.Length == 2) return Date_Str1[0] == "" && Date_Str1[1] == "";

            //چک کردن خالي بودن هر سه فيلد تاريخ
            if (Date_Str1[0] == "" && Date_Str1[1] == "" && Date_Str1[2] == "") return true;

            // Each of these three lines rejects a date with some parts filled and others empty.
            // For example, "1402//10" fails on the first line.
            if (Date_Str1[0] != "" && (Date_Str1[1] == "" || Date_Str1[2] == "")) return false;
            if (Date_Str1[1] != "" && (Date_Str1[0] == "" || Date_Str1[2] == "")) return false;
            if (Date_Str1[2] != "" && (Date_Str1[0] == "" || Date_Str1[1] == "")) return false;
            // From here the width, year, month and day rules repeat Check_Date's, but without its
            // TryParse guard.
            if (Date_Str1[0].Length < 4 || Date_Str1[1].Length < 2 || Date_Str1[2].Length < 2)
            { return false; }

            if (int.Parse(Date_Str1[0]) < 1300 || int.Parse(Date_Str1[0]) > 9999)
            { return false; }
            if (int.Parse(Date_Str1[1]) <= 0 || int.Parse(Date_Str1[1]) > 12)
            { return false; }

            if (int.Parse(Date_Str1[1]) > 0 && int.Parse(Date_Str1[1]) <= 6)
                if (int.Parse(Date_Str1[2]) <= 0 || int.Parse(Date_Str1[2]) > 31)
                { return false; }

            if (int.Parse(Date_Str1[1]) >= 7 && int.Parse(Date_Str1[1]) <= 12)
                if (int.Parse(Date_Str1[2]) <= 0 || int.Parse(Date_Str1[2]) > 30)
                { return false; }

            return true;
        }


        //براي چک کردن صحت و سقم يک تاريخ براساس سال مالي
        public bool Check_Date_With_SalMaly(string Date_Str)
        {

            // The first call returns true when the date is on or after the begin bound, and the
            // second when it is on or before the end bound, so both bounds are inclusive. With
            // bounds "1402/01/01" and "1402/12/29", the date "1402/12/29" passes and "1403/01/01"
            // fails at the year test.
            if (Check_Date_IS_Lower_Or_No(Date_Str, GlobalVars.Global_BeginDate_SalMaly) == false)
                return false;
            if (Check_Date_IS_Higher_Or_No(Date_Str, GlobalVars.Global_EndDate_SalMaly) == false)
                return false;

            return true;
        }


        //چک کردن صحت و سحم يک تايم
        public bool Check_Time(string Time1, string Time2)
        {
            string[] Time_Str1 = Time1.Split(':');
            string[] Time_Str2 = Time2.Split(':');


            // A blank or whitespace-only part rejects the pair before any parsing.
            if (Time_Str1[0].Trim() == "" || Time_Str1[1].Trim() == "" || Time_Str1[2].Trim() == "")
            { return false; }
            if (Time_Str2[0].Trim() == "" || Time_Str2[1].Trim() == "" || Time_Str2[2].Trim() == "")
            { return false; }
            // Returns true when Time1 is not later than Time2, comparing hours, then minutes, then
            // seconds, so equal times pass. For "10:30:00" against "10:29:59" the hours are equal
            // and the minutes are 30 > 29, so the result is false.
            if (int.Parse(Time_Str1[0]) > int.Parse(Time_Str2[0]))
            { return false; }

            if (int.Parse(Time_Str1[0]) == int.Parse(Time_Str2[0]))
            {
                if (int.Parse(Time_Str1[1]) > int.Parse(Time_Str2[1]))
                { return false; }
            }

            if (int.Parse(Time_Str1[0]) == int.Parse(Time_Str2[0]))
            {
                if (int.Parse(Time_Str1[1]) == int.Parse(Time_Str2[1]))
                {
                    if (int.Parse(Time_Str1[2]) > int.Parse(Time_Str2[2]))
                    { return false; }

                }
            }
            return true;
        }


        //باز کردن تاريخ و مقايسه آنها با همديگر
        public bool Check_Date_IS_Equal_Or_No(string Date1, string Date2)
        {
            // The parts are compared as integers, so "1402/5/1" equals "1402/05/01". Any part that
            // differs returns false.
            string[] Date_Str1 = Date1.Split('/');//From Control to Check
            string[] Date_Str2 = Date2.Split('/');//From Global_EndDate_SalMaly

            // A string with fewer than three parts gives false, here and in every three-part
            // comparison below.
            if (Date_Str1.Length < 3) return false;
            if (Date_Str2.Length < 3) return false;

            if (Date_Str1[0].Trim() == "" || Date_Str1[1].Trim() == "" || Date_Str1[2].Trim() == "")
            { return false; }
            if (Date_Str2[0].Trim() == "" || Date_Str2[1].Trim() == "" || Date_Str2[2].Trim() == "")
            { return false; }

            if (int.Parse(Date_Str1[0]) != int.Parse(Date_Str2[0]))
            { return false; }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) != int.Parse(Date_Str2[1]))
                { return false; }
            }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) == int.Parse(Date_Str2[1]))
                {
                    if (int.Parse(Date_Str1[2]) != int.Parse(Date_Str2[2]))
                    { return false; }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true when Date1 is on or after Date2. "1402/03/15" against "1402/04/01" fails at
        /// the month test, while two equal dates return true.
        /// </summary>
        public bool Check_Date_IS_Lower_Or_No(string Date1, string Date2)
        {
            string[] Date_Str1 = Date1.Split('/');//From Control to Check
            string[] Date_Str2 = Date2.Split('/');//From Global_EndDate_SalMaly

            if (Date_Str1.Length < 3) return false;
            if (Date_Str2.Length < 3) return false;

            if (Date_Str1[0].Trim() == "" || Date_Str1[1].Trim() == "" || Date_Str1[2].Trim() == "")
            { return false; }

            // The width rules apply only to Date1 and are measured before trimming. Date2 only has
            // to be non-blank.
            if (Date_Str1[0].Length < 4 || Date_Str1[1].Length < 2 || Date_Str1[2].Length < 2)
            { return false; }

            if (Date_Str2[0].Trim() == "" || Date_Str2[1].Trim() == "" || Date_Str2[2].Trim() == "")
            { return false; }

            if (int.Parse(Date_Str1[0]) < int.Parse(Date_Str2[0]))
            { return false; }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) < int.Parse(Date_Str2[1]))
                { return false; }
            }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) == int.Parse(Date_Str2[1]))
                {
                    if (int.Parse(Date_Str1[2]) < int.Parse(Date_Str2[2]))
                    { return false; }
                }
            }
            return true;
        }

        //این تابع برای ما خطاهای مربوط به اول ماه و آخر ماه رو برنمی گرداند
        public bool Check_Date_IS_Lower_Or_No1(string Date1, string Date2)
        {
            // Only the year and month are compared: the result is true when Date1's month is the
            // same as or after Date2's. "1402/04/01" against "1402/04/30" is true because the days
            // are never read, and two parts such as "1402/04" are enough.
            string[] Date_Str1 = Date1.Split('/');//From Control to Check
            string[] Date_Str2 = Date2.Split('/');//From Global_EndDate_SalMaly

            if (Date_Str1.Length <= 1) return false;
            if (Date_Str2.Length <= 1) return false;

            if (Date_Str1[0].Trim() == "" || Date_Str1[1].Trim() == "") return false;
            if (Date_Str2[0].Trim() == "" || Date_Str2[1].Trim() == "") return false;

            if (int.Parse(Date_Str1[0]) < int.Parse(Date_Str2[0]))
            { return false; }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) < int.Parse(Date_Str2[1]))
                { return false; }
            }
            return true;
        }
        /// <summary>
        /// Returns true only when Date1 is strictly after Date2. It has no width checks on either
        /// string.
        /// </summary>
        public bool Check_Date_IS_LowerEqual_Or_No(string Date1, string Date2)
        {
            string[] Date_Str1 = Date1.Split('/');//From Control to Check
            string[] Date_Str2 = Date2.Split('/');//From Global_EndDate_SalMaly

            if (Date_Str1.Length < 3) return false;
            if (Date_Str2.Length < 3) return false;

            if (Date_Str1[0].Trim() == "" || Date_Str1[1].Trim() == "" || Date_Str1[2].Trim() == "")
            { return false; }

            if (Date_Str2[0].Trim() == "" || Date_Str2[1].Trim() == "" || Date_Str2[2].Trim() == "")
            { return false; }

            if (int.Parse(Date_Str1[0]) < int.Parse(Date_Str2[0]))
            { return false; }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) < int.Parse(Date_Str2[1]))
                { return false; }
            }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) == int.Parse(Date_Str2[1]))
                {
                    // For "1402/05/10" against itself, !(10 > 10) is true, so equal dates return
                    // false.
                    if (!(int.Parse(Date_Str1[2]) > int.Parse(Date_Str2[2])))
                    { return false; }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when Date1 is on or before Date2, with the same width rules on Date1 as the
        /// Lower check. "1402/05/10" against itself returns true, while "1402/05/11" fails at the
        /// day test.
        /// </summary>
        public bool Check_Date_IS_Higher_Or_No(string Date1, string Date2)
        {
            string[] Date_Str1 = Date1.Split('/');//From Control to Check
            string[] Date_Str2 = Date2.Split('/');//From Global_EndDate_SalMaly

            if (Date_Str1.Length < 3) return false;
            if (Date_Str2.Length < 3) return false;

            if (Date_Str1[0].Trim() == "" || Date_Str1[1].Trim() == "" || Date_Str1[2].Trim() == "")
            { return false; }

            if (Date_Str1[0].Length < 4 || Date_Str1[1].Length < 2 || Date_Str1[2].Length < 2)
            { return false; }

            if (Date_Str2[0].Trim() == "" || Date_Str2[1].Trim() == "" || Date_Str2[2].Trim() == "")
            { return false; }

            if (int.Parse(Date_Str1[0]) > int.Parse(Date_Str2[0]))
            { return false; }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) > int.Parse(Date_Str2[1]))
                { return false; }
            }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) == int.Parse(Date_Str2[1]))
                {
                    if (int.Parse(Date_Str1[2]) > int.Parse(Date_Str2[2]))
                    { return false; }
                }
            }
            return true;
        }

        //این تابع برای ما خطاهای مربوط به اول ماه و آخر ماه رو برنمی گرداند
        public bool Check_Date_IS_Higher_Or_No1(string Date1, string Date2)
        {
            // Only the year and month are compared: the result is true when Date1's month is the
            // same as or before Date2's, and the day of either date never changes it.
            string[] Date_Str1 = Date1.Split('/');//From Control to Check
            string[] Date_Str2 = Date2.Split('/');//From Global_EndDate_SalMaly

            if (Date_Str1.Length <= 1) return false;
            if (Date_Str2.Length <= 1) return false;

            if (Date_Str1[0].Trim() == "" || Date_Str1[1].Trim() == "") return false;
            if (Date_Str2[0].Trim() == "" || Date_Str2[1].Trim() == "") return false;


            if (int.Parse(Date_Str1[0]) > int.Parse(Date_Str2[0]))
            { return false; }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) > int.Parse(Date_Str2[1]))
                { return false; }
            }
            return true;
        }
        /// <summary>
        /// Date1 must be strictly before Date2. When the years or months are equal, the later
        /// parts decide.
        /// </summary>
        public bool Check_Date_IS_HigherEqual_Or_No(string Date1, string Date2)
        {
            string[] Date_Str1 = Date1.Split('/');//From Control to Check
            string[] Date_Str2 = Date2.Split('/');//From Global_EndDate_SalMaly

            if (Date_Str1.Length < 3) return false;
            if (Date_Str2.Length < 3) return false;

            if (Date_Str1[0].Trim() == "" || Date_Str1[1].Trim() == "" || Date_Str1[2].Trim() == "")
            { return false; }

            if (Date_Str2[0].Trim() == "" || Date_Str2[1].Trim() == "" || Date_Str2[2].Trim() == "")
            { return false; }

            if (int.Parse(Date_Str1[0]) > int.Parse(Date_Str2[0]))
            { return false; }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) > int.Parse(Date_Str2[1]))
                { return false; }
            }

            if (int.Parse(Date_Str1[0]) == int.Parse(Date_Str2[0]))
            {
                if (int.Parse(Date_Str1[1]) == int.Parse(Date_Str2[1]))
                {
                    // For "1402/05/10" against itself, !(10 < 10) is true, so equal dates return
                    // false here.
                    if (!(int.Parse(Date_Str1[2]) < int.Parse(Date_Str2[2])))
                    { return false; }
                }
            }
            return true;
        }
        

    }
}
