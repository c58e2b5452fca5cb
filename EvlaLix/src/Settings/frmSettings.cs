/*
 * Loads the application's single settings row into a Windows Forms settings screen and copies the
 * screen's values into the shared BaseInformation settings. Get_Data first sets up the account
 * grids through Init_DataGridView. It then reads tbl_Application_Settings through
 * Server_Date.Select_Command, pushes each column of the first row into its control, and ends with
 * ConnectedToWindowsTaskScheduler. TblApplication_Settings_Into_To later reads the same controls
 * back, parses the day counts to integers, and assigns everything to BaseInformation. The controls
 * are the only state the two methods share, so Get_Data has to run first, or the copy publishes
 * designer defaults.
 */
using DevComponents.DotNetBar;
using Dropbox.Api;
using Microsoft.Win32.TaskScheduler;
using DorlaRex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Four of the form's tab pages. Neither Get_Data nor TblApplication_Settings_Into_To
        /// refers to a tab page, so moving a control to another page does not change how it is
        /// loaded or copied.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Filled from the Calender column and copied to BaseInformation.Calender through its Text,
        /// not a SelectedIndex. Keep the column spelling Calender if either side is renamed,
        /// because the link between them is only that string.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCalender;
        /// <summary>
        /// Round-trips the Language column through its Text in the same way as the calendar box.
        /// Get_Data sets it last in the first block of plain settings, after ChangeKeyboard.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLanguage;
        /// <summary>
        /// Holds the Theme value. Get_Data sets it right after the backup path and before the
        /// background image fields, and the copy step reads it at the same point.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTem;
        /// <summary>
        /// Caption labels carry no setting; neither method reads or sets them.
        /// </summary>
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBackground_Path;
        /// <summary>
        /// Loaded with ToString, so a NULL Background_Image_Path arrives as empty text, and that
        /// empty text is what BaseInformation.Background_Image_Path receives on the next copy.
        /// </summary>
        private System.Windows.Forms.TextBox txtBackground_Image_Path;
        /// <summary>
        /// Flag for Change_Background_Image. The path in txtBackground_Image_Path is loaded and
        /// copied whether this box is checked or not.
        /// </summary>
        private System.Windows.Forms.CheckBox chkChange_Background_Image;
        /// <summary>
        /// Bound to the ChangeKeyboard column, which Get_Data reads after Owgat and before
        /// Language.
        /// </summary>
        private System.Windows.Forms.CheckBox chkChangeKeyboard;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnBackup_Path;
        /// <summary>
        /// The first value Get_Data assigns after the row check. Any exception before it, for
        /// example while the grids are set up or the query runs, leaves this box and every later
        /// control at its designer default.
        /// </summary>
        private System.Windows.Forms.TextBox txtDefault_Backup_Path;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Bound to the Owgat column through Convert.ToBoolean. A bit column maps directly, and a
        /// numeric column gives true for any non-zero value, so 2 would show as checked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkOwgat;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Pairs with txtBackup_Warning_Day: this box carries the Backup_Warning flag and the text
        /// box carries the day count. The two are copied independently, so a day count is published
        /// even while the flag is off.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBackup_Warining;
        /// <summary>
        /// Holds Password_requirement. These methods load and copy it like every other flag, with
        /// no extra handling.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPassword_requirement;
        /// <summary>
        /// Print_Profit_Factor and Show_Profit_Factor are separate columns and separate
        /// BaseInformation members, so either can be on while the other is off.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrint_Profit_Factor;
        private System.Windows.Forms.CheckBox chkShow_Profit_Factor;
        /// <summary>
        /// Each Sarresid_*_Warning box has a matching *_Warning_Day text box. Get_Data loads all
        /// the day counts before any of these flags, so a flag column that fails leaves the day
        /// counts already filled.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSarresid_DChek_Warning;
        /// <summary>
        /// PayanSal_Warning pairs with txtPayanSal_Warning_Day in the same way as the Sarresid
        /// boxes, and its count is copied separately from the flag.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPayanSal_Warning;
        private System.Windows.Forms.CheckBox chkSarresid_GestP_Warning;
        private System.Windows.Forms.CheckBox chkSarresid_GestD_Warning;
        private System.Windows.Forms.CheckBox chkSarresid_PChek_Warning;
        /// <summary>
        /// Carries Tagdom_Takhor_Snd, which is loaded between Repeat_Kala_In_Factor and
        /// Show_Pors_Bzy and copied at the same point.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTagdom_Takhor_Snd;
        private System.Windows.Forms.CheckBox chkShow_Pors_Bzy;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// The Print_ boxes are loaded as one run in Get_Data, from Print_Date through
        /// Print_Profit_Factor, and copied in the same order, which makes the two methods easy to
        /// check against each other.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrint_Date;
        /// <summary>
        /// Print_Befor_Mande_Tarafhesab and Print_All_Mande_Tarafhesab are separate columns with
        /// separate check boxes. Nothing in these methods keeps them from both being checked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrint_Befor_Mande_Tarafhesab;
        private System.Windows.Forms.CheckBox chkPrint_All_Mande_Tarafhesab;
        private System.Windows.Forms.CheckBox chkPrint_Atf_Sanad;
        private System.Windows.Forms.CheckBox chkRepeat_Kala_In_Factor;
        private System.Windows.Forms.CheckBox chkPrint_NumberPage;
        /// <summary>
        /// Editable_Sended_Factor is the first of the flags Get_Data reads after the warning group.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEditable_Sended_Factor;
        /// <summary>
        /// These two alarm flags pair with txtDay_Alarm_Factor_Forosh_PNashode and
        /// txtDay_Alarm_Factor_Kharid_PNashode. As with the warnings, the day text is loaded before
        /// the flag.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAlarm_Factor_Forosh_PNashode;
        private System.Windows.Forms.CheckBox chkAlarm_Factor_Kharid_PNashode;
        /// <summary>
        /// The Cyvivan_TexBoxs day boxes receive raw column text in Get_Data and are parsed only by
        /// Convert.ToInt32 in TblApplication_Settings_Into_To. A NULL day column loads as empty
        /// text and then throws FormatException at copy time, not at load time.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtBackup_Warning_Day;
        private DorlaRex.Cyvivan_TexBoxs txtSarresid_DChek_Warning_Day;
        private DorlaRex.Cyvivan_TexBoxs txtDay_Alarm_Factor_Forosh_PNashode;
        private DorlaRex.Cyvivan_TexBoxs txtSarresid_PChek_Warning_Day;
        private DorlaRex.Cyvivan_TexBoxs txtSarresid_GestD_Warning_Day;
        private DorlaRex.Cyvivan_TexBoxs txtSarresid_GestP_Warning_Day;
        private DorlaRex.Cyvivan_TexBoxs txtPayanSal_Warning_Day;
        private DorlaRex.Cyvivan_TexBoxs txtDay_Alarm_Factor_Kharid_PNashode;
        /// <summary>
        /// Print_Majzi is read near the end of Get_Data, after Sbt_Snd_Pors_Khed and before
        /// Generate_And_Sanad_Baha_Kala.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrint_Majzi;
        private System.Windows.Forms.CheckBox chkPrint_Asnad_BeTartib_Bedon_Fasele;
        /// <summary>
        /// Srt_Fact is loaded right after Print_Asnad_BeTartib_Bedon_Fasele and copied at the same
        /// point.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSrt_Fact;
        /// <summary>
        /// Of the two description boxes, this one is a Cyvivan_TexBoxs while the Desc1 box is a
        /// RichTextBox. Both are read and written only through Text.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtPrind_Desc2_Factor;
        /// <summary>
        /// Flag for Prind_Desc2_Factor. The text in txtPrind_Desc2_Factor is copied to Desc2_Factor
        /// even while this box is unchecked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrind_Desc2_Factor;
        /// <summary>
        /// The Tld_Cd_ boxes for Kala, Khed and SayerTafsil are three independent columns, read one
        /// after another and copied in the same order.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTld_Cd_Kala;
        private System.Windows.Forms.CheckBox chkMnd_Kala_From_Rasid_Havale;
        private System.Windows.Forms.CheckBox chkT_Hadks_Kala;
        private System.Windows.Forms.CheckBox chkT_Hadg_Kala;
        /// <summary>
        /// Apply_Jayeze_Kala_InFactor is read first in its group, before T_Hadg_Kala and
        /// T_Hadks_Kala.
        /// </summary>
        private System.Windows.Forms.CheckBox chkApply_Jayeze_Kala_InFactor;
        /// <summary>
        /// A RichTextBox, but only its Text goes to Desc1_Factor, so any formatting applied in the
        /// box is not kept.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtPrind_Desc1_Factor;
        private System.Windows.Forms.CheckBox chkPrind_Desc1_Factor;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkTld_Cd_Khed;
        /// <summary>
        /// The DataGridViewX grids are filled by Init_DataGridView at the top of Get_Data. Neither
        /// method here reads their rows back, so grid contents never reach BaseInformation through
        /// TblApplication_Settings_Into_To.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDarAmad_Khedmat;
        /// <summary>
        /// Flag for Sbt_Snd_Pors_Khed, loaded right after the three Tld_Cd_ flags.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSbt_Snd_Pors_Khed;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMalyat_Khedmat;
        private System.Windows.Forms.Label label15;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTakhfif_Khedmat;
        private System.Windows.Forms.Label label21;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAvarez_Khedmat;
        private System.Windows.Forms.Label label17;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPorsMojry_Khedmat;
        private System.Windows.Forms.Label label23;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBargasht_Khedmat;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPage7;
        /// <summary>
        /// Group panels only arrange controls; neither method reads them.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private System.Windows.Forms.Label label24;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAV_Kh_D;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMal_Kh_D;
        private System.Windows.Forms.Label label25;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTkh_Kh_D;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label26;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTkh_Kh_V;
        private System.Windows.Forms.Label label27;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAV_Kh_V;
        private System.Windows.Forms.Label label28;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMal_Kh_V;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKsr_Anb;
        private System.Windows.Forms.Label label40;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgE_Anb;
        private System.Windows.Forms.Label label39;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgEz_Anb;
        /// <summary>
        /// Grid columns come in runs of six with a shared suffix: Cd_Moen, Nam_Moen, Cd_Tafsl,
        /// Nam_Tafsl, Name_tbl_Hesab and ID_tbl_Hesab. The suffix, here _Mal_Kh_D, matches the grid
        /// named with it, dgMal_Kh_D. Renaming a grid therefore leaves its columns under the old
        /// suffix unless they are renamed as well.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Mal_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Mal_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Mal_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Mal_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_AV_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_AV_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_AV_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_AV_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_AV_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_AV_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Tkh_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Tkh_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Tkh_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Tkh_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_Kh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_Kh_D;
        /// <summary>
        /// The _Kh_V runs mirror the _Kh_D runs: Mal, Tkh and AV each appear once under D and once
        /// under V. MMa_Kh_V, declared further down, has only a V form.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Mal_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Mal_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Mal_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Mal_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_AV_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_AV_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_AV_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_AV_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_AV_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_AV_Kh_V;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// The _BKh_ grids follow the same D and V pairing as the _Kh_ grids, with Tkh, AV and Mal
        /// under each side.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTkh_BKh_V;
        private System.Windows.Forms.Label label41;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAV_BKh_V;
        private System.Windows.Forms.Label label42;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMal_BKh_V;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTkh_BKh_D;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAV_BKh_D;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMal_BKh_D;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// The _BKh_D runs are declared in the order AV, Mal, Tkh, which differs from the _Kh_D
        /// runs. Field declaration order has no effect on loading or copying.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_AV_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_AV_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_AV_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_AV_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_AV_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_AV_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Mal_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Mal_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Mal_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Mal_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Tkh_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Tkh_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Tkh_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Tkh_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_BKh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Mal_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Mal_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Mal_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Mal_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_AV_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_AV_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_AV_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_AV_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_AV_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_AV_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Tkh_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Tkh_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Tkh_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Tkh_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_BKh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_BKh_V;
        private System.Windows.Forms.TabPage tabPage8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private System.Windows.Forms.Label label53;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTkh_F_D;
        private System.Windows.Forms.Label label54;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAV_F_D;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMal_F_D;
        private System.Windows.Forms.Label label60;
        /// <summary>
        /// dgF_D and dgBF_D use suffixes with no middle part (_F_D and _BF_D). The other grids in
        /// this group put Mal, AV, Bah, Tkh, Jayeze or Pors before _F_D, for eight D grids in all.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgF_D;
        private System.Windows.Forms.Label label43;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBah_F_D;
        private System.Windows.Forms.Label label44;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPors_F_D;
        private System.Windows.Forms.Label label45;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgJayeze_F_D;
        private System.Windows.Forms.Label label46;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBF_D;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.Label label47;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBF_V;
        private System.Windows.Forms.Label label48;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgJayeze_F_V;
        private System.Windows.Forms.Label label50;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPors_F_V;
        private System.Windows.Forms.Label label51;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBah_F_V;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// The _F_V grids repeat all eight _F_D suffixes, so the D and V sides of this group have
        /// the same shape.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgF_V;
        private System.Windows.Forms.Label label61;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTkh_F_V;
        private System.Windows.Forms.Label label62;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAV_F_V;
        private System.Windows.Forms.Label label63;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMal_F_V;
        /// <summary>
        /// Eight six-column runs follow for the D side, which is 48 column fields, then another 48
        /// for the V side.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_BF_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_BF_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_BF_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_BF_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_BF_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_BF_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_AV_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_AV_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_AV_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_AV_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_AV_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_AV_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Bah_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Bah_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Bah_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Bah_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Bah_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Bah_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Tkh_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Tkh_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Tkh_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Tkh_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Jayeze_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Jayeze_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Jayeze_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Jayeze_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Jayeze_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Jayeze_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Pors_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Pors_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Pors_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Pors_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Pors_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Pors_F_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_BF_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_BF_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_BF_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_BF_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_BF_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_BF_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Mal_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Mal_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Mal_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Mal_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Jayeze_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Pors_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Pors_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Pors_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Pors_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Pors_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Pors_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Bah_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Bah_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Bah_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Bah_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Bah_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Bah_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Tkh_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Tkh_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Tkh_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Tkh_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_AV_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_AV_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_AV_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_AV_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_AV_F_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_AV_F_V;
        private System.Windows.Forms.TabPage tabPage9;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        /// <summary>
        /// dgF_Am1 and dgF_Am2 form a pair whose runs are suffixed _F_Am1 and _F_Am2.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgF_Am1;
        private System.Windows.Forms.Label label64;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgF_Am2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_F_Am1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_F_Am1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_F_Am1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_F_Am1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_F_Am1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_F_Am1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_F_Am2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_F_Am2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_F_Am2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_F_Am2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_F_Am2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_F_Am2;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label label65;
        /// <summary>
        /// dgHog_Tld and dgJaryan_Tld use the _Hog_Tld and _Jaryan_Tld suffixes. dgE_Sof_Tld and
        /// dgBronSepari_Tld, declared later, bring the _Tld set to four grids.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgHog_Tld;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgJaryan_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hog_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hog_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hog_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hog_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Hog_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Hog_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Jaryan_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Jaryan_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Jaryan_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Jaryan_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Jaryan_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Jaryan_Tld;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        /// <summary>
        /// These _Khed runs put Hesab_ before the suffix, and their suffixes (Bargasht, PorsMoj,
        /// Tkhf, Av, Mal, DrAmad) are not spelled like the grid names ending in _Khedmat, such as
        /// dgDarAmad_Khedmat. A search for one spelling will not find the other.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Bargasht_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hesab_PorsMoj_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hesab_PorsMoj_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hesab_PorsMoj_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hesab_PorsMoj_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_PorsMoj_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_PorsMoj_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hesab_Tkhf_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hesab_Tkhf_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Tkhf_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Tkhf_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Tkhf_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Tkhf_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hesab_Av_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hesab_Av_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Av_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Av_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Av_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Av_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hesab_Mal_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hesab_Mal_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Mal_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Mal_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hesab_DrAmad_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hesab_DrAmad_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hesab_DrAmad_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hesab_DrAmad_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_DrAmad_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_DrAmad_Khed;
        /// <summary>
        /// The _Anb runs, E, Ez and Ksr, share their suffixes with dgE_Anb, dgEz_Anb and dgKsr_Anb.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_E_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_E_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_E_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_E_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_E_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_E_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Ez_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Ez_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Ez_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Ez_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Ez_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Ez_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Ksr_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Ksr_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Ksr_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Ksr_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Ksr_Anb;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Ksr_Anb;
        /// <summary>
        /// Declared apart from the other print boxes, but Get_Data loads Print_Ostan_Tarafhesab
        /// inside the Print_ run, right after Print_All_Mande_Tarafhesab.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrint_Ostan_Tarafhesab;
        private System.Windows.Forms.Label label18;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgE_Sof_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_E_Sof_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_E_Sof_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_E_Sof_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_E_Sof_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_E_Sof_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_E_Sof_Tld;
        private System.Windows.Forms.Label label36;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMMa_Kh_V;
        /// <summary>
        /// MMa_Kh_V has a V run only; no _MMa_Kh_D columns are declared.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_MMa_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_MMa_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_MMa_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_MMa_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_MMa_Kh_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_MMa_Kh_V;
        private System.Windows.Forms.Label label80;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBronSepari_Tld;
        /// <summary>
        /// These columns use the _BS_Tld suffix instead of repeating the grid's full name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_BS_Tld;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_BS_Tld;
        /// <summary>
        /// Edit_Prints is read after the two print format combo boxes and before the description
        /// texts.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEdit_Prints;
        /// <summary>
        /// Generate_And_Sanad_Baha_Kala is loaded between Print_Majzi and Print_Farei and copied in
        /// that same position.
        /// </summary>
        private System.Windows.Forms.CheckBox chkGenerate_And_Sanad_Baha_Kala;
        private System.Windows.Forms.CheckBox chkPrint_Farei;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPorsBzy_Khedmat;
        private System.Windows.Forms.Label label81;
        /// <summary>
        /// Six-column run for dgPorsBzy_Khedmat, following the Hesab_..._Khed naming of the other
        /// _Khed runs.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Hesab_PorsBzy_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Hesab_PorsBzy_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Hesab_PorsBzy_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Hesab_PorsBzy_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_PorsBzy_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_PorsBzy_Khed;
        /// <summary>
        /// CmbPrint_FF and CmbPrint_FF_Khed are two separate settings, read one after the other
        /// from Print_FF and Print_FF_Khed.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbPrint_FF;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.ComboBox CmbPrint_FF_Khed;
        private System.Windows.Forms.Label label83;
        /// <summary>
        /// AutoPrint is the last flag Get_Data reads before the two print format boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoPrint;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage11;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        /// <summary>
        /// The four notice boxes map to Sms_Customer, Sms_Boss, Email_Customer and Email_Boss. They
        /// are the last columns Get_Data reads, so any failure earlier in the load leaves all four
        /// at their designer defaults.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEmailCustomer;
        private System.Windows.Forms.CheckBox chkSmsCustomer;
        private System.Windows.Forms.CheckBox chkEmailBoss;
        private System.Windows.Forms.CheckBox chkSmsBoss;
        /// <summary>
        /// Declared last, but loaded with the other Tld_Cd_ flags, right after Tld_Cd_Khed.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTld_Cd_SayerTafsil;

        /// <summary>
        /// Fills the form from the single settings row. The grids are set up first so they exist
        /// even when the settings table is empty. Any failure ends the load quietly, so the
        /// controls after the failing field keep their designer defaults.
        /// </summary>
        private void Get_Data()
        {
            // The catch also wraps the grid setup, so an exception inside Init_DataGridView skips
            // the settings query and leaves every setting control at its default.
            try
            {
                #region Fill datagridview
                // Runs before the query, so the grids are populated even when the early return
                // below is taken.
                Init_DataGridView();
                #endregion

                #region Is Null Values

                // Only the first row is read. Extra rows in the table are ignored.
                DataTable dt = Server_Date.Select_Command(@"Select * From tbl_Application_Settings ");

                // With no settings row, every control keeps its designer default and the Task
                // Scheduler step is skipped.
                if (dt.Rows.Count <= 0) return;
                #endregion

                // Text columns go through ToString(), so a NULL shows up as blank text instead of
                // throwing.
                txtDefault_Backup_Path.Text = dt.Rows[0]["Default_Backup_Path"].ToString();
                // Assigning Text to a ComboBox relies on the stored string matching one of its
                // entries, such as a theme, calendar or language name.
                cmbTem.Text = dt.Rows[0]["Theme"].ToString();
                // Convert.ToBoolean throws on a DBNull column. Every boolean column read this way
                // therefore needs a value, or the catch below stops the load at that field.
                chkChange_Background_Image.Checked = Convert.ToBoolean(dt.Rows[0]["Change_Background_Image"]);
                // Loaded after the check box above. If Change_Background_Image is NULL, that read
                // throws first and this path stays at its default.
                txtBackground_Image_Path.Text = dt.Rows[0]["Background_Image_Path"].ToString();

                // A NULL Calender shows as empty text instead of failing, unlike the boolean read
                // that follows it.
                cmbCalender.Text = dt.Rows[0]["Calender"].ToString();
                chkOwgat.Checked = Convert.ToBoolean(dt.Rows[0]["Owgat"]);
                chkChangeKeyboard.Checked = Convert.ToBoolean(dt.Rows[0]["ChangeKeyboard"]);
                // Language is the last text field in this block; the day counts follow.
                cmbLanguage.Text = dt.Rows[0]["Language"].ToString();

                // Day counts are loaded as plain text. They are only parsed to integers when the
                // settings are applied.
                txtDay_Alarm_Factor_Forosh_PNashode.Text = dt.Rows[0]["Day_Alarm_Factor_Forosh_PNashode"].ToString();
                txtDay_Alarm_Factor_Kharid_PNashode.Text = dt.Rows[0]["Day_Alarm_Factor_Kharid_PNashode"].ToString();
                txtSarresid_DChek_Warning_Day.Text = dt.Rows[0]["Sarresid_DChek_Warning_Day"].ToString();

                // Because these are ToString reads, a non-numeric value such as "abc" loads
                // without complaint and fails only when the copy step parses it.
                txtSarresid_PChek_Warning_Day.Text = dt.Rows[0]["Sarresid_PChek_Warning_Day"].ToString();
                txtSarresid_GestD_Warning_Day.Text = dt.Rows[0]["Sarresid_GestD_Warning_Day"].ToString();

                txtSarresid_GestP_Warning_Day.Text = dt.Rows[0]["Sarresid_GestP_Warning_Day"].ToString();
                txtPayanSal_Warning_Day.Text = dt.Rows[0]["PayanSal_Warning_Day"].ToString();
                // Backup_Warning_Day completes the text block. From here on the reads are
                // booleans, and any one of them can stop the load.
                txtBackup_Warning_Day.Text = dt.Rows[0]["Backup_Warning_Day"].ToString();

                // The first flag read after the day counts. If it throws, every day box already
                // shows its value, but every flag from here down keeps its default.
                chkAlarm_Factor_Forosh_PNashode.Checked = Convert.ToBoolean(dt.Rows[0]["Alarm_Factor_Forosh_PNashode"]);
                chkAlarm_Factor_Kharid_PNashode.Checked = Convert.ToBoolean(dt.Rows[0]["Alarm_Factor_Kharid_PNashode"]);
                // If a flag column held text instead of a bit, only "True" or "False" in any
                // letter case would convert; "1" would throw FormatException and end the load.
                chkSarresid_DChek_Warning.Checked = Convert.ToBoolean(dt.Rows[0]["Sarresid_DChek_Warning"]);

                chkSarresid_PChek_Warning.Checked = Convert.ToBoolean(dt.Rows[0]["Sarresid_PChek_Warning"]);
                chkSarresid_GestD_Warning.Checked = Convert.ToBoolean(dt.Rows[0]["Sarresid_GestD_Warning"]);

                chkSarresid_GestP_Warning.Checked = Convert.ToBoolean(dt.Rows[0]["Sarresid_GestP_Warning"]);
                chkPayanSal_Warning.Checked = Convert.ToBoolean(dt.Rows[0]["PayanSal_Warning"]);
                // The control name is spelled "Warining" but it maps to the Backup_Warning column.
                // Keep the two paired if either is renamed.
                chkBackup_Warining.Checked = Convert.ToBoolean(dt.Rows[0]["Backup_Warning"]);

                // Factor flags start here. A NULL in Editable_Sended_Factor would skip
                // Repeat_Kala_In_Factor and everything below it.
                chkEditable_Sended_Factor.Checked = Convert.ToBoolean(dt.Rows[0]["Editable_Sended_Factor"]);
                chkRepeat_Kala_In_Factor.Checked = Convert.ToBoolean(dt.Rows[0]["Repeat_Kala_In_Factor"]);
                chkTagdom_Takhor_Snd.Checked = Convert.ToBoolean(dt.Rows[0]["Tagdom_Takhor_Snd"]);

                chkShow_Pors_Bzy.Checked = Convert.ToBoolean(dt.Rows[0]["Show_Pors_Bzy"]);
                chkShow_Profit_Factor.Checked = Convert.ToBoolean(dt.Rows[0]["Show_Profit_Factor"]);
                chkPassword_requirement.Checked = Convert.ToBoolean(dt.Rows[0]["Password_requirement"]);

                chkPrint_Date.Checked = Convert.ToBoolean(dt.Rows[0]["Print_Date"]);
                chkPrint_Befor_Mande_Tarafhesab.Checked = Convert.ToBoolean(dt.Rows[0]["Print_Befor_Mande_Tarafhesab"]);
                chkPrint_All_Mande_Tarafhesab.Checked = Convert.ToBoolean(dt.Rows[0]["Print_All_Mande_Tarafhesab"]);

                chkPrint_Ostan_Tarafhesab.Checked = Convert.ToBoolean(dt.Rows[0]["Print_Ostan_Tarafhesab"]);
                // Print_Atf_Sanad and Print_NumberPage are read after the three Tarafhesab print
                // flags, keeping the Print_ run unbroken.
                chkPrint_Atf_Sanad.Checked = Convert.ToBoolean(dt.Rows[0]["Print_Atf_Sanad"]);
                chkPrint_NumberPage.Checked = Convert.ToBoolean(dt.Rows[0]["Print_NumberPage"]);

                chkPrint_Profit_Factor.Checked = Convert.ToBoolean(dt.Rows[0]["Print_Profit_Factor"]);
                // The "Prind" spelling is used in both the control and the column name. The check
                // box and the text box below must stay on the same column pair.
                chkPrind_Desc1_Factor.Checked = Convert.ToBoolean(dt.Rows[0]["Prind_Desc1_Factor"]);
                chkPrind_Desc2_Factor.Checked = Convert.ToBoolean(dt.Rows[0]["Prind_Desc2_Factor"]);

                chkPrint_Asnad_BeTartib_Bedon_Fasele.Checked = Convert.ToBoolean(dt.Rows[0]["Print_Asnad_BeTartib_Bedon_Fasele"]);
                chkSrt_Fact.Checked = Convert.ToBoolean(dt.Rows[0]["Srt_Fact"]);

                chkApply_Jayeze_Kala_InFactor.Checked = Convert.ToBoolean(dt.Rows[0]["Apply_Jayeze_Kala_InFactor"]);
                chkT_Hadg_Kala.Checked = Convert.ToBoolean(dt.Rows[0]["T_Hadg_Kala"]);
                chkT_Hadks_Kala.Checked = Convert.ToBoolean(dt.Rows[0]["T_Hadks_Kala"]);

                chkMnd_Kala_From_Rasid_Havale.Checked = Convert.ToBoolean(dt.Rows[0]["Mnd_Kala_From_Rasid_Havale"]);
                // The three Tld_Cd_ reads are consecutive, so a NULL in Tld_Cd_Kala also leaves
                // Tld_Cd_Khed and Tld_Cd_SayerTafsil at their defaults.
                chkTld_Cd_Kala.Checked = Convert.ToBoolean(dt.Rows[0]["Tld_Cd_Kala"]);
                chkTld_Cd_Khed.Checked = Convert.ToBoolean(dt.Rows[0]["Tld_Cd_Khed"]);
                // Indexing a column name that the table lacks throws ArgumentException, which the
                // catch swallows like a conversion failure. A missing Tld_Cd_SayerTafsil column
                // would therefore end the load here.
                chkTld_Cd_SayerTafsil.Checked = Convert.ToBoolean(dt.Rows[0]["Tld_Cd_SayerTafsil"]);

                chkSbt_Snd_Pors_Khed.Checked = Convert.ToBoolean(dt.Rows[0]["Sbt_Snd_Pors_Khed"]);
                chkPrint_Majzi.Checked = Convert.ToBoolean(dt.Rows[0]["Print_Majzi"]);
                // Generate_And_Sanad_Baha_Kala sits between Print_Majzi and Print_Farei, so a
                // failure on it also leaves AutoPrint and the print format boxes unset.
                chkGenerate_And_Sanad_Baha_Kala.Checked = Convert.ToBoolean(dt.Rows[0]["Generate_And_Sanad_Baha_Kala"]);
                chkPrint_Farei.Checked = Convert.ToBoolean(dt.Rows[0]["Print_Farei"]);
                chkAutoPrint.Checked = Convert.ToBoolean(dt.Rows[0]["AutoPrint"]);
                // Print format choices are stored as the ComboBox text, not as an index. Renaming
                // a list entry therefore changes what is saved and matched.
                CmbPrint_FF.Text = dt.Rows[0]["Print_FF"].ToString();
                CmbPrint_FF_Khed.Text = dt.Rows[0]["Print_FF_Khed"].ToString();

                chkEdit_Prints.Checked = Convert.ToBoolean(dt.Rows[0]["Edit_Prints"]);
                // The description text boxes read Desc1_Factor and Desc2_Factor, not the "Prind_"
                // columns, which hold only the on/off flags.
                txtPrind_Desc1_Factor.Text = dt.Rows[0]["Desc1_Factor"].ToString();
                txtPrind_Desc2_Factor.Text = dt.Rows[0]["Desc2_Factor"].ToString();
                // These four notice flags are the final column reads before the Task Scheduler
                // call, so they are set only when every earlier column converted.
                chkSmsCustomer.Checked = Convert.ToBoolean(dt.Rows[0]["Sms_Customer"]);
                chkSmsBoss.Checked = Convert.ToBoolean(dt.Rows[0]["Sms_Boss"]);
                chkEmailCustomer.Checked = Convert.ToBoolean(dt.Rows[0]["Email_Customer"]);
                chkEmailBoss.Checked = Convert.ToBoolean(dt.Rows[0]["Email_Boss"]);

                //Task Scheduler  
                ConnectedToWindowsTaskScheduler();

            }
            catch (Exception) { return; }
        }
        /// <summary>
        /// Copies the values on the form into the shared BaseInformation settings so the rest of
        /// the program sees them. Assignments run in order, so if one fails, the fields before it
        /// are already updated and the fields after it keep their old values.
        /// </summary>
        private void TblApplication_Settings_Into_To()
        {
            // Pushes the current decimal-place count into the text box helper. This uses the value
            // already in BaseInformation, not anything on this form.
            Cyvivan_TexBoxs.Text_Maker.Decimal_Place_Amount = BaseInformation.Decimal_Place_Amount;

            // There is no try/catch in this method. An exception from any conversion below leaves
            // the method and reaches the caller, with the assignments before it already applied.
            BaseInformation.Default_Backup_Path = txtDefault_Backup_Path.Text;

            // Theme is copied as whatever text the combo box holds when this method is called,
            // whether or not Get_Data loaded it.
            BaseInformation.Theme = cmbTem.Text;

            BaseInformation.Change_Background_Image = chkChange_Background_Image.Checked;

            // An empty path box publishes an empty string here, the same as a NULL column loaded
            // by Get_Data.
            BaseInformation.Background_Image_Path = txtBackground_Image_Path.Text;

            BaseInformation.Calender = cmbCalender.Text;

            BaseInformation.Owgat = chkOwgat.Checked;

            BaseInformation.ChangeKeyboard = chkChangeKeyboard.Checked;

            // Language is the last plain text copy; the integer parses start right after it.
            BaseInformation.Language = cmbLanguage.Text;

            // Convert.ToInt32 needs a whole number. For example, "7" gives 7, while blank text or
            // "7.5" throws FormatException and stops the copy at this field.
            BaseInformation.Day_Alarm_Factor_Forosh_PNashode = Convert.ToInt32(txtDay_Alarm_Factor_Forosh_PNashode.Text);

            // A leading sign and surrounding spaces are accepted, so "-3" becomes -3 and " 7 "
            // still gives 7.
            BaseInformation.Day_Alarm_Factor_Kharid_PNashode = Convert.ToInt32(txtDay_Alarm_Factor_Kharid_PNashode.Text);

            // A value past the Int32 range, for example "2147483648", throws OverflowException
            // instead of FormatException, and it stops the copy at this field in the same way.
            BaseInformation.Sarresid_DChek_Warning_Day = Convert.ToInt32(txtSarresid_DChek_Warning_Day.Text);

            // If the PChek column was NULL, Get_Data left this box empty. The previous assignment
            // still sets Sarresid_DChek_Warning_Day, then this one throws, so the PChek count and
            // every later field keep their earlier BaseInformation values.
            BaseInformation.Sarresid_PChek_Warning_Day = Convert.ToInt32(txtSarresid_PChek_Warning_Day.Text);

            BaseInformation.Sarresid_GestD_Warning_Day = Convert.ToInt32(txtSarresid_GestD_Warning_Day.Text);

            BaseInformation.Sarresid_GestP_Warning_Day = Convert.ToInt32(txtSarresid_GestP_Warning_Day.Text);

            // The parse uses the current culture with integer rules, so a group separator is
            // rejected: "1,000" throws instead of giving 1000.
            BaseInformation.PayanSal_Warning_Day = Convert.ToInt32(txtPayanSal_Warning_Day.Text);

            // Last of the integer day counts. Every field after this line is a direct check box or
            // text copy and cannot fail on parsing.
            BaseInformation.Backup_Warning_Day = Convert.ToInt32(txtBackup_Warning_Day.Text);

            // Each alarm flag is copied separately from its day count, which has already been set
            // above.
            BaseInformation.Alarm_Factor_Forosh_PNashode = chkAlarm_Factor_Forosh_PNashode.Checked;

            BaseInformation.Alarm_Factor_Kharid_PNashode = chkAlarm_Factor_Kharid_PNashode.Checked;

            BaseInformation.Sarresid_DChek_Warning = chkSarresid_DChek_Warning.Checked;

            BaseInformation.Sarresid_PChek_Warning = chkSarresid_PChek_Warning.Checked;

            BaseInformation.Sarresid_GestD_Warning = chkSarresid_GestD_Warning.Checked;

            BaseInformation.Sarresid_GestP_Warning = chkSarresid_GestP_Warning.Checked;

            BaseInformation.PayanSal_Warning = chkPayanSal_Warning.Checked;

            // Reads the check box named "Warining" into Backup_Warning, matching how Get_Data
            // loads it.
            BaseInformation.Backup_Warning = chkBackup_Warining.Checked;

            BaseInformation.Editable_Sended_Factor = chkEditable_Sended_Factor.Checked;

            BaseInformation.Repeat_Kala_In_Factor = chkRepeat_Kala_In_Factor.Checked;

            // Tagdom_Takhor_Snd, Show_Pors_Bzy and Show_Profit_Factor follow in the same order
            // Get_Data reads them.
            BaseInformation.Tagdom_Takhor_Snd = chkTagdom_Takhor_Snd.Checked;

            BaseInformation.Show_Pors_Bzy = chkShow_Pors_Bzy.Checked;

            BaseInformation.Show_Profit_Factor = chkShow_Profit_Factor.Checked;

            BaseInformation.Password_requirement = chkPassword_requirement.Checked;

            // The Print_ flags are copied in the same sequence Get_Data loads them, with
            // Print_Ostan_Tarafhesab after Print_All_Mande_Tarafhesab in both methods.
            BaseInformation.Print_Date = chkPrint_Date.Checked;

            BaseInformation.Print_Befor_Mande_Tarafhesab = chkPrint_Befor_Mande_Tarafhesab.Checked;

            BaseInformation.Print_All_Mande_Tarafhesab = chkPrint_All_Mande_Tarafhesab.Checked;

            BaseInformation.Print_Ostan_Tarafhesab = chkPrint_Ostan_Tarafhesab.Checked;

            BaseInformation.Print_Atf_Sanad = chkPrint_Atf_Sanad.Checked;

            BaseInformation.Print_NumberPage = chkPrint_NumberPage.Checked;

            BaseInformation.Print_Profit_Factor = chkPrint_Profit_Factor.Checked;

            BaseInformation.Prind_Desc1_Factor = chkPrind_Desc1_Factor.Checked;

            BaseInformation.Prind_Desc2_Factor = chkPrind_Desc2_Factor.Checked;

            BaseInformation.Print_Asnad_BeTartib_Bedon_Fasele = chkPrint_Asnad_BeTartib_Bedon_Fasele.Checked;

            BaseInformation.Srt_Fact = chkSrt_Fact.Checked;

            // The three Kala flags in this group are copied in load order:
            // Apply_Jayeze_Kala_InFactor, then T_Hadg_Kala, then T_Hadks_Kala.
            BaseInformation.Apply_Jayeze_Kala_InFactor = chkApply_Jayeze_Kala_InFactor.Checked;

            BaseInformation.T_Hadg_Kala = chkT_Hadg_Kala.Checked;

            BaseInformation.T_Hadks_Kala= chkT_Hadks_Kala.Checked;

            BaseInformation.Mnd_Kala_From_Rasid_Havale = chkMnd_Kala_From_Rasid_Havale.Checked;

            // The three Tld_Cd_ flags are copied as a group, in the same order as they are loaded.
            BaseInformation.Tld_Cd_Kala = chkTld_Cd_Kala.Checked;

            BaseInformation.Tld_Cd_Khed = chkTld_Cd_Khed.Checked;

            BaseInformation.Tld_Cd_SayerTafsil = chkTld_Cd_SayerTafsil.Checked;

            BaseInformation.Sbt_Snd_Pors_Khed = chkSbt_Snd_Pors_Khed.Checked;
            // Print_Majzi follows Sbt_Snd_Pors_Khed here, as it does in Get_Data.
            BaseInformation.Print_Majzi = chkPrint_Majzi.Checked;

            BaseInformation.Generate_And_Sanad_Baha_Kala = chkGenerate_And_Sanad_Baha_Kala.Checked;

            BaseInformation.Print_Farei = chkPrint_Farei.Checked;

            BaseInformation.AutoPrint = chkAutoPrint.Checked;

            // Stored as the displayed text, matching how Get_Data restores it.
            BaseInformation.Print_FF = CmbPrint_FF.Text;

            // Print_FF_Khed is independent of Print_FF. Each box's text is copied as it stands,
            // including empty text when nothing is chosen.
            BaseInformation.Print_FF_Khed = CmbPrint_FF_Khed.Text;

            BaseInformation.Edit_Prints = chkEdit_Prints.Checked;

            // The description text goes to Desc1_Factor and Desc2_Factor. The Prind_ flags set
            // earlier control whether it is printed.
            BaseInformation.Desc1_Factor = txtPrind_Desc1_Factor.Text;

            BaseInformation.Desc2_Factor = txtPrind_Desc2_Factor.Text;

            // Notice flags are copied in a different order than they are loaded. Order has no
            // effect here because each is an independent assignment.
            BaseInformation.Sms_Boss = chkSmsBoss.Checked;
            BaseInformation.Sms_Customer = chkSmsCustomer.Checked;

            BaseInformation.Email_Customer = chkEmailCustomer.Checked;
            // Email_Boss is the final assignment, so it is published only when every earlier
            // assignment, including all eight integer parses, succeeded.
            BaseInformation.Email_Boss = chkEmailBoss.Checked;
        }
        public void InitializeTaskScheduler()
        {
        }
        /// <summary>
        /// Called from Get_Data only after a settings row was found and every column read
        /// succeeded, so it runs with the form fully loaded.
        /// </summary>
        public void ConnectedToWindowsTaskScheduler()
        {
        }
    }
}
