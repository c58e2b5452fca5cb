/*
 * Holds the settings as plain static fields with no logic of their own. Until the settings are
 * pushed in, each field has its type's default: ints read 0, bools false and strings null.
 */
namespace EvlaLix.Settings
{
    /// <summary>
    /// The program-wide copy of the application settings that frmSettings pushes its values into
    /// (TblApplication_Settings_Into_To), so that other code reads them without a query.
    /// </summary>
    public static class BaseInformation
    {
        public static int Decimal_Place_Amount;
        /// <summary>
        /// String fields such as this stay null, not empty, until they are assigned, so calling a
        /// method on one before then throws.
        /// </summary>
        public static string Default_Backup_Path;
        public static string Theme;
        public static bool Change_Background_Image;
        public static string Background_Image_Path;
        public static string Calender;
        public static bool Owgat;
        public static bool ChangeKeyboard;
        public static string Language;
        /// <summary>
        /// The seven int fields from here to Backup_Warning_Day each pair by name with a bool of
        /// the same stem further down, for example Day_Alarm_Factor_Forosh_PNashode with
        /// Alarm_Factor_Forosh_PNashode and Sarresid_DChek_Warning_Day with Sarresid_DChek_Warning.
        /// </summary>
        public static int Day_Alarm_Factor_Forosh_PNashode;
        public static int Day_Alarm_Factor_Kharid_PNashode;
        public static int Sarresid_DChek_Warning_Day;
        public static int Sarresid_PChek_Warning_Day;
        public static int Sarresid_GestD_Warning_Day;
        public static int Sarresid_GestP_Warning_Day;
        public static int PayanSal_Warning_Day;
        public static int Backup_Warning_Day;
        /// <summary>
        /// The bools from here to Backup_Warning are the partners of the day counts above, in the
        /// same order.
        /// </summary>
        public static bool Alarm_Factor_Forosh_PNashode;
        public static bool Alarm_Factor_Kharid_PNashode;
        public static bool Sarresid_DChek_Warning;
        public static bool Sarresid_PChek_Warning;
        public static bool Sarresid_GestD_Warning;
        public static bool Sarresid_GestP_Warning;
        public static bool PayanSal_Warning;
        public static bool Backup_Warning;
        public static bool Editable_Sended_Factor;
        public static bool Repeat_Kala_In_Factor;
        public static bool Tagdom_Takhor_Snd;
        public static bool Show_Pors_Bzy;
        public static bool Show_Profit_Factor;
        public static bool Password_requirement;
        public static bool Print_Date;
        public static bool Print_Befor_Mande_Tarafhesab;
        public static bool Print_All_Mande_Tarafhesab;
        public static bool Print_Ostan_Tarafhesab;
        public static bool Print_Atf_Sanad;
        public static bool Print_NumberPage;
        public static bool Print_Profit_Factor;
        /// <summary>
        /// Prind_Desc1_Factor and Prind_Desc2_Factor sit beside the Desc1_Factor and Desc2_Factor
        /// strings further down.
        /// </summary>
        public static bool Prind_Desc1_Factor;
        public static bool Prind_Desc2_Factor;
        public static bool Print_Asnad_BeTartib_Bedon_Fasele;
        public static bool Srt_Fact;
        public static bool Apply_Jayeze_Kala_InFactor;
        public static bool T_Hadg_Kala;
        public static bool T_Hadks_Kala;
        public static bool Mnd_Kala_From_Rasid_Havale;
        public static bool Tld_Cd_Kala;
        public static bool Tld_Cd_Khed;
        public static bool Tld_Cd_SayerTafsil;
        public static bool Sbt_Snd_Pors_Khed;
        public static bool Print_Majzi;
        public static bool Generate_And_Sanad_Baha_Kala;
        public static bool Print_Farei;
        public static bool AutoPrint;
        /// <summary>
        /// Print_FF and Print_FF_Khed are strings, unlike the bool print switches around them.
        /// </summary>
        public static string Print_FF;
        public static string Print_FF_Khed;
        public static bool Edit_Prints;
        public static string Desc1_Factor;
        public static string Desc2_Factor;
        public static bool Sms_Boss;
        public static bool Sms_Customer;
        public static bool Email_Customer;
        public static bool Email_Boss;
    }
}
