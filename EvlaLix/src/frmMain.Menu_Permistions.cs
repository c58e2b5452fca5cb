/*
 * Sets the Enabled state of the main form's menu items and toolbar buttons from two sources: the
 * current user's permission rows and the subsystem rows. Menu_Permistions first turns on every
 * control that a permission key governs. It then calls
 * ClassLayer.GlobalVars.userr_class.GetUserPermission once per control and disables the control
 * whenever the returned DataRow is null. A second pass calls GetSubSystems with subsystem keys and
 * disables whole groups of controls when their row is null. Both passes only ever assign false, so
 * a control ends up enabled only if every check that touches it returns a row, and the opening
 * enable block must run before either pass.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Recomputes the enabled state on every call from what GetUserPermission and GetSubSystems
        /// return at that moment; this form caches nothing. Each returned row is only tested for
        /// null and its columns are never read. Calling the method again, for example after the
        /// user's rights change, re-runs the reset block and then both passes. The result therefore
        /// reflects the new rows for every control the reset block covers.
        /// </summary>
        private void Menu_Permistions()
        {
             // One try block wraps every step. If a lookup or a control access throws partway
             // through, the remaining checks are skipped. Controls after that point keep the true
             // assigned by the reset block, while controls before it keep what was already
             // decided.
             try
            {
                // Reset step: every permission-governed control starts enabled, so a later call
                // can re-enable items that an earlier call turned off. Without it, a control
                // disabled once would stay disabled after the user gains rights, because no check
                // below ever assigns true.
                itmKala1.Enabled =true;toolbtnKala.Enabled =true;itmVahede_Kala.Enabled =true;itmGroup_Kala.Enabled =true;
                itmAnbar.Enabled  =true;itmSet_Malyat_Avarez_Kala.Enabled =true;itmGroup_TarafHesab.Enabled =true;
                itmTarafHesab.Enabled =true;toolbtnTarafHesab.Enabled =true;
                itmKhedmat.Enabled =true;itmSaheban_Sarmaye.Enabled =true;
                itmBzy.Enabled =true;itmPorsant.Enabled =true;itmPorsantToBzy.Enabled  =true;
                itm_ToVisit_Branch_Per_Partner_Daily.Enabled =true;itmtankhah.Enabled =true;
                itmKhodro.Enabled  =true;itmSandog.Enabled  =true;itmBank1.Enabled =true;
                itmBanch_Bank.Enabled  =true;itmType_Hesab.Enabled =true;itmHesab.Enabled  =true;
                itmDefault_Sandog.Enabled =true;itmSayerTafsil.Enabled =true;
                itmDaste_Chek.Enabled =true;
                itmDaryaft_Chek.Enabled =true;itmPardakht_Chek.Enabled =true;itm_State_Sefid_Chek.Enabled =true;
                itmJob.Enabled =true;itmOstan.Enabled =true;itmSharostan.Enabled =true;itmMantage.Enabled =true;
                itmMasir.Enabled =true;
                // The account-heading item, its toolbar button, the tree view and the view-all
                // item are reset together. The first two share one key below, and the last two
                // have keys of their own.
                itmSarfasl_Hesab.Enabled =true;toolbtnHesab_Sarfasl.Enabled =true;itmTreeView_Sarfasl.Enabled =true;
                itmView_All_Sarafasl.Enabled =true;
                itmDaryaft.Enabled =true;toolbtnRasid_D.Enabled =true;itmList_Daryaft.Enabled =true;itmPardakht.Enabled =true;
                toolbtnRasid_P.Enabled    =true;itmList_Pardakht.Enabled  =true;
                itmNew_Tagsit.Enabled =true;itmList_Tagsit.Enabled  =true;
                itmTakhfif_Dore.Enabled =true;itmList_Takhfif_Dore.Enabled=true;itmAvalDore.Enabled =true;
                itmSanad.Enabled=true;toolbtnSanad.Enabled =true;itmSanad_List.Enabled =true;
                itmConvert_Sand_To_Dayem.Enabled =true;itmConvert_Sand_To_Movagat.Enabled =true;
                itmGardesh.Enabled =true;toolbtnGardesh.Enabled =true;itmSoldalin.Enabled =true;toolbtnSoldalin.Enabled =true;
                itmBastan_Hesab_Sod_Zyan.Enabled =true;itmBastan_SalMaly.Enabled =true;
                itmSetting_Fasl.Enabled =true;itmReport_Fasl.Enabled =true;
                // Every purchase and sale invoice control reset here can later be cleared by the
                // permission pass and by the two-row subsystem pass. A user needs both the key and
                // the right subsystem rows to keep one of these controls enabled.
                itmPish_Factor_Kharid.Enabled =true;itmFactor_Kharid.Enabled=true;
                toolbtnF_Kharid.Enabled =true;itmBargast_Az_Kharid.Enabled =true;
                itmPish_Factor_Kharid_List.Enabled =true;itmFactor_Kharid_List.Enabled=true;
                itmFactor_BargashtAz_Kharid_List.Enabled =true;
                itmFactor_Talig_Kharid_List.Enabled =true;
                itmFactor_Forosh.Enabled =true;toolbtnF_Forosh.Enabled =true;itmPish_Factor_Forosh.Enabled =true;
                toolbtnPisF_Forosh.Enabled =true;
                itmBargast_Az_Forosh.Enabled =true;
                itmPish_Factor_Forosh_List.Enabled =true;
                itmFactor_Forosh_List.Enabled =true;
                itmFactor_BargashtAz_Forosh_List.Enabled =true;
                itmFactor_Talig_Forosh_List.Enabled =true;
                itmForosh_Khedmat.Enabled =true;itmForosh_Khedmat_List.Enabled =true;
                itmBargashtAz_Forosh_Khedmat.Enabled =true;itmZayeat.Enabled =true;itmZayeat_List.Enabled =true;
                itmAm_D_Nz_Ma.Enabled =true;itmBAm_D_Nz_Ma.Enabled =true;itmRasid_Anbar.Enabled =true;
                itmListRasid_Anbar.Enabled =true;itmErsal_Factor.Enabled =true;itmListErsal_Factor.Enabled =true;
                itmHavale_Anbar.Enabled  =true;itmListHavale_Anbar.Enabled =true;
                itmEntegal_Beyn_Anbar.Enabled =true;itmListEntegal_Beyn_Anbar.Enabled =true;
                itmAnbar_Gardany.Enabled =true;itmListAnbar_Gardany.Enabled =true;
                itmKardex_Kala.Enabled =true;itmReCreate_Bah_Kala.Enabled  =true;
                itmBahaye_Tamam_Shode.Enabled =true;toolbtnBahaye_Tamam_Shode.Enabled  =true;
                // mnuTld is reset together with its child items. Later checks can disable the
                // children without touching mnuTld, and mnuTld's own key does not change the
                // children's values.
                mnuTld.Enabled =true;itmKhat_Tld.Enabled  =true;itmFormol_Tolid.Enabled =true;
                itmSarbar_Tld.Enabled =true;itmSend_Tld.Enabled =true;itmDaryaft_Tld.Enabled =true;
                itmDefine_Project.Enabled =true;itmSend_Tld_Sofaresh.Enabled  =true;
                itmList_Send_Tld_Sofaresh.Enabled =true;itmDaryaft_Tld_Sofaresh.Enabled =true;
                itmList_Daryaft_Tld_Sofaresh.Enabled =true;itmHaz_Send_Tld_Sofaresh.Enabled =true;
                itmfrmList_Haz_Send.Enabled =true;
                // The settings, user, backup and email controls are reset here. Apart from
                // itmEmail, which also has a subsystem check, only their permission keys govern
                // them.
                itmSeting.Enabled =true;toolbtnSettings.Enabled =true;itmNew_User.Enabled =true;
                itmChange_Password.Enabled =true;itmList_User.Enabled =true;itmCompany_Info.Enabled =true;
                itmList_SalMaly.Enabled =true;itmImport_TarafHesab.Enabled =true;itmImport_Kala.Enabled =true;
                itmTrans_Info.Enabled =true;itmBackup.Enabled =true;itmRestore.Enabled =true;itmListBackup.Enabled =true;
                itmEmail.Enabled =true;itmList_Email.Enabled =true;itmUpdate.Enabled =true;
                itmDelete_Log_Users.Enabled =true;
                mnuReports.Enabled =true;toolbtnReport.Enabled =true;itmTraction_Users.Enabled =true;
                // The upload-backup button and menu item are enabled here. No permission key is
                // looked up for them; only the chkUploadBackupToCyvivan subsystem check near the
                // end can turn them off.
                toolbtnUploadBackup.Enabled=true;itmUploadBackup.Enabled=true;

                // Holds the row from each lookup in turn. Every call overwrites it and only its
                // nullness is tested, so reusing one variable carries nothing from one check to
                // the next.
                DataRow myrow01;

                // A null row means the user lacks this key and the matching control is disabled. A
                // non-null row leaves in place the true set by the reset block.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKala");
                if (myrow01 == null) itmKala1.Enabled = false;
                // Looking up the same key a second time does not change the result here. The
                // toolbar button follows the same key as the menu item above.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKala");
                if (myrow01 == null) toolbtnKala.Enabled = false;
                // Many keys differ from the control they govern; here a key ending in _Save_Edit
                // guards itmVahede_Kala. When renaming a control or a key, match on the literal
                // string passed to GetUserPermission, not on the control's name.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmVahede_Save_Edit");
                if (myrow01 == null) itmVahede_Kala.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGroup_Save_Edit");
                if (myrow01 == null) itmGroup_Kala.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar");
                if (myrow01 == null) itmAnbar.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSet_Malyat_Avarez_Kala");
                if (myrow01 == null) itmSet_Malyat_Avarez_Kala.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGroup_TarafHesab");
                if (myrow01 == null) itmGroup_TarafHesab.Enabled = false;
                // The menu item and its toolbar button share the key itmTarafHesab, so granting or
                // revoking that one key affects both.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTarafHesab");
                if (myrow01 == null) itmTarafHesab.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTarafHesab");
                if (myrow01 == null) toolbtnTarafHesab.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhedmat");
                if (myrow01 == null) itmKhedmat.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye");
                if (myrow01 == null) itmSaheban_Sarmaye.Enabled = false;
                // One key, itmBazaryab, governs four items at once. The chkBzy subsystem check
                // near the end can disable the same four even when this key is present, so all
                // four stay enabled only when both rows exist.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBazaryab");
                if (myrow01 == null)
                {
                    itmBzy.Enabled = false;
                    itmPorsant.Enabled = false;
                    itmPorsantToBzy.Enabled = false;
                    itm_ToVisit_Branch_Per_Partner_Daily.Enabled = false;
                }

                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmtankhah");
                if (myrow01 == null) itmtankhah.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhodro");
                if (myrow01 == null) itmKhodro.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSandog");
                if (myrow01 == null) itmSandog.Enabled = false;
                // The key is itmBank while the control is itmBank1. The numeric suffix appears
                // only on the control name.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBank");
                if (myrow01 == null) itmBank1.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBanch_Bank_Manage");
                if (myrow01 == null) itmBanch_Bank.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmType_Manage");
                if (myrow01 == null) itmType_Hesab.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmHesab_Save_Edit");
                if (myrow01 == null) itmHesab.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDefault_Sandog");
                if (myrow01 == null) itmDefault_Sandog.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSayerTafsil");
                if (myrow01 == null) itmSayerTafsil.Enabled = false;
                // itmDaste_Chek is checked against two different keys, itmDaftar_Chek here and
                // itmDaste_Chek_Save_Edit just below. Each check can only disable, so the item
                // stays enabled only when both rows exist. Example: first row present and second
                // null ends with Enabled false.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaftar_Chek");
                if (myrow01 == null) itmDaste_Chek.Enabled = false;

                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaste_Chek_Save_Edit");
                if (myrow01 == null) itmDaste_Chek.Enabled = false;
                // The two cheque items reuse the itmDaryaft and itmPardakht keys, which also
                // govern the receipt and payment items further down. The chkDaryaftPardakht
                // subsystem check, however, does not touch these two cheque items.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft");
                if (myrow01 == null) itmDaryaft_Chek.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht");
                if (myrow01 == null) itmPardakht_Chek.Enabled = false;
                // The blank-cheque state item has no key of its own. It shares
                // itmDaste_Chek_Save_Edit with the cheque-book item above.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaste_Chek_Save_Edit");
                if (myrow01 == null) itm_State_Sefid_Chek.Enabled = false;
                // Each of these five items has its own key ending in _Manage, and none of them has
                // a subsystem check. The permission key alone decides them.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmJob_Manage");
                if (myrow01 == null) itmJob.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmOstan_Manage");
                if (myrow01 == null) itmOstan.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSharostan_Manage");
                if (myrow01 == null) itmSharostan.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMantage_Manage");
                if (myrow01 == null) itmMantage.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasir_Manage");
                if (myrow01 == null) itmMasir.Enabled = false;
                // One key covers both the account-heading menu item and its toolbar button.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab");
                if (myrow01 == null) itmSarfasl_Hesab.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab");
                if (myrow01 == null) toolbtnHesab_Sarfasl.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTreeView_Sarfasl");
                if (myrow01 == null) itmTreeView_Sarfasl.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmView_All_Sarafasl");
                if (myrow01 == null) itmView_All_Sarafasl.Enabled = false;
 
                // One key covers the entry item, its toolbar button and its list item. The same
                // pattern repeats for itmPardakht, and itmTagsit and itmTakhfif_Dore do the same
                // for their item pairs. All of these can also be cleared later by subsystem
                // checks.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft");
                if (myrow01 == null) itmDaryaft.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft");
                if (myrow01 == null) toolbtnRasid_D.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft");
                if (myrow01 == null) itmList_Daryaft.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht");
                if (myrow01 == null) itmPardakht.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht");
                if (myrow01 == null) toolbtnRasid_P.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht");
                if (myrow01 == null) itmList_Pardakht.Enabled = false;
                // The itmTagsit and itmTakhfif_Dore items are disabled again by the trade
                // subsystem pass whenever chkBazarganiPro is missing, whatever these permission
                // checks decided.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTagsit");
                if (myrow01 == null) itmNew_Tagsit.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTagsit");
                if (myrow01 == null) itmList_Tagsit.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTakhfif_Dore");
                if (myrow01 == null) itmTakhfif_Dore.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTakhfif_Dore");
                if (myrow01 == null) itmList_Takhfif_Dore.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAvalDore");
                if (myrow01 == null) itmAvalDore.Enabled = false;

                // itmSanad covers the item, its button and the list. The chkAccounting pass later
                // disables the item and the button, but leaves itmSanad_List as decided here.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad");
                if (myrow01 == null) itmSanad.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad");
                if (myrow01 == null) toolbtnSanad.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad");
                if (myrow01 == null) itmSanad_List.Enabled = false;
                // The two conversion items each have their own key and no subsystem check.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmConvert_Sand_To_Dayem");
                if (myrow01 == null) itmConvert_Sand_To_Dayem.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmConvert_Sand_To_Movagat");
                if (myrow01 == null) itmConvert_Sand_To_Movagat.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (myrow01 == null) itmGardesh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (myrow01 == null) toolbtnGardesh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSoldalin");
                if (myrow01 == null) itmSoldalin.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSoldalin");
                if (myrow01 == null) toolbtnSoldalin.Enabled = false;
                // Both closing items follow itmBastan_SalMaly, so itmBastan_Hesab_Sod_Zyan has no
                // key of its own.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBastan_SalMaly");
                if (myrow01 == null) itmBastan_Hesab_Sod_Zyan.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBastan_SalMaly");
                if (myrow01 == null) itmBastan_SalMaly.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSetting_Fasl");
                if (myrow01 == null) itmSetting_Fasl.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmReport_Fasl");
                if (myrow01 == null) itmReport_Fasl.Enabled = false;

                // List items follow the key of their entry form: itmPish_Factor_Kharid_List
                // follows itmPish_Factor_Kharid, and itmFactor_Kharid_List and
                // itmFactor_Talig_Kharid_List follow itmFactor_Kharid.
                // itmFactor_BargashtAz_Kharid_List follows itmBargast_Az_Kharid.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Kharid");
                if (myrow01 == null) itmPish_Factor_Kharid.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid");
                if (myrow01 == null) itmFactor_Kharid.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid");
                if (myrow01 == null) toolbtnF_Kharid.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid");
                if (myrow01 == null) itmBargast_Az_Kharid.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Kharid");
                if (myrow01 == null) itmPish_Factor_Kharid_List.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid");
                if (myrow01 == null) itmFactor_Kharid_List.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid");
                if (myrow01 == null) itmFactor_BargashtAz_Kharid_List.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid");
                if (myrow01 == null) itmFactor_Talig_Kharid_List.Enabled = false;

                // The sales side follows the same key-sharing pattern as the purchase block above.
                // Here each entry item and its toolbar button also share one key.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh");
                if (myrow01 == null) itmFactor_Forosh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh");
                if (myrow01 == null) toolbtnF_Forosh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh");
                if (myrow01 == null) itmPish_Factor_Forosh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh");
                if (myrow01 == null) toolbtnPisF_Forosh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh");
                if (myrow01 == null) itmBargast_Az_Forosh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPish_Factor_Forosh");
                if (myrow01 == null) itmPish_Factor_Forosh_List.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh");
                if (myrow01 == null) itmFactor_Forosh_List.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Forosh");
                if (myrow01 == null) itmFactor_BargashtAz_Forosh_List.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Forosh");
                if (myrow01 == null) itmFactor_Talig_Forosh_List.Enabled = false;

                // The entry item and its list share itmForosh_Khedmat, and the return item has a
                // separate key. All three can also be cleared by the chkKhedmat subsystem check.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat");
                if (myrow01 == null) itmForosh_Khedmat.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat");
                if (myrow01 == null) itmForosh_Khedmat_List.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat");
                if (myrow01 == null) itmBargashtAz_Forosh_Khedmat.Enabled = false;

                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmZayeat");
                if (myrow01 == null) itmZayeat.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmZayeat");
                if (myrow01 == null) itmZayeat_List.Enabled = false;

                // Two distinct keys, itmAm_D and itmAm_BD, govern the two items, which share no
                // key despite their similar names. Neither item has a subsystem check.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAm_D");
                if (myrow01 == null) itmAm_D_Nz_Ma.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAm_BD");
                if (myrow01 == null) itmBAm_D_Nz_Ma.Enabled = false;

                // Each warehouse document item and its list share one key, so a single grant opens
                // both the entry form and its list, and a single revocation closes both.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar");
                if (myrow01 == null) itmRasid_Anbar.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar");
                if (myrow01 == null) itmListRasid_Anbar.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmErsal_Factor");
                if (myrow01 == null) itmErsal_Factor.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmErsal_Factor");
                if (myrow01 == null) itmListErsal_Factor.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmHavale_Anbar");
                if (myrow01 == null) itmHavale_Anbar.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmHavale_Anbar");
                if (myrow01 == null) itmListHavale_Anbar.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmEntegal_Beyn_Anbar");
                if (myrow01 == null) itmEntegal_Beyn_Anbar.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmEntegal_Beyn_Anbar");
                if (myrow01 == null) itmListEntegal_Beyn_Anbar.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany");
                if (myrow01 == null) itmAnbar_Gardany.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany");
                if (myrow01 == null) itmListAnbar_Gardany.Enabled = false;
                // The remaining inventory items use keys named after themselves. Only
                // itmBahaye_Tamam_Shode also governs a toolbar button.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKardex_Kala");
                if (myrow01 == null) itmKardex_Kala.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmReCreate_Bah_Kala");
                if (myrow01 == null) itmReCreate_Bah_Kala.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBahaye_Tamam_Shode");
                if (myrow01 == null) itmBahaye_Tamam_Shode.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBahaye_Tamam_Shode");
                if (myrow01 == null) toolbtnBahaye_Tamam_Shode.Enabled = false;

                // This check disables only the mnuTld parent. Its children are checked below with
                // their own keys, so a disabled mnuTld does not change their Enabled values.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("mnuTld");
                if (myrow01 == null) mnuTld.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhat_Tld");
                if (myrow01 == null) itmKhat_Tld.Enabled = false;
                // The key is spelled itmFormol_Tld, while the control is itmFormol_Tolid.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFormol_Tld");
                if (myrow01 == null) itmFormol_Tolid.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarbar_Tld");
                if (myrow01 == null) itmSarbar_Tld.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSend_Tld");
                if (myrow01 == null) itmSend_Tld.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Tld");
                if (myrow01 == null) itmDaryaft_Tld.Enabled = false;
                // itmDefine_Project has a permission key but no subsystem check; the chkTld block
                // below does not include it.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDefine_Project");
                if (myrow01 == null) itmDefine_Project.Enabled = false;
                // Each _Sofaresh entry item and its list share one key. The chkTldSofareshi check
                // later disables only their parent menu, not these items.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSend_Tld_Sofaresh");
                if (myrow01 == null) itmSend_Tld_Sofaresh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSend_Tld_Sofaresh");
                if (myrow01 == null) itmList_Send_Tld_Sofaresh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Tld_Sofaresh");
                if (myrow01 == null) itmDaryaft_Tld_Sofaresh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Tld_Sofaresh");
                if (myrow01 == null) itmList_Daryaft_Tld_Sofaresh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmHaz_Send_Tld_Sofaresh");
                if (myrow01 == null) itmHaz_Send_Tld_Sofaresh.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmHaz_Send_Tld_Sofaresh");
                if (myrow01 == null) itmfrmList_Haz_Send.Enabled = false;

                // The settings menu item and its toolbar button share the itmSeting key.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSeting");
                if (myrow01 == null) itmSeting.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSeting");
                if (myrow01 == null) toolbtnSettings.Enabled = false;

                // itmUser governs both the new-user and user-list items, while changing the
                // password has its own key. This lets a user change their own password without
                // user administration rights.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmUser");
                if (myrow01 == null) itmNew_User.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmChange_Password");
                if (myrow01 == null) itmChange_Password.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmUser");
                if (myrow01 == null) itmList_User.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmCompany_Info");
                if (myrow01 == null) itmCompany_Info.Enabled = false;
                // The key itmSalMaly governs the control itmList_SalMaly.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSalMaly");
                if (myrow01 == null) itmList_SalMaly.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmImport_TarafHesab");
                if (myrow01 == null) itmImport_TarafHesab.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmImport_Kala");
                if (myrow01 == null) itmImport_Kala.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTrans_Info");
                if (myrow01 == null) itmTrans_Info.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBackup");
                if (myrow01 == null) itmBackup.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmRestore");
                if (myrow01 == null) itmRestore.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmListBackup");
                if (myrow01 == null) itmListBackup.Enabled = false;
                // itmEmail and itmList_Email share this key. The chkEmail subsystem check later
                // can disable itmEmail as well, but itmList_Email depends only on this permission.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmEmail");
                if (myrow01 == null) itmEmail.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmEmail");
                if (myrow01 == null) itmList_Email.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmUpdate");
                if (myrow01 == null) itmUpdate.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDelete_Log_Users");
                if (myrow01 == null) itmDelete_Log_Users.Enabled = false;

                // The reports menu and its toolbar button share one key. itmTraction_Users, just
                // below, is checked on its own.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("mnuReports");
                if (myrow01 == null) mnuReports.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("mnuReports");
                if (myrow01 == null) toolbtnReport.Enabled = false;
                myrow01 = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTraction_Users");
                if (myrow01 == null) itmTraction_Users.Enabled = false;

                // Two subsystem rows together decide the trade items. Both null disables the whole
                // set in the first block. Only chkBazargani present runs the first inner block of
                // the else branch. Only chkBazarganiPro present disables itmFactor_Forosh alone.
                // Both present disables nothing here, and the permission results stand.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkBazargani");
                DataRow Bazarganipro = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkBazarganiPro");
                // Example: a chkBazargani row present with chkBazarganiPro null makes this
                // condition false. Control then moves to the else branch, where the first inner
                // condition is true and the second is false.
                if (myrow01 == null && Bazarganipro==null)
                {
                    itmPish_Factor_Kharid.Enabled = false;
                    itmFactor_Kharid.Enabled = false;
                    toolbtnF_Kharid.Enabled = false;
                    itmBargast_Az_Kharid.Enabled = false;
                    itmPish_Factor_Kharid_List.Enabled = false;
                    itmFactor_Kharid_List.Enabled = false;
                    itmFactor_BargashtAz_Kharid_List.Enabled = false;
                    itmFactor_Talig_Kharid_List.Enabled = false;
                    itmFactor_Forosh.Enabled = false;
                    toolbtnF_Forosh.Enabled = false;
                    itmPish_Factor_Forosh.Enabled = false;
                    toolbtnPisF_Forosh.Enabled = false;
                    // itmFactor_Forosh_Pro, and itmDefineTargetForosh, itmMoh_Porsant and
                    // itmDefine_Prices_Forosh further down, are never set to true in this method.
                    // When no branch disables them, they keep whatever state they had before this
                    // call.
                    itmFactor_Forosh_Pro.Enabled = false;
                    itmBargast_Az_Forosh.Enabled = false;
                    itmPish_Factor_Forosh_List.Enabled = false;
                    itmFactor_Forosh_List.Enabled = false;
                    itmFactor_BargashtAz_Forosh_List.Enabled = false;
                    itmFactor_Talig_Forosh_List.Enabled = false;
                    toolbtnF_Kharid.Enabled = false;
                    toolbtnF_Forosh.Enabled = false;
                    toolbtnPisF_Forosh.Enabled = false;
                    itmTakhfif_Dore.Enabled = false;
                    itmList_Takhfif_Dore.Enabled = false;
                    itmDefineTargetForosh.Enabled = false;
                    itmNew_Tagsit.Enabled = false;
                    itmList_Tagsit.Enabled = false;
                    itmMoh_Porsant.Enabled = false;
                    itmDefine_Prices_Forosh.Enabled = false;
                }
                else
                {
                    // Reached only when at least one of the two rows exists. With chkBazargani
                    // present and chkBazarganiPro missing, the invoice items stay as the
                    // permission pass left them, and only the controls listed here are turned off.
                    // itmImport_Factor is assigned only in this block.
                    if (Bazarganipro == null && myrow01 != null)
                    {
                        itmImport_Factor.Enabled = false;
                        itmFactor_Forosh_Pro.Enabled = false;
                        itmTakhfif_Dore.Enabled = false;
                        itmList_Takhfif_Dore.Enabled = false;
                        itmDefineTargetForosh.Enabled = false;
                        itmNew_Tagsit.Enabled = false;
                        itmList_Tagsit.Enabled = false;
                        itmMoh_Porsant.Enabled = false;
                        itmDefine_Prices_Forosh.Enabled = false;
                    }
                    // The reverse case, chkBazarganiPro without chkBazargani, turns off only
                    // itmFactor_Forosh. The other invoice items and itmFactor_Forosh_Pro are left
                    // untouched by this pass.
                    if(Bazarganipro != null && myrow01 == null)
                    {
                        itmFactor_Forosh.Enabled = false;
                    }
                }



                // chkKhedmat also covers itmPForosh_Khedmat, which has no permission key and is
                // never set to true in this method.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkKhedmat");
                if (myrow01 == null)
                {
                    itmPForosh_Khedmat.Enabled = false;
                    itmForosh_Khedmat.Enabled = false;
                    itmBargashtAz_Forosh_Khedmat.Enabled = false;
                    itmForosh_Khedmat_List.Enabled = false;
                }

                // These are the same four items as the itmBazaryab permission check. A null row
                // from either check disables them, so both rows must exist for them to stay
                // enabled.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkBzy");
                if (myrow01 == null)
                {
                    itmBzy.Enabled = false;
                    itmPorsant.Enabled = false;
                    itmPorsantToBzy.Enabled = false;
                    itm_ToVisit_Branch_Per_Partner_Daily.Enabled = false;
                }

                // Disables the itmDaryaft and itmPardakht entry items, their lists and their
                // toolbar buttons. It also disables itmPardakht1 and itmList_Pardakht1, which only
                // this block assigns. The cheque items that share these permission keys are not
                // included.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkDaryaftPardakht");
                if (myrow01 == null)
                {
                    toolbtnRasid_D.Enabled = false; toolbtnRasid_P.Enabled = false;
                    itmDaryaft.Enabled = false;
                    itmList_Daryaft.Enabled = false;
                    itmPardakht.Enabled = false;
                    itmList_Pardakht.Enabled = false;
                    itmPardakht1.Enabled = false;
                    itmList_Pardakht1.Enabled = false;
                }

                // None of these four tax controls is assigned anywhere else in this method, so
                // this row alone decides whether the method disables them.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkTax");
                if (myrow01 == null)
                {
                    toolbtnTax.Enabled = false;
                    itmSetting_Samane_Modyan_Tarafhesab.Enabled = false;
                    itmSamane_Moadayan_Click.Enabled = false;
                    itmSamane_Moadayan_Sam.Enabled = false;
                }

                // Disables the document item and its button, plus itmImport_Excel_Riz_Asnad, which
                // only this block assigns. itmSanad_List is not included and keeps its
                // permission-based state.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkAccounting");
                if (myrow01 == null)
                {
                    toolbtnSanad.Enabled = false;
                    itmSanad.Enabled = false;
                    itmImport_Excel_Riz_Asnad.Enabled = false;
                }

                // itmTabdil_Arz is assigned only here, so it is governed by this subsystem row and
                // by its state before the call.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkCurrency");
                if (myrow01 == null)
                {
                    itmTabdil_Arz.Enabled = false;
                }

                // mnuHogog has no permission key in this method; only this subsystem row can
                // disable it.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkHogog");
                if(myrow01==null)mnuHogog.Enabled = false;

                // Disables five production items but not mnuTld, itmDefine_Project or the
                // _Sofaresh items, which have their own checks. A user with the mnuTld key still
                // sees that parent enabled when this row is missing.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkTld");
                if (myrow01 == null)
                {
                    itmKhat_Tld.Enabled = false;
                    itmFormol_Tolid.Enabled = false;
                    itmSarbar_Tld.Enabled = false;
                    itmSend_Tld.Enabled = false;
                    itmDaryaft_Tld.Enabled = false;
                    
                }

                // These two controls are assigned only here, so the chkTkTld row alone decides
                // whether this method disables them.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkTkTld");
                if(myrow01 == null)
                {
                    frmTolid_Tak_Marhale.Enabled = false;
                    frmList_Tolid_Tak_Marhale.Enabled = false;
                }

                // Only the parent menu is disabled here. The _Sofaresh child items keep the values
                // the permission pass gave them.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkTldSofareshi");
                if (myrow01 == null)mnuTld_Sofaresh.Enabled = false;

                // The three BronSepari controls are assigned only in this block; no permission key
                // governs them.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkBronsepari");
                if (myrow01 == null)
                {
                    itmSend_BronSepari.Enabled = false;
                    itmDaryaft_BronSepari.Enabled = false;
                    itmList_Send_BronSepari.Enabled = false;
                }

                // itmSms is governed only by this subsystem row.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkSms");
                if (myrow01 == null)
                {
                    itmSms.Enabled = false;
                }

                // This is the second check on itmEmail, after its permission key. Either null row
                // leaves it disabled, while itmList_Email is not affected by this one.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkEmail");
                if (myrow01 == null)
                {
                    itmEmail.Enabled = false;
                }

                // This is the only check on the upload-backup pair. The reset block enables them,
                // and a null row here turns both off.
                myrow01 = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkUploadBackupToCyvivan");
                if (myrow01 == null)
                {
                    toolbtnUploadBackup.Enabled = false;
                    itmUploadBackup.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // Shows the exception text in a right-aligned box with an OK button and fixed
                // Persian captions. The method then returns normally, so the caller cannot tell a
                // partial update from a complete one.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
