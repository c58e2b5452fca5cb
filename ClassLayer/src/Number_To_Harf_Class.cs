using System.Globalization;

namespace ClassLayer
{
    /// <summary>
    /// Writes an amount in Persian words for printed invoices, vouchers and cheques. Callers pass
    /// the text of a double (double.Parse(...).ToString()) and add the currency word themselves,
    /// e.g. 1234 gives "یک هزار و دویست و سی و چهار" and the caller appends " ریال".
    /// </summary>
    public class Number_To_Harf_Class
    {
        private static readonly string[] Yekan = { "", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه" };
        private static readonly string[] Dahgan_10_19 = { "ده", "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده" };
        private static readonly string[] Dahgan = { "", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود" };
        private static readonly string[] Sadgan = { "", "صد", "دویست", "سیصد", "چهارصد", "پانصد", "ششصد", "هفتصد", "هشتصد", "نهصد" };
        private static readonly string[] Tabaghe = { "", "هزار", "میلیون", "میلیارد", "تریلیون", "کوادریلیون", "کوینتیلیون", "سکستیلیون", "سپتیلیون", "اکتیلیون" };

        /// <summary>
        /// The text is read in the current culture, as the callers wrote it; a minus sign gives
        /// "منفی" and a fraction is read after "ممیز" with its place name (دهم, صدم, هزارم ...).
        /// </summary>
        public string num2str(string snum)
        {
            decimal number = decimal.Parse(snum.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture);
            string Sign = "";
            if (number < 0)
            {
                Sign = "منفی ";
                number = -number;
            }

            string digits = number.ToString(CultureInfo.InvariantCulture);
            string Sahih = digits;
            string Ashari = "";
            int dot = digits.IndexOf('.');
            if (dot >= 0)
            {
                Sahih = digits.Substring(0, dot);
                Ashari = digits.Substring(dot + 1).TrimEnd('0');
            }

            string result = Sahih_To_Harf(Sahih);
            if (Ashari != "")
            {
                string Ashari_Harf = Sahih_To_Harf(Ashari.TrimStart('0')) + " " + Name_Ashari(Ashari.Length);
                result = Sahih.TrimStart('0') == "" ? Ashari_Harf : result + " ممیز " + Ashari_Harf;
            }
            return Sign + result;
        }

        /// <summary>
        /// Whole number given as a string of digits, read in groups of three from the right, each
        /// group followed by its scale word and the groups joined with " و ".
        /// </summary>
        private string Sahih_To_Harf(string digits)
        {
            digits = digits.TrimStart('0');
            if (digits == "")
                return "صفر";

            string result = "";
            int level = 0;
            for (int end = digits.Length; end > 0; end -= 3, level++)
            {
                int start = end - 3 < 0 ? 0 : end - 3;
                int group = int.Parse(digits.Substring(start, end - start));
                if (group == 0)
                    continue;
                string part = Se_Ragham_To_Harf(group);
                if (Tabaghe[level] != "")
                    part += " " + Tabaghe[level];
                result = result == "" ? part : part + " و " + result;
            }
            return result;
        }

        private string Se_Ragham_To_Harf(int group)
        {
            string result = Sadgan[group / 100];
            int rest = group % 100;
            string rest_Harf;
            if (rest >= 10 && rest < 20)
                rest_Harf = Dahgan_10_19[rest - 10];
            else if (rest % 10 == 0 || rest < 10)
                rest_Harf = rest < 10 ? Yekan[rest] : Dahgan[rest / 10];
            else
                rest_Harf = Dahgan[rest / 10] + " و " + Yekan[rest % 10];

            if (result == "")
                return rest_Harf;
            return rest_Harf == "" ? result : result + " و " + rest_Harf;
        }

        /// <summary>
        /// Place name of a fraction with the given number of digits: 1 دهم, 2 صدم, 3 هزارم,
        /// 4 ده هزارم, 6 میلیونم ...
        /// </summary>
        private string Name_Ashari(int length)
        {
            string Pishvand = length % 3 == 1 ? "ده" : length % 3 == 2 ? "صد" : "";
            string Name_Tabaghe = Tabaghe[length / 3];
            if (Name_Tabaghe == "")
                return Pishvand + "م";
            return (Pishvand == "" ? "" : Pishvand + " ") + Name_Tabaghe + "م";
        }
    }
}
