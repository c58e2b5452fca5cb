using System;
using System.Globalization;

namespace EvlaLix
{
    /// <summary>
    /// The prayer times of one day at one place, as "HH:mm:ss" text in the machine's local time,
    /// which frmMain compares with the clock each second. Computed from the sun's position with the
    /// angles of the Tehran method: dawn at 17.7 degrees below the horizon, sunrise and sunset at
    /// 0.833 degrees, maghrib at 4.5 degrees, noon at the sun's transit, and midnight halfway from
    /// sunset to the next dawn.
    /// </summary>
    public class PrayerTimes
    {
        public string AzanSobh = "";
        public string Tolue = "";
        public string AzanZohr = "";
        public string Ghroub = "";
        public string AzanMaghreb = "";
        public string NimeShab = "";

        double Latitude;
        double Julian_Date;

        /// <summary>
        /// Year, month and day are Shamsi when Is_Shamsi is true (as frmMain passes them), else
        /// Gregorian.
        /// </summary>
        public PrayerTimes(double Longitude, double Latitude1, UInt16 Year, UInt16 Month, UInt16 Day, bool Is_Shamsi)
        {
            Latitude = Latitude1;
            DateTime Date = Is_Shamsi ? new PersianCalendar().ToDateTime(Year, Month, Day, 0, 0, 0, 0) : new DateTime(Year, Month, Day);
            Julian_Date = Date.ToOADate() + 2415018.5 - Longitude / (15.0 * 24.0);
            double Time_Zone = TimeZoneInfo.Local.GetUtcOffset(Date.AddHours(12)).TotalHours;

            double Fajr = Sun_Angle_Time(17.7, 5.0 / 24.0, true);
            double Sunrise = Sun_Angle_Time(0.833, 6.0 / 24.0, true);
            double Dhuhr = Mid_Day(12.0 / 24.0);
            double Sunset = Sun_Angle_Time(0.833, 18.0 / 24.0, false);
            double Maghrib = Sun_Angle_Time(4.5, 18.0 / 24.0, false);
            double Midnight = Sunset + (Fajr + 24.0 - Sunset) / 2.0;

            double Shift = Time_Zone - Longitude / 15.0;
            AzanSobh = To_Text(Fajr + Shift);
            Tolue = To_Text(Sunrise + Shift);
            AzanZohr = To_Text(Dhuhr + Shift);
            Ghroub = To_Text(Sunset + Shift);
            AzanMaghreb = To_Text(Maghrib + Shift);
            NimeShab = To_Text(Midnight + Shift);
        }

        static double Deg_Sin(double d) { return Math.Sin(d * Math.PI / 180.0); }
        static double Deg_Cos(double d) { return Math.Cos(d * Math.PI / 180.0); }
        static double Fix(double a, double b) { a = a - b * Math.Floor(a / b); return a < 0 ? a + b : a; }

        /// <summary>
        /// The sun's declination (degrees) and the equation of time (hours) at a Julian date.
        /// </summary>
        static void Sun_Position(double Jd, out double Declination, out double Equation)
        {
            double D = Jd - 2451545.0;
            double g = Fix(357.529 + 0.98560028 * D, 360);
            double q = Fix(280.459 + 0.98564736 * D, 360);
            double L = Fix(q + 1.915 * Deg_Sin(g) + 0.020 * Deg_Sin(2 * g), 360);
            double e = 23.439 - 0.00000036 * D;
            double RA = Fix(Math.Atan2(Deg_Cos(e) * Deg_Sin(L), Deg_Cos(L)) * 180.0 / Math.PI / 15.0, 24);
            Equation = q / 15.0 - RA;
            Declination = Math.Asin(Deg_Sin(e) * Deg_Sin(L)) * 180.0 / Math.PI;
        }

        double Mid_Day(double Time)
        {
            double Declination, Equation;
            Sun_Position(Julian_Date + Time, out Declination, out Equation);
            return Fix(12 - Equation, 24);
        }

        /// <summary>
        /// The hour at which the sun is Angle degrees below the horizon, before noon when
        /// Before_Noon is set, after it otherwise.
        /// </summary>
        double Sun_Angle_Time(double Angle, double Time, bool Before_Noon)
        {
            double Declination, Equation;
            Sun_Position(Julian_Date + Time, out Declination, out Equation);
            double Noon = Mid_Day(Time);
            double Cos_T = (-Deg_Sin(Angle) - Deg_Sin(Declination) * Deg_Sin(Latitude)) / (Deg_Cos(Declination) * Deg_Cos(Latitude));
            double T = Math.Acos(Math.Max(-1, Math.Min(1, Cos_T))) * 180.0 / Math.PI / 15.0;
            return Noon + (Before_Noon ? -T : T);
        }

        static string To_Text(double Hours)
        {
            int Seconds = (int)Math.Round(Fix(Hours, 24) * 3600) % 86400;
            return (Seconds / 3600).ToString("00") + ":" + (Seconds / 60 % 60).ToString("00") + ":" + (Seconds % 60).ToString("00");
        }
    }
}
