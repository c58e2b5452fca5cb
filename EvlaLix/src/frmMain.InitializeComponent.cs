/*
 * Builds the maximized MDI main window, wiring menu and toolbar items to Click handlers; two
 * timers tick every 1 and 30 seconds.
 */
using Microsoft.Win32.TaskScheduler;
using EvlaLix.Tolid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using ClassLayer;
using Microsoft.Win32;
using DorlaRex;
using System.IO.Compression;
using System.Threading;

namespace EvlaLix
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Layout stays suspended until every property is set, so each strip and the form lay out
        /// once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            mnu_Main = new System.Windows.Forms.MenuStrip();
            mnuEtelaate_Paye = new System.Windows.Forms.ToolStripMenuItem();
            itmKala = new System.Windows.Forms.ToolStripMenuItem();
            itmKala1 = new System.Windows.Forms.ToolStripMenuItem();
            itmVahede_Kala = new System.Windows.Forms.ToolStripMenuItem();
            itmGroup_Kala = new System.Windows.Forms.ToolStripMenuItem();
            itmSet_Malyat_Avarez_Kala = new System.Windows.Forms.ToolStripMenuItem();
            itmSet_Malyat_Avarez_Kala1 = new System.Windows.Forms.ToolStripMenuItem();
            itmImport_Kala = new System.Windows.Forms.ToolStripMenuItem();
            itm_Update_Price_Kala_From_Excell = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            itmAnbar = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem27 = new System.Windows.Forms.ToolStripSeparator();
            itmGroup_TarafHesab = new System.Windows.Forms.ToolStripMenuItem();
            itmTarafHesab = new System.Windows.Forms.ToolStripMenuItem();
            itmImport_TarafHesab = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
            itmKhedmat = new System.Windows.Forms.ToolStripMenuItem();
            itmSaheban_Sarmaye = new System.Windows.Forms.ToolStripMenuItem();
            itmtankhah = new System.Windows.Forms.ToolStripMenuItem();
            itmKhodro = new System.Windows.Forms.ToolStripMenuItem();
            itmComp_Barbari = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            itmSandog = new System.Windows.Forms.ToolStripMenuItem();
            itmBank = new System.Windows.Forms.ToolStripMenuItem();
            itmBank1 = new System.Windows.Forms.ToolStripMenuItem();
            itmBanch_Bank = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            itmType_Hesab = new System.Windows.Forms.ToolStripMenuItem();
            itmHesab = new System.Windows.Forms.ToolStripMenuItem();
            itmDefault_Sandog = new System.Windows.Forms.ToolStripMenuItem();
            itmDaftar_Chek = new System.Windows.Forms.ToolStripMenuItem();
            itmDaste_Chek = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            itmDaryaft_Chek = new System.Windows.Forms.ToolStripMenuItem();
            itmPardakht_Chek = new System.Windows.Forms.ToolStripMenuItem();
            itmPardakht_Chek1 = new System.Windows.Forms.ToolStripMenuItem();
            itm_State_Sefid_Chek = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            itmSayerTafsil = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem76 = new System.Windows.Forms.ToolStripSeparator();
            itmArz = new System.Windows.Forms.ToolStripMenuItem();
            itmTabdil_Arz = new System.Windows.Forms.ToolStripMenuItem();
            frmEtelaat_Ezafi = new System.Windows.Forms.ToolStripMenuItem();
            itmJob = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            itmOstan = new System.Windows.Forms.ToolStripMenuItem();
            itmSharostan = new System.Windows.Forms.ToolStripMenuItem();
            itmMantage = new System.Windows.Forms.ToolStripMenuItem();
            itmMasir = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            itmTbg_Sarfasl = new System.Windows.Forms.ToolStripMenuItem();
            itmSarfasl_Hesab = new System.Windows.Forms.ToolStripMenuItem();
            itmTreeView_Sarfasl = new System.Windows.Forms.ToolStripMenuItem();
            itmView_All_Sarafasl = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            mnuMaly = new System.Windows.Forms.ToolStripMenuItem();
            itmDaryaft = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Daryaft = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            itmPardakht = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Pardakht = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem42 = new System.Windows.Forms.ToolStripSeparator();
            itmPardakht1 = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Pardakht1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            itmRasChek = new System.Windows.Forms.ToolStripMenuItem();
            itmMoghayerat = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            itmNew_Tagsit = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Tagsit = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Tagsit1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            itmTakhfif_Dore = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Takhfif_Dore = new System.Windows.Forms.ToolStripMenuItem();
            itmDefineTargetForosh = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            itmBzy = new System.Windows.Forms.ToolStripMenuItem();
            itmPorsant = new System.Windows.Forms.ToolStripMenuItem();
            itmPorsantToBzy = new System.Windows.Forms.ToolStripMenuItem();
            itmMoh_Porsant = new System.Windows.Forms.ToolStripMenuItem();
            itm_ToVisit_Branch_Per_Partner_Daily = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem74 = new System.Windows.Forms.ToolStripSeparator();
            itmDefine_Prices_Forosh = new System.Windows.Forms.ToolStripMenuItem();
            MnuHesabdary = new System.Windows.Forms.ToolStripMenuItem();
            itmAvalDore = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem39 = new System.Windows.Forms.ToolStripSeparator();
            itmSanad = new System.Windows.Forms.ToolStripMenuItem();
            itmSanad_List = new System.Windows.Forms.ToolStripMenuItem();
            itmImport_Excel_Riz_Asnad = new System.Windows.Forms.ToolStripMenuItem();
            itmTransfer_Sarfasl_Sanad = new System.Windows.Forms.ToolStripMenuItem();
            itmCombination_Sanad = new System.Windows.Forms.ToolStripMenuItem();
            itmConvert_Sand_To_Dayem = new System.Windows.Forms.ToolStripMenuItem();
            itmConvert_Sand_To_Movagat = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem40 = new System.Windows.Forms.ToolStripSeparator();
            itmGardesh = new System.Windows.Forms.ToolStripMenuItem();
            itmSoldalin = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            itmTasir_Arz = new System.Windows.Forms.ToolStripMenuItem();
            itmBastan_Hesab_Sod_Zyan = new System.Windows.Forms.ToolStripMenuItem();
            itmBastan_SalMaly = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            itmSetting_Fasl = new System.Windows.Forms.ToolStripMenuItem();
            itmReport_Fasl = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem73 = new System.Windows.Forms.ToolStripSeparator();
            itmSetting_Samane_Modyan_Tarafhesab = new System.Windows.Forms.ToolStripMenuItem();
            itmSamane_Moadayan_Click = new System.Windows.Forms.ToolStripMenuItem();
            itmSamane_Moadayan_Sam = new System.Windows.Forms.ToolStripMenuItem();
            mnuFactor = new System.Windows.Forms.ToolStripMenuItem();
            itmPish_Factor_Kharid = new System.Windows.Forms.ToolStripMenuItem();
            itmImport_Factor = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_Kharid = new System.Windows.Forms.ToolStripMenuItem();
            itmBargast_Az_Kharid = new System.Windows.Forms.ToolStripMenuItem();
            itmFactors_Kharid_List = new System.Windows.Forms.ToolStripMenuItem();
            itmPish_Factor_Kharid_List = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_Kharid_List = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_BargashtAz_Kharid_List = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_Talig_Kharid_List = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            itmPish_Factor_Forosh = new System.Windows.Forms.ToolStripMenuItem();
            itmImport_Factor1 = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_Forosh = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_Forosh_Pro = new System.Windows.Forms.ToolStripMenuItem();
            itmBargast_Az_Forosh = new System.Windows.Forms.ToolStripMenuItem();
            itmFactors_Forosh_List = new System.Windows.Forms.ToolStripMenuItem();
            itmPish_Factor_Forosh_List = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_Forosh_List = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_BargashtAz_Forosh_List = new System.Windows.Forms.ToolStripMenuItem();
            itmFactor_Talig_Forosh_List = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            itmPForosh_Khedmat = new System.Windows.Forms.ToolStripMenuItem();
            itmForosh_Khedmat = new System.Windows.Forms.ToolStripMenuItem();
            itmBargashtAz_Forosh_Khedmat = new System.Windows.Forms.ToolStripMenuItem();
            itmForosh_Khedmat_List = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            itmZayeat = new System.Windows.Forms.ToolStripMenuItem();
            itmZayeat_List = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem43 = new System.Windows.Forms.ToolStripSeparator();
            itmAm_D_Nz_Ma = new System.Windows.Forms.ToolStripMenuItem();
            itmBAm_D_Nz_Ma = new System.Windows.Forms.ToolStripMenuItem();
            itmAmani_List = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            mnuAnbar = new System.Windows.Forms.ToolStripMenuItem();
            itmMasraf = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Masraf = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem34 = new System.Windows.Forms.ToolStripSeparator();
            itmErsal_Factor = new System.Windows.Forms.ToolStripMenuItem();
            itmListErsal_Factor = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem35 = new System.Windows.Forms.ToolStripSeparator();
            itmRasid_Anbar = new System.Windows.Forms.ToolStripMenuItem();
            itmListRasid_Anbar = new System.Windows.Forms.ToolStripMenuItem();
            itmHavale_Anbar = new System.Windows.Forms.ToolStripMenuItem();
            itmListHavale_Anbar = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem36 = new System.Windows.Forms.ToolStripSeparator();
            itmEntegal_Beyn_Anbar = new System.Windows.Forms.ToolStripMenuItem();
            itmListEntegal_Beyn_Anbar = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem37 = new System.Windows.Forms.ToolStripSeparator();
            itmAnbar_Gardany = new System.Windows.Forms.ToolStripMenuItem();
            itmListAnbar_Gardany = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            itmReCreate_Bah_Kala = new System.Windows.Forms.ToolStripMenuItem();
            itmKardex_Kala = new System.Windows.Forms.ToolStripMenuItem();
            itmBahaye_Tamam_Shode = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem38 = new System.Windows.Forms.ToolStripSeparator();
            itmKardeks_Khedmat = new System.Windows.Forms.ToolStripMenuItem();
            mnuTld = new System.Windows.Forms.ToolStripMenuItem();
            itmKhat_Tld = new System.Windows.Forms.ToolStripMenuItem();
            itmFormol_Tolid = new System.Windows.Forms.ToolStripMenuItem();
            itmSarbar_Tld = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            itmSend_Tld = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Send_Tld = new System.Windows.Forms.ToolStripMenuItem();
            itmDaryaft_Tld = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Daryaft_Tld = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem41 = new System.Windows.Forms.ToolStripSeparator();
            frmTolid_Tak_Marhale = new System.Windows.Forms.ToolStripMenuItem();
            frmList_Tolid_Tak_Marhale = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem66 = new System.Windows.Forms.ToolStripSeparator();
            itmSend_BronSepari = new System.Windows.Forms.ToolStripMenuItem();
            itmDaryaft_BronSepari = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Send_BronSepari = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem65 = new System.Windows.Forms.ToolStripSeparator();
            itmBaha_Kala_In_Tolid = new System.Windows.Forms.ToolStripMenuItem();
            mnuTld_Sofaresh = new System.Windows.Forms.ToolStripMenuItem();
            itmDefine_Project = new System.Windows.Forms.ToolStripMenuItem();
            itmSend_Tld_Sofaresh = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Send_Tld_Sofaresh = new System.Windows.Forms.ToolStripMenuItem();
            itmHaz_Send_Tld_Sofaresh = new System.Windows.Forms.ToolStripMenuItem();
            itmfrmList_Haz_Send = new System.Windows.Forms.ToolStripMenuItem();
            itmDaryaft_Tld_Sofaresh = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Daryaft_Tld_Sofaresh = new System.Windows.Forms.ToolStripMenuItem();
            mnuHogog = new System.Windows.Forms.ToolStripMenuItem();
            itmPaye_Hogog = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_MzyMostr = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_GMzyMostr = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_KosMostr = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_GKosMostr = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem44 = new System.Windows.Forms.ToolStripSeparator();
            itmtbl_Mhl_Khdmt = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_VSzman = new System.Windows.Forms.ToolStripMenuItem();
            tbl_MshSzman = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_Rsht = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem45 = new System.Windows.Forms.ToolStripSeparator();
            itmtbl_VM = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_Bim = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_Morkhsi = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_Hokm = new System.Windows.Forms.ToolStripMenuItem();
            itmtbl_Nbt = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem58 = new System.Windows.Forms.ToolStripSeparator();
            itmCalc_Malyat = new System.Windows.Forms.ToolStripMenuItem();
            itmZarib_Jarime = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem59 = new System.Windows.Forms.ToolStripSeparator();
            itmJadval_Sat_Kari = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem60 = new System.Windows.Forms.ToolStripSeparator();
            itmSdr_Hkm = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Sodor_Ahkam = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem62 = new System.Windows.Forms.ToolStripSeparator();
            itmKasar_Ezaf_Tolid = new System.Windows.Forms.ToolStripMenuItem();
            frmMazaya_Kosorat_Gheyr_Mostamar = new System.Windows.Forms.ToolStripMenuItem();
            itmLists1 = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Kasar_Ezaf_Tolid = new System.Windows.Forms.ToolStripMenuItem();
            frmList_Mazaya_Kosorat_Gheyr_Mostamar = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem61 = new System.Windows.Forms.ToolStripSeparator();
            itmSabt_Karkard = new System.Windows.Forms.ToolStripMenuItem();
            itmMosaede = new System.Windows.Forms.ToolStripMenuItem();
            itmPayanKar = new System.Windows.Forms.ToolStripMenuItem();
            itmEydi = new System.Windows.Forms.ToolStripMenuItem();
            itmMohasebe = new System.Windows.Forms.ToolStripMenuItem();
            itmPardakht_Hog = new System.Windows.Forms.ToolStripMenuItem();
            itmLists = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Sabt_Karkard = new System.Windows.Forms.ToolStripMenuItem();
            itmList_PayanKar = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Eydi = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Mosaede = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Mohasebe = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Pardakht_Hog = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem63 = new System.Windows.Forms.ToolStripSeparator();
            itmZakhire_Morakhasi = new System.Windows.Forms.ToolStripMenuItem();
            itmBazKharid_Morakhasi = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Zakhire_BazKharid_Morakhasi = new System.Windows.Forms.ToolStripMenuItem();
            itmSanavat_Salyane = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem64 = new System.Windows.Forms.ToolStripSeparator();
            itmDisk_Bime = new System.Windows.Forms.ToolStripMenuItem();
            itmView_Disk_Bime = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem47 = new System.Windows.Forms.ToolStripSeparator();
            itmDisk_Malyat = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem72 = new System.Windows.Forms.ToolStripSeparator();
            itmReport_Hog = new System.Windows.Forms.ToolStripMenuItem();
            mnuSeting = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            itmNew_User = new System.Windows.Forms.ToolStripMenuItem();
            itmChange_Password = new System.Windows.Forms.ToolStripMenuItem();
            itmList_User = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            itmCompany_Info = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem33 = new System.Windows.Forms.ToolStripSeparator();
            itmList_SalMaly = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            itmTrans_Info = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem28 = new System.Windows.Forms.ToolStripSeparator();
            itmBackup = new System.Windows.Forms.ToolStripMenuItem();
            itmRestore = new System.Windows.Forms.ToolStripMenuItem();
            itmListBackup = new System.Windows.Forms.ToolStripMenuItem();
            itmSchedules_Backup1 = new System.Windows.Forms.ToolStripMenuItem();
            itmSchedules_Backup = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem29 = new System.Windows.Forms.ToolStripSeparator();
            itmCalender = new System.Windows.Forms.ToolStripMenuItem();
            itmCalculator = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem31 = new System.Windows.Forms.ToolStripSeparator();
            itmReminder = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Reminder = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem32 = new System.Windows.Forms.ToolStripSeparator();
            itmDelete_Log_Users = new System.Windows.Forms.ToolStripMenuItem();
            itmShrink = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem30 = new System.Windows.Forms.ToolStripSeparator();
            itmSms = new System.Windows.Forms.ToolStripMenuItem();
            itmDefine_WebService = new System.Windows.Forms.ToolStripMenuItem();
            itmTamplate_Sms = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem46 = new System.Windows.Forms.ToolStripSeparator();
            itmSend_Sms = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Send_Sms = new System.Windows.Forms.ToolStripMenuItem();
            itmEmail = new System.Windows.Forms.ToolStripMenuItem();
            itmSend_Email = new System.Windows.Forms.ToolStripMenuItem();
            itmList_Email = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem48 = new System.Windows.Forms.ToolStripSeparator();
            itmNewSystemFeature = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem75 = new System.Windows.Forms.ToolStripSeparator();
            itmUploadBackup = new System.Windows.Forms.ToolStripMenuItem();
            mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            itmMain_Report = new System.Windows.Forms.ToolStripMenuItem();
            itmFrmSorathesab_TarafHesab = new System.Windows.Forms.ToolStripMenuItem();
            itmTransaction_Maly_Bzy = new System.Windows.Forms.ToolStripMenuItem();
            itmTraction_Users = new System.Windows.Forms.ToolStripMenuItem();
            itmDafaterElektonic = new System.Windows.Forms.ToolStripMenuItem();
            mnu = new System.Windows.Forms.ToolStripMenuItem();
            itmUpdate = new System.Windows.Forms.ToolStripMenuItem();
            itmSoftware_ID = new System.Windows.Forms.ToolStripMenuItem();
            itmAbout = new System.Windows.Forms.ToolStripMenuItem();
            itmWebsite = new System.Windows.Forms.ToolStripMenuItem();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolbtnTarafHesab = new System.Windows.Forms.ToolStripButton();
            toolbtnKala = new System.Windows.Forms.ToolStripButton();
            toolbtnHesab_Sarfasl = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolbtnSanad = new System.Windows.Forms.ToolStripButton();
            toolbtnRasid_D = new System.Windows.Forms.ToolStripButton();
            toolbtnRasid_P = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolbtnF_Kharid = new System.Windows.Forms.ToolStripButton();
            toolbtnF_Forosh = new System.Windows.Forms.ToolStripButton();
            toolbtnPisF_Forosh = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolbtnGardesh = new System.Windows.Forms.ToolStripButton();
            toolbtnSoldalin = new System.Windows.Forms.ToolStripButton();
            toolbtnBahaye_Tamam_Shode = new System.Windows.Forms.ToolStripButton();
            toolbtnReport = new System.Windows.Forms.ToolStripButton();
            toolbtn_Baha_Ba_Arzesh_Monsefane = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolbtnSettings = new System.Windows.Forms.ToolStripButton();
            toolbtnKeyboard = new System.Windows.Forms.ToolStripButton();
            toolbtnTax = new System.Windows.Forms.ToolStripButton();
            toolbtnUploadBackup = new System.Windows.Forms.ToolStripButton();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            toolLblDate = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            toolLblTime = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            toolcmb_SalMaly = new System.Windows.Forms.ToolStripComboBox();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            toolbtnLock = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripLabel();
            toolLblLogin = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            toolLblMachine_Name = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripLabel();
            toolLblUser_Permision = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            toolLblUser_Name = new System.Windows.Forms.ToolStripLabel();
            toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            toolLbl_Company = new System.Windows.Forms.ToolStripLabel();
            timer1 = new System.Windows.Forms.Timer(components);
            groupBox3 = new System.Windows.Forms.GroupBox();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            txtAzanSobh = new System.Windows.Forms.TextBox();
            txtNimeShab = new System.Windows.Forms.TextBox();
            txtAzanMaghreb = new System.Windows.Forms.TextBox();
            txtGhoroub = new System.Windows.Forms.TextBox();
            txtTolue = new System.Windows.Forms.TextBox();
            txtAzanZohr = new System.Windows.Forms.TextBox();
            txtCity = new System.Windows.Forms.TextBox();
            Timer_Reminder = new System.Windows.Forms.Timer(components);
            pic_Main = new System.Windows.Forms.PictureBox();
            itmSeting = new System.Windows.Forms.ToolStripMenuItem();
            mnu_Main.SuspendLayout();
            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pic_Main).BeginInit();
            this.SuspendLayout();
            // 
            // mnu_Main
            // 
            mnu_Main.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            mnu_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
            mnu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuEtelaate_Paye,
            mnuMaly,
            MnuHesabdary,
            mnuFactor,
            mnuAnbar,
            mnuTld,
            mnuTld_Sofaresh,
            mnuHogog,
            mnuSeting,
            mnuReports,
            mnu});
            mnu_Main.Location = new System.Drawing.Point(0, 0);
            mnu_Main.Name = "mnu_Main";
            mnu_Main.Size = new System.Drawing.Size(1222, 25);
            mnu_Main.TabIndex = 37;
            mnu_Main.Text = "menuStrip1";
            mnu_Main.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(mnu_Main_ItemClicked);
            // 
            // mnuEtelaate_Paye
            // 
            mnuEtelaate_Paye.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmKala,
            toolStripMenuItem27,
            itmGroup_TarafHesab,
            itmTarafHesab,
            itmImport_TarafHesab,
            toolStripMenuItem26,
            itmKhedmat,
            itmSaheban_Sarmaye,
            itmtankhah,
            itmKhodro,
            itmComp_Barbari,
            toolStripMenuItem1,
            itmSandog,
            itmBank,
            itmDefault_Sandog,
            itmDaftar_Chek,
            toolStripMenuItem7,
            itmSayerTafsil,
            toolStripMenuItem76,
            itmArz,
            itmTabdil_Arz,
            frmEtelaat_Ezafi,
            toolStripMenuItem5,
            itmTbg_Sarfasl,
            itmSarfasl_Hesab,
            itmTreeView_Sarfasl,
            itmView_All_Sarafasl,
            toolStripMenuItem10});
            mnuEtelaate_Paye.Name = "mnuEtelaate_Paye";
            mnuEtelaate_Paye.Size = new System.Drawing.Size(105, 21);
            mnuEtelaate_Paye.Text = "  اطلاعات پایه  ";
            // 
            // itmKala
            // 
            itmKala.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmKala1,
            itmVahede_Kala,
            itmGroup_Kala,
            itmSet_Malyat_Avarez_Kala,
            itmSet_Malyat_Avarez_Kala1,
            itmImport_Kala,
            itm_Update_Price_Kala_From_Excell,
            toolStripMenuItem2,
            itmAnbar});
            itmKala.Name = "itmKala";
            itmKala.Size = new System.Drawing.Size(383, 22);
            itmKala.Text = "کالا";
            // 
            // itmKala1
            // 
            itmKala1.Name = "itmKala1";
            itmKala1.Size = new System.Drawing.Size(465, 22);
            itmKala1.Text = "تعریف کالا";
            itmKala1.Click += new System.EventHandler(itmKala1_Click);
            // 
            // itmVahede_Kala
            // 
            itmVahede_Kala.Name = "itmVahede_Kala";
            itmVahede_Kala.Size = new System.Drawing.Size(465, 22);
            itmVahede_Kala.Text = "واحد کالا";
            itmVahede_Kala.Click += new System.EventHandler(itmVahede_Kala_Click);
            // 
            // itmGroup_Kala
            // 
            itmGroup_Kala.Name = "itmGroup_Kala";
            itmGroup_Kala.Size = new System.Drawing.Size(465, 22);
            itmGroup_Kala.Text = "گروه کالا";
            itmGroup_Kala.Click += new System.EventHandler(itmGroup_Kala_Click);
            // 
            // itmSet_Malyat_Avarez_Kala
            // 
            itmSet_Malyat_Avarez_Kala.Name = "itmSet_Malyat_Avarez_Kala";
            itmSet_Malyat_Avarez_Kala.Size = new System.Drawing.Size(465, 22);
            itmSet_Malyat_Avarez_Kala.Text = "تنظیم مالیات و عوارض کالاها";
            itmSet_Malyat_Avarez_Kala.Click += new System.EventHandler(itmSet_Malyat_Avarez_Kala_Click);
            // 
            // itmSet_Malyat_Avarez_Kala1
            // 
            itmSet_Malyat_Avarez_Kala1.Name = "itmSet_Malyat_Avarez_Kala1";
            itmSet_Malyat_Avarez_Kala1.Size = new System.Drawing.Size(465, 22);
            itmSet_Malyat_Avarez_Kala1.Text = "تنظیم مجوز منفی بودن کالاها";
            itmSet_Malyat_Avarez_Kala1.Click += new System.EventHandler(itmSet_Malyat_Avarez_Kala1_Click);
            // 
            // itmImport_Kala
            // 
            itmImport_Kala.Name = "itmImport_Kala";
            itmImport_Kala.Size = new System.Drawing.Size(465, 22);
            itmImport_Kala.Text = "وارد کردن لیست کالاها از فایل اکسل";
            itmImport_Kala.Click += new System.EventHandler(itmImport_Kala_Click);
            // 
            // itm_Update_Price_Kala_From_Excell
            // 
            itm_Update_Price_Kala_From_Excell.Name = "itm_Update_Price_Kala_From_Excell";
            itm_Update_Price_Kala_From_Excell.Size = new System.Drawing.Size(465, 22);
            itm_Update_Price_Kala_From_Excell.Text = "بروز رسانی قیمت خرید / فروش / شناسه مالیاتی کالا از فایل اکسل";
            itm_Update_Price_Kala_From_Excell.Click += new System.EventHandler(itm_Update_Price_Kala_From_Excell_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(462, 6);
            // 
            // itmAnbar
            // 
            itmAnbar.Name = "itmAnbar";
            itmAnbar.Size = new System.Drawing.Size(465, 22);
            itmAnbar.Text = "انبار";
            itmAnbar.Click += new System.EventHandler(itmAnbar_Click);
            // 
            // toolStripMenuItem27
            // 
            toolStripMenuItem27.Name = "toolStripMenuItem27";
            toolStripMenuItem27.Size = new System.Drawing.Size(380, 6);
            // 
            // itmGroup_TarafHesab
            // 
            itmGroup_TarafHesab.Name = "itmGroup_TarafHesab";
            itmGroup_TarafHesab.Size = new System.Drawing.Size(383, 22);
            itmGroup_TarafHesab.Text = "تعریف گروه طرف حساب";
            itmGroup_TarafHesab.Click += new System.EventHandler(itmGroup_TarafHesab_Click);
            // 
            // itmTarafHesab
            // 
            itmTarafHesab.Name = "itmTarafHesab";
            itmTarafHesab.Size = new System.Drawing.Size(383, 22);
            itmTarafHesab.Text = "تعریف طرف حساب";
            itmTarafHesab.Click += new System.EventHandler(itmTarafHesab_Click);
            // 
            // itmImport_TarafHesab
            // 
            itmImport_TarafHesab.Name = "itmImport_TarafHesab";
            itmImport_TarafHesab.Size = new System.Drawing.Size(383, 22);
            itmImport_TarafHesab.Text = "وارد کردن لیست طرفحساب ها از فایل اکسل";
            itmImport_TarafHesab.Click += new System.EventHandler(itmImport_TarafHesab_Click);
            // 
            // toolStripMenuItem26
            // 
            toolStripMenuItem26.Name = "toolStripMenuItem26";
            toolStripMenuItem26.Size = new System.Drawing.Size(380, 6);
            // 
            // itmKhedmat
            // 
            itmKhedmat.Name = "itmKhedmat";
            itmKhedmat.Size = new System.Drawing.Size(383, 22);
            itmKhedmat.Text = "تعریف خدمت";
            itmKhedmat.Click += new System.EventHandler(itmKhedmat_Click);
            // 
            // itmSaheban_Sarmaye
            // 
            itmSaheban_Sarmaye.Name = "itmSaheban_Sarmaye";
            itmSaheban_Sarmaye.Size = new System.Drawing.Size(383, 22);
            itmSaheban_Sarmaye.Text = "تعریف صاحبان سرمایه";
            itmSaheban_Sarmaye.Click += new System.EventHandler(itmSaheban_Sarmaye_Click);
            // 
            // itmtankhah
            // 
            itmtankhah.Name = "itmtankhah";
            itmtankhah.Size = new System.Drawing.Size(383, 22);
            itmtankhah.Text = "تعریف تنخواه گردان";
            itmtankhah.Click += new System.EventHandler(itmtankhah_Click);
            // 
            // itmKhodro
            // 
            itmKhodro.Name = "itmKhodro";
            itmKhodro.Size = new System.Drawing.Size(383, 22);
            itmKhodro.Text = "تعریف خودرو / مامور پخش";
            itmKhodro.Click += new System.EventHandler(itmKhodro_Click);
            // 
            // itmComp_Barbari
            // 
            itmComp_Barbari.Name = "itmComp_Barbari";
            itmComp_Barbari.Size = new System.Drawing.Size(383, 22);
            itmComp_Barbari.Text = "تعریف شرکت باربری و حمل و نقل";
            itmComp_Barbari.Click += new System.EventHandler(itmComp_Barbari_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(380, 6);
            // 
            // itmSandog
            // 
            itmSandog.Name = "itmSandog";
            itmSandog.Size = new System.Drawing.Size(383, 22);
            itmSandog.Text = "تعریف صندوق";
            itmSandog.Click += new System.EventHandler(itmSandog_Click);
            // 
            // itmBank
            // 
            itmBank.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmBank1,
            itmBanch_Bank,
            toolStripMenuItem3,
            itmType_Hesab,
            itmHesab});
            itmBank.Name = "itmBank";
            itmBank.Size = new System.Drawing.Size(383, 22);
            itmBank.Text = "تعریف بانک";
            // 
            // itmBank1
            // 
            itmBank1.Name = "itmBank1";
            itmBank1.Size = new System.Drawing.Size(190, 22);
            itmBank1.Text = "تعریف بانک";
            itmBank1.Click += new System.EventHandler(itmBank1_Click);
            // 
            // itmBanch_Bank
            // 
            itmBanch_Bank.Name = "itmBanch_Bank";
            itmBanch_Bank.Size = new System.Drawing.Size(190, 22);
            itmBanch_Bank.Text = "تعریف شعبه بانک";
            itmBanch_Bank.Click += new System.EventHandler(itmBanch_Bank_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(187, 6);
            // 
            // itmType_Hesab
            // 
            itmType_Hesab.Name = "itmType_Hesab";
            itmType_Hesab.Size = new System.Drawing.Size(190, 22);
            itmType_Hesab.Text = "تعریف نوع حساب";
            itmType_Hesab.Click += new System.EventHandler(itmType_Hesab_Click);
            // 
            // itmHesab
            // 
            itmHesab.Name = "itmHesab";
            itmHesab.Size = new System.Drawing.Size(190, 22);
            itmHesab.Text = "تعریف حساب بانکی";
            itmHesab.Click += new System.EventHandler(itmHesab_Click);
            // 
            // itmDefault_Sandog
            // 
            itmDefault_Sandog.Name = "itmDefault_Sandog";
            itmDefault_Sandog.Size = new System.Drawing.Size(383, 22);
            itmDefault_Sandog.Text = "تعیین صندوق پیش فرض در سیستم";
            itmDefault_Sandog.Click += new System.EventHandler(itmDefault_Sandog_Click);
            // 
            // itmDaftar_Chek
            // 
            itmDaftar_Chek.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmDaste_Chek,
            toolStripMenuItem13,
            itmDaryaft_Chek,
            itmPardakht_Chek,
            itmPardakht_Chek1,
            itm_State_Sefid_Chek});
            itmDaftar_Chek.Name = "itmDaftar_Chek";
            itmDaftar_Chek.Size = new System.Drawing.Size(383, 22);
            itmDaftar_Chek.Text = "دفتر چک";
            // 
            // itmDaste_Chek
            // 
            itmDaste_Chek.Name = "itmDaste_Chek";
            itmDaste_Chek.Size = new System.Drawing.Size(389, 22);
            itmDaste_Chek.Text = "دسته چک جدید";
            itmDaste_Chek.Click += new System.EventHandler(itmDaste_Chek_Click);
            // 
            // toolStripMenuItem13
            // 
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            toolStripMenuItem13.Size = new System.Drawing.Size(386, 6);
            // 
            // itmDaryaft_Chek
            // 
            itmDaryaft_Chek.Name = "itmDaryaft_Chek";
            itmDaryaft_Chek.Size = new System.Drawing.Size(389, 22);
            itmDaryaft_Chek.Text = "چک های دریافتنی";
            itmDaryaft_Chek.Click += new System.EventHandler(itmDaryaft_Chek_Click);
            // 
            // itmPardakht_Chek
            // 
            itmPardakht_Chek.Name = "itmPardakht_Chek";
            itmPardakht_Chek.Size = new System.Drawing.Size(389, 22);
            itmPardakht_Chek.Text = "چک های پرداختنی";
            itmPardakht_Chek.Click += new System.EventHandler(itmPardakht_Chek_Click);
            // 
            // itmPardakht_Chek1
            // 
            itmPardakht_Chek1.Name = "itmPardakht_Chek1";
            itmPardakht_Chek1.Size = new System.Drawing.Size(389, 22);
            itmPardakht_Chek1.Text = "چک های پرداختنی گروهی";
            itmPardakht_Chek1.Click += new System.EventHandler(itmPardakht_Chek1_Click);
            // 
            // itm_State_Sefid_Chek
            // 
            itm_State_Sefid_Chek.Name = "itm_State_Sefid_Chek";
            itm_State_Sefid_Chek.Size = new System.Drawing.Size(389, 22);
            itm_State_Sefid_Chek.Text = "آخرین وضعیت چک های سفید تعریف شده در سیستم";
            itm_State_Sefid_Chek.Click += new System.EventHandler(itm_State_Sefid_Chek_Click);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(380, 6);
            // 
            // itmSayerTafsil
            // 
            itmSayerTafsil.Name = "itmSayerTafsil";
            itmSayerTafsil.Size = new System.Drawing.Size(383, 22);
            itmSayerTafsil.Text = "تعریف سایر تفصیل";
            itmSayerTafsil.Click += new System.EventHandler(itmSayerTafsil_Click);
            // 
            // toolStripMenuItem76
            // 
            toolStripMenuItem76.Name = "toolStripMenuItem76";
            toolStripMenuItem76.Size = new System.Drawing.Size(380, 6);
            // 
            // itmArz
            // 
            itmArz.Name = "itmArz";
            itmArz.Size = new System.Drawing.Size(383, 22);
            itmArz.Text = "تعریف ارز";
            itmArz.Click += new System.EventHandler(itmArz_Click);
            // 
            // itmTabdil_Arz
            // 
            itmTabdil_Arz.Name = "itmTabdil_Arz";
            itmTabdil_Arz.Size = new System.Drawing.Size(383, 22);
            itmTabdil_Arz.Text = "تبدیل ارز";
            itmTabdil_Arz.Click += new System.EventHandler(itmTabdil_Arz_Click);
            // 
            // frmEtelaat_Ezafi
            // 
            frmEtelaat_Ezafi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmJob,
            toolStripMenuItem4,
            itmOstan,
            itmSharostan,
            itmMantage,
            itmMasir});
            frmEtelaat_Ezafi.Name = "frmEtelaat_Ezafi";
            frmEtelaat_Ezafi.Size = new System.Drawing.Size(383, 22);
            frmEtelaat_Ezafi.Text = "تعریف اطلاعات بیشتر";
            // 
            // itmJob
            // 
            itmJob.Name = "itmJob";
            itmJob.Size = new System.Drawing.Size(174, 22);
            itmJob.Text = "تعریف شغل";
            itmJob.Click += new System.EventHandler(itmJob_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(171, 6);
            // 
            // itmOstan
            // 
            itmOstan.Name = "itmOstan";
            itmOstan.Size = new System.Drawing.Size(174, 22);
            itmOstan.Text = "تعریف استان";
            itmOstan.Click += new System.EventHandler(itmOstan_Click);
            // 
            // itmSharostan
            // 
            itmSharostan.Name = "itmSharostan";
            itmSharostan.Size = new System.Drawing.Size(174, 22);
            itmSharostan.Text = "تعریف شهرستان";
            itmSharostan.Click += new System.EventHandler(itmSharostan_Click);
            // 
            // itmMantage
            // 
            itmMantage.Name = "itmMantage";
            itmMantage.Size = new System.Drawing.Size(174, 22);
            itmMantage.Text = "تعریف منطقه";
            itmMantage.Click += new System.EventHandler(itmMantage_Click);
            // 
            // itmMasir
            // 
            itmMasir.Name = "itmMasir";
            itmMasir.Size = new System.Drawing.Size(174, 22);
            itmMasir.Text = "تعریف مسیر";
            itmMasir.Click += new System.EventHandler(itmMasir_Click);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(380, 6);
            // 
            // itmTbg_Sarfasl
            // 
            itmTbg_Sarfasl.Name = "itmTbg_Sarfasl";
            itmTbg_Sarfasl.Size = new System.Drawing.Size(383, 22);
            itmTbg_Sarfasl.Text = "طبقه حساب ها";
            itmTbg_Sarfasl.Click += new System.EventHandler(itmTbg_Sarfasl_Click);
            // 
            // itmSarfasl_Hesab
            // 
            itmSarfasl_Hesab.Name = "itmSarfasl_Hesab";
            itmSarfasl_Hesab.Size = new System.Drawing.Size(383, 22);
            itmSarfasl_Hesab.Text = "سرفصل های حسابداری";
            itmSarfasl_Hesab.Click += new System.EventHandler(itmSarfasl_Hesab_Click);
            // 
            // itmTreeView_Sarfasl
            // 
            itmTreeView_Sarfasl.Name = "itmTreeView_Sarfasl";
            itmTreeView_Sarfasl.Size = new System.Drawing.Size(383, 22);
            itmTreeView_Sarfasl.Text = "نمایش درختی و اصلاح طبقه سرفصل های حسابداری";
            itmTreeView_Sarfasl.Click += new System.EventHandler(itmTreeView_Sarfasl_Click);
            // 
            // itmView_All_Sarafasl
            // 
            itmView_All_Sarafasl.Name = "itmView_All_Sarafasl";
            itmView_All_Sarafasl.Size = new System.Drawing.Size(383, 22);
            itmView_All_Sarafasl.Text = "نمایش کلی سرفصل های حسابداری";
            itmView_All_Sarafasl.Click += new System.EventHandler(itmView_All_Sarafasl_Click);
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(380, 6);
            // 
            // mnuMaly
            // 
            mnuMaly.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmDaryaft,
            itmList_Daryaft,
            toolStripMenuItem12,
            itmPardakht,
            itmList_Pardakht,
            toolStripMenuItem42,
            itmPardakht1,
            itmList_Pardakht1,
            toolStripMenuItem14,
            itmRasChek,
            itmMoghayerat,
            toolStripMenuItem15,
            itmNew_Tagsit,
            itmList_Tagsit,
            itmList_Tagsit1,
            toolStripMenuItem23,
            itmTakhfif_Dore,
            itmList_Takhfif_Dore,
            itmDefineTargetForosh,
            toolStripMenuItem22,
            itmBzy,
            itmPorsant,
            itmPorsantToBzy,
            itmMoh_Porsant,
            itm_ToVisit_Branch_Per_Partner_Daily,
            toolStripMenuItem74,
            itmDefine_Prices_Forosh});
            mnuMaly.Name = "mnuMaly";
            mnuMaly.Size = new System.Drawing.Size(111, 21);
            mnuMaly.Text = "  عملیات مالی  ";
            // 
            // itmDaryaft
            // 
            itmDaryaft.Name = "itmDaryaft";
            itmDaryaft.Size = new System.Drawing.Size(515, 22);
            itmDaryaft.Text = "برگه دریافت";
            itmDaryaft.Click += new System.EventHandler(itmDaryaft_Click);
            // 
            // itmList_Daryaft
            // 
            itmList_Daryaft.Name = "itmList_Daryaft";
            itmList_Daryaft.Size = new System.Drawing.Size(515, 22);
            itmList_Daryaft.Text = "لیست برگه های دریافت";
            itmList_Daryaft.Click += new System.EventHandler(itmList_Daryaft_Click);
            // 
            // toolStripMenuItem12
            // 
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            toolStripMenuItem12.Size = new System.Drawing.Size(512, 6);
            // 
            // itmPardakht
            // 
            itmPardakht.Name = "itmPardakht";
            itmPardakht.Size = new System.Drawing.Size(515, 22);
            itmPardakht.Text = "برگه پرداخت";
            itmPardakht.Click += new System.EventHandler(itmPardakht_Click);
            // 
            // itmList_Pardakht
            // 
            itmList_Pardakht.Name = "itmList_Pardakht";
            itmList_Pardakht.Size = new System.Drawing.Size(515, 22);
            itmList_Pardakht.Text = "لیست برگه های پرداخت";
            itmList_Pardakht.Click += new System.EventHandler(itmList_Pardakht_Click);
            // 
            // toolStripMenuItem42
            // 
            toolStripMenuItem42.Name = "toolStripMenuItem42";
            toolStripMenuItem42.Size = new System.Drawing.Size(512, 6);
            // 
            // itmPardakht1
            // 
            itmPardakht1.Name = "itmPardakht1";
            itmPardakht1.Size = new System.Drawing.Size(515, 22);
            itmPardakht1.Text = "برگه پرداخت گروهی";
            itmPardakht1.Click += new System.EventHandler(itmPardakht1_Click);
            // 
            // itmList_Pardakht1
            // 
            itmList_Pardakht1.Name = "itmList_Pardakht1";
            itmList_Pardakht1.Size = new System.Drawing.Size(515, 22);
            itmList_Pardakht1.Text = "لیست برگه های پرداخت گروهی";
            itmList_Pardakht1.Click += new System.EventHandler(itmList_Pardakht1_Click);
            // 
            // toolStripMenuItem14
            // 
            toolStripMenuItem14.Name = "toolStripMenuItem14";
            toolStripMenuItem14.Size = new System.Drawing.Size(512, 6);
            // 
            // itmRasChek
            // 
            itmRasChek.Name = "itmRasChek";
            itmRasChek.Size = new System.Drawing.Size(515, 22);
            itmRasChek.Text = "محاسبه راس چک";
            itmRasChek.Click += new System.EventHandler(itmRasChek_Click);
            // 
            // itmMoghayerat
            // 
            itmMoghayerat.Name = "itmMoghayerat";
            itmMoghayerat.Size = new System.Drawing.Size(515, 22);
            itmMoghayerat.Text = "مغایرت بانکی (آنالیز بین بانکی)";
            itmMoghayerat.Click += new System.EventHandler(itmMoghayerat_Click);
            // 
            // toolStripMenuItem15
            // 
            toolStripMenuItem15.Name = "toolStripMenuItem15";
            toolStripMenuItem15.Size = new System.Drawing.Size(512, 6);
            // 
            // itmNew_Tagsit
            // 
            itmNew_Tagsit.Name = "itmNew_Tagsit";
            itmNew_Tagsit.Size = new System.Drawing.Size(515, 22);
            itmNew_Tagsit.Text = "قسط جدید";
            itmNew_Tagsit.Click += new System.EventHandler(itmNew_Tagsit_Click);
            // 
            // itmList_Tagsit
            // 
            itmList_Tagsit.Name = "itmList_Tagsit";
            itmList_Tagsit.Size = new System.Drawing.Size(515, 22);
            itmList_Tagsit.Text = "لیست اقساط";
            itmList_Tagsit.Click += new System.EventHandler(itmList_Tagsit_Click);
            // 
            // itmList_Tagsit1
            // 
            itmList_Tagsit1.Name = "itmList_Tagsit1";
            itmList_Tagsit1.Size = new System.Drawing.Size(515, 22);
            itmList_Tagsit1.Text = "مشاهده و جستجوی اقساط با جزئیات";
            itmList_Tagsit1.Click += new System.EventHandler(itmList_Tagsit1_Click);
            // 
            // toolStripMenuItem23
            // 
            toolStripMenuItem23.Name = "toolStripMenuItem23";
            toolStripMenuItem23.Size = new System.Drawing.Size(512, 6);
            // 
            // itmTakhfif_Dore
            // 
            itmTakhfif_Dore.Name = "itmTakhfif_Dore";
            itmTakhfif_Dore.Size = new System.Drawing.Size(515, 22);
            itmTakhfif_Dore.Text = "تعریف تخفیفات دوره ای کالا/خدمت";
            itmTakhfif_Dore.Click += new System.EventHandler(itmTakhfif_Dore_Click);
            // 
            // itmList_Takhfif_Dore
            // 
            itmList_Takhfif_Dore.Name = "itmList_Takhfif_Dore";
            itmList_Takhfif_Dore.Size = new System.Drawing.Size(515, 22);
            itmList_Takhfif_Dore.Text = "لیست تخفیفات دوره ای";
            itmList_Takhfif_Dore.Click += new System.EventHandler(itmList_Takhfif_Dore_Click);
            // 
            // itmDefineTargetForosh
            // 
            itmDefineTargetForosh.Name = "itmDefineTargetForosh";
            itmDefineTargetForosh.Size = new System.Drawing.Size(515, 22);
            itmDefineTargetForosh.Text = "تعیین تارگت فروش کالا / خدمات  برای بازاریاب ها";
            itmDefineTargetForosh.Click += new System.EventHandler(itmDefineTargetForosh_Click);
            // 
            // toolStripMenuItem22
            // 
            toolStripMenuItem22.Name = "toolStripMenuItem22";
            toolStripMenuItem22.Size = new System.Drawing.Size(512, 6);
            // 
            // itmBzy
            // 
            itmBzy.Name = "itmBzy";
            itmBzy.Size = new System.Drawing.Size(515, 22);
            itmBzy.Text = "تعریف بازاریاب";
            itmBzy.Click += new System.EventHandler(itmBzy_Click);
            // 
            // itmPorsant
            // 
            itmPorsant.Name = "itmPorsant";
            itmPorsant.Size = new System.Drawing.Size(515, 22);
            itmPorsant.Text = "تعریف انواع پورسانت";
            itmPorsant.Click += new System.EventHandler(itmPorsant_Click);
            // 
            // itmPorsantToBzy
            // 
            itmPorsantToBzy.Name = "itmPorsantToBzy";
            itmPorsantToBzy.Size = new System.Drawing.Size(515, 22);
            itmPorsantToBzy.Text = "ست کردن پورسانت به بازاریاب";
            itmPorsantToBzy.Click += new System.EventHandler(itmPorsantToBzy_Click);
            // 
            // itmMoh_Porsant
            // 
            itmMoh_Porsant.Name = "itmMoh_Porsant";
            itmMoh_Porsant.Size = new System.Drawing.Size(515, 22);
            itmMoh_Porsant.Text = " محاسبه پورسانت برای بازاریاب";
            itmMoh_Porsant.Click += new System.EventHandler(itmMoh_Porsant_Click);
            // 
            // itm_ToVisit_Branch_Per_Partner_Daily
            // 
            itm_ToVisit_Branch_Per_Partner_Daily.Name = "itm_ToVisit_Branch_Per_Partner_Daily";
            itm_ToVisit_Branch_Per_Partner_Daily.Size = new System.Drawing.Size(515, 22);
            itm_ToVisit_Branch_Per_Partner_Daily.Text = "لیست مسیر ها جهت ویزیت بازاریاب روزانه";
            itm_ToVisit_Branch_Per_Partner_Daily.Click += new System.EventHandler(itm_ToVisit_Branch_Per_Partner_Daily_Click);
            // 
            // toolStripMenuItem74
            // 
            toolStripMenuItem74.Name = "toolStripMenuItem74";
            toolStripMenuItem74.Size = new System.Drawing.Size(512, 6);
            // 
            // itmDefine_Prices_Forosh
            // 
            itmDefine_Prices_Forosh.Name = "itmDefine_Prices_Forosh";
            itmDefine_Prices_Forosh.Size = new System.Drawing.Size(515, 22);
            itmDefine_Prices_Forosh.Text = "تعیین قیمت فروش برای تک تک کالاها/خدمات، برای هر گروه از طرفحساب ها";
            itmDefine_Prices_Forosh.Click += new System.EventHandler(itmDefine_Prices_Forosh_Click);
            // 
            // MnuHesabdary
            // 
            MnuHesabdary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmAvalDore,
            toolStripMenuItem39,
            itmSanad,
            itmSanad_List,
            itmImport_Excel_Riz_Asnad,
            itmTransfer_Sarfasl_Sanad,
            itmCombination_Sanad,
            itmConvert_Sand_To_Dayem,
            itmConvert_Sand_To_Movagat,
            toolStripMenuItem40,
            itmGardesh,
            itmSoldalin,
            toolStripMenuItem6,
            itmTasir_Arz,
            itmBastan_Hesab_Sod_Zyan,
            itmBastan_SalMaly,
            toolStripMenuItem11,
            itmSetting_Fasl,
            itmReport_Fasl,
            toolStripMenuItem73,
            itmSetting_Samane_Modyan_Tarafhesab,
            itmSamane_Moadayan_Click,
            itmSamane_Moadayan_Sam});
            MnuHesabdary.Name = "MnuHesabdary";
            MnuHesabdary.Size = new System.Drawing.Size(150, 21);
            MnuHesabdary.Text = "   عملیات حسابداری   ";
            // 
            // itmAvalDore
            // 
            itmAvalDore.Name = "itmAvalDore";
            itmAvalDore.Size = new System.Drawing.Size(506, 22);
            itmAvalDore.Text = "عملیات اول دوره";
            itmAvalDore.Click += new System.EventHandler(itmAvalDore_Click);
            // 
            // toolStripMenuItem39
            // 
            toolStripMenuItem39.Name = "toolStripMenuItem39";
            toolStripMenuItem39.Size = new System.Drawing.Size(503, 6);
            // 
            // itmSanad
            // 
            itmSanad.Name = "itmSanad";
            itmSanad.Size = new System.Drawing.Size(506, 22);
            itmSanad.Text = "صدور سند";
            itmSanad.Click += new System.EventHandler(itmSanad_Click);
            // 
            // itmSanad_List
            // 
            itmSanad_List.Name = "itmSanad_List";
            itmSanad_List.Size = new System.Drawing.Size(506, 22);
            itmSanad_List.Text = "اسناد حسابداری";
            itmSanad_List.Click += new System.EventHandler(itmSanad_List_Click);
            // 
            // itmImport_Excel_Riz_Asnad
            // 
            itmImport_Excel_Riz_Asnad.Name = "itmImport_Excel_Riz_Asnad";
            itmImport_Excel_Riz_Asnad.Size = new System.Drawing.Size(506, 22);
            itmImport_Excel_Riz_Asnad.Text = "وارد کردن ریز اسناد انتخابی از فایل اکسل";
            itmImport_Excel_Riz_Asnad.Click += new System.EventHandler(itmImport_Excel_Riz_Asnad_Click);
            // 
            // itmTransfer_Sarfasl_Sanad
            // 
            itmTransfer_Sarfasl_Sanad.Name = "itmTransfer_Sarfasl_Sanad";
            itmTransfer_Sarfasl_Sanad.Size = new System.Drawing.Size(506, 22);
            itmTransfer_Sarfasl_Sanad.Text = "انتقال سرفصل های حسابداری ثبت شده در اسناد به دیگری";
            itmTransfer_Sarfasl_Sanad.Click += new System.EventHandler(itmTransfer_Sarfasl_Sanad_Click);
            // 
            // itmCombination_Sanad
            // 
            itmCombination_Sanad.Name = "itmCombination_Sanad";
            itmCombination_Sanad.Size = new System.Drawing.Size(506, 22);
            itmCombination_Sanad.Text = "ترکیب اسناد";
            itmCombination_Sanad.Click += new System.EventHandler(itmCombination_Sanad_Click);
            // 
            // itmConvert_Sand_To_Dayem
            // 
            itmConvert_Sand_To_Dayem.Name = "itmConvert_Sand_To_Dayem";
            itmConvert_Sand_To_Dayem.Size = new System.Drawing.Size(506, 22);
            itmConvert_Sand_To_Dayem.Text = "تبدیل اسناد موقت به دائم";
            itmConvert_Sand_To_Dayem.Click += new System.EventHandler(itmConvert_Sand_To_Dayem_Click);
            // 
            // itmConvert_Sand_To_Movagat
            // 
            itmConvert_Sand_To_Movagat.Name = "itmConvert_Sand_To_Movagat";
            itmConvert_Sand_To_Movagat.Size = new System.Drawing.Size(506, 22);
            itmConvert_Sand_To_Movagat.Text = "تبدیل اسناد دائم به موقت";
            itmConvert_Sand_To_Movagat.Click += new System.EventHandler(itmConvert_Sand_To_Movagat_Click);
            // 
            // toolStripMenuItem40
            // 
            toolStripMenuItem40.Name = "toolStripMenuItem40";
            toolStripMenuItem40.Size = new System.Drawing.Size(503, 6);
            // 
            // itmGardesh
            // 
            itmGardesh.Name = "itmGardesh";
            itmGardesh.Size = new System.Drawing.Size(506, 22);
            itmGardesh.Text = "گردش حساب";
            itmGardesh.Click += new System.EventHandler(itmGardesh_Click);
            // 
            // itmSoldalin
            // 
            itmSoldalin.Name = "itmSoldalin";
            itmSoldalin.Size = new System.Drawing.Size(506, 22);
            itmSoldalin.Text = "تراز حساب ها";
            itmSoldalin.Click += new System.EventHandler(itmSoldalin_Click);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(503, 6);
            // 
            // itmTasir_Arz
            // 
            itmTasir_Arz.Name = "itmTasir_Arz";
            itmTasir_Arz.Size = new System.Drawing.Size(506, 22);
            itmTasir_Arz.Text = "صدور سند تسعیر ارز";
            itmTasir_Arz.Click += new System.EventHandler(itmTasir_Arz_Click);
            // 
            // itmBastan_Hesab_Sod_Zyan
            // 
            itmBastan_Hesab_Sod_Zyan.Name = "itmBastan_Hesab_Sod_Zyan";
            itmBastan_Hesab_Sod_Zyan.Size = new System.Drawing.Size(506, 22);
            itmBastan_Hesab_Sod_Zyan.Text = "بستن حساب های سود و زیانی";
            itmBastan_Hesab_Sod_Zyan.Click += new System.EventHandler(itmBastan_Hesab_Sod_Zyan_Click);
            // 
            // itmBastan_SalMaly
            // 
            itmBastan_SalMaly.Name = "itmBastan_SalMaly";
            itmBastan_SalMaly.Size = new System.Drawing.Size(506, 22);
            itmBastan_SalMaly.Text = "بستن سال مالی";
            itmBastan_SalMaly.Click += new System.EventHandler(itmBastan_SalMaly_Click);
            // 
            // toolStripMenuItem11
            // 
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            toolStripMenuItem11.Size = new System.Drawing.Size(503, 6);
            // 
            // itmSetting_Fasl
            // 
            itmSetting_Fasl.Name = "itmSetting_Fasl";
            itmSetting_Fasl.Size = new System.Drawing.Size(506, 22);
            itmSetting_Fasl.Text = "تنظیمات صورت معاملات خرید و فروش فصلی";
            itmSetting_Fasl.Click += new System.EventHandler(itmSetting_Fasl_Click);
            // 
            // itmReport_Fasl
            // 
            itmReport_Fasl.Name = "itmReport_Fasl";
            itmReport_Fasl.Size = new System.Drawing.Size(506, 22);
            itmReport_Fasl.Text = "تهیه دیسکت معاملات خرید و فروش فصلی";
            itmReport_Fasl.Click += new System.EventHandler(itmReport_Fasl_Click);
            // 
            // toolStripMenuItem73
            // 
            toolStripMenuItem73.Name = "toolStripMenuItem73";
            toolStripMenuItem73.Size = new System.Drawing.Size(503, 6);
            // 
            // itmSetting_Samane_Modyan_Tarafhesab
            // 
            itmSetting_Samane_Modyan_Tarafhesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            itmSetting_Samane_Modyan_Tarafhesab.Name = "itmSetting_Samane_Modyan_Tarafhesab";
            itmSetting_Samane_Modyan_Tarafhesab.Size = new System.Drawing.Size(506, 22);
            itmSetting_Samane_Modyan_Tarafhesab.Text = "تنظیمات نوع طرفحساب های سیستم جهت استفاده در سامانه مودیان";
            itmSetting_Samane_Modyan_Tarafhesab.Click += new System.EventHandler(itmSetting_Samane_Modyan_Tarafhesab_Click);
            // 
            // itmSamane_Moadayan_Click
            // 
            itmSamane_Moadayan_Click.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            itmSamane_Moadayan_Click.Name = "itmSamane_Moadayan_Click";
            itmSamane_Moadayan_Click.Size = new System.Drawing.Size(506, 22);
            itmSamane_Moadayan_Click.Text = "ارسال صورتحساب های فاکتور به سامانه مودیان - توسط خود مودی";
            itmSamane_Moadayan_Click.Click += new System.EventHandler(itmSamane_Moadayan_Click_Click);
            // 
            // itmSamane_Moadayan_Sam
            // 
            itmSamane_Moadayan_Sam.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            itmSamane_Moadayan_Sam.Name = "itmSamane_Moadayan_Sam";
            itmSamane_Moadayan_Sam.Size = new System.Drawing.Size(506, 22);
            itmSamane_Moadayan_Sam.Text = "ارسال صورتحساب های فاکتور به سامانه مودیان - با شرکت معتمد اول سام";
            itmSamane_Moadayan_Sam.Click += new System.EventHandler(itmSamane_Moadayan_Sam_Click);
            // 
            // mnuFactor
            // 
            mnuFactor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmPish_Factor_Kharid,
            itmImport_Factor,
            itmFactor_Kharid,
            itmBargast_Az_Kharid,
            itmFactors_Kharid_List,
            toolStripMenuItem17,
            itmPish_Factor_Forosh,
            itmImport_Factor1,
            itmFactor_Forosh,
            itmFactor_Forosh_Pro,
            itmBargast_Az_Forosh,
            itmFactors_Forosh_List,
            toolStripMenuItem18,
            itmPForosh_Khedmat,
            itmForosh_Khedmat,
            itmBargashtAz_Forosh_Khedmat,
            itmForosh_Khedmat_List,
            toolStripMenuItem21,
            itmZayeat,
            itmZayeat_List,
            toolStripMenuItem43,
            itmAm_D_Nz_Ma,
            itmBAm_D_Nz_Ma,
            itmAmani_List,
            toolStripMenuItem9});
            mnuFactor.Name = "mnuFactor";
            mnuFactor.Size = new System.Drawing.Size(77, 21);
            mnuFactor.Text = "   فاکتور   ";
            // 
            // itmPish_Factor_Kharid
            // 
            itmPish_Factor_Kharid.Name = "itmPish_Factor_Kharid";
            itmPish_Factor_Kharid.Size = new System.Drawing.Size(316, 22);
            itmPish_Factor_Kharid.Text = "پیش فاکتور خرید / رسید انبار";
            itmPish_Factor_Kharid.Click += new System.EventHandler(itmPish_Factor_Kharid_Click);
            // 
            // itmImport_Factor
            // 
            itmImport_Factor.Name = "itmImport_Factor";
            itmImport_Factor.Size = new System.Drawing.Size(316, 22);
            itmImport_Factor.Text = "وارد کردن پیش فاکتور خرید از فایل اکسل";
            itmImport_Factor.Click += new System.EventHandler(itmImport_Factor_Click);
            // 
            // itmFactor_Kharid
            // 
            itmFactor_Kharid.Name = "itmFactor_Kharid";
            itmFactor_Kharid.Size = new System.Drawing.Size(316, 22);
            itmFactor_Kharid.Text = "فاکتور خرید / رسید انبار";
            itmFactor_Kharid.Click += new System.EventHandler(itmFactor_Kharid_Click);
            // 
            // itmBargast_Az_Kharid
            // 
            itmBargast_Az_Kharid.Name = "itmBargast_Az_Kharid";
            itmBargast_Az_Kharid.Size = new System.Drawing.Size(316, 22);
            itmBargast_Az_Kharid.Text = "برگشت از خرید / رسید انبار";
            itmBargast_Az_Kharid.Click += new System.EventHandler(itmBargast_Az_Kharid_Click);
            // 
            // itmFactors_Kharid_List
            // 
            itmFactors_Kharid_List.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmPish_Factor_Kharid_List,
            itmFactor_Kharid_List,
            itmFactor_BargashtAz_Kharid_List,
            itmFactor_Talig_Kharid_List,
            toolStripMenuItem16});
            itmFactors_Kharid_List.Name = "itmFactors_Kharid_List";
            itmFactors_Kharid_List.Size = new System.Drawing.Size(316, 22);
            itmFactors_Kharid_List.Text = "لیست فاکتور های خرید / رسید انبار";
            // 
            // itmPish_Factor_Kharid_List
            // 
            itmPish_Factor_Kharid_List.Name = "itmPish_Factor_Kharid_List";
            itmPish_Factor_Kharid_List.Size = new System.Drawing.Size(239, 22);
            itmPish_Factor_Kharid_List.Text = "پیش فاکتور های خرید";
            itmPish_Factor_Kharid_List.Click += new System.EventHandler(itmPish_Factor_Kharid_List_Click);
            // 
            // itmFactor_Kharid_List
            // 
            itmFactor_Kharid_List.Name = "itmFactor_Kharid_List";
            itmFactor_Kharid_List.Size = new System.Drawing.Size(239, 22);
            itmFactor_Kharid_List.Text = "فاکتور های خرید";
            itmFactor_Kharid_List.Click += new System.EventHandler(itmFactor_Kharid_List_Click);
            // 
            // itmFactor_BargashtAz_Kharid_List
            // 
            itmFactor_BargashtAz_Kharid_List.Name = "itmFactor_BargashtAz_Kharid_List";
            itmFactor_BargashtAz_Kharid_List.Size = new System.Drawing.Size(239, 22);
            itmFactor_BargashtAz_Kharid_List.Text = "فاکتور های برگشت از خرید";
            itmFactor_BargashtAz_Kharid_List.Click += new System.EventHandler(itmFactor_BargashtAz_Kharid_List_Click);
            // 
            // itmFactor_Talig_Kharid_List
            // 
            itmFactor_Talig_Kharid_List.Name = "itmFactor_Talig_Kharid_List";
            itmFactor_Talig_Kharid_List.Size = new System.Drawing.Size(239, 22);
            itmFactor_Talig_Kharid_List.Text = "فاکتور های خرید تعلیق شده";
            itmFactor_Talig_Kharid_List.Click += new System.EventHandler(itmFactor_Talig_Kharid_List_Click);
            // 
            // toolStripMenuItem16
            // 
            toolStripMenuItem16.Name = "toolStripMenuItem16";
            toolStripMenuItem16.Size = new System.Drawing.Size(236, 6);
            // 
            // toolStripMenuItem17
            // 
            toolStripMenuItem17.Name = "toolStripMenuItem17";
            toolStripMenuItem17.Size = new System.Drawing.Size(313, 6);
            // 
            // itmPish_Factor_Forosh
            // 
            itmPish_Factor_Forosh.Name = "itmPish_Factor_Forosh";
            itmPish_Factor_Forosh.Size = new System.Drawing.Size(316, 22);
            itmPish_Factor_Forosh.Text = "پیش فاکتور فروش";
            itmPish_Factor_Forosh.Click += new System.EventHandler(itmPish_Factor_Forosh_Click);
            // 
            // itmImport_Factor1
            // 
            itmImport_Factor1.Name = "itmImport_Factor1";
            itmImport_Factor1.Size = new System.Drawing.Size(316, 22);
            itmImport_Factor1.Text = "وارد کردن پیش فاکتور فروش از فایل اکسل";
            itmImport_Factor1.Click += new System.EventHandler(itmImport_Factor1_Click);
            // 
            // itmFactor_Forosh
            // 
            itmFactor_Forosh.Name = "itmFactor_Forosh";
            itmFactor_Forosh.Size = new System.Drawing.Size(316, 22);
            itmFactor_Forosh.Text = "فاکتور فروش";
            itmFactor_Forosh.Click += new System.EventHandler(itmFactor_Forosh_Click);
            // 
            // itmFactor_Forosh_Pro
            // 
            itmFactor_Forosh_Pro.Name = "itmFactor_Forosh_Pro";
            itmFactor_Forosh_Pro.Size = new System.Drawing.Size(316, 22);
            itmFactor_Forosh_Pro.Text = "فاکتور فروش پیشرفته";
            itmFactor_Forosh_Pro.Click += new System.EventHandler(itmFactor_Forosh_Pro_Click);
            // 
            // itmBargast_Az_Forosh
            // 
            itmBargast_Az_Forosh.Name = "itmBargast_Az_Forosh";
            itmBargast_Az_Forosh.Size = new System.Drawing.Size(316, 22);
            itmBargast_Az_Forosh.Text = "برگشت از فروش";
            itmBargast_Az_Forosh.Click += new System.EventHandler(itmBargast_Az_Forosh_Click);
            // 
            // itmFactors_Forosh_List
            // 
            itmFactors_Forosh_List.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmPish_Factor_Forosh_List,
            itmFactor_Forosh_List,
            itmFactor_BargashtAz_Forosh_List,
            itmFactor_Talig_Forosh_List});
            itmFactors_Forosh_List.Name = "itmFactors_Forosh_List";
            itmFactors_Forosh_List.Size = new System.Drawing.Size(316, 22);
            itmFactors_Forosh_List.Text = "لیست فاکتور های فروش";
            // 
            // itmPish_Factor_Forosh_List
            // 
            itmPish_Factor_Forosh_List.Name = "itmPish_Factor_Forosh_List";
            itmPish_Factor_Forosh_List.Size = new System.Drawing.Size(247, 22);
            itmPish_Factor_Forosh_List.Text = "پیش فاکتور های فروش";
            itmPish_Factor_Forosh_List.Click += new System.EventHandler(itmPish_Factor_Forosh_List_Click);
            // 
            // itmFactor_Forosh_List
            // 
            itmFactor_Forosh_List.Name = "itmFactor_Forosh_List";
            itmFactor_Forosh_List.Size = new System.Drawing.Size(247, 22);
            itmFactor_Forosh_List.Text = "فاکتور های فروش";
            itmFactor_Forosh_List.Click += new System.EventHandler(itmFactor_Forosh_List_Click);
            // 
            // itmFactor_BargashtAz_Forosh_List
            // 
            itmFactor_BargashtAz_Forosh_List.Name = "itmFactor_BargashtAz_Forosh_List";
            itmFactor_BargashtAz_Forosh_List.Size = new System.Drawing.Size(247, 22);
            itmFactor_BargashtAz_Forosh_List.Text = "فاکتور های برگشت از فروش";
            itmFactor_BargashtAz_Forosh_List.Click += new System.EventHandler(itmFactor_BargashtAz_Forosh_List_Click);
            // 
            // itmFactor_Talig_Forosh_List
            // 
            itmFactor_Talig_Forosh_List.Name = "itmFactor_Talig_Forosh_List";
            itmFactor_Talig_Forosh_List.Size = new System.Drawing.Size(247, 22);
            itmFactor_Talig_Forosh_List.Text = "فاکتور های فروش تعلیق شده";
            itmFactor_Talig_Forosh_List.Click += new System.EventHandler(itmFactor_Talig_Forosh_List_Click);
            // 
            // toolStripMenuItem18
            // 
            toolStripMenuItem18.Name = "toolStripMenuItem18";
            toolStripMenuItem18.Size = new System.Drawing.Size(313, 6);
            // 
            // itmPForosh_Khedmat
            // 
            itmPForosh_Khedmat.Name = "itmPForosh_Khedmat";
            itmPForosh_Khedmat.Size = new System.Drawing.Size(316, 22);
            itmPForosh_Khedmat.Text = "فاکتور پیش فروش خدمت";
            itmPForosh_Khedmat.Click += new System.EventHandler(itmPForosh_Khedmat_Click);
            // 
            // itmForosh_Khedmat
            // 
            itmForosh_Khedmat.Name = "itmForosh_Khedmat";
            itmForosh_Khedmat.Size = new System.Drawing.Size(316, 22);
            itmForosh_Khedmat.Text = "فاکتور فروش خدمت";
            itmForosh_Khedmat.Click += new System.EventHandler(itmForosh_Khedmat_Click);
            // 
            // itmBargashtAz_Forosh_Khedmat
            // 
            itmBargashtAz_Forosh_Khedmat.Name = "itmBargashtAz_Forosh_Khedmat";
            itmBargashtAz_Forosh_Khedmat.Size = new System.Drawing.Size(316, 22);
            itmBargashtAz_Forosh_Khedmat.Text = "فاکتور برگشت از فروش خدمت";
            itmBargashtAz_Forosh_Khedmat.Click += new System.EventHandler(itmBargashtAz_Forosh_Khedmat_Click);
            // 
            // itmForosh_Khedmat_List
            // 
            itmForosh_Khedmat_List.Name = "itmForosh_Khedmat_List";
            itmForosh_Khedmat_List.Size = new System.Drawing.Size(316, 22);
            itmForosh_Khedmat_List.Text = "لیست فاکتور های فروش خدمت";
            itmForosh_Khedmat_List.Click += new System.EventHandler(itmForosh_Khedmat_List_Click);
            // 
            // toolStripMenuItem21
            // 
            toolStripMenuItem21.Name = "toolStripMenuItem21";
            toolStripMenuItem21.Size = new System.Drawing.Size(313, 6);
            // 
            // itmZayeat
            // 
            itmZayeat.Name = "itmZayeat";
            itmZayeat.Size = new System.Drawing.Size(316, 22);
            itmZayeat.Text = "ضایعات";
            itmZayeat.Click += new System.EventHandler(itmZayeat_Click);
            // 
            // itmZayeat_List
            // 
            itmZayeat_List.Name = "itmZayeat_List";
            itmZayeat_List.Size = new System.Drawing.Size(316, 22);
            itmZayeat_List.Text = "لیست فاکتور های ضایعات";
            itmZayeat_List.Click += new System.EventHandler(itmZayeat_List_Click);
            // 
            // toolStripMenuItem43
            // 
            toolStripMenuItem43.Name = "toolStripMenuItem43";
            toolStripMenuItem43.Size = new System.Drawing.Size(313, 6);
            // 
            // itmAm_D_Nz_Ma
            // 
            itmAm_D_Nz_Ma.Name = "itmAm_D_Nz_Ma";
            itmAm_D_Nz_Ma.Size = new System.Drawing.Size(316, 22);
            itmAm_D_Nz_Ma.Text = "فاکتور امانی دیگران نزد ما";
            itmAm_D_Nz_Ma.Click += new System.EventHandler(itmAm_D_Nz_Ma_Click);
            // 
            // itmBAm_D_Nz_Ma
            // 
            itmBAm_D_Nz_Ma.Name = "itmBAm_D_Nz_Ma";
            itmBAm_D_Nz_Ma.Size = new System.Drawing.Size(316, 22);
            itmBAm_D_Nz_Ma.Text = "فاکتور برگشتی امانی دیگران نزد ما";
            itmBAm_D_Nz_Ma.Click += new System.EventHandler(itmBAm_D_Nz_Ma_Click);
            // 
            // itmAmani_List
            // 
            itmAmani_List.Name = "itmAmani_List";
            itmAmani_List.Size = new System.Drawing.Size(316, 22);
            itmAmani_List.Text = "لیست فاکتور های امانی";
            itmAmani_List.Click += new System.EventHandler(itmAmani_List_Click);
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(313, 6);
            // 
            // mnuAnbar
            // 
            mnuAnbar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmMasraf,
            itmList_Masraf,
            toolStripMenuItem34,
            itmErsal_Factor,
            itmListErsal_Factor,
            toolStripMenuItem35,
            itmRasid_Anbar,
            itmListRasid_Anbar,
            itmHavale_Anbar,
            itmListHavale_Anbar,
            toolStripMenuItem36,
            itmEntegal_Beyn_Anbar,
            itmListEntegal_Beyn_Anbar,
            toolStripMenuItem37,
            itmAnbar_Gardany,
            itmListAnbar_Gardany,
            toolStripMenuItem8,
            itmReCreate_Bah_Kala,
            itmKardex_Kala,
            itmBahaye_Tamam_Shode,
            toolStripMenuItem38,
            itmKardeks_Khedmat});
            mnuAnbar.Name = "mnuAnbar";
            mnuAnbar.Size = new System.Drawing.Size(103, 21);
            mnuAnbar.Text = "  عملیات انبار  ";
            // 
            // itmMasraf
            // 
            itmMasraf.Name = "itmMasraf";
            itmMasraf.Size = new System.Drawing.Size(424, 22);
            itmMasraf.Text = "برگه مصرف";
            itmMasraf.Click += new System.EventHandler(itmMasraf_Click);
            // 
            // itmList_Masraf
            // 
            itmList_Masraf.Name = "itmList_Masraf";
            itmList_Masraf.Size = new System.Drawing.Size(424, 22);
            itmList_Masraf.Text = "لیست برگه مصرف";
            itmList_Masraf.Click += new System.EventHandler(itmList_Masraf_Click);
            // 
            // toolStripMenuItem34
            // 
            toolStripMenuItem34.Name = "toolStripMenuItem34";
            toolStripMenuItem34.Size = new System.Drawing.Size(421, 6);
            // 
            // itmErsal_Factor
            // 
            itmErsal_Factor.Name = "itmErsal_Factor";
            itmErsal_Factor.Size = new System.Drawing.Size(424, 22);
            itmErsal_Factor.Text = "ارسال کالاها / فاکتورها";
            itmErsal_Factor.Click += new System.EventHandler(itmErsal_Factor_Click);
            // 
            // itmListErsal_Factor
            // 
            itmListErsal_Factor.Name = "itmListErsal_Factor";
            itmListErsal_Factor.Size = new System.Drawing.Size(424, 22);
            itmListErsal_Factor.Text = "لیست ارسال کالاها / فاکتورها";
            itmListErsal_Factor.Click += new System.EventHandler(itmListErsal_Factor_Click);
            // 
            // toolStripMenuItem35
            // 
            toolStripMenuItem35.Name = "toolStripMenuItem35";
            toolStripMenuItem35.Size = new System.Drawing.Size(421, 6);
            // 
            // itmRasid_Anbar
            // 
            itmRasid_Anbar.Name = "itmRasid_Anbar";
            itmRasid_Anbar.Size = new System.Drawing.Size(424, 22);
            itmRasid_Anbar.Text = "رسید انبار";
            itmRasid_Anbar.Visible = false;
            itmRasid_Anbar.Click += new System.EventHandler(itmRasid_Anbar_Click);
            // 
            // itmListRasid_Anbar
            // 
            itmListRasid_Anbar.Name = "itmListRasid_Anbar";
            itmListRasid_Anbar.Size = new System.Drawing.Size(424, 22);
            itmListRasid_Anbar.Text = "لیست رسید انبار";
            itmListRasid_Anbar.Visible = false;
            itmListRasid_Anbar.Click += new System.EventHandler(itmListRasid_Anbar_Click);
            // 
            // itmHavale_Anbar
            // 
            itmHavale_Anbar.Name = "itmHavale_Anbar";
            itmHavale_Anbar.Size = new System.Drawing.Size(424, 22);
            itmHavale_Anbar.Text = "حواله خروج از انبار";
            itmHavale_Anbar.Visible = false;
            itmHavale_Anbar.Click += new System.EventHandler(itmHavale_Anbar_Click);
            // 
            // itmListHavale_Anbar
            // 
            itmListHavale_Anbar.Name = "itmListHavale_Anbar";
            itmListHavale_Anbar.Size = new System.Drawing.Size(424, 22);
            itmListHavale_Anbar.Text = "لیست حواله خروج از  انبار";
            itmListHavale_Anbar.Visible = false;
            itmListHavale_Anbar.Click += new System.EventHandler(itmListHavale_Anbar_Click);
            // 
            // toolStripMenuItem36
            // 
            toolStripMenuItem36.Name = "toolStripMenuItem36";
            toolStripMenuItem36.Size = new System.Drawing.Size(421, 6);
            // 
            // itmEntegal_Beyn_Anbar
            // 
            itmEntegal_Beyn_Anbar.Name = "itmEntegal_Beyn_Anbar";
            itmEntegal_Beyn_Anbar.Size = new System.Drawing.Size(424, 22);
            itmEntegal_Beyn_Anbar.Text = "انتقال بین انبار";
            itmEntegal_Beyn_Anbar.Click += new System.EventHandler(itmEntegal_Beyn_Anbar_Click);
            // 
            // itmListEntegal_Beyn_Anbar
            // 
            itmListEntegal_Beyn_Anbar.Name = "itmListEntegal_Beyn_Anbar";
            itmListEntegal_Beyn_Anbar.Size = new System.Drawing.Size(424, 22);
            itmListEntegal_Beyn_Anbar.Text = "لیست انتقال بین انبار";
            itmListEntegal_Beyn_Anbar.Click += new System.EventHandler(itmListEntegal_Beyn_Anbar_Click);
            // 
            // toolStripMenuItem37
            // 
            toolStripMenuItem37.Name = "toolStripMenuItem37";
            toolStripMenuItem37.Size = new System.Drawing.Size(421, 6);
            // 
            // itmAnbar_Gardany
            // 
            itmAnbar_Gardany.Name = "itmAnbar_Gardany";
            itmAnbar_Gardany.Size = new System.Drawing.Size(424, 22);
            itmAnbar_Gardany.Text = "انبار گردانی";
            itmAnbar_Gardany.Click += new System.EventHandler(itmAnbar_Gardany_Click);
            // 
            // itmListAnbar_Gardany
            // 
            itmListAnbar_Gardany.Name = "itmListAnbar_Gardany";
            itmListAnbar_Gardany.Size = new System.Drawing.Size(424, 22);
            itmListAnbar_Gardany.Text = "لیست انبار گردانی";
            itmListAnbar_Gardany.Click += new System.EventHandler(itmListAnbar_Gardany_Click);
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(421, 6);
            // 
            // itmReCreate_Bah_Kala
            // 
            itmReCreate_Bah_Kala.Name = "itmReCreate_Bah_Kala";
            itmReCreate_Bah_Kala.Size = new System.Drawing.Size(424, 22);
            itmReCreate_Bah_Kala.Text = "فرم تعریف و اصلاح بهای تمام شده کالا";
            itmReCreate_Bah_Kala.Click += new System.EventHandler(itmReCreate_Bah_Kala_Click);
            // 
            // itmKardex_Kala
            // 
            itmKardex_Kala.Name = "itmKardex_Kala";
            itmKardex_Kala.Size = new System.Drawing.Size(424, 22);
            itmKardex_Kala.Text = "کاردکس کالا";
            itmKardex_Kala.Click += new System.EventHandler(itmKardex_Kala_Click);
            // 
            // itmBahaye_Tamam_Shode
            // 
            itmBahaye_Tamam_Shode.Name = "itmBahaye_Tamam_Shode";
            itmBahaye_Tamam_Shode.Size = new System.Drawing.Size(424, 22);
            itmBahaye_Tamam_Shode.Text = "جدول بهای تمام شده کالای فروش رفته و موجودی پایان دوره";
            itmBahaye_Tamam_Shode.Click += new System.EventHandler(itmBahaye_Tamam_Shode_Click);
            // 
            // toolStripMenuItem38
            // 
            toolStripMenuItem38.Name = "toolStripMenuItem38";
            toolStripMenuItem38.Size = new System.Drawing.Size(421, 6);
            // 
            // itmKardeks_Khedmat
            // 
            itmKardeks_Khedmat.Name = "itmKardeks_Khedmat";
            itmKardeks_Khedmat.ShowShortcutKeys = false;
            itmKardeks_Khedmat.Size = new System.Drawing.Size(424, 22);
            itmKardeks_Khedmat.Text = "کاردکس خدمت(گردش خدمت)";
            itmKardeks_Khedmat.Click += new System.EventHandler(itmKardeks_Khedmat_Click);
            // 
            // mnuTld
            // 
            mnuTld.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmKhat_Tld,
            itmFormol_Tolid,
            itmSarbar_Tld,
            toolStripMenuItem19,
            itmSend_Tld,
            itmList_Send_Tld,
            itmDaryaft_Tld,
            itmList_Daryaft_Tld,
            toolStripMenuItem41,
            frmTolid_Tak_Marhale,
            frmList_Tolid_Tak_Marhale,
            toolStripMenuItem66,
            itmSend_BronSepari,
            itmDaryaft_BronSepari,
            itmList_Send_BronSepari,
            toolStripMenuItem65,
            itmBaha_Kala_In_Tolid});
            mnuTld.Name = "mnuTld";
            mnuTld.Size = new System.Drawing.Size(71, 21);
            mnuTld.Text = "   تولید   ";
            // 
            // itmKhat_Tld
            // 
            itmKhat_Tld.Name = "itmKhat_Tld";
            itmKhat_Tld.Size = new System.Drawing.Size(258, 22);
            itmKhat_Tld.Text = "خط تولید";
            itmKhat_Tld.Click += new System.EventHandler(itmKhat_Tld_Click);
            // 
            // itmFormol_Tolid
            // 
            itmFormol_Tolid.Name = "itmFormol_Tolid";
            itmFormol_Tolid.Size = new System.Drawing.Size(258, 22);
            itmFormol_Tolid.Text = "فرمول تولید";
            itmFormol_Tolid.Click += new System.EventHandler(itmFormol_Tolid_Click);
            // 
            // itmSarbar_Tld
            // 
            itmSarbar_Tld.Name = "itmSarbar_Tld";
            itmSarbar_Tld.Size = new System.Drawing.Size(258, 22);
            itmSarbar_Tld.Text = "سربار تولید";
            itmSarbar_Tld.Click += new System.EventHandler(itmSarbar_Tld_Click);
            // 
            // toolStripMenuItem19
            // 
            toolStripMenuItem19.Name = "toolStripMenuItem19";
            toolStripMenuItem19.Size = new System.Drawing.Size(255, 6);
            // 
            // itmSend_Tld
            // 
            itmSend_Tld.Name = "itmSend_Tld";
            itmSend_Tld.Size = new System.Drawing.Size(258, 22);
            itmSend_Tld.Text = "ارسال به تولید";
            itmSend_Tld.Click += new System.EventHandler(itmSend_Tld_Click);
            // 
            // itmList_Send_Tld
            // 
            itmList_Send_Tld.Name = "itmList_Send_Tld";
            itmList_Send_Tld.Size = new System.Drawing.Size(258, 22);
            itmList_Send_Tld.Text = "لیست ارسال به تولید";
            itmList_Send_Tld.Click += new System.EventHandler(itmList_Send_Tld_Click);
            // 
            // itmDaryaft_Tld
            // 
            itmDaryaft_Tld.Name = "itmDaryaft_Tld";
            itmDaryaft_Tld.Size = new System.Drawing.Size(258, 22);
            itmDaryaft_Tld.Text = "دریافت از تولید";
            itmDaryaft_Tld.Click += new System.EventHandler(itmDaryaft_Tld_Click);
            // 
            // itmList_Daryaft_Tld
            // 
            itmList_Daryaft_Tld.Name = "itmList_Daryaft_Tld";
            itmList_Daryaft_Tld.Size = new System.Drawing.Size(258, 22);
            itmList_Daryaft_Tld.Text = "لیست دریافت از تولید";
            itmList_Daryaft_Tld.Click += new System.EventHandler(itmList_Daryaft_Tld_Click);
            // 
            // toolStripMenuItem41
            // 
            toolStripMenuItem41.Name = "toolStripMenuItem41";
            toolStripMenuItem41.Size = new System.Drawing.Size(255, 6);
            // 
            // frmTolid_Tak_Marhale
            // 
            frmTolid_Tak_Marhale.Name = "frmTolid_Tak_Marhale";
            frmTolid_Tak_Marhale.Size = new System.Drawing.Size(258, 22);
            frmTolid_Tak_Marhale.Text = "تولید تک مرحله پیشرفته";
            frmTolid_Tak_Marhale.Click += new System.EventHandler(frmTolid_Tak_Marhale_Click);
            // 
            // frmList_Tolid_Tak_Marhale
            // 
            frmList_Tolid_Tak_Marhale.Name = "frmList_Tolid_Tak_Marhale";
            frmList_Tolid_Tak_Marhale.Size = new System.Drawing.Size(258, 22);
            frmList_Tolid_Tak_Marhale.Text = "لیست تولید تک مرحله پیشرفته";
            frmList_Tolid_Tak_Marhale.Click += new System.EventHandler(frmList_Tolid_Tak_Marhale_Click);
            // 
            // toolStripMenuItem66
            // 
            toolStripMenuItem66.Name = "toolStripMenuItem66";
            toolStripMenuItem66.Size = new System.Drawing.Size(255, 6);
            // 
            // itmSend_BronSepari
            // 
            itmSend_BronSepari.Name = "itmSend_BronSepari";
            itmSend_BronSepari.Size = new System.Drawing.Size(258, 22);
            itmSend_BronSepari.Text = "ارسال برون سپاری";
            itmSend_BronSepari.Click += new System.EventHandler(itmSend_BronSepari_Click);
            // 
            // itmDaryaft_BronSepari
            // 
            itmDaryaft_BronSepari.Name = "itmDaryaft_BronSepari";
            itmDaryaft_BronSepari.Size = new System.Drawing.Size(258, 22);
            itmDaryaft_BronSepari.Text = "دریافت از برون سپاری";
            itmDaryaft_BronSepari.Click += new System.EventHandler(itmDaryaft_BronSepari_Click);
            // 
            // itmList_Send_BronSepari
            // 
            itmList_Send_BronSepari.Name = "itmList_Send_BronSepari";
            itmList_Send_BronSepari.Size = new System.Drawing.Size(258, 22);
            itmList_Send_BronSepari.Text = "لیست برون سپاری ها";
            itmList_Send_BronSepari.Click += new System.EventHandler(itmList_Send_BronSepari_Click);
            // 
            // toolStripMenuItem65
            // 
            toolStripMenuItem65.Name = "toolStripMenuItem65";
            toolStripMenuItem65.Size = new System.Drawing.Size(255, 6);
            // 
            // itmBaha_Kala_In_Tolid
            // 
            itmBaha_Kala_In_Tolid.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmBaha_Kala_In_Tolid.Name = "itmBaha_Kala_In_Tolid";
            itmBaha_Kala_In_Tolid.Size = new System.Drawing.Size(258, 22);
            itmBaha_Kala_In_Tolid.Text = "بهای تمام شده کالاها در تولید";
            itmBaha_Kala_In_Tolid.Click += new System.EventHandler(itmBaha_Kala_In_Tolid_Click);
            // 
            // mnuTld_Sofaresh
            // 
            mnuTld_Sofaresh.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmDefine_Project,
            itmSend_Tld_Sofaresh,
            itmList_Send_Tld_Sofaresh,
            itmHaz_Send_Tld_Sofaresh,
            itmfrmList_Haz_Send,
            itmDaryaft_Tld_Sofaresh,
            itmList_Daryaft_Tld_Sofaresh});
            mnuTld_Sofaresh.Name = "mnuTld_Sofaresh";
            mnuTld_Sofaresh.Size = new System.Drawing.Size(125, 21);
            mnuTld_Sofaresh.Text = "  تولید سفارشی  ";
            // 
            // itmDefine_Project
            // 
            itmDefine_Project.Name = "itmDefine_Project";
            itmDefine_Project.Size = new System.Drawing.Size(326, 22);
            itmDefine_Project.Text = "تعریف پروژه های ارسال به تولید سفارشی";
            itmDefine_Project.Click += new System.EventHandler(itmDefine_Project_Click);
            // 
            // itmSend_Tld_Sofaresh
            // 
            itmSend_Tld_Sofaresh.Name = "itmSend_Tld_Sofaresh";
            itmSend_Tld_Sofaresh.Size = new System.Drawing.Size(326, 22);
            itmSend_Tld_Sofaresh.Text = "ارسال به تولید سفارشی";
            itmSend_Tld_Sofaresh.Click += new System.EventHandler(itmSend_Tld_Sofaresh_Click);
            // 
            // itmList_Send_Tld_Sofaresh
            // 
            itmList_Send_Tld_Sofaresh.Name = "itmList_Send_Tld_Sofaresh";
            itmList_Send_Tld_Sofaresh.Size = new System.Drawing.Size(326, 22);
            itmList_Send_Tld_Sofaresh.Text = "لیست ارسال به تولید سفارشی";
            itmList_Send_Tld_Sofaresh.Click += new System.EventHandler(itmList_Send_Tld_Sofaresh_Click);
            // 
            // itmHaz_Send_Tld_Sofaresh
            // 
            itmHaz_Send_Tld_Sofaresh.Name = "itmHaz_Send_Tld_Sofaresh";
            itmHaz_Send_Tld_Sofaresh.Size = new System.Drawing.Size(326, 22);
            itmHaz_Send_Tld_Sofaresh.Text = "ثبت هزینه های ارسال به تولید سفارشی";
            itmHaz_Send_Tld_Sofaresh.Click += new System.EventHandler(itmHaz_Send_Tld_Sofaresh_Click);
            // 
            // itmfrmList_Haz_Send
            // 
            itmfrmList_Haz_Send.Name = "itmfrmList_Haz_Send";
            itmfrmList_Haz_Send.Size = new System.Drawing.Size(326, 22);
            itmfrmList_Haz_Send.Text = "لیست هزینه های ارسال به تولید سفارشی";
            itmfrmList_Haz_Send.Click += new System.EventHandler(itmfrmList_Haz_Send_Click);
            // 
            // itmDaryaft_Tld_Sofaresh
            // 
            itmDaryaft_Tld_Sofaresh.Name = "itmDaryaft_Tld_Sofaresh";
            itmDaryaft_Tld_Sofaresh.Size = new System.Drawing.Size(326, 22);
            itmDaryaft_Tld_Sofaresh.Text = "دریافت از تولید سفارشی";
            itmDaryaft_Tld_Sofaresh.Click += new System.EventHandler(itmDaryaft_Tld_Sofaresh_Click);
            // 
            // itmList_Daryaft_Tld_Sofaresh
            // 
            itmList_Daryaft_Tld_Sofaresh.Name = "itmList_Daryaft_Tld_Sofaresh";
            itmList_Daryaft_Tld_Sofaresh.Size = new System.Drawing.Size(326, 22);
            itmList_Daryaft_Tld_Sofaresh.Text = "لیست دریافت از تولید سفارشی";
            itmList_Daryaft_Tld_Sofaresh.Click += new System.EventHandler(itmList_Daryaft_Tld_Sofaresh_Click);
            // 
            // mnuHogog
            // 
            mnuHogog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmPaye_Hogog,
            toolStripMenuItem59,
            itmJadval_Sat_Kari,
            toolStripMenuItem60,
            itmSdr_Hkm,
            itmList_Sodor_Ahkam,
            toolStripMenuItem62,
            itmKasar_Ezaf_Tolid,
            frmMazaya_Kosorat_Gheyr_Mostamar,
            itmLists1,
            toolStripMenuItem61,
            itmSabt_Karkard,
            itmMosaede,
            itmPayanKar,
            itmEydi,
            itmMohasebe,
            itmPardakht_Hog,
            itmLists,
            toolStripMenuItem63,
            itmZakhire_Morakhasi,
            itmBazKharid_Morakhasi,
            itmList_Zakhire_BazKharid_Morakhasi,
            itmSanavat_Salyane,
            toolStripMenuItem64,
            itmDisk_Bime,
            itmView_Disk_Bime,
            toolStripMenuItem47,
            itmDisk_Malyat,
            toolStripMenuItem72,
            itmReport_Hog});
            mnuHogog.Name = "mnuHogog";
            mnuHogog.Size = new System.Drawing.Size(136, 21);
            mnuHogog.Text = "  حقوق و دستمزد   ";
            // 
            // itmPaye_Hogog
            // 
            itmPaye_Hogog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmtbl_MzyMostr,
            itmtbl_GMzyMostr,
            itmtbl_KosMostr,
            itmtbl_GKosMostr,
            toolStripMenuItem44,
            itmtbl_Mhl_Khdmt,
            itmtbl_VSzman,
            tbl_MshSzman,
            itmtbl_Rsht,
            toolStripMenuItem45,
            itmtbl_VM,
            itmtbl_Bim,
            itmtbl_Morkhsi,
            itmtbl_Hokm,
            itmtbl_Nbt,
            toolStripMenuItem58,
            itmCalc_Malyat,
            itmZarib_Jarime});
            itmPaye_Hogog.Name = "itmPaye_Hogog";
            itmPaye_Hogog.Size = new System.Drawing.Size(406, 22);
            itmPaye_Hogog.Text = "تعاریف پایه";
            // 
            // itmtbl_MzyMostr
            // 
            itmtbl_MzyMostr.Name = "itmtbl_MzyMostr";
            itmtbl_MzyMostr.Size = new System.Drawing.Size(292, 22);
            itmtbl_MzyMostr.Text = "مزایای مستمر";
            itmtbl_MzyMostr.Click += new System.EventHandler(itmtbl_MzyMostr_Click);
            // 
            // itmtbl_GMzyMostr
            // 
            itmtbl_GMzyMostr.Name = "itmtbl_GMzyMostr";
            itmtbl_GMzyMostr.Size = new System.Drawing.Size(292, 22);
            itmtbl_GMzyMostr.Text = "مزایای غیر مستمر";
            itmtbl_GMzyMostr.Click += new System.EventHandler(itmtbl_GMzyMostr_Click);
            // 
            // itmtbl_KosMostr
            // 
            itmtbl_KosMostr.Name = "itmtbl_KosMostr";
            itmtbl_KosMostr.Size = new System.Drawing.Size(292, 22);
            itmtbl_KosMostr.Text = "کسورات مستمر";
            itmtbl_KosMostr.Click += new System.EventHandler(itmtbl_KosMostr_Click);
            // 
            // itmtbl_GKosMostr
            // 
            itmtbl_GKosMostr.Name = "itmtbl_GKosMostr";
            itmtbl_GKosMostr.Size = new System.Drawing.Size(292, 22);
            itmtbl_GKosMostr.Text = "کسورات غیر مستمر";
            itmtbl_GKosMostr.Click += new System.EventHandler(itmtbl_GKosMostr_Click);
            // 
            // toolStripMenuItem44
            // 
            toolStripMenuItem44.Name = "toolStripMenuItem44";
            toolStripMenuItem44.Size = new System.Drawing.Size(289, 6);
            // 
            // itmtbl_Mhl_Khdmt
            // 
            itmtbl_Mhl_Khdmt.Name = "itmtbl_Mhl_Khdmt";
            itmtbl_Mhl_Khdmt.Size = new System.Drawing.Size(292, 22);
            itmtbl_Mhl_Khdmt.Text = "محل های خدمت / کارگاه";
            itmtbl_Mhl_Khdmt.Click += new System.EventHandler(itmtbl_Mhl_Khdmt_Click);
            // 
            // itmtbl_VSzman
            // 
            itmtbl_VSzman.Name = "itmtbl_VSzman";
            itmtbl_VSzman.Size = new System.Drawing.Size(292, 22);
            itmtbl_VSzman.Text = "واحد سازمانی";
            itmtbl_VSzman.Click += new System.EventHandler(itmtbl_VSzman_Click);
            // 
            // tbl_MshSzman
            // 
            tbl_MshSzman.Name = "tbl_MshSzman";
            tbl_MshSzman.Size = new System.Drawing.Size(292, 22);
            tbl_MshSzman.Text = "مشاغل سازمانی";
            tbl_MshSzman.Click += new System.EventHandler(tbl_MshSzman_Click);
            // 
            // itmtbl_Rsht
            // 
            itmtbl_Rsht.Name = "itmtbl_Rsht";
            itmtbl_Rsht.Size = new System.Drawing.Size(292, 22);
            itmtbl_Rsht.Text = "رشته تحصیلی";
            itmtbl_Rsht.Click += new System.EventHandler(itmtbl_Rsht_Click);
            // 
            // toolStripMenuItem45
            // 
            toolStripMenuItem45.Name = "toolStripMenuItem45";
            toolStripMenuItem45.Size = new System.Drawing.Size(289, 6);
            // 
            // itmtbl_VM
            // 
            itmtbl_VM.Name = "itmtbl_VM";
            itmtbl_VM.Size = new System.Drawing.Size(292, 22);
            itmtbl_VM.Text = "انواع وام";
            itmtbl_VM.Click += new System.EventHandler(itmtbl_VM_Click);
            // 
            // itmtbl_Bim
            // 
            itmtbl_Bim.Name = "itmtbl_Bim";
            itmtbl_Bim.Size = new System.Drawing.Size(292, 22);
            itmtbl_Bim.Text = "انواع بیمه";
            itmtbl_Bim.Click += new System.EventHandler(itmtbl_Bim_Click);
            // 
            // itmtbl_Morkhsi
            // 
            itmtbl_Morkhsi.Name = "itmtbl_Morkhsi";
            itmtbl_Morkhsi.Size = new System.Drawing.Size(292, 22);
            itmtbl_Morkhsi.Text = "انواع مرخصی";
            itmtbl_Morkhsi.Click += new System.EventHandler(itmtbl_Morkhsi_Click);
            // 
            // itmtbl_Hokm
            // 
            itmtbl_Hokm.Name = "itmtbl_Hokm";
            itmtbl_Hokm.Size = new System.Drawing.Size(292, 22);
            itmtbl_Hokm.Text = "انواع حکم";
            itmtbl_Hokm.Click += new System.EventHandler(itmtbl_Hokm_Click);
            // 
            // itmtbl_Nbt
            // 
            itmtbl_Nbt.Name = "itmtbl_Nbt";
            itmtbl_Nbt.Size = new System.Drawing.Size(292, 22);
            itmtbl_Nbt.Text = "انواع نوبت کاری";
            itmtbl_Nbt.Click += new System.EventHandler(itmtbl_Nbt_Click);
            // 
            // toolStripMenuItem58
            // 
            toolStripMenuItem58.Name = "toolStripMenuItem58";
            toolStripMenuItem58.Size = new System.Drawing.Size(289, 6);
            // 
            // itmCalc_Malyat
            // 
            itmCalc_Malyat.Name = "itmCalc_Malyat";
            itmCalc_Malyat.Size = new System.Drawing.Size(292, 22);
            itmCalc_Malyat.Text = "محاسبه مالیات (طبق ماده 84 ق.م.م)";
            itmCalc_Malyat.Click += new System.EventHandler(itmCalc_Malyat_Click);
            // 
            // itmZarib_Jarime
            // 
            itmZarib_Jarime.Name = "itmZarib_Jarime";
            itmZarib_Jarime.Size = new System.Drawing.Size(292, 22);
            itmZarib_Jarime.Text = "ضریب جریمه";
            itmZarib_Jarime.Click += new System.EventHandler(itmZarib_Jarime_Click);
            // 
            // toolStripMenuItem59
            // 
            toolStripMenuItem59.Name = "toolStripMenuItem59";
            toolStripMenuItem59.Size = new System.Drawing.Size(403, 6);
            // 
            // itmJadval_Sat_Kari
            // 
            itmJadval_Sat_Kari.Name = "itmJadval_Sat_Kari";
            itmJadval_Sat_Kari.Size = new System.Drawing.Size(406, 22);
            itmJadval_Sat_Kari.Text = "ثبت جدول ساعات کاری برای حکم";
            itmJadval_Sat_Kari.Click += new System.EventHandler(itmJadval_Sat_Kari_Click);
            // 
            // toolStripMenuItem60
            // 
            toolStripMenuItem60.Name = "toolStripMenuItem60";
            toolStripMenuItem60.Size = new System.Drawing.Size(403, 6);
            // 
            // itmSdr_Hkm
            // 
            itmSdr_Hkm.Name = "itmSdr_Hkm";
            itmSdr_Hkm.Size = new System.Drawing.Size(406, 22);
            itmSdr_Hkm.Text = "صدور حکم";
            itmSdr_Hkm.Click += new System.EventHandler(itmSdr_Hkm_Click);
            // 
            // itmList_Sodor_Ahkam
            // 
            itmList_Sodor_Ahkam.Name = "itmList_Sodor_Ahkam";
            itmList_Sodor_Ahkam.Size = new System.Drawing.Size(406, 22);
            itmList_Sodor_Ahkam.Text = "لیست صدور حکم";
            itmList_Sodor_Ahkam.Click += new System.EventHandler(itmList_Sodor_Ahkam_Click);
            // 
            // toolStripMenuItem62
            // 
            toolStripMenuItem62.Name = "toolStripMenuItem62";
            toolStripMenuItem62.Size = new System.Drawing.Size(403, 6);
            // 
            // itmKasar_Ezaf_Tolid
            // 
            itmKasar_Ezaf_Tolid.Name = "itmKasar_Ezaf_Tolid";
            itmKasar_Ezaf_Tolid.Size = new System.Drawing.Size(406, 22);
            itmKasar_Ezaf_Tolid.Text = "ثبت کسر تولید/اضافه تولید";
            itmKasar_Ezaf_Tolid.Click += new System.EventHandler(itmKasar_Ezaf_Tolid_Click);
            // 
            // frmMazaya_Kosorat_Gheyr_Mostamar
            // 
            frmMazaya_Kosorat_Gheyr_Mostamar.Name = "frmMazaya_Kosorat_Gheyr_Mostamar";
            frmMazaya_Kosorat_Gheyr_Mostamar.Size = new System.Drawing.Size(406, 22);
            frmMazaya_Kosorat_Gheyr_Mostamar.Text = "ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر";
            frmMazaya_Kosorat_Gheyr_Mostamar.Click += new System.EventHandler(frmMazaya_Kosorat_Gheyr_Mostamar_Click);
            // 
            // itmLists1
            // 
            itmLists1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmList_Kasar_Ezaf_Tolid,
            frmList_Mazaya_Kosorat_Gheyr_Mostamar});
            itmLists1.Name = "itmLists1";
            itmLists1.Size = new System.Drawing.Size(406, 22);
            itmLists1.Text = "لیست(کسر اضافه تولید - مزایا کسورات غیر مستمر)";
            // 
            // itmList_Kasar_Ezaf_Tolid
            // 
            itmList_Kasar_Ezaf_Tolid.Name = "itmList_Kasar_Ezaf_Tolid";
            itmList_Kasar_Ezaf_Tolid.Size = new System.Drawing.Size(270, 22);
            itmList_Kasar_Ezaf_Tolid.Text = "لیست ثبت کسر/ اضافه تولید";
            itmList_Kasar_Ezaf_Tolid.Click += new System.EventHandler(itmList_Kasar_Ezaf_Tolid_Click);
            // 
            // frmList_Mazaya_Kosorat_Gheyr_Mostamar
            // 
            frmList_Mazaya_Kosorat_Gheyr_Mostamar.Name = "frmList_Mazaya_Kosorat_Gheyr_Mostamar";
            frmList_Mazaya_Kosorat_Gheyr_Mostamar.Size = new System.Drawing.Size(270, 22);
            frmList_Mazaya_Kosorat_Gheyr_Mostamar.Text = "لیست مزایا / کسورات غیر مستمر";
            frmList_Mazaya_Kosorat_Gheyr_Mostamar.Click += new System.EventHandler(frmList_Mazaya_Kosorat_Gheyr_Mostamar_Click);
            // 
            // toolStripMenuItem61
            // 
            toolStripMenuItem61.Name = "toolStripMenuItem61";
            toolStripMenuItem61.Size = new System.Drawing.Size(403, 6);
            // 
            // itmSabt_Karkard
            // 
            itmSabt_Karkard.Name = "itmSabt_Karkard";
            itmSabt_Karkard.Size = new System.Drawing.Size(406, 22);
            itmSabt_Karkard.Text = "ثبت کارکرد ماهانه پرسنل";
            itmSabt_Karkard.Click += new System.EventHandler(itmSabt_Karkard_Click);
            // 
            // itmMosaede
            // 
            itmMosaede.Name = "itmMosaede";
            itmMosaede.Size = new System.Drawing.Size(406, 22);
            itmMosaede.Text = "مساعده پرسنل";
            itmMosaede.Click += new System.EventHandler(itmMosaede_Click);
            // 
            // itmPayanKar
            // 
            itmPayanKar.Name = "itmPayanKar";
            itmPayanKar.Size = new System.Drawing.Size(406, 22);
            itmPayanKar.Text = "پایانکار";
            itmPayanKar.Click += new System.EventHandler(itmPayanKar_Click);
            // 
            // itmEydi
            // 
            itmEydi.Name = "itmEydi";
            itmEydi.Size = new System.Drawing.Size(406, 22);
            itmEydi.Text = "عیدی پرسنل";
            itmEydi.Click += new System.EventHandler(itmEydi_Click);
            // 
            // itmMohasebe
            // 
            itmMohasebe.Name = "itmMohasebe";
            itmMohasebe.Size = new System.Drawing.Size(406, 22);
            itmMohasebe.Text = "محاسبه حقوق / صدور سند";
            itmMohasebe.Click += new System.EventHandler(itmMohasebe_Click);
            // 
            // itmPardakht_Hog
            // 
            itmPardakht_Hog.Name = "itmPardakht_Hog";
            itmPardakht_Hog.Size = new System.Drawing.Size(406, 22);
            itmPardakht_Hog.Text = "پرداخت حقوق";
            itmPardakht_Hog.Click += new System.EventHandler(itmPardakht_Hog_Click);
            // 
            // itmLists
            // 
            itmLists.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmList_Sabt_Karkard,
            itmList_PayanKar,
            itmList_Eydi,
            itmList_Mosaede,
            itmList_Mohasebe,
            itmList_Pardakht_Hog});
            itmLists.Name = "itmLists";
            itmLists.Size = new System.Drawing.Size(406, 22);
            itmLists.Text = "لیست(کارکرد-پایانکار-عیدی-مساعده-محاسبه-پرداخت)";
            // 
            // itmList_Sabt_Karkard
            // 
            itmList_Sabt_Karkard.Name = "itmList_Sabt_Karkard";
            itmList_Sabt_Karkard.Size = new System.Drawing.Size(277, 22);
            itmList_Sabt_Karkard.Text = "لیست ثبت کارکرد ماهانه پرسنل";
            itmList_Sabt_Karkard.Click += new System.EventHandler(itmList_Sabt_Karkard_Click);
            // 
            // itmList_PayanKar
            // 
            itmList_PayanKar.Name = "itmList_PayanKar";
            itmList_PayanKar.Size = new System.Drawing.Size(277, 22);
            itmList_PayanKar.Text = "لیست پایانکار";
            itmList_PayanKar.Click += new System.EventHandler(itmList_PayanKar_Click);
            // 
            // itmList_Eydi
            // 
            itmList_Eydi.Name = "itmList_Eydi";
            itmList_Eydi.Size = new System.Drawing.Size(277, 22);
            itmList_Eydi.Text = "لیست عیدی پرسنل";
            itmList_Eydi.Click += new System.EventHandler(itmList_Eydi_Click);
            // 
            // itmList_Mosaede
            // 
            itmList_Mosaede.Name = "itmList_Mosaede";
            itmList_Mosaede.Size = new System.Drawing.Size(277, 22);
            itmList_Mosaede.Text = "لیست مساعده پرسنل";
            itmList_Mosaede.Click += new System.EventHandler(itmList_Mosaede_Click);
            // 
            // itmList_Mohasebe
            // 
            itmList_Mohasebe.Name = "itmList_Mohasebe";
            itmList_Mohasebe.Size = new System.Drawing.Size(277, 22);
            itmList_Mohasebe.Text = "لیست محاسبه حقوق / صدور سند";
            itmList_Mohasebe.Click += new System.EventHandler(itmList_Mohasebe_Click);
            // 
            // itmList_Pardakht_Hog
            // 
            itmList_Pardakht_Hog.Name = "itmList_Pardakht_Hog";
            itmList_Pardakht_Hog.Size = new System.Drawing.Size(277, 22);
            itmList_Pardakht_Hog.Text = "لیست پرداخت حقوق";
            itmList_Pardakht_Hog.Click += new System.EventHandler(itmList_Pardakht_Hog_Click);
            // 
            // toolStripMenuItem63
            // 
            toolStripMenuItem63.Name = "toolStripMenuItem63";
            toolStripMenuItem63.Size = new System.Drawing.Size(403, 6);
            // 
            // itmZakhire_Morakhasi
            // 
            itmZakhire_Morakhasi.Name = "itmZakhire_Morakhasi";
            itmZakhire_Morakhasi.Size = new System.Drawing.Size(406, 22);
            itmZakhire_Morakhasi.Text = "دخیره مرخصی";
            itmZakhire_Morakhasi.Click += new System.EventHandler(itmZakhire_Morakhasi_Click);
            // 
            // itmBazKharid_Morakhasi
            // 
            itmBazKharid_Morakhasi.Name = "itmBazKharid_Morakhasi";
            itmBazKharid_Morakhasi.Size = new System.Drawing.Size(406, 22);
            itmBazKharid_Morakhasi.Text = "بازخرید مرخصی";
            itmBazKharid_Morakhasi.Click += new System.EventHandler(itmBazKharid_Morakhasi_Click);
            // 
            // itmList_Zakhire_BazKharid_Morakhasi
            // 
            itmList_Zakhire_BazKharid_Morakhasi.Name = "itmList_Zakhire_BazKharid_Morakhasi";
            itmList_Zakhire_BazKharid_Morakhasi.Size = new System.Drawing.Size(406, 22);
            itmList_Zakhire_BazKharid_Morakhasi.Text = "لیست ذخیره / بازخرید مرخصی";
            itmList_Zakhire_BazKharid_Morakhasi.Click += new System.EventHandler(itmList_Zakhire_BazKharid_Morakhasi_Click);
            // 
            // itmSanavat_Salyane
            // 
            itmSanavat_Salyane.Name = "itmSanavat_Salyane";
            itmSanavat_Salyane.Size = new System.Drawing.Size(406, 22);
            itmSanavat_Salyane.Text = "ذخیره سنوات سالیانه پرسنل";
            itmSanavat_Salyane.Click += new System.EventHandler(itmSanavat_Salyane_Click);
            // 
            // toolStripMenuItem64
            // 
            toolStripMenuItem64.Name = "toolStripMenuItem64";
            toolStripMenuItem64.Size = new System.Drawing.Size(403, 6);
            // 
            // itmDisk_Bime
            // 
            itmDisk_Bime.Name = "itmDisk_Bime";
            itmDisk_Bime.Size = new System.Drawing.Size(406, 22);
            itmDisk_Bime.Text = "تهیه دیسکت بیمه";
            itmDisk_Bime.Click += new System.EventHandler(itmDisk_Bime_Click);
            // 
            // itmView_Disk_Bime
            // 
            itmView_Disk_Bime.Name = "itmView_Disk_Bime";
            itmView_Disk_Bime.Size = new System.Drawing.Size(406, 22);
            itmView_Disk_Bime.Text = "مشاهده دیسکت بیمه";
            itmView_Disk_Bime.Click += new System.EventHandler(itmView_Disk_Bime_Click);
            // 
            // toolStripMenuItem47
            // 
            toolStripMenuItem47.Name = "toolStripMenuItem47";
            toolStripMenuItem47.Size = new System.Drawing.Size(403, 6);
            // 
            // itmDisk_Malyat
            // 
            itmDisk_Malyat.Name = "itmDisk_Malyat";
            itmDisk_Malyat.Size = new System.Drawing.Size(406, 22);
            itmDisk_Malyat.Text = "تهیه دیسکت مالیات";
            itmDisk_Malyat.Click += new System.EventHandler(itmDisk_Malyat_Click);
            // 
            // toolStripMenuItem72
            // 
            toolStripMenuItem72.Name = "toolStripMenuItem72";
            toolStripMenuItem72.Size = new System.Drawing.Size(403, 6);
            // 
            // itmReport_Hog
            // 
            itmReport_Hog.Name = "itmReport_Hog";
            itmReport_Hog.Size = new System.Drawing.Size(406, 22);
            itmReport_Hog.Text = "گزارشات حقوق و دستمزد";
            itmReport_Hog.Click += new System.EventHandler(itmReport_Hog_Click);
            // 
            // mnuSeting
            // 
            mnuSeting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem20,
            itmNew_User,
            itmChange_Password,
            itmList_User,
            toolStripMenuItem24,
            itmCompany_Info,
            toolStripMenuItem33,
            itmList_SalMaly,
            toolStripMenuItem25,
            itmTrans_Info,
            toolStripMenuItem28,
            itmBackup,
            itmRestore,
            itmListBackup,
            itmSchedules_Backup1,
            itmSchedules_Backup,
            toolStripMenuItem29,
            itmCalender,
            itmCalculator,
            toolStripMenuItem31,
            itmReminder,
            itmList_Reminder,
            toolStripMenuItem32,
            itmDelete_Log_Users,
            itmShrink,
            toolStripMenuItem30,
            itmSms,
            itmEmail,
            toolStripMenuItem48,
            itmNewSystemFeature,
            toolStripMenuItem75,
            itmUploadBackup});
            mnuSeting.Name = "mnuSeting";
            mnuSeting.Size = new System.Drawing.Size(138, 21);
            mnuSeting.Text = "  تنظیمات و امکانات  ";
            // 
            // toolStripMenuItem20
            // 
            toolStripMenuItem20.Name = "toolStripMenuItem20";
            toolStripMenuItem20.Size = new System.Drawing.Size(471, 6);
            // 
            // itmNew_User
            // 
            itmNew_User.Name = "itmNew_User";
            itmNew_User.Size = new System.Drawing.Size(474, 22);
            itmNew_User.Text = "تعریف کاربر جدید";
            itmNew_User.Click += new System.EventHandler(itmNew_User_Click);
            // 
            // itmChange_Password
            // 
            itmChange_Password.Name = "itmChange_Password";
            itmChange_Password.Size = new System.Drawing.Size(474, 22);
            itmChange_Password.Text = "تغییر رمز عبور";
            itmChange_Password.Click += new System.EventHandler(itmChange_Password_Click);
            // 
            // itmList_User
            // 
            itmList_User.Name = "itmList_User";
            itmList_User.Size = new System.Drawing.Size(474, 22);
            itmList_User.Text = "لیست کاربران سیستم";
            itmList_User.Click += new System.EventHandler(itmList_User_Click);
            // 
            // toolStripMenuItem24
            // 
            toolStripMenuItem24.Name = "toolStripMenuItem24";
            toolStripMenuItem24.Size = new System.Drawing.Size(471, 6);
            // 
            // itmCompany_Info
            // 
            itmCompany_Info.Name = "itmCompany_Info";
            itmCompany_Info.Size = new System.Drawing.Size(474, 22);
            itmCompany_Info.Text = "مشخصات شرکت";
            itmCompany_Info.Click += new System.EventHandler(itmCompany_Info_Click);
            // 
            // toolStripMenuItem33
            // 
            toolStripMenuItem33.Name = "toolStripMenuItem33";
            toolStripMenuItem33.Size = new System.Drawing.Size(471, 6);
            // 
            // itmList_SalMaly
            // 
            itmList_SalMaly.Name = "itmList_SalMaly";
            itmList_SalMaly.Size = new System.Drawing.Size(474, 22);
            itmList_SalMaly.Text = "سال مالی";
            itmList_SalMaly.Click += new System.EventHandler(itmList_SalMaly_Click);
            // 
            // toolStripMenuItem25
            // 
            toolStripMenuItem25.Name = "toolStripMenuItem25";
            toolStripMenuItem25.Size = new System.Drawing.Size(471, 6);
            // 
            // itmTrans_Info
            // 
            itmTrans_Info.Name = "itmTrans_Info";
            itmTrans_Info.Size = new System.Drawing.Size(474, 22);
            itmTrans_Info.Text = "انتقال اطلاعات بین شرکت های یکپارچه حسابداری نرم افزار سایسان";
            itmTrans_Info.Click += new System.EventHandler(itmTrans_Info_Click);
            // 
            // toolStripMenuItem28
            // 
            toolStripMenuItem28.Name = "toolStripMenuItem28";
            toolStripMenuItem28.Size = new System.Drawing.Size(471, 6);
            // 
            // itmBackup
            // 
            itmBackup.Name = "itmBackup";
            itmBackup.Size = new System.Drawing.Size(474, 22);
            itmBackup.Text = "پشتیبان گیری از اطلاعات";
            itmBackup.Click += new System.EventHandler(itmBackup_Click);
            // 
            // itmRestore
            // 
            itmRestore.Name = "itmRestore";
            itmRestore.Size = new System.Drawing.Size(474, 22);
            itmRestore.Text = "بازیابی اطلاعات پشتیبان";
            itmRestore.Click += new System.EventHandler(itmRestore_Click);
            // 
            // itmListBackup
            // 
            itmListBackup.Name = "itmListBackup";
            itmListBackup.Size = new System.Drawing.Size(474, 22);
            itmListBackup.Text = "لیست پشتیبان گیری";
            itmListBackup.Click += new System.EventHandler(itmListBackup_Click);
            // 
            // itmSchedules_Backup1
            // 
            itmSchedules_Backup1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            itmSchedules_Backup1.Name = "itmSchedules_Backup1";
            itmSchedules_Backup1.Size = new System.Drawing.Size(474, 22);
            itmSchedules_Backup1.Text = "تنظیمات اتوماتیک پشتیبانگیری با امکانات برنامه";
            itmSchedules_Backup1.Click += new System.EventHandler(itmSchedules_Backup1_Click);
            // 
            // itmSchedules_Backup
            // 
            itmSchedules_Backup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            itmSchedules_Backup.Name = "itmSchedules_Backup";
            itmSchedules_Backup.Size = new System.Drawing.Size(474, 22);
            itmSchedules_Backup.Text = "تنظیمات اتوماتیک پشتیبانگیری با امکانات پایگاه داده";
            itmSchedules_Backup.Click += new System.EventHandler(itmSchedules_Backup_Click);
            // 
            // toolStripMenuItem29
            // 
            toolStripMenuItem29.Name = "toolStripMenuItem29";
            toolStripMenuItem29.Size = new System.Drawing.Size(471, 6);
            // 
            // itmCalender
            // 
            itmCalender.Name = "itmCalender";
            itmCalender.Size = new System.Drawing.Size(474, 22);
            itmCalender.Text = "تقویم سیستم";
            itmCalender.Click += new System.EventHandler(itmCalender_Click);
            // 
            // itmCalculator
            // 
            itmCalculator.Name = "itmCalculator";
            itmCalculator.Size = new System.Drawing.Size(474, 22);
            itmCalculator.Text = "ماشین حساب";
            itmCalculator.Click += new System.EventHandler(itmCalculator_Click);
            // 
            // toolStripMenuItem31
            // 
            toolStripMenuItem31.Name = "toolStripMenuItem31";
            toolStripMenuItem31.Size = new System.Drawing.Size(471, 6);
            // 
            // itmReminder
            // 
            itmReminder.Name = "itmReminder";
            itmReminder.Size = new System.Drawing.Size(474, 22);
            itmReminder.Text = "تعریف یادآور";
            itmReminder.Click += new System.EventHandler(itmReminder_Click);
            // 
            // itmList_Reminder
            // 
            itmList_Reminder.Name = "itmList_Reminder";
            itmList_Reminder.Size = new System.Drawing.Size(474, 22);
            itmList_Reminder.Text = "لیست یادآورها";
            itmList_Reminder.Click += new System.EventHandler(itmList_Reminder_Click);
            // 
            // toolStripMenuItem32
            // 
            toolStripMenuItem32.Name = "toolStripMenuItem32";
            toolStripMenuItem32.Size = new System.Drawing.Size(471, 6);
            // 
            // itmDelete_Log_Users
            // 
            itmDelete_Log_Users.Name = "itmDelete_Log_Users";
            itmDelete_Log_Users.Size = new System.Drawing.Size(474, 22);
            itmDelete_Log_Users.Text = "فرم حذف لاگ های کاربران از سیستم";
            itmDelete_Log_Users.Click += new System.EventHandler(itmDelete_Log_Users_Click);
            // 
            // itmShrink
            // 
            itmShrink.Name = "itmShrink";
            itmShrink.Size = new System.Drawing.Size(474, 22);
            itmShrink.Text = "کاهش حجم پایگاه داده";
            itmShrink.Click += new System.EventHandler(itmShrink_Click);
            // 
            // toolStripMenuItem30
            // 
            toolStripMenuItem30.Name = "toolStripMenuItem30";
            toolStripMenuItem30.Size = new System.Drawing.Size(471, 6);
            // 
            // itmSms
            // 
            itmSms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmDefine_WebService,
            itmTamplate_Sms,
            toolStripMenuItem46,
            itmSend_Sms,
            itmList_Send_Sms});
            itmSms.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmSms.Name = "itmSms";
            itmSms.Size = new System.Drawing.Size(474, 22);
            itmSms.Text = "مدیریت پیامک";
            // 
            // itmDefine_WebService
            // 
            itmDefine_WebService.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmDefine_WebService.Name = "itmDefine_WebService";
            itmDefine_WebService.Size = new System.Drawing.Size(289, 22);
            itmDefine_WebService.Text = "تعریف وب سرویس های ارسال پیامک";
            itmDefine_WebService.Click += new System.EventHandler(itmDefine_WebService_Click);
            // 
            // itmTamplate_Sms
            // 
            itmTamplate_Sms.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmTamplate_Sms.Name = "itmTamplate_Sms";
            itmTamplate_Sms.Size = new System.Drawing.Size(289, 22);
            itmTamplate_Sms.Text = "تعریف پیامک های پیش فرض";
            itmTamplate_Sms.Click += new System.EventHandler(itmTamplate_Sms_Click);
            // 
            // toolStripMenuItem46
            // 
            toolStripMenuItem46.Name = "toolStripMenuItem46";
            toolStripMenuItem46.Size = new System.Drawing.Size(286, 6);
            // 
            // itmSend_Sms
            // 
            itmSend_Sms.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmSend_Sms.Name = "itmSend_Sms";
            itmSend_Sms.Size = new System.Drawing.Size(289, 22);
            itmSend_Sms.Text = "ارسال پیامک";
            itmSend_Sms.Click += new System.EventHandler(itmSend_Sms_Click);
            // 
            // itmList_Send_Sms
            // 
            itmList_Send_Sms.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmList_Send_Sms.Name = "itmList_Send_Sms";
            itmList_Send_Sms.Size = new System.Drawing.Size(289, 22);
            itmList_Send_Sms.Text = "لیست پیامک های ارسال شده";
            itmList_Send_Sms.Click += new System.EventHandler(itmList_Send_Sms_Click);
            // 
            // itmEmail
            // 
            itmEmail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmSend_Email,
            itmList_Email});
            itmEmail.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmEmail.Name = "itmEmail";
            itmEmail.Size = new System.Drawing.Size(474, 22);
            itmEmail.Text = "مدیریت ایمیل ها";
            // 
            // itmSend_Email
            // 
            itmSend_Email.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmSend_Email.Name = "itmSend_Email";
            itmSend_Email.Size = new System.Drawing.Size(165, 22);
            itmSend_Email.Text = "ارسال ایمیل";
            itmSend_Email.Click += new System.EventHandler(itmSend_Email_Click);
            // 
            // itmList_Email
            // 
            itmList_Email.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itmList_Email.Name = "itmList_Email";
            itmList_Email.Size = new System.Drawing.Size(165, 22);
            itmList_Email.Text = "لیست ایمیل ها";
            itmList_Email.Click += new System.EventHandler(itmList_Email_Click);
            // 
            // toolStripMenuItem48
            // 
            toolStripMenuItem48.Name = "toolStripMenuItem48";
            toolStripMenuItem48.Size = new System.Drawing.Size(471, 6);
            // 
            // itmNewSystemFeature
            // 
            itmNewSystemFeature.Name = "itmNewSystemFeature";
            itmNewSystemFeature.Size = new System.Drawing.Size(474, 22);
            itmNewSystemFeature.Text = "وارد کردن زیر سیستم جدید به نرم افزار";
            itmNewSystemFeature.Click += new System.EventHandler(itmNewSystemFeature_Click);
            // 
            // toolStripMenuItem75
            // 
            toolStripMenuItem75.Name = "toolStripMenuItem75";
            toolStripMenuItem75.Size = new System.Drawing.Size(471, 6);
            // 
            // itmUploadBackup
            // 
            itmUploadBackup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            itmUploadBackup.ForeColor = System.Drawing.Color.DarkGreen;
            itmUploadBackup.Name = "itmUploadBackup";
            itmUploadBackup.Size = new System.Drawing.Size(474, 22);
            itmUploadBackup.Text = "ارسال فایل بکاپ به فضای ابری نرم افزار حسابداری سایسان";
            itmUploadBackup.Click += new System.EventHandler(itmUploadBackup_Click);
            // 
            // mnuReports
            // 
            mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmMain_Report,
            itmFrmSorathesab_TarafHesab,
            itmTransaction_Maly_Bzy,
            itmTraction_Users,
            itmDafaterElektonic});
            mnuReports.Name = "mnuReports";
            mnuReports.Size = new System.Drawing.Size(70, 21);
            mnuReports.Text = "گزارشات";
            // 
            // itmMain_Report
            // 
            itmMain_Report.Name = "itmMain_Report";
            itmMain_Report.Size = new System.Drawing.Size(286, 22);
            itmMain_Report.Text = "گزارشات";
            itmMain_Report.Click += new System.EventHandler(itmMain_Report_Click);
            // 
            // itmFrmSorathesab_TarafHesab
            // 
            itmFrmSorathesab_TarafHesab.Name = "itmFrmSorathesab_TarafHesab";
            itmFrmSorathesab_TarafHesab.Size = new System.Drawing.Size(286, 22);
            itmFrmSorathesab_TarafHesab.Text = "صورتحساب جزئی طرفحساب";
            itmFrmSorathesab_TarafHesab.Click += new System.EventHandler(itmFrmSorathesab_TarafHesab_Click);
            // 
            // itmTransaction_Maly_Bzy
            // 
            itmTransaction_Maly_Bzy.Name = "itmTransaction_Maly_Bzy";
            itmTransaction_Maly_Bzy.Size = new System.Drawing.Size(286, 22);
            itmTransaction_Maly_Bzy.Text = "ریز عملیات مالی بازاریاب";
            itmTransaction_Maly_Bzy.Click += new System.EventHandler(itmTransaction_Maly_Bzy_Click);
            // 
            // itmTraction_Users
            // 
            itmTraction_Users.Name = "itmTraction_Users";
            itmTraction_Users.Size = new System.Drawing.Size(286, 22);
            itmTraction_Users.Text = "مشاهده ریز عملیات کاربران سیستم";
            itmTraction_Users.Click += new System.EventHandler(itmTraction_Users_Click);
            // 
            // itmDafaterElektonic
            // 
            itmDafaterElektonic.Name = "itmDafaterElektonic";
            itmDafaterElektonic.Size = new System.Drawing.Size(286, 22);
            itmDafaterElektonic.Text = "دفاتر تجاری الکترونیک";
            itmDafaterElektonic.Click += new System.EventHandler(itmDafaterElektonic_Click);
            // 
            // mnu
            // 
            mnu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            itmUpdate,
            itmSoftware_ID,
            itmAbout,
            itmWebsite});
            mnu.Name = "mnu";
            mnu.Size = new System.Drawing.Size(177, 21);
            mnu.Text = "  شناسنامه و بروز رسانی  ";
            // 
            // itmUpdate
            // 
            itmUpdate.Name = "itmUpdate";
            itmUpdate.Size = new System.Drawing.Size(247, 22);
            itmUpdate.Text = "بروز رسانی خودکار نرم افزار";
            itmUpdate.Click += new System.EventHandler(itmUpdate_Click);
            // 
            // itmSoftware_ID
            // 
            itmSoftware_ID.Name = "itmSoftware_ID";
            itmSoftware_ID.Size = new System.Drawing.Size(247, 22);
            itmSoftware_ID.Text = "شناسنامه نرم افزار";
            itmSoftware_ID.Click += new System.EventHandler(itmSoftware_ID_Click);
            // 
            // itmAbout
            // 
            itmAbout.Name = "itmAbout";
            itmAbout.Size = new System.Drawing.Size(247, 22);
            itmAbout.Text = "درباره نرم افزار";
            itmAbout.Click += new System.EventHandler(itmAbout_Click);
            // 
            // itmWebsite
            // 
            itmWebsite.Name = "itmWebsite";
            itmWebsite.Size = new System.Drawing.Size(247, 22);
            itmWebsite.Text = "وب سایت نرم افزاری سایسان";
            itmWebsite.Click += new System.EventHandler(itmWebsite_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolbtnTarafHesab,
            toolbtnKala,
            toolbtnHesab_Sarfasl,
            toolStripSeparator1,
            toolbtnSanad,
            toolbtnRasid_D,
            toolbtnRasid_P,
            toolStripSeparator3,
            toolbtnF_Kharid,
            toolbtnF_Forosh,
            toolbtnPisF_Forosh,
            toolStripSeparator2,
            toolbtnGardesh,
            toolbtnSoldalin,
            toolbtnBahaye_Tamam_Shode,
            toolbtnReport,
            toolbtn_Baha_Ba_Arzesh_Monsefane,
            toolStripSeparator4,
            toolbtnSettings,
            toolbtnKeyboard,
            toolbtnTax,
            toolbtnUploadBackup});
            toolStrip1.Location = new System.Drawing.Point(0, 25);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new System.Windows.Forms.Padding(0, 5, 1, 5);
            toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            toolStrip1.Size = new System.Drawing.Size(1222, 79);
            toolStrip1.TabIndex = 38;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolbtnTarafHesab
            // 
            toolbtnTarafHesab.Font = new System.Drawing.Font("Tahoma", 9F);
            toolbtnTarafHesab.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnTarafHesab.Image")));
            toolbtnTarafHesab.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnTarafHesab.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnTarafHesab.Name = "toolbtnTarafHesab";
            toolbtnTarafHesab.Size = new System.Drawing.Size(72, 66);
            toolbtnTarafHesab.Text = " طرفحساب ";
            toolbtnTarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnTarafHesab.Click += new System.EventHandler(toolbtnTarafHesab_Click);
            // 
            // toolbtnKala
            // 
            toolbtnKala.Font = new System.Drawing.Font("Tahoma", 9F);
            toolbtnKala.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnKala.Image")));
            toolbtnKala.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnKala.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnKala.Name = "toolbtnKala";
            toolbtnKala.Size = new System.Drawing.Size(60, 66);
            toolbtnKala.Text = "    کالا    ";
            toolbtnKala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnKala.Click += new System.EventHandler(toolbtnKala_Click);
            // 
            // toolbtnHesab_Sarfasl
            // 
            toolbtnHesab_Sarfasl.Font = new System.Drawing.Font("Tahoma", 9F);
            toolbtnHesab_Sarfasl.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnHesab_Sarfasl.Image")));
            toolbtnHesab_Sarfasl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnHesab_Sarfasl.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnHesab_Sarfasl.Name = "toolbtnHesab_Sarfasl";
            toolbtnHesab_Sarfasl.Size = new System.Drawing.Size(86, 66);
            toolbtnHesab_Sarfasl.Text = "   حساب ها   ";
            toolbtnHesab_Sarfasl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnHesab_Sarfasl.Click += new System.EventHandler(toolbtnHesab_Sarfasl_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 69);
            // 
            // toolbtnSanad
            // 
            toolbtnSanad.Font = new System.Drawing.Font("Tahoma", 9F);
            toolbtnSanad.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnSanad.Image")));
            toolbtnSanad.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnSanad.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnSanad.Name = "toolbtnSanad";
            toolbtnSanad.Size = new System.Drawing.Size(71, 66);
            toolbtnSanad.Text = " صدور سند ";
            toolbtnSanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnSanad.Click += new System.EventHandler(toolbtnSanad_Click);
            // 
            // toolbtnRasid_D
            // 
            toolbtnRasid_D.Font = new System.Drawing.Font("Tahoma", 9F);
            toolbtnRasid_D.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnRasid_D.Image")));
            toolbtnRasid_D.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnRasid_D.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnRasid_D.Name = "toolbtnRasid_D";
            toolbtnRasid_D.Size = new System.Drawing.Size(83, 66);
            toolbtnRasid_D.Text = " رسید دریافت ";
            toolbtnRasid_D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnRasid_D.Click += new System.EventHandler(toolbtnRasid_D_Click);
            // 
            // toolbtnRasid_P
            // 
            toolbtnRasid_P.Font = new System.Drawing.Font("Tahoma", 9F);
            toolbtnRasid_P.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnRasid_P.Image")));
            toolbtnRasid_P.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnRasid_P.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnRasid_P.Name = "toolbtnRasid_P";
            toolbtnRasid_P.Size = new System.Drawing.Size(86, 66);
            toolbtnRasid_P.Text = " رسید پرداخت ";
            toolbtnRasid_P.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnRasid_P.Click += new System.EventHandler(toolbtnRasid_P_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 69);
            // 
            // toolbtnF_Kharid
            // 
            toolbtnF_Kharid.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnF_Kharid.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnF_Kharid.Image")));
            toolbtnF_Kharid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnF_Kharid.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnF_Kharid.Name = "toolbtnF_Kharid";
            toolbtnF_Kharid.Size = new System.Drawing.Size(104, 66);
            toolbtnF_Kharid.Text = "  خرید/رسید انبار  ";
            toolbtnF_Kharid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnF_Kharid.Click += new System.EventHandler(toolbtnF_Kharid_Click);
            // 
            // toolbtnF_Forosh
            // 
            toolbtnF_Forosh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnF_Forosh.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnF_Forosh.Image")));
            toolbtnF_Forosh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnF_Forosh.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnF_Forosh.Name = "toolbtnF_Forosh";
            toolbtnF_Forosh.Size = new System.Drawing.Size(65, 66);
            toolbtnF_Forosh.Text = "   فروش   ";
            toolbtnF_Forosh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnF_Forosh.Click += new System.EventHandler(toolbtnF_Forosh_Click);
            // 
            // toolbtnPisF_Forosh
            // 
            toolbtnPisF_Forosh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnPisF_Forosh.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnPisF_Forosh.Image")));
            toolbtnPisF_Forosh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnPisF_Forosh.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnPisF_Forosh.Name = "toolbtnPisF_Forosh";
            toolbtnPisF_Forosh.Size = new System.Drawing.Size(80, 66);
            toolbtnPisF_Forosh.Text = " پیش  فروش ";
            toolbtnPisF_Forosh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnPisF_Forosh.Click += new System.EventHandler(toolbtnPisF_Forosh_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 69);
            // 
            // toolbtnGardesh
            // 
            toolbtnGardesh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnGardesh.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnGardesh.Image")));
            toolbtnGardesh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnGardesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnGardesh.Name = "toolbtnGardesh";
            toolbtnGardesh.Size = new System.Drawing.Size(90, 66);
            toolbtnGardesh.Text = " گردش حساب ";
            toolbtnGardesh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnGardesh.Click += new System.EventHandler(toolbtnGardesh_Click);
            // 
            // toolbtnSoldalin
            // 
            toolbtnSoldalin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnSoldalin.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnSoldalin.Image")));
            toolbtnSoldalin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnSoldalin.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnSoldalin.Name = "toolbtnSoldalin";
            toolbtnSoldalin.Size = new System.Drawing.Size(89, 66);
            toolbtnSoldalin.Text = "   تراز حساب   ";
            toolbtnSoldalin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnSoldalin.Click += new System.EventHandler(toolbtnSoldalin_Click);
            // 
            // toolbtnBahaye_Tamam_Shode
            // 
            toolbtnBahaye_Tamam_Shode.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnBahaye_Tamam_Shode.Image")));
            toolbtnBahaye_Tamam_Shode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnBahaye_Tamam_Shode.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnBahaye_Tamam_Shode.Name = "toolbtnBahaye_Tamam_Shode";
            toolbtnBahaye_Tamam_Shode.Size = new System.Drawing.Size(89, 66);
            toolbtnBahaye_Tamam_Shode.Text = "بهای تمام شده";
            toolbtnBahaye_Tamam_Shode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnBahaye_Tamam_Shode.Click += new System.EventHandler(toolbtnBahaye_Tamam_Shode_Click);
            // 
            // toolbtnReport
            // 
            toolbtnReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnReport.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnReport.Image")));
            toolbtnReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnReport.Name = "toolbtnReport";
            toolbtnReport.Size = new System.Drawing.Size(71, 66);
            toolbtnReport.Text = "  گزارشات  ";
            toolbtnReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnReport.Click += new System.EventHandler(toolbtnReport_Click);
            // 
            // toolbtn_Baha_Ba_Arzesh_Monsefane
            // 
            toolbtn_Baha_Ba_Arzesh_Monsefane.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_Baha_Ba_Arzesh_Monsefane.Image")));
            toolbtn_Baha_Ba_Arzesh_Monsefane.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtn_Baha_Ba_Arzesh_Monsefane.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtn_Baha_Ba_Arzesh_Monsefane.Name = "toolbtn_Baha_Ba_Arzesh_Monsefane";
            toolbtn_Baha_Ba_Arzesh_Monsefane.Size = new System.Drawing.Size(125, 66);
            toolbtn_Baha_Ba_Arzesh_Monsefane.Text = "قیمت به ارزش منصفانه";
            toolbtn_Baha_Ba_Arzesh_Monsefane.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtn_Baha_Ba_Arzesh_Monsefane.Click += new System.EventHandler(toolbtn_Baha_Ba_Arzesh_Monsefane_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 69);
            // 
            // toolbtnSettings
            // 
            toolbtnSettings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnSettings.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnSettings.Image")));
            toolbtnSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnSettings.Name = "toolbtnSettings";
            toolbtnSettings.Size = new System.Drawing.Size(40, 40);
            toolbtnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnSettings.Click += new System.EventHandler(toolbtnSettings_Click);
            // 
            // toolbtnKeyboard
            // 
            toolbtnKeyboard.Name = "toolbtnKeyboard";
            toolbtnKeyboard.Size = new System.Drawing.Size(23, 4);
            // 
            // toolbtnTax
            // 
            toolbtnTax.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnTax.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnTax.Image")));
            toolbtnTax.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnTax.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnTax.Name = "toolbtnTax";
            toolbtnTax.Size = new System.Drawing.Size(83, 54);
            toolbtnTax.Text = "سامانه مودیان";
            toolbtnTax.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnTax.Click += new System.EventHandler(toolbtnTax_Click);
            // 
            // toolbtnUploadBackup
            // 
            toolbtnUploadBackup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbtnUploadBackup.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnUploadBackup.Image")));
            toolbtnUploadBackup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolbtnUploadBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnUploadBackup.Name = "toolbtnUploadBackup";
            toolbtnUploadBackup.Size = new System.Drawing.Size(131, 54);
            toolbtnUploadBackup.Text = "ارسال بکاپ به سایسان";
            toolbtnUploadBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolbtnUploadBackup.Click += new System.EventHandler(toolbtnUploadBackup_Click);
            // 
            // toolStrip2
            // 
            toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            toolStrip2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripLabel1,
            toolLblDate,
            toolStripSeparator5,
            toolStripLabel3,
            toolLblTime,
            toolStripLabel11,
            toolcmb_SalMaly,
            toolStripLabel2,
            toolbtnLock,
            toolStripSeparator6,
            toolLblLogin,
            toolStripLabel9,
            toolStripLabel14,
            toolLblMachine_Name,
            toolStripLabel12,
            toolStripSeparator8,
            toolLblUser_Permision,
            toolStripLabel7,
            toolStripSeparator7,
            toolStripLabel8,
            toolStripLabel4,
            toolLblUser_Name,
            toolStripLabel5,
            toolLbl_Company});
            toolStrip2.Location = new System.Drawing.Point(0, 523);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip2.Size = new System.Drawing.Size(1222, 27);
            toolStrip2.TabIndex = 39;
            toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.ForeColor = System.Drawing.Color.Maroon;
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(37, 24);
            toolStripLabel1.Text = "امروز :";
            // 
            // toolLblDate
            // 
            toolLblDate.Name = "toolLblDate";
            toolLblDate.Size = new System.Drawing.Size(44, 24);
            toolLblDate.Text = "تاریخ روز";
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.ForeColor = System.Drawing.SystemColors.ControlDark;
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(23, 24);
            toolStripSeparator5.Text = "  |  ";
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.ForeColor = System.Drawing.Color.Maroon;
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new System.Drawing.Size(45, 24);
            toolStripLabel3.Text = "ساعت :";
            // 
            // toolLblTime
            // 
            toolLblTime.Name = "toolLblTime";
            toolLblTime.Size = new System.Drawing.Size(51, 24);
            toolLblTime.Text = "00:00:00";
            // 
            // toolStripLabel11
            // 
            toolStripLabel11.Name = "toolStripLabel11";
            toolStripLabel11.Size = new System.Drawing.Size(54, 24);
            toolStripLabel11.Text = "سال مالی";
            // 
            // toolcmb_SalMaly
            // 
            toolcmb_SalMaly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            toolcmb_SalMaly.Name = "toolcmb_SalMaly";
            toolcmb_SalMaly.Size = new System.Drawing.Size(121, 27);
            toolcmb_SalMaly.SelectedIndexChanged += new System.EventHandler(toolcmb_SalMaly_SelectedIndexChanged);
            toolcmb_SalMaly.Click += new System.EventHandler(toolcmb_SalMaly_Click);
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(10, 24);
            toolStripLabel2.Text = " ";
            // 
            // toolbtnLock
            // 
            toolbtnLock.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolbtnLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolbtnLock.Image = ((System.Drawing.Image)(resources.GetObject("toolbtnLock.Image")));
            toolbtnLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtnLock.Name = "toolbtnLock";
            toolbtnLock.Size = new System.Drawing.Size(24, 24);
            toolbtnLock.Text = " تغییر کاربر ";
            toolbtnLock.Click += new System.EventHandler(toolbtnLock_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripSeparator6.ForeColor = System.Drawing.SystemColors.ControlDark;
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(23, 24);
            toolStripSeparator6.Text = "  |  ";
            // 
            // toolLblLogin
            // 
            toolLblLogin.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolLblLogin.Name = "toolLblLogin";
            toolLblLogin.Size = new System.Drawing.Size(51, 24);
            toolLblLogin.Text = "00:00:00";
            // 
            // toolStripLabel9
            // 
            toolStripLabel9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripLabel9.ForeColor = System.Drawing.Color.Maroon;
            toolStripLabel9.Name = "toolStripLabel9";
            toolStripLabel9.Size = new System.Drawing.Size(67, 24);
            toolStripLabel9.Text = "ساعت ورود :";
            // 
            // toolStripLabel14
            // 
            toolStripLabel14.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripLabel14.ForeColor = System.Drawing.SystemColors.ControlDark;
            toolStripLabel14.Name = "toolStripLabel14";
            toolStripLabel14.Size = new System.Drawing.Size(23, 24);
            toolStripLabel14.Text = "  |  ";
            // 
            // toolLblMachine_Name
            // 
            toolLblMachine_Name.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolLblMachine_Name.Name = "toolLblMachine_Name";
            toolLblMachine_Name.Size = new System.Drawing.Size(73, 24);
            toolLblMachine_Name.Text = "سیستم جاری";
            // 
            // toolStripLabel12
            // 
            toolStripLabel12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripLabel12.BackColor = System.Drawing.Color.Transparent;
            toolStripLabel12.ForeColor = System.Drawing.Color.Maroon;
            toolStripLabel12.Name = "toolStripLabel12";
            toolStripLabel12.Size = new System.Drawing.Size(80, 24);
            toolStripLabel12.Text = "سیستم جاری :";
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripSeparator8.ForeColor = System.Drawing.SystemColors.ControlDark;
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(23, 24);
            toolStripSeparator8.Text = "  |  ";
            // 
            // toolLblUser_Permision
            // 
            toolLblUser_Permision.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolLblUser_Permision.Name = "toolLblUser_Permision";
            toolLblUser_Permision.Size = new System.Drawing.Size(58, 24);
            toolLblUser_Permision.Text = "سمت کاربر";
            // 
            // toolStripLabel7
            // 
            toolStripLabel7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripLabel7.ForeColor = System.Drawing.Color.Maroon;
            toolStripLabel7.Name = "toolStripLabel7";
            toolStripLabel7.Size = new System.Drawing.Size(42, 24);
            toolStripLabel7.Text = "سمت :";
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripSeparator7.ForeColor = System.Drawing.SystemColors.ControlDark;
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(23, 24);
            toolStripSeparator7.Text = "  |  ";
            // 
            // toolStripLabel8
            // 
            toolStripLabel8.ForeColor = System.Drawing.SystemColors.ControlDark;
            toolStripLabel8.Name = "toolStripLabel8";
            toolStripLabel8.Size = new System.Drawing.Size(17, 24);
            toolStripLabel8.Text = " | ";
            // 
            // toolStripLabel4
            // 
            toolStripLabel4.ForeColor = System.Drawing.Color.Maroon;
            toolStripLabel4.Name = "toolStripLabel4";
            toolStripLabel4.Size = new System.Drawing.Size(45, 24);
            toolStripLabel4.Text = "شرکت :";
            // 
            // toolLblUser_Name
            // 
            toolLblUser_Name.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolLblUser_Name.Name = "toolLblUser_Name";
            toolLblUser_Name.Size = new System.Drawing.Size(43, 24);
            toolLblUser_Name.Text = "نام کاربر";
            // 
            // toolStripLabel5
            // 
            toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            toolStripLabel5.ForeColor = System.Drawing.Color.Maroon;
            toolStripLabel5.Name = "toolStripLabel5";
            toolStripLabel5.Size = new System.Drawing.Size(70, 24);
            toolStripLabel5.Text = "اپراتور جاری : ";
            // 
            // toolLbl_Company
            // 
            toolLbl_Company.Name = "toolLbl_Company";
            toolLbl_Company.Size = new System.Drawing.Size(81, 24);
            toolLbl_Company.Text = "نام شرکت جاری";
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // groupBox3
            // 
            groupBox3.BackColor = System.Drawing.SystemColors.Control;
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(label9);
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(label11);
            groupBox3.Controls.Add(label13);
            groupBox3.Controls.Add(label14);
            groupBox3.Controls.Add(label15);
            groupBox3.Controls.Add(txtAzanSobh);
            groupBox3.Controls.Add(txtNimeShab);
            groupBox3.Controls.Add(txtAzanMaghreb);
            groupBox3.Controls.Add(txtGhoroub);
            groupBox3.Controls.Add(txtTolue);
            groupBox3.Controls.Add(txtAzanZohr);
            groupBox3.Controls.Add(txtCity);
            groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            groupBox3.Location = new System.Drawing.Point(12, 136);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(470, 188);
            groupBox3.TabIndex = 43;
            groupBox3.TabStop = false;
            groupBox3.Text = "اوقات شرعی";
            groupBox3.Visible = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(248, 24);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(57, 14);
            label8.TabIndex = 14;
            label8.Text = "نام شهر :";
            // 
            // label9
            // 
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
            label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label9.Location = new System.Drawing.Point(246, 152);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(133, 24);
            label9.TabIndex = 14;
            label9.Text = "نیمه شب شرعی :";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Image = ((System.Drawing.Image)(resources.GetObject("label10.Image")));
            label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label10.Location = new System.Drawing.Point(246, 125);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(95, 24);
            label10.TabIndex = 14;
            label10.Text = "اذان مغرب :";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            label11.ForeColor = System.Drawing.Color.Black;
            label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
            label11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label11.Location = new System.Drawing.Point(117, 87);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(129, 21);
            label11.TabIndex = 14;
            label11.Text = "غروب خورشید :";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            label13.ForeColor = System.Drawing.Color.Black;
            label13.Image = ((System.Drawing.Image)(resources.GetObject("label13.Image")));
            label13.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            label13.Location = new System.Drawing.Point(117, 55);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(90, 26);
            label13.TabIndex = 14;
            label13.Text = "اذان ظهر :";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            label14.ForeColor = System.Drawing.Color.Black;
            label14.Image = ((System.Drawing.Image)(resources.GetObject("label14.Image")));
            label14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label14.Location = new System.Drawing.Point(363, 80);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(110, 27);
            label14.TabIndex = 14;
            label14.Text = "طلوع خورشید :";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            label15.ForeColor = System.Drawing.Color.Black;
            label15.Image = ((System.Drawing.Image)(resources.GetObject("label15.Image")));
            label15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label15.Location = new System.Drawing.Point(363, 53);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(91, 24);
            label15.TabIndex = 14;
            label15.Text = "اذان صبح :";
            label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAzanSobh
            // 
            txtAzanSobh.ForeColor = System.Drawing.Color.Black;
            txtAzanSobh.Location = new System.Drawing.Point(261, 55);
            txtAzanSobh.Name = "txtAzanSobh";
            txtAzanSobh.Size = new System.Drawing.Size(100, 22);
            txtAzanSobh.TabIndex = 13;
            txtAzanSobh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNimeShab
            // 
            txtNimeShab.ForeColor = System.Drawing.Color.Black;
            txtNimeShab.Location = new System.Drawing.Point(145, 154);
            txtNimeShab.Name = "txtNimeShab";
            txtNimeShab.Size = new System.Drawing.Size(100, 22);
            txtNimeShab.TabIndex = 11;
            txtNimeShab.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAzanMaghreb
            // 
            txtAzanMaghreb.ForeColor = System.Drawing.Color.Black;
            txtAzanMaghreb.Location = new System.Drawing.Point(145, 127);
            txtAzanMaghreb.Name = "txtAzanMaghreb";
            txtAzanMaghreb.Size = new System.Drawing.Size(100, 22);
            txtAzanMaghreb.TabIndex = 11;
            txtAzanMaghreb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGhoroub
            // 
            txtGhoroub.ForeColor = System.Drawing.Color.Black;
            txtGhoroub.Location = new System.Drawing.Point(16, 86);
            txtGhoroub.Name = "txtGhoroub";
            txtGhoroub.Size = new System.Drawing.Size(100, 22);
            txtGhoroub.TabIndex = 10;
            txtGhoroub.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTolue
            // 
            txtTolue.ForeColor = System.Drawing.Color.Black;
            txtTolue.Location = new System.Drawing.Point(261, 83);
            txtTolue.Name = "txtTolue";
            txtTolue.Size = new System.Drawing.Size(100, 22);
            txtTolue.TabIndex = 8;
            txtTolue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAzanZohr
            // 
            txtAzanZohr.ForeColor = System.Drawing.Color.Black;
            txtAzanZohr.Location = new System.Drawing.Point(16, 58);
            txtAzanZohr.Name = "txtAzanZohr";
            txtAzanZohr.Size = new System.Drawing.Size(100, 22);
            txtAzanZohr.TabIndex = 7;
            txtAzanZohr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCity
            // 
            txtCity.ForeColor = System.Drawing.Color.Black;
            txtCity.Location = new System.Drawing.Point(145, 21);
            txtCity.Name = "txtCity";
            txtCity.Size = new System.Drawing.Size(100, 22);
            txtCity.TabIndex = 6;
            txtCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Timer_Reminder
            // 
            Timer_Reminder.Enabled = true;
            Timer_Reminder.Interval = 30000;
            Timer_Reminder.Tick += new System.EventHandler(Timer_Reminder_Tick);
            // 
            // pic_Main
            // 
            pic_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            pic_Main.Enabled = false;
            pic_Main.Image = ((System.Drawing.Image)(resources.GetObject("pic_Main.Image")));
            pic_Main.Location = new System.Drawing.Point(0, 104);
            pic_Main.Name = "pic_Main";
            pic_Main.Size = new System.Drawing.Size(1222, 419);
            pic_Main.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pic_Main.TabIndex = 40;
            pic_Main.TabStop = false;
            // 
            // itmSeting
            // 
            itmSeting.Name = "itmSeting";
            itmSeting.Size = new System.Drawing.Size(467, 22);
            itmSeting.Text = "تنظیمات سیستم";
            itmSeting.Click += new System.EventHandler(itmSeting_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1222, 550);
            this.Controls.Add(groupBox3);
            this.Controls.Add(pic_Main);
            this.Controls.Add(toolStrip2);
            this.Controls.Add(toolStrip1);
            this.Controls.Add(mnu_Main);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "...";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmMain_FormClosed);
            this.Load += new System.EventHandler(frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmMain_KeyDown);
            mnu_Main.ResumeLayout(false);
            mnu_Main.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pic_Main).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
