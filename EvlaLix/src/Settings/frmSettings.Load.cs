/*
 * Fills the settings form when it loads. It reads two single-row settings tables through
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors and copies their columns into combo boxes, check
 * boxes, text boxes and one-row account grids. It then disables certain account grids whose stored
 * account already appears in matching tbl_S2 records. All values come from row 0 of
 * GlobalVars.dtSettings and of the form field dtTolid, so every later step depends on the two
 * loads at the start succeeding. Everything runs inside one try block: the first exception stops
 * loading, restores the cursor and shows its message, and leaves the controls filled so far as
 * they are.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using FarsiMessageBox;
using DevComponents.DotNetBar;
using DataLayer;
using ClassLayer;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using Dropbox.Api;


namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Handles the form's Load event. The steps run in a fixed order: the client-mode check,
        /// the two loads, filling the controls, the grid lock checks, and finally the backup path
        /// default. That last step overrides the earlier assignment from the same column.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            // One try covers the whole load. A missing column, a null bit value, an empty table
            // and an unparsable number all end in the same catch. Whatever was assigned before the
            // failing line stays on screen, and nothing after it runs.
            try
            {
                // The string comparison is exact and case-sensitive, so only the value "Client"
                // disables the backup path button. It runs before the wait cursor and before any
                // query, so the button stays disabled even if the loads below fail.
                if (GlobalVars.Is_Client_Server == "Client") btnBackup_Path.Enabled = false;
                // The wait cursor set here is reset in two places, at the end of the try and in
                // the catch, so both ways out of the method restore the default cursor.
                Cursor = Cursors.WaitCursor;
                // The result goes into the shared GlobalVars.dtSettings field rather than a local,
                // so it outlives this form. The call passes GlobalVars.Global_ID_tbl_SalMaly and
                // the form name. Only the first row is ever read. An empty result makes the first
                // Rows[0] below throw, which reaches the catch before any control is filled.
                GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp1", "", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                // This second load passes the same arguments but names Proc_Comp2. Its first row
                // feeds only the three production grids and the two production lock checks near
                // the end. It is held in the form field dtTolid so those later steps can reach it.
                // If this call fails, no control has been filled yet, because the first assignment
                // comes after it.
                dtTolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp2", "", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                // Combo boxes take the stored string as Text rather than as an index. A null
                // column yields an empty string through ToString instead of throwing.
                cmbTem.Text = GlobalVars.dtSettings.Rows[0]["Tem"].ToString();
                cmbLanguage.Text = GlobalVars.dtSettings.Rows[0]["Language"].ToString();
                cmbCalender.Text = GlobalVars.dtSettings.Rows[0]["Calender"].ToString();
                // Each check box takes a direct (bool) unbox, so the column must hold a non-null
                // bit value. A DBNull here throws InvalidCastException, and a single null flag
                // stops the rest of the load. Compare the guarded SMS and email flags further
                // down, which tolerate nulls.
                chkChangeKeyboard.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkChangeKeyboard"];
                chkChange_Background_Image.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkChange_Background_Image"];
                // The path text is copied as stored; nothing here checks whether the file exists
                // or whether chkChange_Background_Image is on.
                txtBackground_Image_Path.Text = GlobalVars.dtSettings.Rows[0]["Background_Image_Path"].ToString();
                chkPassword_requirement.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPassword_requirement"];
                chkBackup_Warining.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkBackup_Warining"];
                // Day counts are shown as text through ToString. No parsing happens here, so a
                // stored 7 simply appears as "7", and a null shows as an empty box.
                txtBackup_Warning_Day.Text = GlobalVars.dtSettings.Rows[0]["Backup_Warning_Day"].ToString();
                chkOwgat.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkOwgat"];
                // This value does not survive the method. The defaulting step at the end writes
                // the text box again, either with this same column or, when the column is empty,
                // with a folder under the startup path.
                txtDefault_Backup_Path.Text = GlobalVars.dtSettings.Rows[0]["Default_Backup_Path"].ToString();


                // These are warning pairs. Each chk... flag column is followed by its ..._Day text
                // column and read the same way as the backup warning pair above. The flag and the
                // day count are independent, so the count is shown even when the flag is off.
                chkSarresid_DChek_Warning.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkSarresid_DChek_Warning"];
                txtSarresid_DChek_Warning_Day.Text = GlobalVars.dtSettings.Rows[0]["Sarresid_DChek_Warning_Day"].ToString();
                chkSarresid_PChek_Warning.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkSarresid_PChek_Warning"];
                txtSarresid_PChek_Warning_Day.Text = GlobalVars.dtSettings.Rows[0]["Sarresid_PChek_Warning_Day"].ToString();
                chkSarresid_GestD_Warning.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkSarresid_GestD_Warning"];
                txtSarresid_GestD_Warning_Day.Text = GlobalVars.dtSettings.Rows[0]["Sarresid_GestD_Warning_Day"].ToString();
                chkSarresid_GestP_Warning.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkSarresid_GestP_Warning"];
                txtSarresid_GestP_Warning_Day.Text = GlobalVars.dtSettings.Rows[0]["Sarresid_GestP_Warning_Day"].ToString();
                chkPayanSal_Warning.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPayanSal_Warning"];
                txtPayanSal_Warning_Day.Text = GlobalVars.dtSettings.Rows[0]["PayanSal_Warning_Day"].ToString();
                chkTagdom_Takhor_Snd.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkTagdom_Takhor_Snd"];
                chkTld_Cd_SayerTafsil.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkTld_Cd_SayerTafsil"];
                chkShow_Profit_Factor.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkShow_Profit_Factor"];
                chkPrint_Profit_Factor.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Profit_Factor"];
                chkShow_Pors_Bzy.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkShow_Pors_Bzy"];
                chkRepeat_Kala_In_Factor.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkRepeat_Kala_In_Factor"];
                chkEditable_Sended_Factor.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkEditable_Sended_Factor"];
                // The alarm pairs use a different naming pattern: the flag column starts with chk
                // and the text column starts with Day_. Column names must match the query output
                // exactly as written, or the indexer throws ArgumentException.
                chkAlarm_Factor_Forosh_PNashode.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkAlarm_Factor_Forosh_PNashode"];
                txtDay_Alarm_Factor_Forosh_PNashode.Text = GlobalVars.dtSettings.Rows[0]["Day_Alarm_Factor_Forosh_PNashode"].ToString();
                chkAlarm_Factor_Kharid_PNashode.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkAlarm_Factor_Kharid_PNashode"];
                txtDay_Alarm_Factor_Kharid_PNashode.Text = GlobalVars.dtSettings.Rows[0]["Day_Alarm_Factor_Kharid_PNashode"].ToString();
                chkT_Hadg_Kala.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkT_Hadg_Kala"];
                chkT_Hadks_Kala.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkT_Hadks_Kala"];
                chkApply_Jayeze_Kala_InFactor.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkApply_Jayeze_Kala_InFactor"];
                chkMnd_Kala_From_Rasid_Havale.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"];
                chkTld_Cd_Kala.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkTld_Cd_Kala"];


                // Print options start here. They are all unguarded bool casts, so the same rule
                // holds: a null in any of them stops the load.
                chkPrint_NumberPage.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_NumberPage"];
                chkPrint_Date.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Date"];
                chkPrint_All_Mande_Tarafhesab.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"];
                chkPrint_Befor_Mande_Tarafhesab.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"];
                chkPrint_Ostan_Tarafhesab.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Ostan_Tarafhesab"];
                chkPrint_Atf_Sanad.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Atf_Sanad"];
                chkPrint_Asnad_BeTartib_Bedon_Fasele.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Asnad_BeTartib_Bedon_Fasele"];
                chkPrint_Majzi.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Majzi"];
                chkSrt_Fact.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkSrt_Fact"];
                chkPrind_Desc1_Factor.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrind_Desc1_Factor"];
                // Each description text box is filled whether or not its check box is on; the two
                // are filled independently.
                txtPrind_Desc1_Factor.Text = GlobalVars.dtSettings.Rows[0]["Prind_Desc1_Factor"].ToString();
                chkPrind_Desc2_Factor.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrind_Desc2_Factor"];
                txtPrind_Desc2_Factor.Text = GlobalVars.dtSettings.Rows[0]["Prind_Desc2_Factor"].ToString();
                chkPrint_Farei.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkPrint_Farei"];
                chkEdit_Prints.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkEdit_Prints"];
                chkAutoPrint.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkAutoPrint"];
                // The stored value must be an integer string that is a valid index into
                // CmbPrint_FF's items. For example, a stored "1" selects the second item.
                // int.Parse throws FormatException on an empty or null column. An index past the
                // last item, or below -1, makes SelectedIndex throw ArgumentOutOfRangeException.
                // Either error ends the load.
                CmbPrint_FF.SelectedIndex = int.Parse(GlobalVars.dtSettings.Rows[0]["CmbPrint_FF"].ToString());
                // The same rule applies to CmbPrint_FF_Khed. Both combos must already hold their
                // items when Load runs, or any index above -1 throws.
                CmbPrint_FF_Khed.SelectedIndex = int.Parse(GlobalVars.dtSettings.Rows[0]["CmbPrint_FF_Khed"].ToString());
                chkGenerate_And_Sanad_Baha_Kala.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"];


                // Unlike the flags above, these four are guarded. DBNull.ToString() returns an
                // empty string, so a null column leaves the check box in its current state instead
                // of throwing. A non-empty value must still unbox to bool.
                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "")
                    chkSmsBoss.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"];
                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "")
                    chkEmailBoss.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"];
                if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "")
                    chkSmsCustomer.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"];
                if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "")
                    chkEmailCustomer.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"];


                 // Each account grid receives one new row whose six cells are, in order, the
                 // Cd_Moen, Nam_Moen, Cd_Tafsl, Nam_Tafsl, Name_tbl_Hesab and ID_tbl_Hesab values,
                 // all as strings. The grid's columns must be in that order. Rows.Add appends, so
                 // the grid must start empty to end up with one row. A null column gives an empty
                 // cell rather than an exception.
                 dgKsr_Anb.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Ksr_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Ksr_Anb"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Ksr_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Ksr_Anb"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Ksr_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Ksr_Anb"].ToString());

                // This uses the same six-column pattern with the _Ez_Anb suffix. Of the warehouse
                // grids, only this one and dgKsr_Anb are subject to a lock check below.
                dgEz_Anb.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Ez_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Ez_Anb"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Ez_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Ez_Anb"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Ez_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Ez_Anb"].ToString());

                // dgE_Anb is filled the same way, but no lock check below touches it, so this
                // method leaves it enabled.
                dgE_Anb.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_E_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_E_Anb"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_E_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_E_Anb"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_E_Anb"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_E_Anb"].ToString());

                // Eight _Khed grids follow, each filled from its own set of six columns. The
                // middle part of each column name differs from the grid name: DrAmad_Khed for
                // dgDarAmad_Khedmat, Mal_Khed for dgMalyat_Khedmat, Av_Khed for dgAvarez_Khedmat.
                // Renaming either side means changing both.
                dgDarAmad_Khedmat.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Hesab_DrAmad_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Hesab_DrAmad_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Hesab_DrAmad_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_DrAmad_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_DrAmad_Khed"].ToString());

                dgMalyat_Khedmat.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());

                dgAvarez_Khedmat.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Hesab_Av_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Hesab_Av_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Hesab_Av_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Av_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString());

                dgTakhfif_Khedmat.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Hesab_Tkhf_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Hesab_Tkhf_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Hesab_Tkhf_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Tkhf_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString());

                dgPorsMojry_Khedmat.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());

                dgPorsBzy_Khedmat.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Hesab_PorsBzy_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Hesab_PorsBzy_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Hesab_PorsBzy_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_PorsBzy_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString());

                dgBargasht_Khedmat.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Hesab_Bargasht_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Hesab_Bargasht_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Hesab_Bargasht_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Hesab_Bargasht_Khed"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Bargasht_Khed"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Bargasht_Khed"].ToString());

                // These two flags sit between the grid groups but follow the same unguarded bool
                // rule as the other check boxes.
                chkTld_Cd_Khed.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkTld_Cd_Khed"];
                chkSbt_Snd_Pors_Khed.Checked = (bool)GlobalVars.dtSettings.Rows[0]["chkSbt_Snd_Pors_Khed"];


                // Six grids use the _Kh_D and _BKh_D column sets. None of them is checked for
                // locking below, so they stay enabled here.
                dgMal_Kh_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Mal_Kh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Mal_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Mal_Kh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Mal_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString());

                dgAV_Kh_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_AV_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_AV_Kh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_AV_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_AV_Kh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_AV_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString());

                dgTkh_Kh_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Tkh_Kh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Tkh_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Tkh_Kh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Tkh_Kh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString());

                // The BKh grids use the same six columns with the BKh infix in place of Kh.
                dgMal_BKh_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Mal_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Mal_BKh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Mal_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Mal_BKh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Mal_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Mal_BKh_D"].ToString());

                dgAV_BKh_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_AV_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_AV_BKh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_AV_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_AV_BKh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_AV_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_AV_BKh_D"].ToString());

                dgTkh_BKh_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Tkh_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Tkh_BKh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Tkh_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Tkh_BKh_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Tkh_BKh_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Tkh_BKh_D"].ToString());


                // The _Kh_V grids include an extra MMa column set that the _Kh_D group does not
                // have.
                dgMal_Kh_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Mal_Kh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Mal_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Mal_Kh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Mal_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString());

                dgAV_Kh_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_AV_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_AV_Kh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_AV_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_AV_Kh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_AV_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString());

                dgTkh_Kh_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Tkh_Kh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Tkh_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Tkh_Kh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Tkh_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString());

                dgMMa_Kh_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_MMa_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_MMa_Kh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_MMa_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_MMa_Kh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_MMa_Kh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString());



                // The _BKh_V grids mirror the _BKh_D ones column for column, with V in place of D.
                dgMal_BKh_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Mal_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Mal_BKh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Mal_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Mal_BKh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Mal_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Mal_BKh_V"].ToString());

                dgAV_BKh_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_AV_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_AV_BKh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_AV_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_AV_BKh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_AV_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_AV_BKh_V"].ToString());

                dgTkh_BKh_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Tkh_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Tkh_BKh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Tkh_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Tkh_BKh_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Tkh_BKh_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Tkh_BKh_V"].ToString());




                // Eight _F_D grids follow. Of these, only dgF_D and dgBah_F_D can be disabled, by
                // the tbl_FF check below, and that check reads its account only from the F_D
                // columns.
                dgF_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_F_D"].ToString());

                dgBF_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_BF_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_BF_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_BF_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_BF_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_BF_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_BF_D"].ToString());

                dgMal_F_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Mal_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Mal_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());

                dgAV_F_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_AV_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_AV_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_AV_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_AV_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_AV_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString());

                dgTkh_F_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Tkh_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Tkh_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());

                // Although this grid is filled from the Bah_F_D columns, its lock depends on the
                // F_D account, not on its own.
                dgBah_F_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Bah_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Bah_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());

                dgPors_F_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Pors_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Pors_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Pors_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Pors_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Pors_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString());

                dgJayeze_F_D.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Jayeze_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Jayeze_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Jayeze_F_D"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Jayeze_F_D"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Jayeze_F_D"].ToString());





                // The _F_V set mirrors _F_D. dgF_V and dgBah_F_V are the two that the second
                // tbl_FF check may disable.
                dgF_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_F_V"].ToString());

                dgBF_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_BF_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_BF_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_BF_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_BF_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_BF_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_BF_V"].ToString());

                dgMal_F_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Mal_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Mal_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());

                dgAV_F_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_AV_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_AV_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_AV_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_AV_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_AV_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString());

                dgTkh_F_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Tkh_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Tkh_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Tkh_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Tkh_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Tkh_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString());

                dgBah_F_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Bah_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Bah_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Bah_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Bah_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Bah_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString());

                dgPors_F_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Pors_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Pors_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Pors_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Pors_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Pors_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString());

                dgJayeze_F_V.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_Jayeze_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_Jayeze_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_Jayeze_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_Jayeze_F_V"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Jayeze_F_V"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Jayeze_F_V"].ToString());

                // The Am1 and Am2 grids have no lock check.
                dgF_Am1.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_F_Am1"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_F_Am1"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_F_Am1"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_F_Am1"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_F_Am1"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_F_Am1"].ToString());

                dgF_Am2.Rows.Add(GlobalVars.dtSettings.Rows[0]["Cd_Moen_F_Am2"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Moen_F_Am2"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Cd_Tafsl_F_Am2"].ToString(), GlobalVars.dtSettings.Rows[0]["Nam_Tafsl_F_Am2"].ToString(),
                                                    GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_F_Am2"].ToString(), GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_F_Am2"].ToString());


                // The production grids read from dtTolid instead of dtSettings. An empty dtTolid
                // throws at this first Rows[0], after all the dtSettings grids have already been
                // filled.
                dgJaryan_Tld.Rows.Add(dtTolid.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString(), dtTolid.Rows[0]["Nam_Moen_Jaryan_Tld"].ToString(),
                                                    dtTolid.Rows[0]["Cd_Tafsl_Jaryan_Tld"].ToString(), dtTolid.Rows[0]["Nam_Tafsl_Jaryan_Tld"].ToString(),
                                                    dtTolid.Rows[0]["Name_tbl_Hesab_Jaryan_Tld"].ToString(), dtTolid.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString());

                // The Hog grid is filled from its own columns but is locked only through the
                // Jaryan check below.
                dgHog_Tld.Rows.Add(dtTolid.Rows[0]["Cd_Moen_Hog_Tld"].ToString(), dtTolid.Rows[0]["Nam_Moen_Hog_Tld"].ToString(),
                                                    dtTolid.Rows[0]["Cd_Tafsl_Hog_Tld"].ToString(), dtTolid.Rows[0]["Nam_Tafsl_Hog_Tld"].ToString(),
                                                    dtTolid.Rows[0]["Name_tbl_Hesab_Hog_Tld"].ToString(), dtTolid.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString());

                // These column names use the short BS infix, not the grid's BronSepari.
                dgBronSepari_Tld.Rows.Add(dtTolid.Rows[0]["Cd_Moen_BS_Tld"].ToString(), dtTolid.Rows[0]["Nam_Moen_BS_Tld"].ToString(),
                                                    dtTolid.Rows[0]["Cd_Tafsl_BS_Tld"].ToString(), dtTolid.Rows[0]["Nam_Tafsl_BS_Tld"].ToString(),
                                                    dtTolid.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString(), dtTolid.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString());

                // The lock check runs when the stored account has a name or a non-zero id. For
                // example, name "" with id "0" skips the query, while name "" with id "12" runs
                // it. A null id gives "", which is not "0", so the block runs and int.Parse("")
                // throws, ending the load.
                if (GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Ksr_Anb"].ToString() != "" || GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Ksr_Anb"].ToString() != "0")
                {
                    // The query looks for a tbl_S2 row created from tbl_Anb_G whose ID_tbl_S1
                    // equals that tbl_Anb_G row's ID_tbl_S1_Kasr and whose own account name and id
                    // equal the stored ones. Single quotes in the name are doubled so the value
                    // stays inside the N'' literal. The id goes through int.Parse before
                    // concatenation. top(1) with the descending order returns at most one row, the
                    // one with the highest ID_tbl_SalMaly.
                    dtSearch = setting_class.select(@"select top(1) tbl_SalMaly.Title_SalMaly
                                                from tbl_S2
                                                inner join tbl_Anb_G on tbl_S2.Created_By_Tb_I_S2=tbl_Anb_G.ID_tbl_Anb_G and tbl_S2.ID_tbl_S1=tbl_Anb_G.ID_tbl_S1_Kasr
                                                inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where Created_By_Tb_N_S2=N'tbl_Anb_G'
                                                and Name_tbl_Self_Hesab_S2=N'" + GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Ksr_Anb"].ToString().Replace("'", "''") + "' and ID_tbl_Self_Hesab_S2=" + int.Parse(GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Ksr_Anb"].ToString()) + " order by tbl_SalMaly.ID_tbl_SalMaly desc");
                    // Only the row count matters. One matching row is enough to disable the grid,
                    // after which its account cells cannot be edited from this form.
                    if (dtSearch.Rows.Count > 0) dgKsr_Anb.Enabled = false;
                }
                if (GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Ez_Anb"].ToString() != "" || GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Ez_Anb"].ToString() != "0")
                {
                    // This is the same query as above, except that the join compares ID_tbl_S1
                    // with ID_tbl_S1_Ezafi.
                    dtSearch = setting_class.select(@"select top(1) tbl_SalMaly.Title_SalMaly
                                                from tbl_S2
                                                inner join tbl_Anb_G on tbl_S2.Created_By_Tb_I_S2=tbl_Anb_G.ID_tbl_Anb_G and tbl_S2.ID_tbl_S1=tbl_Anb_G.ID_tbl_S1_Ezafi
                                                inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where Created_By_Tb_N_S2=N'tbl_Anb_G'
                                                and Name_tbl_Self_Hesab_S2=N'" + GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_Ez_Anb"].ToString().Replace("'", "''") + "' and ID_tbl_Self_Hesab_S2=" + int.Parse(GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_Ez_Anb"].ToString()) + " order by tbl_SalMaly.ID_tbl_SalMaly desc");
                    // A match here disables only dgEz_Anb.
                    if (dtSearch.Rows.Count > 0) dgEz_Anb.Enabled = false;
                }
                if (GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_F_D"].ToString() != "" || GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_F_D"].ToString() != "0")
                {
                    // The query finds tbl_S2 rows created by a tbl_FF record that use the stored
                    // F_D account. Besides the title columns it returns Type_Forosh, so the kind
                    // of that record can be tested.
                    dtSearch = setting_class.select(@"select top(1) tbl_FF.N_F,tbl_SalMaly.Title_SalMaly,Type_Forosh
                                                from tbl_S2
                                                inner join tbl_FF on tbl_S2.Created_By_Tb_I_S2=tbl_FF.ID_tbl_FF
                                                inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where Created_By_Tb_N_S2=N'tbl_FF'
                                                and Name_tbl_Self_Hesab_S2=N'" + GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_F_D"].ToString().Replace("'", "''") + "' and ID_tbl_Self_Hesab_S2=" + int.Parse(GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_F_D"].ToString()) + " order by tbl_SalMaly.ID_tbl_SalMaly desc");
                    // Disabling needs both a match and Type_Forosh equal to Forosh_Dakheli on the
                    // single returned row. Because of the descending order, only the match with
                    // the highest ID_tbl_SalMaly is tested. If ID_tbl_SalMaly 5 holds a
                    // Forosh_Khareji row and 3 holds a Forosh_Dakheli row, the result is the row
                    // from 5 and both grids stay enabled.
                    if (dtSearch.Rows.Count > 0)  if (dtSearch.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli") {dgF_D.Enabled = false;dgBah_F_D.Enabled = false; }
                }
                if (GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_F_V"].ToString() != "" || GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_F_V"].ToString() != "0")
                {
                    // This mirrors the F_D check, taking the account name and id from the F_V
                    // columns.
                    dtSearch = setting_class.select(@"select top(1) tbl_FF.N_F,tbl_SalMaly.Title_SalMaly,Type_Forosh
                                                from tbl_S2
                                                inner join tbl_FF on tbl_S2.Created_By_Tb_I_S2=tbl_FF.ID_tbl_FF
                                                inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where Created_By_Tb_N_S2=N'tbl_FF'
                                                and Name_tbl_Self_Hesab_S2=N'" + GlobalVars.dtSettings.Rows[0]["Name_tbl_Hesab_F_V"].ToString().Replace("'", "''") + "' and ID_tbl_Self_Hesab_S2=" + int.Parse(GlobalVars.dtSettings.Rows[0]["ID_tbl_Hesab_F_V"].ToString()) + " order by tbl_SalMaly.ID_tbl_SalMaly desc");
                    // Here the expected type is Forosh_Khareji. A match disables dgF_V together
                    // with dgBah_F_V, again testing only the row with the highest ID_tbl_SalMaly.
                    if (dtSearch.Rows.Count > 0)  if (dtSearch.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji") { dgF_V.Enabled = false; dgBah_F_V.Enabled = false; }
                }
                // The production check reads dtTolid and has no join to the creating table. Any
                // tbl_S2 row created by tbl_Send_Tld, tbl_Daryaft_Tld or tbl_TK_Tld with this
                // account name and id counts as a match.
                if (dtTolid.Rows[0]["Name_tbl_Hesab_Jaryan_Tld"].ToString() != "" || dtTolid.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() != "0")
                {
                    dtSearch = setting_class.select(@"select top(1) tbl_SalMaly.Title_SalMaly
                                                from tbl_S2
                                                inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where (Created_By_Tb_N_S2=N'tbl_Send_Tld' OR Created_By_Tb_N_S2=N'tbl_Daryaft_Tld' OR Created_By_Tb_N_S2=N'tbl_TK_Tld')
                                                and Name_tbl_Self_Hesab_S2=N'" + dtTolid.Rows[0]["Name_tbl_Hesab_Jaryan_Tld"].ToString().Replace("'", "''") + "' and ID_tbl_Self_Hesab_S2=" + int.Parse(dtTolid.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString()) + " order by tbl_SalMaly.ID_tbl_SalMaly desc");
                    // A match on the Jaryan account disables both the Jaryan and Hog grids, even
                    // though the Hog account itself is never queried.
                    if (dtSearch.Rows.Count > 0) { dgJaryan_Tld.Enabled = false; dgHog_Tld.Enabled = false; }
                }

                // This second production check counts only tbl_BS_Tld rows, and unlike the Jaryan
                // check it disables only its own grid.
                if (dtTolid.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString() != "" || dtTolid.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString() != "0")
                {
                    dtSearch = setting_class.select(@"select top(1) tbl_SalMaly.Title_SalMaly
                                                from tbl_S2
                                                inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                where (Created_By_Tb_N_S2=N'tbl_BS_Tld')
                                                and Name_tbl_Self_Hesab_S2=N'" + dtTolid.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString().Replace("'", "''") + "' and ID_tbl_Self_Hesab_S2=" + int.Parse(dtTolid.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString()) + " order by tbl_SalMaly.ID_tbl_SalMaly desc");
                    if (dtSearch.Rows.Count > 0) { dgBronSepari_Tld.Enabled = false; }
                }


                // An empty column falls back to the Database\Backup folder under
                // Application.StartupPath. For a startup folder D:\Prog, the box shows
                // D:\Prog\Database\Backup. The non-empty branch repeats the assignment made
                // earlier.
                if (GlobalVars.dtSettings.Rows[0]["Default_Backup_Path"].ToString() == "")
                    txtDefault_Backup_Path.Text = Application.StartupPath + "\\Database\\Backup";
                else
                    txtDefault_Backup_Path.Text = GlobalVars.dtSettings.Rows[0]["Default_Backup_Path"].ToString();
                
                
                // This is reached only when every step above succeeded.
                Cursor = Cursors.Default;
            }
            catch (Exception ff)
            {
                // The cursor is restored before the dialog opens, so the message is not shown
                // under the wait cursor.
                Cursor = Cursors.Default;
                // Only the exception's Message text is shown, through FarsiMessageBox's MsgBox
                // with an OK button, an exclamation icon and right-aligned layout; the caption and
                // button labels are fixed literals. The exception is not rethrown, so the form
                // still opens with whatever was loaded before the failure.
                MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
