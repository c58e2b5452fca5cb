/*
 * Maps one row of tbl_Settings onto public fields and moves those fields to and from the database
 * through members inherited from DataAccessLayer. Callers fill the fields and then call Insert or
 * Update. Insert adds a row holding the general, warning and print options, the last-use strings
 * and the user id. Update rewrites the row picked by _ID_tbl_Settings with the options and every
 * account group. Four small methods each rewrite one column of the row with ID_tbl_Settings 1, and
 * select runs query text the caller supplies. Each method runs connect, builds parameters on cmd,
 * executes, clears the parameters and disconnects.
 */
using DataLayer;
using System.Data;

namespace ClassLayer.Settings
{
    /// <summary>
    /// The class keeps no private state. Every value that reaches the database is a public field,
    /// and the command object, the connection calls and query execution are inherited. The methods
    /// read the fields at the moment they run, so the fields must be set before the call, and
    /// nothing is validated or trimmed on the way. Each method clears cmd's parameter list after
    /// its command finishes, so the same instance can run Insert, Update and the single-column
    /// updates one after another, provided each call completes.
    /// </summary>
    public class tbl_Settings_Class : DataAccessLayer
    {
        #region Properties
        /// <summary>
        /// This is the row key that Update puts in its where clause. Insert does not write it, and
        /// select returns a DataTable without copying anything into fields, so the caller must set
        /// it before calling Update. As an int field it starts at 0. An Update on an instance where
        /// it was never set therefore targets ID_tbl_Settings 0 and changes nothing unless such a
        /// row exists. The four single-column updaters ignore this field and always use row 1.
        /// </summary>
        public int _ID_tbl_Settings;
        /// <summary>
        /// This value is stored as text. No date type or format is enforced here, so the stored
        /// form is whatever string the caller builds. Insert writes it, and after that only
        /// Update_Last_Backup_Date changes it, because Update leaves this column out of its set
        /// list. It has no initializer, so it is null until assigned.
        /// </summary>
        public string _Last_Backup_Date;
        /// <summary>
        /// This field follows the same path as the backup date. Insert writes it, and afterwards
        /// only Update_Last_Date_Login_User changes it, always on row 1. Update never touches this
        /// column, so changing the field before an Update has no effect on the stored value.
        /// </summary>
        public string _Last_Date_Login_User;
        /// <summary>
        /// This is another text column outside Update's set list. Insert writes it and
        /// Update_Last_Dt1 rewrites it on row 1, and no other method here reads this field.
        /// </summary>
        public string _Last_Dt1;
        /// <summary>
        /// Only Insert writes this field. No method here updates the column, so once a row exists,
        /// changing this field and calling Update leaves the stored user id as it was.
        /// </summary>
        public int _ID_tbl_Users;

        /// <summary>
        /// _Tem, _Language and _Calender have no initializer, so they start null, unlike the
        /// account-group strings further down that start as empty strings. Insert and Update both
        /// send all three. A caller reusing an instance for Update must therefore carry over the
        /// values from the loaded row, or the stored ones are replaced by whatever these fields
        /// hold.
        /// </summary>
        public string _Tem;
        public string _Language;
        public string _Calender;
        /// <summary>
        /// The chk flags are bools that start false. Insert and Update both send the general flags
        /// from here down to _chkTld_Cd_Kala. A flag left at its default on an instance used for
        /// Update therefore stores false over whatever the row held.
        /// </summary>
        public bool _chkChangeKeyboard;
        public bool _chkChange_Background_Image;
        /// <summary>
        /// The path is stored independently of _chkChange_Background_Image. Both statements write
        /// the path whether the flag is true or false, so turning the flag off keeps whatever path
        /// string this field holds in the row.
        /// </summary>
        public string _Background_Image_Path;
        public bool _chkPassword_requirement;
        public bool _chkBackup_Warining;
        /// <summary>
        /// This day count is paired with _chkBackup_Warining, but neither method checks the pair. A
        /// count is stored even when the flag is false, and zero or negative counts pass through
        /// unchanged. For example, the flag set to false with 10 days stores false and 10 in their
        /// two columns.
        /// </summary>
        public int _Backup_Warning_Day;
        public bool _chkOwgat;
        /// <summary>
        /// This is the one option column that both Update and a single-column method write. Insert,
        /// Update and Update_Default_Backup_Path all send it, so the last of those to run on row 1
        /// decides what is stored.
        /// </summary>
        public string _Default_Backup_Path;
        /// <summary>
        /// The four Sarresid pairs (DChek, PChek, GestD and GestP) each hold a flag and an int day
        /// count. Insert and Update list them in the same order, flag before day. Each pair is
        /// bound as two independent parameters, so the day count is written even when its flag is
        /// false.
        /// </summary>
        public bool _chkSarresid_DChek_Warning;
        public int _Sarresid_DChek_Warning_Day;
        public bool _chkSarresid_PChek_Warning;
        public int _Sarresid_PChek_Warning_Day;
        public bool _chkSarresid_GestD_Warning;
        public int _Sarresid_GestD_Warning_Day;
        public bool _chkSarresid_GestP_Warning;
        public int _Sarresid_GestP_Warning_Day;
        /// <summary>
        /// This flag and its day count form one more pair, handled like the Sarresid pairs: both
        /// values are stored as they are, with no range check on the days.
        /// </summary>
        public bool _chkPayanSal_Warning;
        public int _PayanSal_Warning_Day;
        public bool _chkTagdom_Takhor_Snd;
        public bool _chkTld_Cd_SayerTafsil;
        public bool _chkShow_Profit_Factor;
        public bool _chkPrint_Profit_Factor;
        public bool _chkShow_Pors_Bzy;
        public bool _chkRepeat_Kala_In_Factor;
        public bool _chkEditable_Sended_Factor;
        /// <summary>
        /// The two alarm pairs link a flag to an int day count, one for the Forosh factors and one
        /// for the Kharid factors. As with the warning pairs, both values of a pair are stored
        /// regardless of the flag.
        /// </summary>
        public bool _chkAlarm_Factor_Forosh_PNashode;
        public int _Day_Alarm_Factor_Forosh_PNashode;
        public bool _chkAlarm_Factor_Kharid_PNashode;
        public int _Day_Alarm_Factor_Kharid_PNashode;
        public bool _chkSrt_Fact;
        public bool _chkT_Hadg_Kala;
        public bool _chkT_Hadks_Kala;
        public bool _chkMnd_Kala_From_Rasid_Havale;
        public bool _chkApply_Jayeze_Kala_InFactor;
        public bool _chkTld_Cd_Kala;

        /// <summary>
        /// Both statements write the print flags from here to _chkPrint_Majzi, except
        /// _chkPrint_Ostan_Tarafhesab, which Insert omits. A freshly inserted row gets no value for
        /// that column from this class until Update runs on it.
        /// </summary>
        public bool _chkPrint_Date;
        public bool _chkPrint_NumberPage;
        public bool _chkPrint_All_Mande_Tarafhesab;
        public bool _chkPrint_Befor_Mande_Tarafhesab;
        /// <summary>
        /// This flag appears only in Update, both in its set list and among its parameters.
        /// </summary>
        public bool _chkPrint_Ostan_Tarafhesab;
        public bool _chkPrint_Atf_Sanad;
        public bool _chkPrint_Asnad_BeTartib_Bedon_Fasele;
        public bool _chkPrint_Majzi;

        /// <summary>
        /// _chkPrind_Desc1_Factor and _Prind_Desc1_Factor pair a flag with its text, and the Desc2
        /// pair below works the same way. The text is written whether or not the flag is set. These
        /// strings have no initializer, so they start null.
        /// </summary>
        public bool _chkPrind_Desc1_Factor;
        public string _Prind_Desc1_Factor;

        public bool _chkPrind_Desc2_Factor;
        public string _Prind_Desc2_Factor;

        /// <summary>
        /// Only Update writes _chkPrint_Farei and the print fields down to _CmbPrint_FF_Khed.
        /// Insert's column list stops at the general and print flags it names, so these columns are
        /// not set when a row is added.
        /// </summary>
        public bool _chkPrint_Farei;

        public bool _chkEdit_Prints;
        public bool _chkAutoPrint;

        /// <summary>
        /// Both values are plain ints sent as they are, with no range check, so any integer the
        /// caller assigns is stored. On a fresh instance both are 0.
        /// </summary>
        public int _CmbPrint_FF;
        public int _CmbPrint_FF_Khed;

        /// <summary>
        /// These two flags are written only by Update. In its set list and parameter list they sit
        /// after the Khed account groups rather than with the other flags.
        /// </summary>
        public bool _chkTld_Cd_Khed;
        public bool _chkSbt_Snd_Pors_Khed;

        /// <summary>
        /// Each account group is four fields that Update writes together: the Cd_Moen code, the
        /// Cd_Tafsl code, the Name_tbl_Hesab text and the long ID_tbl_Hesab. Unlike the option
        /// strings above, these start as empty strings and 0. A group the caller never fills is
        /// therefore stored as two empty codes, an empty name and id 0, rather than left as it was.
        /// Insert writes none of the groups.
        /// </summary>
        public string _Cd_Moen_Ksr_Anb = "";
        public string _Cd_Tafsl_Ksr_Anb = "";
        public string _Name_tbl_Hesab_Ksr_Anb = "";
        /// <summary>
        /// The ID_tbl_Hesab members are long, matching the BigInt label Update gives them. The
        /// value actually sent is this long, and 0 is what an untouched group stores.
        /// </summary>
        public long _ID_tbl_Hesab_Ksr_Anb = 0;

        /// <summary>
        /// The Ez_Anb and E_Anb groups repeat the Ksr_Anb shape. Update binds the three Anb groups
        /// one after another before the Khed groups.
        /// </summary>
        public string _Cd_Moen_Ez_Anb = "";
        public string _Cd_Tafsl_Ez_Anb = "";
        public string _Name_tbl_Hesab_Ez_Anb = "";
        public long _ID_tbl_Hesab_Ez_Anb = 0;

        public string _Cd_Moen_E_Anb = "";
        public string _Cd_Tafsl_E_Anb = "";
        public string _Name_tbl_Hesab_E_Anb = "";
        public long _ID_tbl_Hesab_E_Anb = 0;

        /// <summary>
        /// Seven Khed groups follow, from DrAmad to Bargasht, each with the same four-field shape.
        /// Update binds them in this declaration order and then adds the two Khed flags.
        /// </summary>
        public string _Cd_Moen_Hesab_DrAmad_Khed = "";
        public string _Cd_Tafsl_Hesab_DrAmad_Khed = "";
        public string _Name_tbl_Hesab_DrAmad_Khed = "";
        public long _ID_tbl_Hesab_DrAmad_Khed = 0;

        public string _Cd_Moen_Hesab_Mal_Khed = "";
        public string _Cd_Tafsl_Hesab_Mal_Khed = "";
        public string _Name_tbl_Hesab_Mal_Khed = "";
        public long _ID_tbl_Hesab_Mal_Khed = 0;

        public string _Cd_Moen_Hesab_Av_Khed = "";
        public string _Cd_Tafsl_Hesab_Av_Khed = "";
        public string _Name_tbl_Hesab_Av_Khed = "";
        public long _ID_tbl_Hesab_Av_Khed = 0;

        public string _Cd_Moen_Hesab_Tkhf_Khed = "";
        public string _Cd_Tafsl_Hesab_Tkhf_Khed = "";
        public string _Name_tbl_Hesab_Tkhf_Khed = "";
        public long _ID_tbl_Hesab_Tkhf_Khed = 0;

        public string _Cd_Moen_Hesab_PorsMoj_Khed = "";
        public string _Cd_Tafsl_Hesab_PorsMoj_Khed = "";
        public string _Name_tbl_Hesab_PorsMoj_Khed = "";
        public long _ID_tbl_Hesab_PorsMoj_Khed = 0;

        public string _Cd_Moen_Hesab_PorsBzy_Khed = "";
        public string _Cd_Tafsl_Hesab_PorsBzy_Khed = "";
        public string _Name_tbl_Hesab_PorsBzy_Khed = "";
        public long _ID_tbl_Hesab_PorsBzy_Khed = 0;

        public string _Cd_Moen_Hesab_Bargasht_Khed = "";
        public string _Cd_Tafsl_Hesab_Bargasht_Khed = "";
        public string _Name_tbl_Hesab_Bargasht_Khed = "";
        public long _ID_tbl_Hesab_Bargasht_Khed = 0;


        /// <summary>
        /// The _Kh_D groups cover Mal, AV and Tkh. The _Kh_V groups below cover the same three plus
        /// an MMa group that has no _Kh_D counterpart, so the two sides are not field-for-field
        /// mirrors.
        /// </summary>
        public string _Cd_Moen_Mal_Kh_D = "";
        public string _Cd_Tafsl_Mal_Kh_D = "";
        public string _Name_tbl_Hesab_Mal_Kh_D = "";
        public long _ID_tbl_Hesab_Mal_Kh_D = 0;

        public string _Cd_Moen_AV_Kh_D = "";
        public string _Cd_Tafsl_AV_Kh_D = "";
        public string _Name_tbl_Hesab_AV_Kh_D = "";
        public long _ID_tbl_Hesab_AV_Kh_D = 0;


        public string _Cd_Moen_Tkh_Kh_D = "";
        public string _Cd_Tafsl_Tkh_Kh_D = "";
        public string _Name_tbl_Hesab_Tkh_Kh_D = "";
        public long _ID_tbl_Hesab_Tkh_Kh_D = 0;

        /// <summary>
        /// This starts the _Kh_V side. Each field goes to the column of the same name without the
        /// leading underscore, through the placeholder made of @ plus the field name.
        /// </summary>
        public string _Cd_Moen_Mal_Kh_V = "";
        public string _Cd_Tafsl_Mal_Kh_V = "";
        public string _Name_tbl_Hesab_Mal_Kh_V = "";
        public long _ID_tbl_Hesab_Mal_Kh_V = 0;


        public string _Cd_Moen_AV_Kh_V = "";
        public string _Cd_Tafsl_AV_Kh_V = "";
        public string _Name_tbl_Hesab_AV_Kh_V = "";
        public long _ID_tbl_Hesab_AV_Kh_V = 0;


        public string _Cd_Moen_Tkh_Kh_V = "";
        public string _Cd_Tafsl_Tkh_Kh_V = "";
        public string _Name_tbl_Hesab_Tkh_Kh_V = "";
        public long _ID_tbl_Hesab_Tkh_Kh_V = 0;

        /// <summary>
        /// This is the only group in the Kh and BKh sets without a mirror: there is no _MMa_Kh_D,
        /// _MMa_BKh_D or _MMa_BKh_V field. Update binds it right after the Tkh_Kh_V group, matching
        /// its place in the set list.
        /// </summary>
        public string _Cd_Moen_MMa_Kh_V = "";  //مالیات بر ارزش افزوده
        public string _Cd_Tafsl_MMa_Kh_V = "";
        public string _Name_tbl_Hesab_MMa_Kh_V = "";
        public long _ID_tbl_Hesab_MMa_Kh_V = 0;



        /// <summary>
        /// The BKh_D and BKh_V groups repeat the Mal, AV and Tkh shape of the Kh groups, without an
        /// MMa group. Update writes them straight after MMa_Kh_V.
        /// </summary>
        public string _Cd_Moen_Mal_BKh_D = "";
        public string _Cd_Tafsl_Mal_BKh_D = "";
        public string _Name_tbl_Hesab_Mal_BKh_D = "";
        public long _ID_tbl_Hesab_Mal_BKh_D = 0;

        public string _Cd_Moen_AV_BKh_D = "";
        public string _Cd_Tafsl_AV_BKh_D = "";
        public string _Name_tbl_Hesab_AV_BKh_D = "";
        public long _ID_tbl_Hesab_AV_BKh_D = 0;

        public string _Cd_Moen_Tkh_BKh_D = "";
        public string _Cd_Tafsl_Tkh_BKh_D = "";
        public string _Name_tbl_Hesab_Tkh_BKh_D = "";
        public long _ID_tbl_Hesab_Tkh_BKh_D = 0;

        public string _Cd_Moen_Mal_BKh_V = "";
        public string _Cd_Tafsl_Mal_BKh_V = "";
        public string _Name_tbl_Hesab_Mal_BKh_V = "";
        public long _ID_tbl_Hesab_Mal_BKh_V = 0;


        public string _Cd_Moen_AV_BKh_V = "";
        public string _Cd_Tafsl_AV_BKh_V = "";
        public string _Name_tbl_Hesab_AV_BKh_V = "";
        public long _ID_tbl_Hesab_AV_BKh_V = 0;


        public string _Cd_Moen_Tkh_BKh_V = "";
        public string _Cd_Tafsl_Tkh_BKh_V = "";
        public string _Name_tbl_Hesab_Tkh_BKh_V = "";
        public long _ID_tbl_Hesab_Tkh_BKh_V = 0;

        #region فرم فروش
        /// <summary>
        /// The _F_D groups in this region are F, BF, Mal, AV, Tkh, Bah, Pors and Jayeze, each with
        /// the usual four fields. Update writes the eight groups in that order, directly after the
        /// BKh groups.
        /// </summary>
        public string _Cd_Moen_F_D = "";
        public string _Cd_Tafsl_F_D = "";
        public string _Name_tbl_Hesab_F_D = "";
        public long _ID_tbl_Hesab_F_D = 0;
        public string _Cd_Moen_BF_D = "";
        public string _Cd_Tafsl_BF_D = "";
        public string _Name_tbl_Hesab_BF_D = "";
        public long _ID_tbl_Hesab_BF_D = 0;



        public string _Cd_Moen_Mal_F_D = "";
        public string _Cd_Tafsl_Mal_F_D = "";
        public string _Name_tbl_Hesab_Mal_F_D = "";
        public long _ID_tbl_Hesab_Mal_F_D = 0;

        public string _Cd_Moen_AV_F_D = "";
        public string _Cd_Tafsl_AV_F_D = "";
        public string _Name_tbl_Hesab_AV_F_D = "";
        public long _ID_tbl_Hesab_AV_F_D = 0;


        public string _Cd_Moen_Tkh_F_D = "";
        public string _Cd_Tafsl_Tkh_F_D = "";
        public string _Name_tbl_Hesab_Tkh_F_D = "";
        public long _ID_tbl_Hesab_Tkh_F_D = 0;

        public string _Cd_Moen_Bah_F_D = "";
        public string _Cd_Tafsl_Bah_F_D = "";
        public string _Name_tbl_Hesab_Bah_F_D = "";
        public long _ID_tbl_Hesab_Bah_F_D = 0;

        public string _Cd_Moen_Pors_F_D = "";
        public string _Cd_Tafsl_Pors_F_D = "";
        public string _Name_tbl_Hesab_Pors_F_D = "";
        public long _ID_tbl_Hesab_Pors_F_D = 0;

        public string _Cd_Moen_Jayeze_F_D = "";
        public string _Cd_Tafsl_Jayeze_F_D = "";
        public string _Name_tbl_Hesab_Jayeze_F_D = "";
        public long _ID_tbl_Hesab_Jayeze_F_D = 0;
        #endregion فرم فروش

        #region فرم خرید
        /// <summary>
        /// The _F_V region mirrors the _F_D region group for group, with the same eight names. The
        /// two regions have identical shapes but separate columns, so changing one side does not
        /// touch the other.
        /// </summary>
        public string _Cd_Moen_F_V = "";
        public string _Cd_Tafsl_F_V = "";
        public string _Name_tbl_Hesab_F_V = "";
        public long _ID_tbl_Hesab_F_V = 0;
        public string _Cd_Moen_BF_V = "";
        public string _Cd_Tafsl_BF_V = "";
        public string _Name_tbl_Hesab_BF_V = "";
        public long _ID_tbl_Hesab_BF_V = 0;



        public string _Cd_Moen_Mal_F_V = "";
        public string _Cd_Tafsl_Mal_F_V = "";
        public string _Name_tbl_Hesab_Mal_F_V = "";
        public long _ID_tbl_Hesab_Mal_F_V = 0;

        public string _Cd_Moen_AV_F_V = "";
        public string _Cd_Tafsl_AV_F_V = "";
        public string _Name_tbl_Hesab_AV_F_V = "";
        public long _ID_tbl_Hesab_AV_F_V = 0;


        public string _Cd_Moen_Tkh_F_V = "";
        public string _Cd_Tafsl_Tkh_F_V = "";
        public string _Name_tbl_Hesab_Tkh_F_V = "";
        public long _ID_tbl_Hesab_Tkh_F_V = 0;

        public string _Cd_Moen_Bah_F_V = "";
        public string _Cd_Tafsl_Bah_F_V = "";
        public string _Name_tbl_Hesab_Bah_F_V = "";
        public long _ID_tbl_Hesab_Bah_F_V = 0;

        public string _Cd_Moen_Pors_F_V = "";
        public string _Cd_Tafsl_Pors_F_V = "";
        public string _Name_tbl_Hesab_Pors_F_V = "";
        public long _ID_tbl_Hesab_Pors_F_V = 0;

        public string _Cd_Moen_Jayeze_F_V = "";
        public string _Cd_Tafsl_Jayeze_F_V = "";
        public string _Name_tbl_Hesab_Jayeze_F_V = "";
        public long _ID_tbl_Hesab_Jayeze_F_V = 0;
        #endregion فرم خرید

        /// <summary>
        /// Am1 and Am2 are two separate groups with the same shape and the same trailing label.
        /// Update binds Am1 before Am2, each to its own set of columns.
        /// </summary>
        public string _Cd_Moen_F_Am1 = ""; // فاکتور امانی
        public string _Cd_Tafsl_F_Am1 = "";
        public string _Name_tbl_Hesab_F_Am1 = "";
        public long _ID_tbl_Hesab_F_Am1 = 0;


        public string _Cd_Moen_F_Am2 = ""; // فاکتور امانی
        public string _Cd_Tafsl_F_Am2 = "";
        public string _Name_tbl_Hesab_F_Am2 = "";
        public long _ID_tbl_Hesab_F_Am2 = 0;



        /// <summary>
        /// The three Tld groups, Jaryan, Hog and BS, are the last account groups. Update writes
        /// them just before the closing flags.
        /// </summary>
        public string _Cd_Moen_Jaryan_Tld = "";
        public string _Cd_Tafsl_Jaryan_Tld = "";
        public string _Name_tbl_Hesab_Jaryan_Tld = "";
        public long _ID_tbl_Hesab_Jaryan_Tld = 0;

        public string _Cd_Moen_Hog_Tld = "";
        public string _Cd_Tafsl_Hog_Tld = "";
        public string _Name_tbl_Hesab_Hog_Tld = "";
        public long _ID_tbl_Hesab_Hog_Tld = 0;

        public string _Cd_Moen_BS_Tld = "";
        public string _Cd_Tafsl_BS_Tld = "";
        public string _Name_tbl_Hesab_BS_Tld = "";
        public long _ID_tbl_Hesab_BS_Tld = 0;

        /// <summary>
        /// This flag and the four Sms and Email flags below are written only by Update, as the last
        /// entries of its set list before the where clause.
        /// </summary>
        public bool _chkGenerate_And_Sanad_Baha_Kala;

        public bool _chkSmsBoss;
        public bool _chkEmailBoss;
        public bool _chkSmsCustomer;
        public bool _chkEmailCustomer;
        #endregion

        #region Methods
        /// <summary>
        /// Adds a new tbl_Settings row from the general option fields, the print flags named in its
        /// query, the three last-use strings and _ID_tbl_Users. It writes no account group, none of
        /// the Update-only fields and no key, and it returns nothing, so the new row's
        /// ID_tbl_Settings is not stored on this instance. A caller that wants to Update that row
        /// next must find its key, for instance through select, and put it in _ID_tbl_Settings
        /// first.
        /// </summary>
        public void Insert()
        {
            // The connection opens before any parameter is added. The parameters go onto the
            // inherited cmd, which docommand then runs with the query text.
            connect();
            // The column list and the values list match by position: the nth column takes the nth
            // placeholder. So Tem receives @_Tem first and ID_tbl_Users receives @_ID_tbl_Users
            // last, and chkShow_Pors_Bzy takes its own slot even though it shares a text line with
            // chkPrint_Profit_Factor. Adding a column means adding it to both lists at the same
            // position and adding a parameter of the matching name below.
            string query = @"insert into tbl_Settings(Tem,
                                                Language,
                                                Calender,
                                                chkChangeKeyboard,
                                                chkChange_Background_Image,
                                                Background_Image_Path,
                                                chkPassword_requirement,
                                                chkBackup_Warining,
                                                Backup_Warning_Day,
                                                chkOwgat,
                                                Default_Backup_Path,
                                                chkSarresid_DChek_Warning,
                                                Sarresid_DChek_Warning_Day,
                                                chkSarresid_PChek_Warning,
                                                Sarresid_PChek_Warning_Day,
                                                chkSarresid_GestD_Warning,
                                                Sarresid_GestD_Warning_Day,
                                                chkSarresid_GestP_Warning,
                                                Sarresid_GestP_Warning_Day,
                                                chkPayanSal_Warning,
                                                PayanSal_Warning_Day,
                                                chkTagdom_Takhor_Snd,
                                                chkTld_Cd_SayerTafsil,
                                                chkShow_Profit_Factor,
                                                chkPrint_Profit_Factor,chkShow_Pors_Bzy,
                                                chkRepeat_Kala_In_Factor,
                                                chkEditable_Sended_Factor,
                                                chkAlarm_Factor_Forosh_PNashode,
                                                Day_Alarm_Factor_Forosh_PNashode,
                                                chkAlarm_Factor_Kharid_PNashode,
                                                Day_Alarm_Factor_Kharid_PNashode,
                                                chkSrt_Fact,
                                                chkPrind_Desc1_Factor,
                                                Prind_Desc1_Factor,
                                                chkPrind_Desc2_Factor,
                                                Prind_Desc2_Factor,
                                                chkT_Hadg_Kala,
                                                chkT_Hadks_Kala,
                                                chkMnd_Kala_From_Rasid_Havale,
                                                chkApply_Jayeze_Kala_InFactor,
                                                chkTld_Cd_Kala,
                                                chkPrint_Date,
                                                chkPrint_NumberPage,
                                                chkPrint_All_Mande_Tarafhesab,
                                                chkPrint_Befor_Mande_Tarafhesab,
                                                chkPrint_Atf_Sanad,
                                                chkPrint_Asnad_BeTartib_Bedon_Fasele,
                                                chkPrint_Majzi,
                                                Last_Backup_Date,
                                                Last_Date_Login_User,
                                                Last_Dt1,
                                                ID_tbl_Users) 
                                                values(@_Tem,@_Language,@_Calender,
                                                @_chkChangeKeyboard,
                                                @_chkChange_Background_Image,
                                                @_Background_Image_Path,
                                                @_chkPassword_requirement,
                                                @_chkBackup_Warining,
                                                @_Backup_Warning_Day,
                                                @_chkOwgat,
                                                @_Default_Backup_Path,
                                                @_chkSarresid_DChek_Warning,
                                                @_Sarresid_DChek_Warning_Day,
                                                @_chkSarresid_PChek_Warning,
                                                @_Sarresid_PChek_Warning_Day,
                                                @_chkSarresid_GestD_Warning,
                                                @_Sarresid_GestD_Warning_Day,
                                                @_chkSarresid_GestP_Warning,
                                                @_Sarresid_GestP_Warning_Day,
                                                @_chkPayanSal_Warning,
                                                @_PayanSal_Warning_Day,
                                                @_chkTagdom_Takhor_Snd,
                                                @_chkTld_Cd_SayerTafsil,
                                                @_chkShow_Profit_Factor,
                                                @_chkPrint_Profit_Factor,@_chkShow_Pors_Bzy,
                                                @_chkRepeat_Kala_In_Factor,
                                                @_chkEditable_Sended_Factor,
                                                @_chkAlarm_Factor_Forosh_PNashode,
                                                @_Day_Alarm_Factor_Forosh_PNashode,
                                                @_chkAlarm_Factor_Kharid_PNashode,
                                                @_Day_Alarm_Factor_Kharid_PNashode,
                                                @_chkSrt_Fact,
                                                @_chkPrind_Desc1_Factor,
                                                @_Prind_Desc1_Factor,
                                                @_chkPrind_Desc2_Factor,
                                                @_Prind_Desc2_Factor,
                                                @_chkT_Hadg_Kala,
                                                @_chkT_Hadks_Kala,
                                                @_chkMnd_Kala_From_Rasid_Havale,
                                                @_chkApply_Jayeze_Kala_InFactor,
                                                @_chkTld_Cd_Kala,
                                                @_chkPrint_Date,
                                                @_chkPrint_NumberPage,
                                                @_chkPrint_All_Mande_Tarafhesab,
                                                @_chkPrint_Befor_Mande_Tarafhesab,
                                                @_chkPrint_Atf_Sanad,
                                                @_chkPrint_Asnad_BeTartib_Bedon_Fasele,
                                                @_chkPrint_Majzi,
                                                @_Last_Backup_Date,
                                                @_Last_Date_Login_User,
                                                @_Last_Dt1,
                                                @_ID_tbl_Users)";

            // AddWithValue takes a name and a value, so the SqlDbType member passed as the second
            // argument is only the parameter's first value. The .Value assignment on the same line
            // replaces it with the field. The value reaching the provider therefore comes from the
            // field, not from the label written here: _Tem goes as a string, a flag as a bool and
            // _Backup_Warning_Day as an int. Names are given without the @ that the query text
            // uses.
            cmd.Parameters.AddWithValue("_Tem", SqlDbType.NVarChar).Value = _Tem;
            cmd.Parameters.AddWithValue("_Language", SqlDbType.NVarChar).Value = _Language;
            cmd.Parameters.AddWithValue("_Calender", SqlDbType.NVarChar).Value = _Calender;

            // Each flag is bound under the name of its placeholder without the @. A name that
            // differed from its placeholder would leave that placeholder in the query with no
            // parameter of its name.
            cmd.Parameters.AddWithValue("_chkChangeKeyboard", SqlDbType.Bit).Value = _chkChangeKeyboard;
            cmd.Parameters.AddWithValue("_chkChange_Background_Image", SqlDbType.Bit).Value = _chkChange_Background_Image;
            cmd.Parameters.AddWithValue("_Background_Image_Path", SqlDbType.NVarChar).Value = _Background_Image_Path;
            cmd.Parameters.AddWithValue("_chkPassword_requirement", SqlDbType.Bit).Value = _chkPassword_requirement;
            cmd.Parameters.AddWithValue("_chkBackup_Warining", SqlDbType.Bit).Value = _chkBackup_Warining;
            // Day counts are bound as the raw ints. A count set while its flag is false is stored
            // too, exactly as the field holds it, for example 0 when the caller never assigned
            // one.
            cmd.Parameters.AddWithValue("_Backup_Warning_Day", SqlDbType.Int).Value = _Backup_Warning_Day;
            cmd.Parameters.AddWithValue("_chkOwgat", SqlDbType.Bit).Value = _chkOwgat;
            // Insert writes the default backup path along with the options. Later changes can go
            // through Update or through Update_Default_Backup_Path, and both replace this value.
            cmd.Parameters.AddWithValue("_Default_Backup_Path", SqlDbType.NVarChar).Value = _Default_Backup_Path;
            cmd.Parameters.AddWithValue("_chkSarresid_DChek_Warning", SqlDbType.Bit).Value = _chkSarresid_DChek_Warning;
            cmd.Parameters.AddWithValue("_Sarresid_DChek_Warning_Day", SqlDbType.Int).Value = _Sarresid_DChek_Warning_Day;
            cmd.Parameters.AddWithValue("_chkSarresid_PChek_Warning", SqlDbType.Bit).Value = _chkSarresid_PChek_Warning;
            cmd.Parameters.AddWithValue("_Sarresid_PChek_Warning_Day", SqlDbType.Int).Value = _Sarresid_PChek_Warning_Day;
            cmd.Parameters.AddWithValue("_chkSarresid_GestD_Warning", SqlDbType.Bit).Value = _chkSarresid_GestD_Warning;
            cmd.Parameters.AddWithValue("_Sarresid_GestD_Warning_Day", SqlDbType.Int).Value = _Sarresid_GestD_Warning_Day;
            cmd.Parameters.AddWithValue("_chkSarresid_GestP_Warning", SqlDbType.Bit).Value = _chkSarresid_GestP_Warning;
            cmd.Parameters.AddWithValue("_Sarresid_GestP_Warning_Day", SqlDbType.Int).Value = _Sarresid_GestP_Warning_Day;
            cmd.Parameters.AddWithValue("_chkPayanSal_Warning", SqlDbType.Bit).Value = _chkPayanSal_Warning;
            cmd.Parameters.AddWithValue("_PayanSal_Warning_Day", SqlDbType.Int).Value = _PayanSal_Warning_Day;
            cmd.Parameters.AddWithValue("_chkTagdom_Takhor_Snd", SqlDbType.Bit).Value = _chkTagdom_Takhor_Snd;
            cmd.Parameters.AddWithValue("_chkTld_Cd_SayerTafsil", SqlDbType.Bit).Value = _chkTld_Cd_SayerTafsil;
            cmd.Parameters.AddWithValue("_chkShow_Profit_Factor", SqlDbType.Bit).Value = _chkShow_Profit_Factor;
            cmd.Parameters.AddWithValue("_chkPrint_Profit_Factor", SqlDbType.Bit).Value = _chkPrint_Profit_Factor;
            cmd.Parameters.AddWithValue("_chkShow_Pors_Bzy", SqlDbType.Bit).Value = _chkShow_Pors_Bzy;
            cmd.Parameters.AddWithValue("_chkRepeat_Kala_In_Factor", SqlDbType.Bit).Value = _chkRepeat_Kala_In_Factor;
            cmd.Parameters.AddWithValue("_chkEditable_Sended_Factor", SqlDbType.Bit).Value = _chkEditable_Sended_Factor;
            // The alarm flags and day counts are bound in flag-then-day order, matching their
            // positions in the values list. Each value is read from its own field independently of
            // its partner.
            cmd.Parameters.AddWithValue("_chkAlarm_Factor_Forosh_PNashode", SqlDbType.Bit).Value = _chkAlarm_Factor_Forosh_PNashode;
            cmd.Parameters.AddWithValue("_Day_Alarm_Factor_Forosh_PNashode", SqlDbType.Int).Value = _Day_Alarm_Factor_Forosh_PNashode;
            cmd.Parameters.AddWithValue("_chkAlarm_Factor_Kharid_PNashode", SqlDbType.Bit).Value = _chkAlarm_Factor_Kharid_PNashode;
            cmd.Parameters.AddWithValue("_Day_Alarm_Factor_Kharid_PNashode", SqlDbType.Int).Value = _Day_Alarm_Factor_Kharid_PNashode;
            cmd.Parameters.AddWithValue("_chkSrt_Fact", SqlDbType.Bit).Value = _chkSrt_Fact;
            // The two description pairs are bound here, between _chkSrt_Fact and _chkT_Hadg_Kala,
            // matching where this query's values list places them. In Update the same four
            // parameters come after the print flags, matching that statement's order.
            cmd.Parameters.AddWithValue("_chkPrind_Desc1_Factor", SqlDbType.Bit).Value = _chkPrind_Desc1_Factor;
            // The description text is bound as the string the field holds. No length limit or
            // trimming is applied before it is sent.
            cmd.Parameters.AddWithValue("_Prind_Desc1_Factor", SqlDbType.NVarChar).Value = _Prind_Desc1_Factor;
            cmd.Parameters.AddWithValue("_chkPrind_Desc2_Factor", SqlDbType.Bit).Value = _chkPrind_Desc2_Factor;
            cmd.Parameters.AddWithValue("_Prind_Desc2_Factor", SqlDbType.NVarChar).Value = _Prind_Desc2_Factor;
            cmd.Parameters.AddWithValue("_chkT_Hadg_Kala", SqlDbType.Bit).Value = _chkT_Hadg_Kala;
            cmd.Parameters.AddWithValue("_chkT_Hadks_Kala", SqlDbType.Bit).Value = _chkT_Hadks_Kala;
            cmd.Parameters.AddWithValue("_chkMnd_Kala_From_Rasid_Havale", SqlDbType.Bit).Value = _chkMnd_Kala_From_Rasid_Havale;
            cmd.Parameters.AddWithValue("_chkApply_Jayeze_Kala_InFactor", SqlDbType.Bit).Value = _chkApply_Jayeze_Kala_InFactor;
            cmd.Parameters.AddWithValue("_chkTld_Cd_Kala", SqlDbType.Bit).Value = _chkTld_Cd_Kala;
            // _chkPrint_Date is a bool. The NVarChar label only supplies the first value, which is
            // then replaced, so the value sent is the bool, just as in Update where the label
            // reads Bit. The same holds for the other print flags labelled NVarChar below.
            cmd.Parameters.AddWithValue("_chkPrint_Date", SqlDbType.NVarChar).Value = _chkPrint_Date;
            cmd.Parameters.AddWithValue("_chkPrint_NumberPage", SqlDbType.Bit).Value = _chkPrint_NumberPage;
            cmd.Parameters.AddWithValue("_chkPrint_All_Mande_Tarafhesab", SqlDbType.NVarChar).Value = _chkPrint_All_Mande_Tarafhesab;
            cmd.Parameters.AddWithValue("_chkPrint_Befor_Mande_Tarafhesab", SqlDbType.NVarChar).Value = _chkPrint_Befor_Mande_Tarafhesab;
            cmd.Parameters.AddWithValue("_chkPrint_Atf_Sanad", SqlDbType.NVarChar).Value = _chkPrint_Atf_Sanad;
            cmd.Parameters.AddWithValue("_chkPrint_Asnad_BeTartib_Bedon_Fasele", SqlDbType.NVarChar).Value = _chkPrint_Asnad_BeTartib_Bedon_Fasele;
            cmd.Parameters.AddWithValue("_chkPrint_Majzi", SqlDbType.NVarChar).Value = _chkPrint_Majzi;
            // The three last-use strings are written here and by their own single-column methods,
            // never by Update. Insert is the only method that sets them together with the options.
            cmd.Parameters.AddWithValue("_Last_Backup_Date", SqlDbType.NVarChar).Value = _Last_Backup_Date;
            cmd.Parameters.AddWithValue("_Last_Date_Login_User", SqlDbType.NVarChar).Value = _Last_Date_Login_User;
            cmd.Parameters.AddWithValue("_Last_Dt1", SqlDbType.NVarChar).Value = _Last_Dt1;
            // _ID_tbl_Users is bound as the raw int. An instance where it was never set sends 0.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            // docommand runs the text against cmd with the parameters just added. Nothing in this
            // method catches exceptions, so if docommand throws, the Clear and disconnect lines
            // below are not reached and the added parameters stay on cmd.
            docommand(query);
            // Clearing after the command keeps this call's parameters out of the next command
            // built on the same cmd, where the same names would otherwise be added a second time.
            cmd.Parameters.Clear();
            // This is the counterpart of the connect call at the top of the method, and it runs
            // only after the parameters are cleared.
            disconnect();
        }
        /// <summary>
        /// Overwrites the row whose ID_tbl_Settings equals _ID_tbl_Settings with every option,
        /// print setting and account group, but not the last-use strings or ID_tbl_Users, which
        /// keep the values Insert or the single-column methods stored. Every other field is
        /// written, so the caller must fill all of them. For example, a fresh instance with only
        /// _Tem and _ID_tbl_Settings set stores false in every flag, 0 in every day count, and
        /// empty codes with id 0 in every account group.
        /// </summary>
        public void Update()
        {
            // As in Insert, the connection opens before the long parameter list is built on cmd.
            connect();


            // Each assignment in the set list pairs a column with a placeholder of @ plus an
            // underscore and the column name, so the list and the parameters below must stay in
            // step name for name. The where clause limits the change to the row keyed by
            // _ID_tbl_Settings. If no row matches, nothing changes, and since the method returns
            // nothing the caller cannot tell that from here. The last-use columns and ID_tbl_Users
            // are not in the list, so this statement never alters them.
            string query = @"update tbl_Settings set Tem=@_Tem,
                                                 Language=@_Language,
                                                 Calender=@_Calender,
                                                 chkChangeKeyboard=@_chkChangeKeyboard,
                                                 chkChange_Background_Image=@_chkChange_Background_Image,
                                                 Background_Image_Path=@_Background_Image_Path,
                                                 chkPassword_requirement=@_chkPassword_requirement,
                                                 chkBackup_Warining=@_chkBackup_Warining,
                                                 Backup_Warning_Day=@_Backup_Warning_Day,
                                                 chkOwgat=@_chkOwgat,
                                                 Default_Backup_Path=@_Default_Backup_Path,
                                                 chkSarresid_DChek_Warning=@_chkSarresid_DChek_Warning,
                                                 Sarresid_DChek_Warning_Day=@_Sarresid_DChek_Warning_Day,
                                                 chkSarresid_PChek_Warning=@_chkSarresid_PChek_Warning,
                                                 Sarresid_PChek_Warning_Day=@_Sarresid_PChek_Warning_Day,
                                                 chkSarresid_GestD_Warning=@_chkSarresid_GestD_Warning,
                                                 Sarresid_GestD_Warning_Day=@_Sarresid_GestD_Warning_Day,
                                                 chkSarresid_GestP_Warning=@_chkSarresid_GestP_Warning,
                                                 Sarresid_GestP_Warning_Day=@_Sarresid_GestP_Warning_Day,
                                                 chkPayanSal_Warning=@_chkPayanSal_Warning,
                                                 PayanSal_Warning_Day=@_PayanSal_Warning_Day,
                                                 chkTagdom_Takhor_Snd=@_chkTagdom_Takhor_Snd,
                                                 chkTld_Cd_SayerTafsil=@_chkTld_Cd_SayerTafsil,
                                                 chkShow_Profit_Factor=@_chkShow_Profit_Factor,
                                                 chkPrint_Profit_Factor=@_chkPrint_Profit_Factor,
                                                 chkShow_Pors_Bzy=@_chkShow_Pors_Bzy,
                                                 chkRepeat_Kala_In_Factor=@_chkRepeat_Kala_In_Factor,
                                                 chkEditable_Sended_Factor=@_chkEditable_Sended_Factor,
                                                 chkAlarm_Factor_Forosh_PNashode=@_chkAlarm_Factor_Forosh_PNashode,
                                                 Day_Alarm_Factor_Forosh_PNashode=@_Day_Alarm_Factor_Forosh_PNashode,
                                                 chkAlarm_Factor_Kharid_PNashode=@_chkAlarm_Factor_Kharid_PNashode,
                                                 Day_Alarm_Factor_Kharid_PNashode=@_Day_Alarm_Factor_Kharid_PNashode,
                                                 chkSrt_Fact=@_chkSrt_Fact,
                                                 chkT_Hadg_Kala=@_chkT_Hadg_Kala,
                                                 chkT_Hadks_Kala=@_chkT_Hadks_Kala,
                                                 chkMnd_Kala_From_Rasid_Havale=@_chkMnd_Kala_From_Rasid_Havale,
                                                 chkApply_Jayeze_Kala_InFactor=@_chkApply_Jayeze_Kala_InFactor,
                                                 chkTld_Cd_Kala=@_chkTld_Cd_Kala,
                                                 chkPrint_Date=@_chkPrint_Date,
                                                 chkPrint_NumberPage=@_chkPrint_NumberPage,
                                                 chkPrint_All_Mande_Tarafhesab=@_chkPrint_All_Mande_Tarafhesab,
                                                 chkPrint_Befor_Mande_Tarafhesab=@_chkPrint_Befor_Mande_Tarafhesab,
                                                 chkPrint_Ostan_Tarafhesab=@_chkPrint_Ostan_Tarafhesab,
                                                 chkPrint_Atf_Sanad=@_chkPrint_Atf_Sanad,
                                                 chkPrint_Asnad_BeTartib_Bedon_Fasele=@_chkPrint_Asnad_BeTartib_Bedon_Fasele,
                                                 chkPrint_Majzi=@_chkPrint_Majzi,
                                                 chkPrind_Desc1_Factor=@_chkPrind_Desc1_Factor,
                                                 Prind_Desc1_Factor=@_Prind_Desc1_Factor,
                                                 chkPrind_Desc2_Factor=@_chkPrind_Desc2_Factor,
                                                 Prind_Desc2_Factor=@_Prind_Desc2_Factor,
                                                 chkPrint_Farei=@_chkPrint_Farei,
                                                 chkEdit_Prints=@_chkEdit_Prints,
                                                 chkAutoPrint=@_chkAutoPrint,
                                                 CmbPrint_FF=@_CmbPrint_FF,
                                                 CmbPrint_FF_Khed=@_CmbPrint_FF_Khed,
Cd_Moen_Ksr_Anb=@_Cd_Moen_Ksr_Anb,
Cd_Tafsl_Ksr_Anb=@_Cd_Tafsl_Ksr_Anb,
Name_tbl_Hesab_Ksr_Anb=@_Name_tbl_Hesab_Ksr_Anb,
ID_tbl_Hesab_Ksr_Anb=@_ID_tbl_Hesab_Ksr_Anb,
Cd_Moen_Ez_Anb=@_Cd_Moen_Ez_Anb,
Cd_Tafsl_Ez_Anb=@_Cd_Tafsl_Ez_Anb,
Name_tbl_Hesab_Ez_Anb=@_Name_tbl_Hesab_Ez_Anb,
ID_tbl_Hesab_Ez_Anb=@_ID_tbl_Hesab_Ez_Anb,
Cd_Moen_E_Anb=@_Cd_Moen_E_Anb,
Cd_Tafsl_E_Anb=@_Cd_Tafsl_E_Anb,
Name_tbl_Hesab_E_Anb=@_Name_tbl_Hesab_E_Anb,
ID_tbl_Hesab_E_Anb=@_ID_tbl_Hesab_E_Anb,
                                                Cd_Moen_Hesab_DrAmad_Khed=@_Cd_Moen_Hesab_DrAmad_Khed,
                                                Cd_Tafsl_Hesab_DrAmad_Khed=@_Cd_Tafsl_Hesab_DrAmad_Khed,
                                                Name_tbl_Hesab_DrAmad_Khed=@_Name_tbl_Hesab_DrAmad_Khed,
                                                ID_tbl_Hesab_DrAmad_Khed=@_ID_tbl_Hesab_DrAmad_Khed,
                                                Cd_Moen_Hesab_Mal_Khed=@_Cd_Moen_Hesab_Mal_Khed,
                                                Cd_Tafsl_Hesab_Mal_Khed=@_Cd_Tafsl_Hesab_Mal_Khed,
                                                Name_tbl_Hesab_Mal_Khed=@_Name_tbl_Hesab_Mal_Khed,
                                                ID_tbl_Hesab_Mal_Khed=@_ID_tbl_Hesab_Mal_Khed,
                                                Cd_Moen_Hesab_Av_Khed=@_Cd_Moen_Hesab_Av_Khed,
                                                Cd_Tafsl_Hesab_Av_Khed=@_Cd_Tafsl_Hesab_Av_Khed,
                                                Name_tbl_Hesab_Av_Khed=@_Name_tbl_Hesab_Av_Khed,
                                                ID_tbl_Hesab_Av_Khed=@_ID_tbl_Hesab_Av_Khed,
                                                Cd_Moen_Hesab_Tkhf_Khed=@_Cd_Moen_Hesab_Tkhf_Khed,
                                                Cd_Tafsl_Hesab_Tkhf_Khed=@_Cd_Tafsl_Hesab_Tkhf_Khed,
                                                Name_tbl_Hesab_Tkhf_Khed=@_Name_tbl_Hesab_Tkhf_Khed,
                                                ID_tbl_Hesab_Tkhf_Khed=@_ID_tbl_Hesab_Tkhf_Khed,
                                                Cd_Moen_Hesab_PorsMoj_Khed=@_Cd_Moen_Hesab_PorsMoj_Khed,
                                                Cd_Tafsl_Hesab_PorsMoj_Khed=@_Cd_Tafsl_Hesab_PorsMoj_Khed,
                                                Name_tbl_Hesab_PorsMoj_Khed=@_Name_tbl_Hesab_PorsMoj_Khed,
                                                ID_tbl_Hesab_PorsMoj_Khed=@_ID_tbl_Hesab_PorsMoj_Khed,
                                                Cd_Moen_Hesab_PorsBzy_Khed=@_Cd_Moen_Hesab_PorsBzy_Khed,
                                                Cd_Tafsl_Hesab_PorsBzy_Khed=@_Cd_Tafsl_Hesab_PorsBzy_Khed,
                                                Name_tbl_Hesab_PorsBzy_Khed=@_Name_tbl_Hesab_PorsBzy_Khed,
                                                ID_tbl_Hesab_PorsBzy_Khed=@_ID_tbl_Hesab_PorsBzy_Khed,
                                                Cd_Moen_Hesab_Bargasht_Khed=@_Cd_Moen_Hesab_Bargasht_Khed,
                                                Cd_Tafsl_Hesab_Bargasht_Khed=@_Cd_Tafsl_Hesab_Bargasht_Khed,
                                                Name_tbl_Hesab_Bargasht_Khed=@_Name_tbl_Hesab_Bargasht_Khed,
                                                ID_tbl_Hesab_Bargasht_Khed=@_ID_tbl_Hesab_Bargasht_Khed,
                                                chkTld_Cd_Khed=@_chkTld_Cd_Khed,
                                                chkSbt_Snd_Pors_Khed=@_chkSbt_Snd_Pors_Khed,

                            Cd_Moen_Mal_Kh_D=@_Cd_Moen_Mal_Kh_D,
                            Cd_Tafsl_Mal_Kh_D=@_Cd_Tafsl_Mal_Kh_D,
                            Name_tbl_Hesab_Mal_Kh_D=@_Name_tbl_Hesab_Mal_Kh_D,
                            ID_tbl_Hesab_Mal_Kh_D=@_ID_tbl_Hesab_Mal_Kh_D,
                            Cd_Moen_AV_Kh_D=@_Cd_Moen_AV_Kh_D,
                            Cd_Tafsl_AV_Kh_D=@_Cd_Tafsl_AV_Kh_D,
                            Name_tbl_Hesab_AV_Kh_D=@_Name_tbl_Hesab_AV_Kh_D,
                            ID_tbl_Hesab_AV_Kh_D=@_ID_tbl_Hesab_AV_Kh_D,
                            Cd_Moen_Tkh_Kh_D=@_Cd_Moen_Tkh_Kh_D,
                            Cd_Tafsl_Tkh_Kh_D=@_Cd_Tafsl_Tkh_Kh_D,
                            Name_tbl_Hesab_Tkh_Kh_D=@_Name_tbl_Hesab_Tkh_Kh_D,
                            ID_tbl_Hesab_Tkh_Kh_D=@_ID_tbl_Hesab_Tkh_Kh_D,

                            Cd_Moen_Mal_Kh_V=@_Cd_Moen_Mal_Kh_V,
                            Cd_Tafsl_Mal_Kh_V=@_Cd_Tafsl_Mal_Kh_V,
                            Name_tbl_Hesab_Mal_Kh_V=@_Name_tbl_Hesab_Mal_Kh_V,
                            ID_tbl_Hesab_Mal_Kh_V=@_ID_tbl_Hesab_Mal_Kh_V,
                            Cd_Moen_AV_Kh_V=@_Cd_Moen_AV_Kh_V,
                            Cd_Tafsl_AV_Kh_V=@_Cd_Tafsl_AV_Kh_V,
                            Name_tbl_Hesab_AV_Kh_V=@_Name_tbl_Hesab_AV_Kh_V,
                            ID_tbl_Hesab_AV_Kh_V=@_ID_tbl_Hesab_AV_Kh_V,
                            Cd_Moen_Tkh_Kh_V=@_Cd_Moen_Tkh_Kh_V,
                            Cd_Tafsl_Tkh_Kh_V=@_Cd_Tafsl_Tkh_Kh_V,
                            Name_tbl_Hesab_Tkh_Kh_V=@_Name_tbl_Hesab_Tkh_Kh_V,
                            ID_tbl_Hesab_Tkh_Kh_V=@_ID_tbl_Hesab_Tkh_Kh_V,

                            Cd_Moen_MMa_Kh_V=@_Cd_Moen_MMa_Kh_V,
                            Cd_Tafsl_MMa_Kh_V=@_Cd_Tafsl_MMa_Kh_V,
                            Name_tbl_Hesab_MMa_Kh_V=@_Name_tbl_Hesab_MMa_Kh_V,
                            ID_tbl_Hesab_MMa_Kh_V=@_ID_tbl_Hesab_MMa_Kh_V,

                            Cd_Moen_Mal_BKh_D=@_Cd_Moen_Mal_BKh_D,
                            Cd_Tafsl_Mal_BKh_D=@_Cd_Tafsl_Mal_BKh_D,
                            Name_tbl_Hesab_Mal_BKh_D=@_Name_tbl_Hesab_Mal_BKh_D,
                            ID_tbl_Hesab_Mal_BKh_D=@_ID_tbl_Hesab_Mal_BKh_D,
                            Cd_Moen_AV_BKh_D=@_Cd_Moen_AV_BKh_D,
                            Cd_Tafsl_AV_BKh_D=@_Cd_Tafsl_AV_BKh_D,
                            Name_tbl_Hesab_AV_BKh_D=@_Name_tbl_Hesab_AV_BKh_D,
                            ID_tbl_Hesab_AV_BKh_D=@_ID_tbl_Hesab_AV_BKh_D,
                            Cd_Moen_Tkh_BKh_D=@_Cd_Moen_Tkh_BKh_D,
                            Cd_Tafsl_Tkh_BKh_D=@_Cd_Tafsl_Tkh_BKh_D,
                            Name_tbl_Hesab_Tkh_BKh_D=@_Name_tbl_Hesab_Tkh_BKh_D,
                            ID_tbl_Hesab_Tkh_BKh_D=@_ID_tbl_Hesab_Tkh_BKh_D,

                            Cd_Moen_Mal_BKh_V=@_Cd_Moen_Mal_BKh_V,
                            Cd_Tafsl_Mal_BKh_V=@_Cd_Tafsl_Mal_BKh_V,
                            Name_tbl_Hesab_Mal_BKh_V=@_Name_tbl_Hesab_Mal_BKh_V,
                            ID_tbl_Hesab_Mal_BKh_V=@_ID_tbl_Hesab_Mal_BKh_V,
                            Cd_Moen_AV_BKh_V=@_Cd_Moen_AV_BKh_V,
                            Cd_Tafsl_AV_BKh_V=@_Cd_Tafsl_AV_BKh_V,
                            Name_tbl_Hesab_AV_BKh_V=@_Name_tbl_Hesab_AV_BKh_V,
                            ID_tbl_Hesab_AV_BKh_V=@_ID_tbl_Hesab_AV_BKh_V,
                            Cd_Moen_Tkh_BKh_V=@_Cd_Moen_Tkh_BKh_V,
                            Cd_Tafsl_Tkh_BKh_V=@_Cd_Tafsl_Tkh_BKh_V,
                            Name_tbl_Hesab_Tkh_BKh_V=@_Name_tbl_Hesab_Tkh_BKh_V,
                            ID_tbl_Hesab_Tkh_BKh_V=@_ID_tbl_Hesab_Tkh_BKh_V,


                                                Cd_Moen_F_D=@_Cd_Moen_F_D,
                                                Cd_Tafsl_F_D=@_Cd_Tafsl_F_D,
                                                Name_tbl_Hesab_F_D=@_Name_tbl_Hesab_F_D,
                                                ID_tbl_Hesab_F_D=@_ID_tbl_Hesab_F_D,
                                                Cd_Moen_BF_D=@_Cd_Moen_BF_D,
                                                Cd_Tafsl_BF_D=@_Cd_Tafsl_BF_D,
                                                Name_tbl_Hesab_BF_D=@_Name_tbl_Hesab_BF_D,
                                                ID_tbl_Hesab_BF_D=@_ID_tbl_Hesab_BF_D,

                                                Cd_Moen_Mal_F_D=@_Cd_Moen_Mal_F_D,
                                                Cd_Tafsl_Mal_F_D=@_Cd_Tafsl_Mal_F_D,
                                                Name_tbl_Hesab_Mal_F_D=@_Name_tbl_Hesab_Mal_F_D,
                                                ID_tbl_Hesab_Mal_F_D=@_ID_tbl_Hesab_Mal_F_D,
                                                Cd_Moen_AV_F_D=@_Cd_Moen_AV_F_D,
                                                Cd_Tafsl_AV_F_D=@_Cd_Tafsl_AV_F_D,
                                                Name_tbl_Hesab_AV_F_D=@_Name_tbl_Hesab_AV_F_D,
                                                ID_tbl_Hesab_AV_F_D=@_ID_tbl_Hesab_AV_F_D,

                                                Cd_Moen_Tkh_F_D=@_Cd_Moen_Tkh_F_D,
                                                Cd_Tafsl_Tkh_F_D=@_Cd_Tafsl_Tkh_F_D,
                                                Name_tbl_Hesab_Tkh_F_D=@_Name_tbl_Hesab_Tkh_F_D,
                                                ID_tbl_Hesab_Tkh_F_D=@_ID_tbl_Hesab_Tkh_F_D,
                                                Cd_Moen_Bah_F_D=@_Cd_Moen_Bah_F_D,
                                                Cd_Tafsl_Bah_F_D=@_Cd_Tafsl_Bah_F_D,
                                                Name_tbl_Hesab_Bah_F_D=@_Name_tbl_Hesab_Bah_F_D,
                                                ID_tbl_Hesab_Bah_F_D=@_ID_tbl_Hesab_Bah_F_D,

                                                Cd_Moen_Pors_F_D=@_Cd_Moen_Pors_F_D,
                                                Cd_Tafsl_Pors_F_D=@_Cd_Tafsl_Pors_F_D,
                                                Name_tbl_Hesab_Pors_F_D=@_Name_tbl_Hesab_Pors_F_D,
                                                ID_tbl_Hesab_Pors_F_D=@_ID_tbl_Hesab_Pors_F_D,
                                                Cd_Moen_Jayeze_F_D=@_Cd_Moen_Jayeze_F_D,
                                                Cd_Tafsl_Jayeze_F_D=@_Cd_Tafsl_Jayeze_F_D,
                                                Name_tbl_Hesab_Jayeze_F_D=@_Name_tbl_Hesab_Jayeze_F_D,
                                                ID_tbl_Hesab_Jayeze_F_D=@_ID_tbl_Hesab_Jayeze_F_D,

                                                Cd_Moen_F_V=@_Cd_Moen_F_V,
                                                Cd_Tafsl_F_V=@_Cd_Tafsl_F_V,
                                                Name_tbl_Hesab_F_V=@_Name_tbl_Hesab_F_V,
                                                ID_tbl_Hesab_F_V=@_ID_tbl_Hesab_F_V,
                                                Cd_Moen_BF_V=@_Cd_Moen_BF_V,
                                                Cd_Tafsl_BF_V=@_Cd_Tafsl_BF_V,
                                                Name_tbl_Hesab_BF_V=@_Name_tbl_Hesab_BF_V,
                                                ID_tbl_Hesab_BF_V=@_ID_tbl_Hesab_BF_V,

                                                Cd_Moen_Mal_F_V=@_Cd_Moen_Mal_F_V,
                                                Cd_Tafsl_Mal_F_V=@_Cd_Tafsl_Mal_F_V,
                                                Name_tbl_Hesab_Mal_F_V=@_Name_tbl_Hesab_Mal_F_V,
                                                ID_tbl_Hesab_Mal_F_V=@_ID_tbl_Hesab_Mal_F_V,
                                                Cd_Moen_AV_F_V=@_Cd_Moen_AV_F_V,
                                                Cd_Tafsl_AV_F_V=@_Cd_Tafsl_AV_F_V,
                                                Name_tbl_Hesab_AV_F_V=@_Name_tbl_Hesab_AV_F_V,
                                                ID_tbl_Hesab_AV_F_V=@_ID_tbl_Hesab_AV_F_V,

                                                Cd_Moen_Tkh_F_V=@_Cd_Moen_Tkh_F_V,
                                                Cd_Tafsl_Tkh_F_V=@_Cd_Tafsl_Tkh_F_V,
                                                Name_tbl_Hesab_Tkh_F_V=@_Name_tbl_Hesab_Tkh_F_V,
                                                ID_tbl_Hesab_Tkh_F_V=@_ID_tbl_Hesab_Tkh_F_V,
                                                Cd_Moen_Bah_F_V=@_Cd_Moen_Bah_F_V,
                                                Cd_Tafsl_Bah_F_V=@_Cd_Tafsl_Bah_F_V,
                                                Name_tbl_Hesab_Bah_F_V=@_Name_tbl_Hesab_Bah_F_V,
                                                ID_tbl_Hesab_Bah_F_V=@_ID_tbl_Hesab_Bah_F_V,

                                                Cd_Moen_Pors_F_V=@_Cd_Moen_Pors_F_V,
                                                Cd_Tafsl_Pors_F_V=@_Cd_Tafsl_Pors_F_V,
                                                Name_tbl_Hesab_Pors_F_V=@_Name_tbl_Hesab_Pors_F_V,
                                                ID_tbl_Hesab_Pors_F_V=@_ID_tbl_Hesab_Pors_F_V,
                                                Cd_Moen_Jayeze_F_V=@_Cd_Moen_Jayeze_F_V,
                                                Cd_Tafsl_Jayeze_F_V=@_Cd_Tafsl_Jayeze_F_V,
                                                Name_tbl_Hesab_Jayeze_F_V=@_Name_tbl_Hesab_Jayeze_F_V,
                                                ID_tbl_Hesab_Jayeze_F_V=@_ID_tbl_Hesab_Jayeze_F_V,
Cd_Moen_F_Am1=@_Cd_Moen_F_Am1,
Cd_Tafsl_F_Am1=@_Cd_Tafsl_F_Am1,
Name_tbl_Hesab_F_Am1=@_Name_tbl_Hesab_F_Am1,
ID_tbl_Hesab_F_Am1=@_ID_tbl_Hesab_F_Am1,
Cd_Moen_F_Am2=@_Cd_Moen_F_Am2,
Cd_Tafsl_F_Am2=@_Cd_Tafsl_F_Am2,
Name_tbl_Hesab_F_Am2=@_Name_tbl_Hesab_F_Am2,
ID_tbl_Hesab_F_Am2=@_ID_tbl_Hesab_F_Am2,
                                                Cd_Moen_Jaryan_Tld=@_Cd_Moen_Jaryan_Tld,
                                                Cd_Tafsl_Jaryan_Tld=@_Cd_Tafsl_Jaryan_Tld,
                                                Name_tbl_Hesab_Jaryan_Tld=@_Name_tbl_Hesab_Jaryan_Tld,
                                                ID_tbl_Hesab_Jaryan_Tld=@_ID_tbl_Hesab_Jaryan_Tld,
                                                Cd_Moen_Hog_Tld=@_Cd_Moen_Hog_Tld,
                                                Cd_Tafsl_Hog_Tld=@_Cd_Tafsl_Hog_Tld,
                                                Name_tbl_Hesab_Hog_Tld=@_Name_tbl_Hesab_Hog_Tld,
                                                ID_tbl_Hesab_Hog_Tld=@_ID_tbl_Hesab_Hog_Tld,
Cd_Moen_BS_Tld=@_Cd_Moen_BS_Tld,
Cd_Tafsl_BS_Tld=@_Cd_Tafsl_BS_Tld,
Name_tbl_Hesab_BS_Tld=@_Name_tbl_Hesab_BS_Tld,
ID_tbl_Hesab_BS_Tld=@_ID_tbl_Hesab_BS_Tld,

                                                chkGenerate_And_Sanad_Baha_Kala=@_chkGenerate_And_Sanad_Baha_Kala,
                                                chkSmsBoss=@_chkSmsBoss,
                                                chkEmailBoss=@_chkEmailBoss,
                                                chkSmsCustomer=@_chkSmsCustomer,
                                                chkEmailCustomer=@_chkEmailCustomer
                                                where ID_tbl_Settings=@_ID_tbl_Settings";

            // The key is bound first although the text uses it last, in the where clause. It is
            // the only field this method reads without storing it as a column value.
            cmd.Parameters.AddWithValue("_ID_tbl_Settings", SqlDbType.Int).Value = _ID_tbl_Settings;
            cmd.Parameters.AddWithValue("_Tem", SqlDbType.NVarChar).Value = _Tem;
            cmd.Parameters.AddWithValue("_Language", SqlDbType.NVarChar).Value = _Language;
            cmd.Parameters.AddWithValue("_Calender", SqlDbType.NVarChar).Value = _Calender;
            cmd.Parameters.AddWithValue("_chkChangeKeyboard", SqlDbType.Bit).Value = _chkChangeKeyboard;
            cmd.Parameters.AddWithValue("_chkChange_Background_Image", SqlDbType.Bit).Value = _chkChange_Background_Image;
            cmd.Parameters.AddWithValue("_Background_Image_Path", SqlDbType.NVarChar).Value = _Background_Image_Path;
            cmd.Parameters.AddWithValue("_chkPassword_requirement", SqlDbType.Bit).Value = _chkPassword_requirement;
            cmd.Parameters.AddWithValue("_chkBackup_Warining", SqlDbType.Bit).Value = _chkBackup_Warining;
            cmd.Parameters.AddWithValue("_Backup_Warning_Day", SqlDbType.Int).Value = _Backup_Warning_Day;
            cmd.Parameters.AddWithValue("_chkOwgat", SqlDbType.Bit).Value = _chkOwgat;
            cmd.Parameters.AddWithValue("_Default_Backup_Path", SqlDbType.NVarChar).Value = _Default_Backup_Path;
            cmd.Parameters.AddWithValue("_chkSarresid_DChek_Warning", SqlDbType.Bit).Value = _chkSarresid_DChek_Warning;
            cmd.Parameters.AddWithValue("_Sarresid_DChek_Warning_Day", SqlDbType.Int).Value = _Sarresid_DChek_Warning_Day;
            cmd.Parameters.AddWithValue("_chkSarresid_PChek_Warning", SqlDbType.Bit).Value = _chkSarresid_PChek_Warning;
            cmd.Parameters.AddWithValue("_Sarresid_PChek_Warning_Day", SqlDbType.Int).Value = _Sarresid_PChek_Warning_Day;
            cmd.Parameters.AddWithValue("_chkSarresid_GestD_Warning", SqlDbType.Bit).Value = _chkSarresid_GestD_Warning;
            cmd.Parameters.AddWithValue("_Sarresid_GestD_Warning_Day", SqlDbType.Int).Value = _Sarresid_GestD_Warning_Day;
            cmd.Parameters.AddWithValue("_chkSarresid_GestP_Warning", SqlDbType.Bit).Value = _chkSarresid_GestP_Warning;
            cmd.Parameters.AddWithValue("_Sarresid_GestP_Warning_Day", SqlDbType.Int).Value = _Sarresid_GestP_Warning_Day;
            cmd.Parameters.AddWithValue("_chkPayanSal_Warning", SqlDbType.Bit).Value = _chkPayanSal_Warning;
            cmd.Parameters.AddWithValue("_PayanSal_Warning_Day", SqlDbType.Int).Value = _PayanSal_Warning_Day;
            cmd.Parameters.AddWithValue("_chkTagdom_Takhor_Snd", SqlDbType.Bit).Value = _chkTagdom_Takhor_Snd;
            cmd.Parameters.AddWithValue("_chkTld_Cd_SayerTafsil", SqlDbType.Bit).Value = _chkTld_Cd_SayerTafsil;
            cmd.Parameters.AddWithValue("_chkShow_Profit_Factor", SqlDbType.Bit).Value = _chkShow_Profit_Factor;
            cmd.Parameters.AddWithValue("_chkPrint_Profit_Factor", SqlDbType.Bit).Value = _chkPrint_Profit_Factor;
            cmd.Parameters.AddWithValue("_chkShow_Pors_Bzy", SqlDbType.Bit).Value = _chkShow_Pors_Bzy;
            cmd.Parameters.AddWithValue("_chkRepeat_Kala_In_Factor", SqlDbType.Bit).Value = _chkRepeat_Kala_In_Factor;
            cmd.Parameters.AddWithValue("_chkEditable_Sended_Factor", SqlDbType.Bit).Value = _chkEditable_Sended_Factor;
            cmd.Parameters.AddWithValue("_chkAlarm_Factor_Forosh_PNashode", SqlDbType.Bit).Value = _chkAlarm_Factor_Forosh_PNashode;
            cmd.Parameters.AddWithValue("_Day_Alarm_Factor_Forosh_PNashode", SqlDbType.Int).Value = _Day_Alarm_Factor_Forosh_PNashode;
            cmd.Parameters.AddWithValue("_chkAlarm_Factor_Kharid_PNashode", SqlDbType.Bit).Value = _chkAlarm_Factor_Kharid_PNashode;
            cmd.Parameters.AddWithValue("_Day_Alarm_Factor_Kharid_PNashode", SqlDbType.Int).Value = _Day_Alarm_Factor_Kharid_PNashode;
            // The flags from _chkSrt_Fact through _chkTld_Cd_Kala are bound in the same order as
            // the set list. The description pairs, which Insert binds at this point, come after
            // the print flags here.
            cmd.Parameters.AddWithValue("_chkSrt_Fact", SqlDbType.Bit).Value = _chkSrt_Fact;
            cmd.Parameters.AddWithValue("_chkT_Hadg_Kala", SqlDbType.Bit).Value = _chkT_Hadg_Kala;
            cmd.Parameters.AddWithValue("_chkT_Hadks_Kala", SqlDbType.Bit).Value = _chkT_Hadks_Kala;
            cmd.Parameters.AddWithValue("_chkMnd_Kala_From_Rasid_Havale", SqlDbType.Bit).Value = _chkMnd_Kala_From_Rasid_Havale;
            cmd.Parameters.AddWithValue("_chkApply_Jayeze_Kala_InFactor", SqlDbType.Bit).Value = _chkApply_Jayeze_Kala_InFactor;
            cmd.Parameters.AddWithValue("_chkTld_Cd_Kala", SqlDbType.Bit).Value = _chkTld_Cd_Kala;
            // Here the print flags carry the Bit label, while Insert labels several of the same
            // flags NVarChar. Both labels are replaced by the bool from the field, so the two
            // methods send the same kind of value for each flag.
            cmd.Parameters.AddWithValue("_chkPrint_Date", SqlDbType.Bit).Value = _chkPrint_Date;
            cmd.Parameters.AddWithValue("_chkPrint_NumberPage", SqlDbType.Bit).Value = _chkPrint_NumberPage;
            cmd.Parameters.AddWithValue("_chkPrint_All_Mande_Tarafhesab", SqlDbType.Bit).Value = _chkPrint_All_Mande_Tarafhesab;
            cmd.Parameters.AddWithValue("_chkPrint_Befor_Mande_Tarafhesab", SqlDbType.Bit).Value = _chkPrint_Befor_Mande_Tarafhesab;
            // This is the only place this flag is bound: Insert neither names the column nor adds
            // this parameter.
            cmd.Parameters.AddWithValue("_chkPrint_Ostan_Tarafhesab", SqlDbType.Bit).Value = _chkPrint_Ostan_Tarafhesab;
            cmd.Parameters.AddWithValue("_chkPrint_Atf_Sanad", SqlDbType.Bit).Value = _chkPrint_Atf_Sanad;
            // This flag keeps an NVarChar label, unlike its neighbours. As with every call here,
            // the bool from the field replaces the label as the value.
            cmd.Parameters.AddWithValue("_chkPrint_Asnad_BeTartib_Bedon_Fasele", SqlDbType.NVarChar).Value = _chkPrint_Asnad_BeTartib_Bedon_Fasele;
            cmd.Parameters.AddWithValue("_chkPrint_Majzi", SqlDbType.Bit).Value = _chkPrint_Majzi;
            cmd.Parameters.AddWithValue("_chkPrind_Desc1_Factor", SqlDbType.Bit).Value = _chkPrind_Desc1_Factor;
            cmd.Parameters.AddWithValue("_Prind_Desc1_Factor", SqlDbType.NVarChar).Value = _Prind_Desc1_Factor;
            cmd.Parameters.AddWithValue("_chkPrind_Desc2_Factor", SqlDbType.Bit).Value = _chkPrind_Desc2_Factor;
            cmd.Parameters.AddWithValue("_Prind_Desc2_Factor", SqlDbType.NVarChar).Value = _Prind_Desc2_Factor;
            // The print settings from _chkPrint_Farei to _CmbPrint_FF_Khed are bound only in this
            // method. The two ints go as their raw values with no range check.
            cmd.Parameters.AddWithValue("_chkPrint_Farei", SqlDbType.Bit).Value = _chkPrint_Farei;
            cmd.Parameters.AddWithValue("_chkEdit_Prints", SqlDbType.Bit).Value = _chkEdit_Prints;
            cmd.Parameters.AddWithValue("_chkAutoPrint", SqlDbType.Bit).Value = _chkAutoPrint;
            cmd.Parameters.AddWithValue("_CmbPrint_FF", SqlDbType.Int).Value = _CmbPrint_FF;
            cmd.Parameters.AddWithValue("_CmbPrint_FF_Khed", SqlDbType.Int).Value = _CmbPrint_FF_Khed;
            // The account groups start here. Each group is bound as three strings and the long id,
            // and every group is bound whether the caller filled it or not. For example, a caller
            // that loads only the Ksr_Anb group and calls Update also writes empty strings and 0
            // into the Ez_Anb, E_Anb and every later group.
            cmd.Parameters.AddWithValue("_Cd_Moen_Ksr_Anb", SqlDbType.NVarChar).Value = _Cd_Moen_Ksr_Anb;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Ksr_Anb", SqlDbType.NVarChar).Value = _Cd_Tafsl_Ksr_Anb;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Ksr_Anb", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Ksr_Anb;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Ksr_Anb", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Ksr_Anb;
            cmd.Parameters.AddWithValue("_Cd_Moen_Ez_Anb", SqlDbType.NVarChar).Value = _Cd_Moen_Ez_Anb;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Ez_Anb", SqlDbType.NVarChar).Value = _Cd_Tafsl_Ez_Anb;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Ez_Anb", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Ez_Anb;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Ez_Anb", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Ez_Anb;
            cmd.Parameters.AddWithValue("_Cd_Moen_E_Anb", SqlDbType.NVarChar).Value = _Cd_Moen_E_Anb;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_E_Anb", SqlDbType.NVarChar).Value = _Cd_Tafsl_E_Anb;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_E_Anb", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_E_Anb;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_E_Anb", SqlDbType.BigInt).Value = _ID_tbl_Hesab_E_Anb;

            // The seven Khed groups are bound in declaration order, each as two codes, a name and
            // a BigInt-labelled long id, followed by the two Khed flags at the end of this block.
            cmd.Parameters.AddWithValue("_Cd_Moen_Hesab_DrAmad_Khed", SqlDbType.NVarChar).Value = _Cd_Moen_Hesab_DrAmad_Khed;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hesab_DrAmad_Khed", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hesab_DrAmad_Khed;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_DrAmad_Khed", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DrAmad_Khed;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_DrAmad_Khed", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DrAmad_Khed;

            cmd.Parameters.AddWithValue("_Cd_Moen_Hesab_Mal_Khed", SqlDbType.NVarChar).Value = _Cd_Moen_Hesab_Mal_Khed;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hesab_Mal_Khed", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hesab_Mal_Khed;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_Khed", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_Khed;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_Khed", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_Khed;

            cmd.Parameters.AddWithValue("_Cd_Moen_Hesab_Av_Khed", SqlDbType.NVarChar).Value = _Cd_Moen_Hesab_Av_Khed;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hesab_Av_Khed", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hesab_Av_Khed;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Av_Khed", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Av_Khed;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Av_Khed", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Av_Khed;

            cmd.Parameters.AddWithValue("_Cd_Moen_Hesab_Tkhf_Khed", SqlDbType.NVarChar).Value = _Cd_Moen_Hesab_Tkhf_Khed;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hesab_Tkhf_Khed", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hesab_Tkhf_Khed;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Tkhf_Khed", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Tkhf_Khed;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Tkhf_Khed", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Tkhf_Khed;

            cmd.Parameters.AddWithValue("_Cd_Moen_Hesab_PorsMoj_Khed", SqlDbType.NVarChar).Value = _Cd_Moen_Hesab_PorsMoj_Khed;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hesab_PorsMoj_Khed", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hesab_PorsMoj_Khed;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_PorsMoj_Khed", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_PorsMoj_Khed;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_PorsMoj_Khed", SqlDbType.BigInt).Value = _ID_tbl_Hesab_PorsMoj_Khed;

            cmd.Parameters.AddWithValue("_Cd_Moen_Hesab_PorsBzy_Khed", SqlDbType.NVarChar).Value = _Cd_Moen_Hesab_PorsBzy_Khed;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hesab_PorsBzy_Khed", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hesab_PorsBzy_Khed;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_PorsBzy_Khed", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_PorsBzy_Khed;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_PorsBzy_Khed", SqlDbType.BigInt).Value = _ID_tbl_Hesab_PorsBzy_Khed;

            cmd.Parameters.AddWithValue("_Cd_Moen_Hesab_Bargasht_Khed", SqlDbType.NVarChar).Value = _Cd_Moen_Hesab_Bargasht_Khed;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hesab_Bargasht_Khed", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hesab_Bargasht_Khed;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bargasht_Khed", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bargasht_Khed;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bargasht_Khed", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bargasht_Khed;
            // These two flags are bound here, among the account groups rather than with the other
            // flags, matching their place in the set list. No other method writes them.
            cmd.Parameters.AddWithValue("_chkTld_Cd_Khed", SqlDbType.Bit).Value = _chkTld_Cd_Khed;
            cmd.Parameters.AddWithValue("_chkSbt_Snd_Pors_Khed", SqlDbType.Bit).Value = _chkSbt_Snd_Pors_Khed;

            // The Kh_D groups Mal, AV and Tkh each contribute four values. Their names differ from
            // the Kh_V ones below only in the final letter, so a mistyped suffix would send one
            // side's value into the other side's column.
            cmd.Parameters.AddWithValue("_Cd_Moen_Mal_Kh_D", SqlDbType.NVarChar).Value = _Cd_Moen_Mal_Kh_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mal_Kh_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mal_Kh_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_Kh_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_Kh_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_Kh_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_Kh_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_AV_Kh_D", SqlDbType.NVarChar).Value = _Cd_Moen_AV_Kh_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_AV_Kh_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_AV_Kh_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_AV_Kh_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_AV_Kh_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_AV_Kh_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_AV_Kh_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_Tkh_Kh_D", SqlDbType.NVarChar).Value = _Cd_Moen_Tkh_Kh_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Tkh_Kh_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Tkh_Kh_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Tkh_Kh_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Tkh_Kh_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Tkh_Kh_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Tkh_Kh_D;

            // The Kh_V groups repeat the Mal, AV and Tkh binding with the V suffix and read their
            // own fields, independent of the Kh_D values bound above.
            cmd.Parameters.AddWithValue("_Cd_Moen_Mal_Kh_V", SqlDbType.NVarChar).Value = _Cd_Moen_Mal_Kh_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mal_Kh_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mal_Kh_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_Kh_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_Kh_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_Kh_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_Kh_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_AV_Kh_V", SqlDbType.NVarChar).Value = _Cd_Moen_AV_Kh_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_AV_Kh_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_AV_Kh_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_AV_Kh_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_AV_Kh_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_AV_Kh_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_AV_Kh_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_Tkh_Kh_V", SqlDbType.NVarChar).Value = _Cd_Moen_Tkh_Kh_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Tkh_Kh_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Tkh_Kh_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Tkh_Kh_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Tkh_Kh_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Tkh_Kh_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Tkh_Kh_V;

            // MMa_Kh_V is bound after the three Kh_V groups, matching its place in the set list.
            // No D counterpart is bound anywhere, because none exists.
            cmd.Parameters.AddWithValue("_Cd_Moen_MMa_Kh_V", SqlDbType.NVarChar).Value = _Cd_Moen_MMa_Kh_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_MMa_Kh_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_MMa_Kh_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_MMa_Kh_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_MMa_Kh_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_MMa_Kh_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_MMa_Kh_V;

            // The BKh_D groups bind Mal, AV and Tkh in the same order as the Kh groups, without an
            // MMa entry.
            cmd.Parameters.AddWithValue("_Cd_Moen_Mal_BKh_D", SqlDbType.NVarChar).Value = _Cd_Moen_Mal_BKh_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mal_BKh_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mal_BKh_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_BKh_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_BKh_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_BKh_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_BKh_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_AV_BKh_D", SqlDbType.NVarChar).Value = _Cd_Moen_AV_BKh_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_AV_BKh_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_AV_BKh_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_AV_BKh_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_AV_BKh_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_AV_BKh_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_AV_BKh_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_Tkh_BKh_D", SqlDbType.NVarChar).Value = _Cd_Moen_Tkh_BKh_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Tkh_BKh_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Tkh_BKh_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Tkh_BKh_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Tkh_BKh_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Tkh_BKh_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Tkh_BKh_D;

            // The BKh_V groups close the Kh and BKh block. After them come the F_D groups of the
            // sales-form region.
            cmd.Parameters.AddWithValue("_Cd_Moen_Mal_BKh_V", SqlDbType.NVarChar).Value = _Cd_Moen_Mal_BKh_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mal_BKh_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mal_BKh_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_BKh_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_BKh_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_BKh_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_BKh_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_AV_BKh_V", SqlDbType.NVarChar).Value = _Cd_Moen_AV_BKh_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_AV_BKh_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_AV_BKh_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_AV_BKh_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_AV_BKh_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_AV_BKh_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_AV_BKh_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_Tkh_BKh_V", SqlDbType.NVarChar).Value = _Cd_Moen_Tkh_BKh_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Tkh_BKh_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Tkh_BKh_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Tkh_BKh_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Tkh_BKh_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Tkh_BKh_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Tkh_BKh_V;


            // The eight F_D groups are bound in declaration order: F and BF first, then Mal, AV,
            // Tkh, Bah, Pors and Jayeze. Each group takes four consecutive parameters.
            cmd.Parameters.AddWithValue("_Cd_Moen_F_D", SqlDbType.NVarChar).Value = _Cd_Moen_F_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_F_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_F_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_F_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_F_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_F_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_F_D;
            cmd.Parameters.AddWithValue("_Cd_Moen_BF_D", SqlDbType.NVarChar).Value = _Cd_Moen_BF_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_BF_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_BF_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_BF_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BF_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_BF_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BF_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_Mal_F_D", SqlDbType.NVarChar).Value = _Cd_Moen_Mal_F_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mal_F_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mal_F_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_F_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_F_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_F_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_F_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_AV_F_D", SqlDbType.NVarChar).Value = _Cd_Moen_AV_F_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_AV_F_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_AV_F_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_AV_F_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_AV_F_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_AV_F_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_AV_F_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_Tkh_F_D", SqlDbType.NVarChar).Value = _Cd_Moen_Tkh_F_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Tkh_F_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Tkh_F_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Tkh_F_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Tkh_F_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Tkh_F_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Tkh_F_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_Bah_F_D", SqlDbType.NVarChar).Value = _Cd_Moen_Bah_F_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bah_F_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bah_F_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bah_F_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bah_F_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bah_F_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bah_F_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_Pors_F_D", SqlDbType.NVarChar).Value = _Cd_Moen_Pors_F_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Pors_F_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Pors_F_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Pors_F_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Pors_F_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Pors_F_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Pors_F_D;

            cmd.Parameters.AddWithValue("_Cd_Moen_Jayeze_F_D", SqlDbType.NVarChar).Value = _Cd_Moen_Jayeze_F_D;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Jayeze_F_D", SqlDbType.NVarChar).Value = _Cd_Tafsl_Jayeze_F_D;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Jayeze_F_D", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Jayeze_F_D;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Jayeze_F_D", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Jayeze_F_D;

            // The F_V groups mirror the F_D bindings name for name with the V suffix, reading the
            // purchase-side fields.
            cmd.Parameters.AddWithValue("_Cd_Moen_F_V", SqlDbType.NVarChar).Value = _Cd_Moen_F_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_F_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_F_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_F_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_F_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_F_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_F_V;
            cmd.Parameters.AddWithValue("_Cd_Moen_BF_V", SqlDbType.NVarChar).Value = _Cd_Moen_BF_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_BF_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_BF_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_BF_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BF_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_BF_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BF_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_Mal_F_V", SqlDbType.NVarChar).Value = _Cd_Moen_Mal_F_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mal_F_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mal_F_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_F_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_F_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_F_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_F_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_AV_F_V", SqlDbType.NVarChar).Value = _Cd_Moen_AV_F_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_AV_F_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_AV_F_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_AV_F_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_AV_F_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_AV_F_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_AV_F_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_Tkh_F_V", SqlDbType.NVarChar).Value = _Cd_Moen_Tkh_F_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Tkh_F_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Tkh_F_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Tkh_F_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Tkh_F_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Tkh_F_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Tkh_F_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_Bah_F_V", SqlDbType.NVarChar).Value = _Cd_Moen_Bah_F_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bah_F_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bah_F_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bah_F_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bah_F_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bah_F_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bah_F_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_Pors_F_V", SqlDbType.NVarChar).Value = _Cd_Moen_Pors_F_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Pors_F_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Pors_F_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Pors_F_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Pors_F_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Pors_F_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Pors_F_V;

            cmd.Parameters.AddWithValue("_Cd_Moen_Jayeze_F_V", SqlDbType.NVarChar).Value = _Cd_Moen_Jayeze_F_V;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Jayeze_F_V", SqlDbType.NVarChar).Value = _Cd_Tafsl_Jayeze_F_V;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Jayeze_F_V", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Jayeze_F_V;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Jayeze_F_V", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Jayeze_F_V;

            // Am1 and Am2 are bound one after the other, each with its own four fields, so setting
            // only Am1 still writes empty values into the Am2 columns.
            cmd.Parameters.AddWithValue("_Cd_Moen_F_Am1", SqlDbType.NVarChar).Value = _Cd_Moen_F_Am1;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_F_Am1", SqlDbType.NVarChar).Value = _Cd_Tafsl_F_Am1;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_F_Am1", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_F_Am1;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_F_Am1", SqlDbType.BigInt).Value = _ID_tbl_Hesab_F_Am1;

            cmd.Parameters.AddWithValue("_Cd_Moen_F_Am2", SqlDbType.NVarChar).Value = _Cd_Moen_F_Am2;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_F_Am2", SqlDbType.NVarChar).Value = _Cd_Tafsl_F_Am2;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_F_Am2", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_F_Am2;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_F_Am2", SqlDbType.BigInt).Value = _ID_tbl_Hesab_F_Am2;

            // The Tld groups Jaryan, Hog and BS are the last account groups bound. BS is written
            // into the set list without indentation but is bound like the others.
            cmd.Parameters.AddWithValue("_Cd_Moen_Jaryan_Tld", SqlDbType.NVarChar).Value = _Cd_Moen_Jaryan_Tld;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Jaryan_Tld", SqlDbType.NVarChar).Value = _Cd_Tafsl_Jaryan_Tld;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Jaryan_Tld", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Jaryan_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Jaryan_Tld", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Jaryan_Tld;

            cmd.Parameters.AddWithValue("_Cd_Moen_Hog_Tld", SqlDbType.NVarChar).Value = _Cd_Moen_Hog_Tld;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hog_Tld", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hog_Tld;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Hog_Tld", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Hog_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Hog_Tld", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Hog_Tld;

            cmd.Parameters.AddWithValue("_Cd_Moen_BS_Tld", SqlDbType.NVarChar).Value = _Cd_Moen_BS_Tld;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_BS_Tld", SqlDbType.NVarChar).Value = _Cd_Tafsl_BS_Tld;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_BS_Tld", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BS_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BS_Tld;

            // The closing five flags are bound last, matching the end of the set list just before
            // the where clause.
            cmd.Parameters.AddWithValue("_chkGenerate_And_Sanad_Baha_Kala", SqlDbType.Bit).Value = _chkGenerate_And_Sanad_Baha_Kala;
            cmd.Parameters.AddWithValue("_chkSmsBoss", SqlDbType.Bit).Value = _chkSmsBoss;
            cmd.Parameters.AddWithValue("_chkEmailBoss", SqlDbType.Bit).Value = _chkEmailBoss;
            cmd.Parameters.AddWithValue("_chkSmsCustomer", SqlDbType.Bit).Value = _chkSmsCustomer;
            cmd.Parameters.AddWithValue("_chkEmailCustomer", SqlDbType.Bit).Value = _chkEmailCustomer;

            // As in Insert, the command runs only after all parameters are added. Any mismatch
            // between a placeholder in the text and the parameter names surfaces only when
            // docommand runs, not while the text is built.
            docommand(query);
            // Clearing here matters more than in Insert because this method adds every
            // account-group parameter. Without it, a later call on the same cmd would start with
            // all of them still attached.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites only Last_Backup_Date, and only on the row with ID_tbl_Settings 1, leaving
        /// every other column alone. It ignores _ID_tbl_Settings: with that field set to 5, this
        /// call still changes row 1. The only field it reads is _Last_Backup_Date.
        /// </summary>
        public void Update_Last_Backup_Date()
        {
            connect();
            // The row number is fixed in the text rather than passed as a parameter, so
            // _Last_Backup_Date is the single parameter this statement needs.
            string query = @"update tbl_Settings set Last_Backup_Date=@_Last_Backup_Date where ID_tbl_Settings=1";

            // The value goes as the string in the field. The NVarChar label is again only a first
            // value that the assignment replaces.
            cmd.Parameters.AddWithValue("_Last_Backup_Date", SqlDbType.NVarChar).Value = _Last_Backup_Date;

            // The same run, clear and disconnect order as the bulk methods applies, so a failure
            // in docommand skips the cleanup lines here too.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Has the same shape as the backup-date update, for Last_Date_Login_User on row 1. No
        /// other field is read, and _ID_tbl_Settings does not choose the row.
        /// </summary>
        public void Update_Last_Date_Login_User()
        {
            connect();
            string query = @"update tbl_Settings set Last_Date_Login_User=@_Last_Date_Login_User  where ID_tbl_Settings=1";

            cmd.Parameters.AddWithValue("_Last_Date_Login_User", SqlDbType.NVarChar).Value = _Last_Date_Login_User;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes _Last_Dt1 into row 1 and nothing else. Like the other last-use columns, this one
        /// is left out of Update, so this method is the only way to change it after Insert.
        /// </summary>
        public void Update_Last_Dt1()
        {
            connect();
            string query = @"update tbl_Settings set Last_Dt1=@_Last_Dt1 where ID_tbl_Settings=1";

            cmd.Parameters.AddWithValue("_Last_Dt1", SqlDbType.NVarChar).Value = _Last_Dt1;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes _Default_Backup_Path into row 1 only. Unlike the last-use columns, this column is
        /// also in Update's set list, so a later Update of row 1 overwrites it with whatever
        /// _Default_Backup_Path holds on that instance.
        /// </summary>
        public void Update_Default_Backup_Path()
        {
            connect();
            // The where clause is on its own text line but still fixes the row to ID_tbl_Settings
            // 1.
            string query = @"update tbl_Settings set Default_Backup_Path=@_Default_Backup_Path
                                                     where ID_tbl_Settings=1";

            cmd.Parameters.AddWithValue("_Default_Backup_Path", SqlDbType.NVarChar).Value = _Default_Backup_Path;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's query text through dataselect and returns the resulting table. No
        /// parameters are added here, so any values the query needs must already be part of the
        /// text. The result is not copied into the fields, so a caller that wants to Update a
        /// loaded row must move the columns into the fields itself, including _ID_tbl_Settings.
        /// </summary>
        public DataTable select(string query)
        {
            connect();
            // The table created here is replaced on the next line by the one dataselect returns,
            // so the returned object is whatever dataselect gives back.
            DataTable dt = new DataTable();
            dt = dataselect(query);
            // Although this method adds no parameters, clearing here removes any that remain on
            // the shared cmd before the connection is released.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #endregion Methods
    }
}
