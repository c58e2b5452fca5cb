/*
 * Declares the frmSettings form's controls as private fields: one TabControl with eleven tab
 * pages, group panels, check boxes, combo boxes, plain, rich and Cyvivan_TexBoxs text inputs,
 * three buttons, labels, and many DataGridViewX grids with their text columns. No method or
 * initializer appears here, so these fields only give the other parts of the partial class shared
 * names for the controls. Each field is null until some code assigns it, and any use before that
 * throws a NullReferenceException. The using directives apply to this file alone, so
 * Cyvivan_TexBoxs and DataGridViewX must resolve through the namespaces imported here.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using DorlaRex;
using ClassLayer;
using DataLayer;
using System.Media;
using System.Net.Mail;
using EvlaLix.Properties;
using DevComponents.DotNetBar.Controls;
namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// tabControl2 is the only TabControl field declared here, and the eleven TabPage fields
        /// each head a run of the declarations after them. No field has an initializer, so field
        /// order has no effect at run time. It also does not fix which page holds which control, or
        /// the order in which the tabs appear.
        /// </summary>
        private TabControl tabControl2;
        private TabPage tabPage1;
        /// <summary>
        /// txtBackup_Warning_Day is a Cyvivan_TexBoxs, while the two path inputs below it are plain
        /// TextBox fields. Code that reads or sets text across these inputs must not assume they
        /// share one type.
        /// </summary>
        private Cyvivan_TexBoxs txtBackup_Warning_Day;
        private Button btnBackground_Path;
        private TextBox txtBackground_Image_Path;
        private CheckBox chkChange_Background_Image;
        private CheckBox chkChangeKeyboard;
        /// <summary>
        /// Label numbers follow no order in these declarations: label11 and label20 come here, and
        /// label8 and label6 come further down. The number in a label's name says nothing about
        /// where the label sits or which input it captions, so find that from the code that uses
        /// it.
        /// </summary>
        private Label label11;
        private Label label20;
        private Button btnBackup_Path;
        private TextBox txtDefault_Backup_Path;
        private Label label8;
        private Label label6;
        private Label label7;
        private Label label1;
        private Label label5;
        private CheckBox chkOwgat;
        private Label label9;
        private Label label10;
        /// <summary>
        /// This check box is spelled chkBackup_Warining, while the day input with the similar name
        /// is txtBackup_Warning_Day. A text search for one spelling will not find the other, and
        /// renaming either field means updating every part of the partial class that names it.
        /// </summary>
        private CheckBox chkBackup_Warining;
        private CheckBox chkPassword_requirement;
        /// <summary>
        /// These three combo boxes start with a lower-case cmb, while the two print combo boxes
        /// further down are CmbPrint_FF and CmbPrint_FF_Khed with a capital C. C# names are
        /// case-sensitive, so each spelling has to be used exactly.
        /// </summary>
        private ComboBox cmbCalender;
        private ComboBox cmbLanguage;
        private ComboBox cmbTem;
        private Label label3;
        private Label label2;
        private Label label4;
        private TabPage tabPage2;
        /// <summary>
        /// The five Cyvivan_TexBoxs day inputs here are declared in the order PChek, GestD, GestP,
        /// PayanSal, DChek. The check boxes after them come in a different order and number six, so
        /// pairing inputs with check boxes by list position would mismatch them. Match them by the
        /// shared middle name part instead, as with txtSarresid_PChek_Warning_Day and
        /// chkSarresid_PChek_Warning.
        /// </summary>
        private Cyvivan_TexBoxs txtSarresid_PChek_Warning_Day;
        private Cyvivan_TexBoxs txtSarresid_GestD_Warning_Day;
        private Cyvivan_TexBoxs txtSarresid_GestP_Warning_Day;
        private Cyvivan_TexBoxs txtPayanSal_Warning_Day;
        private Cyvivan_TexBoxs txtSarresid_DChek_Warning_Day;
        /// <summary>
        /// chkTagdom_Takhor_Snd is the only check box in this run with no day input of a similar
        /// name, so it stands outside the input and check box pairs around it.
        /// </summary>
        private CheckBox chkTagdom_Takhor_Snd;
        private CheckBox chkPayanSal_Warning;
        private CheckBox chkSarresid_GestP_Warning;
        private CheckBox chkSarresid_GestD_Warning;
        private CheckBox chkSarresid_PChek_Warning;
        private CheckBox chkSarresid_DChek_Warning;
        private TabPage tabPage4;
        /// <summary>
        /// Unlike txtPrind_Desc1_Factor, this is a Cyvivan_TexBoxs, so code that reads both
        /// descriptions handles two control types.
        /// </summary>
        private Cyvivan_TexBoxs txtPrind_Desc2_Factor;
        private CheckBox chkPrind_Desc2_Factor;
        private CheckBox chkSrt_Fact;
        /// <summary>
        /// These two day inputs come before the check boxes with similar names, and both pairs keep
        /// the same Kharid-then-Forosh order. This differs from the run above, where the orders do
        /// not match.
        /// </summary>
        private Cyvivan_TexBoxs txtDay_Alarm_Factor_Kharid_PNashode;
        private Cyvivan_TexBoxs txtDay_Alarm_Factor_Forosh_PNashode;
        private CheckBox chkAlarm_Factor_Kharid_PNashode;
        private CheckBox chkAlarm_Factor_Forosh_PNashode;
        private CheckBox chkEditable_Sended_Factor;
        private CheckBox chkRepeat_Kala_In_Factor;
        private CheckBox chkShow_Pors_Bzy;
        private CheckBox chkPrint_Profit_Factor;
        private CheckBox chkShow_Profit_Factor;
        private TabPage tabPage3;
        private CheckBox chkGenerate_And_Sanad_Baha_Kala;
        private Label label40;
        /// <summary>
        /// Every DataGridViewX declared here is followed by six DataGridViewTextBoxColumn fields in
        /// one fixed order: Cd_Moen, Nam_Moen, Cd_Tafsl, Nam_Tafsl, Name_tbl_Hesab, ID_tbl_Hesab.
        /// Each carries a suffix for its grid, here _E_Anb. The declaration order alone does not
        /// set the order in which the columns sit in the grid, so code that reads cells by index
        /// depends on how the columns are added, not on this list.
        /// </summary>
        private DataGridViewX dgE_Anb;
        private DataGridViewTextBoxColumn Cd_Moen_E_Anb;
        private DataGridViewTextBoxColumn Nam_Moen_E_Anb;
        private DataGridViewTextBoxColumn Cd_Tafsl_E_Anb;
        private DataGridViewTextBoxColumn Nam_Tafsl_E_Anb;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_E_Anb;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_E_Anb;
        private Label label39;
        /// <summary>
        /// dgEz_Anb and dgE_Anb differ by one letter, and so do their column suffixes, _Ez_Anb and
        /// _E_Anb. A copied line that keeps the wrong suffix still compiles, because both sets of
        /// fields exist, but it then works on the other grid.
        /// </summary>
        private DataGridViewX dgEz_Anb;
        private DataGridViewTextBoxColumn Cd_Moen_Ez_Anb;
        private DataGridViewTextBoxColumn Nam_Moen_Ez_Anb;
        private DataGridViewTextBoxColumn Cd_Tafsl_Ez_Anb;
        private DataGridViewTextBoxColumn Nam_Tafsl_Ez_Anb;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Ez_Anb;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Ez_Anb;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label37;
        private Label label38;
        /// <summary>
        /// dgKsr_Anb follows a run of five labels instead of a single label of its own. Here, as
        /// elsewhere, the labels declared near a grid do not show which one captions it.
        /// </summary>
        private DataGridViewX dgKsr_Anb;
        private DataGridViewTextBoxColumn Cd_Moen_Ksr_Anb;
        private DataGridViewTextBoxColumn Nam_Moen_Ksr_Anb;
        private DataGridViewTextBoxColumn Cd_Tafsl_Ksr_Anb;
        private DataGridViewTextBoxColumn Nam_Tafsl_Ksr_Anb;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Ksr_Anb;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Ksr_Anb;
        /// <summary>
        /// chkTld_Cd_Kala here, chkTld_Cd_Khed on a later page and chkTld_Cd_SayerTafsil at the
        /// very end share the chkTld_Cd_ prefix. They are three separate fields, so a change meant
        /// for all of them has to be made to each one.
        /// </summary>
        private CheckBox chkTld_Cd_Kala;
        private CheckBox chkMnd_Kala_From_Rasid_Havale;
        private CheckBox chkT_Hadks_Kala;
        private CheckBox chkT_Hadg_Kala;
        private CheckBox chkApply_Jayeze_Kala_InFactor;
        private TabPage tabPage5;
        private CheckBox chkAutoPrint;
        /// <summary>
        /// CmbPrint_FF_Khed is declared before CmbPrint_FF, and the two differ only by the _Khed
        /// suffix. A selection read from one says nothing about the other, so code must name the
        /// exact field it means.
        /// </summary>
        private ComboBox CmbPrint_FF_Khed;
        private Label label83;
        private ComboBox CmbPrint_FF;
        private Label label82;
        private CheckBox chkPrint_Farei;
        private CheckBox chkEdit_Prints;
        private CheckBox chkPrint_Ostan_Tarafhesab;
        /// <summary>
        /// A RichTextBox, not a Cyvivan_TexBoxs like txtPrind_Desc2_Factor, so it carries none of
        /// the Cyvivan digit or focus-colour properties.
        /// </summary>
        private RichTextBox txtPrind_Desc1_Factor;
        /// <summary>
        /// chkPrind_Desc1_Factor and chkPrind_Desc2_Factor are declared in different runs, the
        /// Desc2 pair among the fields after tabPage4 and the Desc1 pair among those after
        /// tabPage5. Code handling both descriptions has to name all four fields.
        /// </summary>
        private CheckBox chkPrind_Desc1_Factor;
        private CheckBox chkPrint_Asnad_BeTartib_Bedon_Fasele;
        private CheckBox chkPrint_Majzi;
        private CheckBox chkPrint_NumberPage;
        private CheckBox chkPrint_Atf_Sanad;
        private CheckBox chkPrint_Befor_Mande_Tarafhesab;
        private CheckBox chkPrint_All_Mande_Tarafhesab;
        private CheckBox chkPrint_Date;
        private TabPage tabPage6;
        /// <summary>
        /// The grids from here through dgDarAmad_Khedmat add a Hesab part to their column names and
        /// use a shortened suffix that does not repeat the grid's name. dgPorsBzy_Khedmat's first
        /// column is Cd_Moen_Hesab_PorsBzy_Khed, dgTakhfif_Khedmat's columns end in _Tkhf_Khed, and
        /// dgMalyat_Khedmat's end in _Mal_Khed. A search by grid name will not find these columns.
        /// </summary>
        private DataGridViewX dgPorsBzy_Khedmat;
        private DataGridViewTextBoxColumn Cd_Moen_Hesab_PorsBzy_Khed;
        private DataGridViewTextBoxColumn Nam_Moen_Hesab_PorsBzy_Khed;
        private DataGridViewTextBoxColumn Cd_Tafsl_Hesab_PorsBzy_Khed;
        private DataGridViewTextBoxColumn Nam_Tafsl_Hesab_PorsBzy_Khed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_PorsBzy_Khed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_PorsBzy_Khed;
        private Label label81;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private DataGridViewX dgBargasht_Khedmat;
        private DataGridViewTextBoxColumn Cd_Moen_Hesab_Bargasht_Khed;
        private DataGridViewTextBoxColumn Nam_Moen_Hesab_Bargasht_Khed;
        private DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Bargasht_Khed;
        private DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Bargasht_Khed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bargasht_Khed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bargasht_Khed;
        private Label label12;
        private DataGridViewX dgPorsMojry_Khedmat;
        private DataGridViewTextBoxColumn Cd_Moen_Hesab_PorsMoj_Khed;
        private DataGridViewTextBoxColumn Nam_Moen_Hesab_PorsMoj_Khed;
        private DataGridViewTextBoxColumn Cd_Tafsl_Hesab_PorsMoj_Khed;
        private DataGridViewTextBoxColumn Nam_Tafsl_Hesab_PorsMoj_Khed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_PorsMoj_Khed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_PorsMoj_Khed;
        private Label label23;
        private DataGridViewX dgTakhfif_Khedmat;
        private DataGridViewTextBoxColumn Cd_Moen_Hesab_Tkhf_Khed;
        private DataGridViewTextBoxColumn Nam_Moen_Hesab_Tkhf_Khed;
        private DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Tkhf_Khed;
        private DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Tkhf_Khed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Tkhf_Khed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Tkhf_Khed;
        private Label label21;
        private DataGridViewX dgAvarez_Khedmat;
        private DataGridViewTextBoxColumn Cd_Moen_Hesab_Av_Khed;
        private DataGridViewTextBoxColumn Nam_Moen_Hesab_Av_Khed;
        private DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Av_Khed;
        private DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Av_Khed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Av_Khed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Av_Khed;
        private Label label17;
        private DataGridViewX dgMalyat_Khedmat;
        private DataGridViewTextBoxColumn Cd_Moen_Hesab_Mal_Khed;
        private DataGridViewTextBoxColumn Nam_Moen_Hesab_Mal_Khed;
        private DataGridViewTextBoxColumn Cd_Tafsl_Hesab_Mal_Khed;
        private DataGridViewTextBoxColumn Nam_Tafsl_Hesab_Mal_Khed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_Khed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_Khed;
        private Label label15;
        /// <summary>
        /// chkSbt_Snd_Pors_Khed is declared between dgMalyat_Khedmat's columns and
        /// dgDarAmad_Khedmat. Its position cannot tell which grid, if any, the check box goes with.
        /// </summary>
        private CheckBox chkSbt_Snd_Pors_Khed;
        private DataGridViewX dgDarAmad_Khedmat;
        private DataGridViewTextBoxColumn Cd_Moen_Hesab_DrAmad_Khed;
        private DataGridViewTextBoxColumn Nam_Moen_Hesab_DrAmad_Khed;
        private DataGridViewTextBoxColumn Cd_Tafsl_Hesab_DrAmad_Khed;
        private DataGridViewTextBoxColumn Nam_Tafsl_Hesab_DrAmad_Khed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DrAmad_Khed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DrAmad_Khed;
        private CheckBox chkTld_Cd_Khed;
        private Label label13;
        private TabPage tabPage7;
        /// <summary>
        /// The GroupPanel fields use the full DevComponents.DotNetBar.Controls name, even though
        /// that namespace is imported at the top. Both forms name the same type, so either may be
        /// used when adding a panel.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private Label label32;
        /// <summary>
        /// Four GroupPanel fields come after tabPage7, and the grids after each panel share one
        /// suffix: _BKh_V after groupPanel3, _BKh_D after groupPanel2, _Kh_V after groupPanel1 and
        /// _Kh_D after groupPanel11. Both _BKh_ runs hold their grids in Tkh, AV, Mal order, which
        /// keeps each _V grid and its _D counterpart easy to match.
        /// </summary>
        private DataGridViewX dgTkh_BKh_V;
        private DataGridViewTextBoxColumn Cd_Moen_Tkh_BKh_V;
        private DataGridViewTextBoxColumn Nam_Moen_Tkh_BKh_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Tkh_BKh_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Tkh_BKh_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_BKh_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_BKh_V;
        private Label label41;
        private DataGridViewX dgAV_BKh_V;
        private DataGridViewTextBoxColumn Cd_Moen_AV_BKh_V;
        private DataGridViewTextBoxColumn Nam_Moen_AV_BKh_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_AV_BKh_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_AV_BKh_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_AV_BKh_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_AV_BKh_V;
        private Label label42;
        private DataGridViewX dgMal_BKh_V;
        private DataGridViewTextBoxColumn Cd_Moen_Mal_BKh_V;
        private DataGridViewTextBoxColumn Nam_Moen_Mal_BKh_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Mal_BKh_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Mal_BKh_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_BKh_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_BKh_V;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        /// <summary>
        /// The three _BKh_D grids are declared back to back, with their labels (label29 to label31)
        /// after them. This reverses the _BKh_V run, where a label comes before each grid.
        /// </summary>
        private DataGridViewX dgTkh_BKh_D;
        private DataGridViewTextBoxColumn Cd_Moen_Tkh_BKh_D;
        private DataGridViewTextBoxColumn Nam_Moen_Tkh_BKh_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Tkh_BKh_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Tkh_BKh_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_BKh_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_BKh_D;
        private DataGridViewX dgAV_BKh_D;
        private DataGridViewTextBoxColumn Cd_Moen_AV_BKh_D;
        private DataGridViewTextBoxColumn Nam_Moen_AV_BKh_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_AV_BKh_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_AV_BKh_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_AV_BKh_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_AV_BKh_D;
        private DataGridViewX dgMal_BKh_D;
        private DataGridViewTextBoxColumn Cd_Moen_Mal_BKh_D;
        private DataGridViewTextBoxColumn Nam_Moen_Mal_BKh_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Mal_BKh_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Mal_BKh_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_BKh_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_BKh_D;
        private Label label29;
        private Label label30;
        private Label label31;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private Label label36;
        /// <summary>
        /// dgMMa_Kh_V has no _Kh_D counterpart among these fields. The _Kh_V run holds four grids
        /// (MMa, Tkh, AV, Mal), while the _Kh_D run after groupPanel11 holds three (Tkh, AV, Mal),
        /// so code that walks the two runs in step must not assume equal length.
        /// </summary>
        private DataGridViewX dgMMa_Kh_V;
        private DataGridViewTextBoxColumn Cd_Moen_MMa_Kh_V;
        private DataGridViewTextBoxColumn Nam_Moen_MMa_Kh_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_MMa_Kh_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_MMa_Kh_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_MMa_Kh_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_MMa_Kh_V;
        private Label label26;
        private DataGridViewX dgTkh_Kh_V;
        private DataGridViewTextBoxColumn Cd_Moen_Tkh_Kh_V;
        private DataGridViewTextBoxColumn Nam_Moen_Tkh_Kh_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Tkh_Kh_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Tkh_Kh_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_Kh_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_Kh_V;
        private Label label27;
        private DataGridViewX dgAV_Kh_V;
        private DataGridViewTextBoxColumn Cd_Moen_AV_Kh_V;
        private DataGridViewTextBoxColumn Nam_Moen_AV_Kh_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_AV_Kh_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_AV_Kh_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_AV_Kh_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_AV_Kh_V;
        private Label label28;
        private DataGridViewX dgMal_Kh_V;
        private DataGridViewTextBoxColumn Cd_Moen_Mal_Kh_V;
        private DataGridViewTextBoxColumn Nam_Moen_Mal_Kh_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Mal_Kh_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Mal_Kh_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_Kh_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_Kh_V;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private Label label25;
        private DataGridViewX dgTkh_Kh_D;
        private DataGridViewTextBoxColumn Cd_Moen_Tkh_Kh_D;
        private DataGridViewTextBoxColumn Nam_Moen_Tkh_Kh_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Tkh_Kh_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Tkh_Kh_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_Kh_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_Kh_D;
        private Label label24;
        private DataGridViewX dgAV_Kh_D;
        private DataGridViewTextBoxColumn Cd_Moen_AV_Kh_D;
        private DataGridViewTextBoxColumn Nam_Moen_AV_Kh_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_AV_Kh_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_AV_Kh_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_AV_Kh_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_AV_Kh_D;
        private Label label49;
        private Label label14;
        private Label label16;
        private Label label19;
        private Label label22;
        private DataGridViewX dgMal_Kh_D;
        private DataGridViewTextBoxColumn Cd_Moen_Mal_Kh_D;
        private DataGridViewTextBoxColumn Nam_Moen_Mal_Kh_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Mal_Kh_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Mal_Kh_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_Kh_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_Kh_D;
        /// <summary>
        /// tabPage8 is followed by two mirrored runs of eight grids each: _F_V after groupPanel4
        /// and _F_D after groupPanel7. Both runs keep the order BF, Jayeze, Pors, Bah, F, Tkh, AV,
        /// Mal, so the n-th grid of each run shares its middle part; the fifth pair, for example,
        /// is dgF_V and dgF_D.
        /// </summary>
        private TabPage tabPage8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private Label label47;
        private DataGridViewX dgBF_V;
        private DataGridViewTextBoxColumn Cd_Moen_BF_V;
        private DataGridViewTextBoxColumn Nam_Moen_BF_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_BF_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_BF_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_BF_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_BF_V;
        private Label label48;
        private DataGridViewX dgJayeze_F_V;
        private DataGridViewTextBoxColumn Cd_Moen_Jayeze_F_V;
        private DataGridViewTextBoxColumn Nam_Moen_Jayeze_F_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Jayeze_F_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Jayeze_F_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Jayeze_F_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Jayeze_F_V;
        private Label label50;
        private DataGridViewX dgPors_F_V;
        private DataGridViewTextBoxColumn Cd_Moen_Pors_F_V;
        private DataGridViewTextBoxColumn Nam_Moen_Pors_F_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Pors_F_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Pors_F_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Pors_F_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Pors_F_V;
        private Label label51;
        private DataGridViewX dgBah_F_V;
        private DataGridViewTextBoxColumn Cd_Moen_Bah_F_V;
        private DataGridViewTextBoxColumn Nam_Moen_Bah_F_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Bah_F_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Bah_F_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bah_F_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bah_F_V;
        private Label label52;
        /// <summary>
        /// dgF_V's columns have nothing between Moen or Tafsl and the suffix, as in Cd_Moen_F_V.
        /// That makes them easy to confuse with the _Tkh_F_V, _AV_F_V and _Mal_F_V columns declared
        /// nearby, and a wrong suffix still compiles.
        /// </summary>
        private DataGridViewX dgF_V;
        private DataGridViewTextBoxColumn Cd_Moen_F_V;
        private DataGridViewTextBoxColumn Nam_Moen_F_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_F_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_F_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_F_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_F_V;
        private Label label61;
        private DataGridViewX dgTkh_F_V;
        private DataGridViewTextBoxColumn Cd_Moen_Tkh_F_V;
        private DataGridViewTextBoxColumn Nam_Moen_Tkh_F_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Tkh_F_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Tkh_F_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_F_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_F_V;
        private Label label62;
        private DataGridViewX dgAV_F_V;
        private DataGridViewTextBoxColumn Cd_Moen_AV_F_V;
        private DataGridViewTextBoxColumn Nam_Moen_AV_F_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_AV_F_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_AV_F_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_AV_F_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_AV_F_V;
        private Label label63;
        private DataGridViewX dgMal_F_V;
        private DataGridViewTextBoxColumn Cd_Moen_Mal_F_V;
        private DataGridViewTextBoxColumn Nam_Moen_Mal_F_V;
        private DataGridViewTextBoxColumn Cd_Tafsl_Mal_F_V;
        private DataGridViewTextBoxColumn Nam_Tafsl_Mal_F_V;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_F_V;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_F_V;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private Label label46;
        private DataGridViewX dgBF_D;
        private DataGridViewTextBoxColumn Cd_Moen_BF_D;
        private DataGridViewTextBoxColumn Nam_Moen_BF_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_BF_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_BF_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_BF_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_BF_D;
        private Label label45;
        private DataGridViewX dgJayeze_F_D;
        private DataGridViewTextBoxColumn Cd_Moen_Jayeze_F_D;
        private DataGridViewTextBoxColumn Nam_Moen_Jayeze_F_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Jayeze_F_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Jayeze_F_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Jayeze_F_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Jayeze_F_D;
        private Label label44;
        private DataGridViewX dgPors_F_D;
        private DataGridViewTextBoxColumn Cd_Moen_Pors_F_D;
        private DataGridViewTextBoxColumn Nam_Moen_Pors_F_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Pors_F_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Pors_F_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Pors_F_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Pors_F_D;
        private Label label43;
        private DataGridViewX dgBah_F_D;
        private DataGridViewTextBoxColumn Cd_Moen_Bah_F_D;
        private DataGridViewTextBoxColumn Nam_Moen_Bah_F_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Bah_F_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Bah_F_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bah_F_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bah_F_D;
        private Label label60;
        private DataGridViewX dgF_D;
        private DataGridViewTextBoxColumn Cd_Moen_F_D;
        private DataGridViewTextBoxColumn Nam_Moen_F_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_F_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_F_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_F_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_F_D;
        private Label label53;
        private DataGridViewX dgTkh_F_D;
        private DataGridViewTextBoxColumn Cd_Moen_Tkh_F_D;
        private DataGridViewTextBoxColumn Nam_Moen_Tkh_F_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Tkh_F_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Tkh_F_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Tkh_F_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Tkh_F_D;
        private Label label54;
        private DataGridViewX dgAV_F_D;
        private DataGridViewTextBoxColumn Cd_Moen_AV_F_D;
        private DataGridViewTextBoxColumn Nam_Moen_AV_F_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_AV_F_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_AV_F_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_AV_F_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_AV_F_D;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private DataGridViewX dgMal_F_D;
        private DataGridViewTextBoxColumn Cd_Moen_Mal_F_D;
        private DataGridViewTextBoxColumn Nam_Moen_Mal_F_D;
        private DataGridViewTextBoxColumn Cd_Tafsl_Mal_F_D;
        private DataGridViewTextBoxColumn Nam_Tafsl_Mal_F_D;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_F_D;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_F_D;
        private TabPage tabPage9;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private Label label64;
        /// <summary>
        /// dgF_Am2 is declared before dgF_Am1, and the two grids differ only by the digit in their
        /// suffix. As with all these fields, declaration order says nothing about where or in what
        /// order they appear.
        /// </summary>
        private DataGridViewX dgF_Am2;
        private DataGridViewTextBoxColumn Cd_Moen_F_Am2;
        private DataGridViewTextBoxColumn Nam_Moen_F_Am2;
        private DataGridViewTextBoxColumn Cd_Tafsl_F_Am2;
        private DataGridViewTextBoxColumn Nam_Tafsl_F_Am2;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_F_Am2;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_F_Am2;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private DataGridViewX dgF_Am1;
        private DataGridViewTextBoxColumn Cd_Moen_F_Am1;
        private DataGridViewTextBoxColumn Nam_Moen_F_Am1;
        private DataGridViewTextBoxColumn Cd_Tafsl_F_Am1;
        private DataGridViewTextBoxColumn Nam_Tafsl_F_Am1;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_F_Am1;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_F_Am1;
        private TabPage tabPage10;
        private Label label80;
        /// <summary>
        /// dgBronSepari_Tld's columns use the short suffix _BS_Tld, while dgE_Sof_Tld, dgHog_Tld
        /// and dgJaryan_Tld repeat their grid's middle part in their column names. All four grids
        /// declared after tabPage10 end in _Tld.
        /// </summary>
        private DataGridViewX dgBronSepari_Tld;
        private DataGridViewTextBoxColumn Cd_Moen_BS_Tld;
        private DataGridViewTextBoxColumn Nam_Moen_BS_Tld;
        private DataGridViewTextBoxColumn Cd_Tafsl_BS_Tld;
        private DataGridViewTextBoxColumn Nam_Tafsl_BS_Tld;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_BS_Tld;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_BS_Tld;
        private Label label18;
        private DataGridViewX dgE_Sof_Tld;
        private DataGridViewTextBoxColumn Cd_Moen_E_Sof_Tld;
        private DataGridViewTextBoxColumn Nam_Moen_E_Sof_Tld;
        private DataGridViewTextBoxColumn Cd_Tafsl_E_Sof_Tld;
        private DataGridViewTextBoxColumn Nam_Tafsl_E_Sof_Tld;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_E_Sof_Tld;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_E_Sof_Tld;
        private Label label65;
        private DataGridViewX dgHog_Tld;
        private DataGridViewTextBoxColumn Cd_Moen_Hog_Tld;
        private DataGridViewTextBoxColumn Nam_Moen_Hog_Tld;
        private DataGridViewTextBoxColumn Cd_Tafsl_Hog_Tld;
        private DataGridViewTextBoxColumn Nam_Tafsl_Hog_Tld;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Hog_Tld;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Hog_Tld;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private DataGridViewX dgJaryan_Tld;
        private DataGridViewTextBoxColumn Cd_Moen_Jaryan_Tld;
        private DataGridViewTextBoxColumn Nam_Moen_Jaryan_Tld;
        private DataGridViewTextBoxColumn Cd_Tafsl_Jaryan_Tld;
        private DataGridViewTextBoxColumn Nam_Tafsl_Jaryan_Tld;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Jaryan_Tld;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Jaryan_Tld;
        private TabPage tabPage11;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        /// <summary>
        /// These four check boxes differ only in their Email or Sms part and their Customer or Boss
        /// part. Each is a separate field, so each has to be read or set on its own.
        /// </summary>
        private CheckBox chkEmailCustomer;
        private CheckBox chkSmsCustomer;
        private CheckBox chkEmailBoss;
        private CheckBox chkSmsBoss;
        /// <summary>
        /// btnSave is one of three Button fields, the others being btnBackground_Path and
        /// btnBackup_Path near the top. Declaring a field attaches no Click handler, so a click
        /// runs code only if a handler is subscribed to the button's Click event.
        /// </summary>
        private Button btnSave;
        /// <summary>
        /// chkTld_Cd_SayerTafsil is declared last, far from chkTld_Cd_Kala and chkTld_Cd_Khed.
        /// Fields without initializers have no order effect, so it could sit next to them without
        /// changing behaviour.
        /// </summary>
        private CheckBox chkTld_Cd_SayerTafsil;
    }
}
