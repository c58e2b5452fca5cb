/*
 * Opens the windows for one area of the main menu: base location data, cheques, chart of accounts,
 * receipts and payments, instalments, sales terms, vouchers, period closing, invoices, services,
 * deposits, expenses, shipments and warehouse documents. Every handler follows the same three
 * steps. It builds a fresh form, sets frmMain as its Owner, then shows it without blocking. The
 * handlers share no fields and keep no reference to the forms they create, so each click produces
 * a separate window that frmMain does not track afterwards. The only thing a handler passes in is
 * fixed constructor arguments, so a window never depends on anything else open in frmMain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Anbar_Gardany;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Forosh_Bzy;
using EvlaLix.SarFasl;
namespace EvlaLix
{
  public partial class frmMain : Form
  {
    /// <summary>
    /// First of four handlers that open the same frmOstan_Shahrostan_Mantage class and differ only
    /// in the string given to its constructor. Because a new instance is built on every click,
    /// clicking twice opens two independent windows rather than bringing the first one forward.
    /// </summary>
    private void itmOstan_Click(object sender, EventArgs e)
    {
      frmOstan_Shahrostan_Mantage shahrostanMantage = new frmOstan_Shahrostan_Mantage("Ostan");
      // Making frmMain the owner keeps this window above the main form, minimizes it with the main
      // form and closes it when the main form closes. Assigning it before Show means the window is
      // owned from its first appearance.
      shahrostanMantage.Owner = this;
      // Show is modeless, so it returns at once and frmMain's menu stays usable. No result is read
      // back from the window after it closes.
      shahrostanMantage.Show();
    }

    private void itmSharostan_Click(object sender, EventArgs e)
    {
      frmOstan_Shahrostan_Mantage shahrostanMantage = new frmOstan_Shahrostan_Mantage("Shahrostan");
      shahrostanMantage.Owner = this;
      shahrostanMantage.Show();
    }

    private void itmMantage_Click(object sender, EventArgs e)
    {
      // The string is the only difference from itmOstan_Click, so adding another variant of this
      // window means adding a handler with a new string and no other changes.
      frmOstan_Shahrostan_Mantage shahrostanMantage = new frmOstan_Shahrostan_Mantage("Mantage");
      shahrostanMantage.Owner = this;
      shahrostanMantage.Show();
    }

    private void itmMasir_Click(object sender, EventArgs e)
    {
      frmOstan_Shahrostan_Mantage shahrostanMantage = new frmOstan_Shahrostan_Mantage("Masir");
      shahrostanMantage.Owner = this;
      shahrostanMantage.Show();
    }

    private void itm_State_Sefid_Chek_Click(object sender, EventArgs e)
    {
      // frmChek is opened here with a single fixed string. It is the only cheque entry point in
      // this file.
      frmChek frmChek = new frmChek("State_Sefid_Chek");
      frmChek.Owner = this;
      frmChek.Show();
    }

    private void itmTbg_Sarfasl_Click(object sender, EventArgs e)
    {
      frmTbg_Sarfasl frmTbgSarfasl = new frmTbg_Sarfasl();
      frmTbgSarfasl.Owner = this;
      frmTbgSarfasl.Show();
    }

    private void itmSarfasl_Hesab_Click(object sender, EventArgs e)
    {
      // The chart-of-accounts item opens frmBase_Global_Group1. The menu item name does not match
      // the form name, so find the form by this line, not by the handler name.
      frmBase_Global_Group1 frmBaseGlobalGroup1 = new frmBase_Global_Group1();
      frmBaseGlobalGroup1.Owner = this;
      frmBaseGlobalGroup1.Show();
    }

    private void itmTreeView_Sarfasl_Click(object sender, EventArgs e)
    {
      frmTreeView_Sarfasl frmTreeViewSarfasl = new frmTreeView_Sarfasl();
      frmTreeViewSarfasl.Owner = this;
      frmTreeViewSarfasl.Show();
    }

    private void itmView_All_Sarafasl_Click(object sender, EventArgs e)
    {
      frmView_All_Sarfasl viewAllSarfasl = new frmView_All_Sarfasl();
      viewAllSarfasl.Owner = this;
      viewAllSarfasl.Show();
    }

    private void itmDaryaft_Click(object sender, EventArgs e)
    {
      // Zeros and empty strings are the only inputs, so nothing about the current selection in
      // frmMain reaches the receipt window. The payment handlers below pass the same kind of
      // literals.
      frmDaryaft frmDaryaft = new frmDaryaft(0L, 0L, "", "");
      frmDaryaft.Owner = this;
      frmDaryaft.Show();
    }

    private void itmList_Daryaft_Click(object sender, EventArgs e)
    {
      frmList_Daryaft frmListDaryaft = new frmList_Daryaft();
      frmListDaryaft.Owner = this;
      frmListDaryaft.Show();
    }

    private void itmPardakht_Click(object sender, EventArgs e)
    {
      frmPardakht frmPardakht = new frmPardakht(0L, 0L, "", "");
      frmPardakht.Owner = this;
      frmPardakht.Show();
    }

    private void itmList_Pardakht_Click(object sender, EventArgs e)
    {
      frmList_Pardakht frmListPardakht = new frmList_Pardakht();
      frmListPardakht.Owner = this;
      frmListPardakht.Show();
    }

    private void itmPardakht1_Click(object sender, EventArgs e)
    {
      // frmPardakht1 takes three arguments, one fewer than frmPardakht, even though both are
      // opened the same way.
      frmPardakht1 frmPardakht1 = new frmPardakht1(0L, 0L, "");
      frmPardakht1.Owner = this;
      frmPardakht1.Show();
    }

    private void itmList_Pardakht1_Click(object sender, EventArgs e)
    {
      frmList_Pardakht1 frmListPardakht1 = new frmList_Pardakht1();
      frmListPardakht1.Owner = this;
      frmListPardakht1.Show();
    }

    private void itmRasChek_Click(object sender, EventArgs e)
    {
      // A new, empty list is built on each click and handed over. No two cheque windows receive
      // the same list, and nothing in frmMain can change it after the form has it.
      List<List<string>> Madares1 = new List<List<string>>();
      frmRas_Chek frmRasChek = new frmRas_Chek(Madares1);
      frmRasChek.Owner = this;
      frmRasChek.Show();
    }

    private void itmMoghayerat_Click(object sender, EventArgs e)
    {
      frmMoghayerat frmMoghayerat = new frmMoghayerat();
      frmMoghayerat.Owner = this;
      frmMoghayerat.Show();
    }

    private void itmNew_Tagsit_Click(object sender, EventArgs e)
    {
      // Every argument is fixed. The last one is the literal text "frmFactor_List", not the name
      // of frmMain, so frmGest receives that same string whichever menu opened it.
      frmGest frmGest = new frmGest(0L, "", 0L, "frmFactor_List");
      frmGest.Owner = this;
      frmGest.Show();
    }

    private void itmList_Tagsit_Click(object sender, EventArgs e)
    {
      frmGest_List frmGestList = new frmGest_List();
      frmGestList.Owner = this;
      frmGestList.Show();
    }

    /// <summary>
    /// Opens frmGest_List1, a separate class from frmGest_List, with no arguments.
    /// </summary>
    private void itmList_Tagsit1_Click(object sender, EventArgs e)
    {
      frmGest_List1 frmGestList1 = new frmGest_List1();
      frmGestList1.Owner = this;
      frmGestList1.Show();
    }

    private void itmTakhfif_Dore_Click(object sender, EventArgs e)
    {
      // The period-discount form takes a single long, and this handler always passes zero.
      frmTakhfif_Dore frmTakhfifDore = new frmTakhfif_Dore(0L);
      frmTakhfifDore.Owner = this;
      frmTakhfifDore.Show();
    }

    private void itmList_Takhfif_Dore_Click(object sender, EventArgs e)
    {
      // The name is fully qualified because the form class has the same simple name as this
      // handler. Inside the method, the bare name itmList_Takhfif_Dore would refer to the method
      // itself, not to the type.
      EvlaLix.Forosh_Bzy.itmList_Takhfif_Dore takhfifDore = new EvlaLix.Forosh_Bzy.itmList_Takhfif_Dore();
      takhfifDore.Owner = this;
      takhfifDore.Show();
    }

    private void itmDefineTargetForosh_Click(object sender, EventArgs e)
    {
      frmDefineTargetForosh targetForosh = new frmDefineTargetForosh();
      targetForosh.Owner = this;
      targetForosh.Show();
    }

    private void itmBzy_Click(object sender, EventArgs e)
    {
      // The four handlers from here to itmMoh_Porsant_Click all open frmPorsantBzy. The string
      // passed to the constructor is the only difference between them.
      frmPorsantBzy frmPorsantBzy = new frmPorsantBzy("Bzy");
      frmPorsantBzy.Owner = this;
      frmPorsantBzy.Show();
    }

    private void itmPorsant_Click(object sender, EventArgs e)
    {
      frmPorsantBzy frmPorsantBzy = new frmPorsantBzy("Porsant");
      frmPorsantBzy.Owner = this;
      frmPorsantBzy.Show();
    }

    private void itmPorsantToBzy_Click(object sender, EventArgs e)
    {
      frmPorsantBzy frmPorsantBzy = new frmPorsantBzy("PorsantToBzy");
      frmPorsantBzy.Owner = this;
      frmPorsantBzy.Show();
    }

    private void itmMoh_Porsant_Click(object sender, EventArgs e)
    {
      frmPorsantBzy frmPorsantBzy = new frmPorsantBzy("Moh_Porsant");
      frmPorsantBzy.Owner = this;
      frmPorsantBzy.Show();
    }

    private void itm_ToVisit_Branch_Per_Partner_Daily_Click(object sender, EventArgs e)
    {
      frmToVisit_Branch_Per_Partner_Daily perPartnerDaily = new frmToVisit_Branch_Per_Partner_Daily();
      perPartnerDaily.Owner = this;
      perPartnerDaily.Show();
    }

    private void itmDefine_Prices_Forosh_Click(object sender, EventArgs e)
    {
      // The menu item opens frmDefine_Prices_Forosh_Pro, not a plain price form.
      frmDefine_Prices_Forosh_Pro pricesForoshPro = new frmDefine_Prices_Forosh_Pro();
      pricesForoshPro.Owner = this;
      pricesForoshPro.Show();
    }

    private void itmAvalDore_Click(object sender, EventArgs e)
    {
      frmAmaliyat_AvalDore amaliyatAvalDore = new frmAmaliyat_AvalDore();
      amaliyatAvalDore.Owner = this;
      amaliyatAvalDore.Show();
    }

    private void itmSanad_Click(object sender, EventArgs e)
    {
      // The voucher window starts with a zero and two empty strings. The voucher list opened by
      // the next handler takes no arguments at all.
      frmSanad frmSanad = new frmSanad(0L, "", "");
      frmSanad.Owner = this;
      frmSanad.Show();
    }

    private void itmSanad_List_Click(object sender, EventArgs e)
    {
      frmSanad_List frmSanadList = new frmSanad_List();
      frmSanadList.Owner = this;
      frmSanadList.Show();
    }

    private void itmImport_Excel_Riz_Asnad_Click(object sender, EventArgs e)
    {
      frmImport_Excel_Riz_Asnad excelRizAsnad = new frmImport_Excel_Riz_Asnad();
      excelRizAsnad.Owner = this;
      excelRizAsnad.Show();
    }

    private void itmTransfer_Sarfasl_Sanad_Click(object sender, EventArgs e)
    {
      frmTransfer_Sarfasl_Sanad transferSarfaslSanad = new frmTransfer_Sarfasl_Sanad();
      transferSarfaslSanad.Owner = this;
      transferSarfaslSanad.Show();
    }

    private void itmCombination_Sanad_Click(object sender, EventArgs e)
    {
      frmCombination_Sanad combinationSanad = new frmCombination_Sanad();
      combinationSanad.Owner = this;
      combinationSanad.Show();
    }

    private void itmConvert_Sand_To_Dayem_Click(object sender, EventArgs e)
    {
      // Despite the handler's name, this opens frmSanad_Sabt. The companion handler below opens
      // frmSanad_Sabt_Baracs, so a change to one conversion direction belongs in the matching form
      // class.
      frmSanad_Sabt frmSanadSabt = new frmSanad_Sabt();
      frmSanadSabt.Owner = this;
      frmSanadSabt.Show();
    }

    private void itmConvert_Sand_To_Movagat_Click(object sender, EventArgs e)
    {
      frmSanad_Sabt_Baracs sanadSabtBaracs = new frmSanad_Sabt_Baracs();
      sanadSabtBaracs.Owner = this;
      sanadSabtBaracs.Show();
    }

    private void itmGardesh_Click(object sender, EventArgs e)
    {
      // All four constructor arguments are empty strings, so the window starts with nothing
      // pre-filled from frmMain.
      frmGardesh frmGardesh = new frmGardesh("", "", "", "");
      frmGardesh.Owner = this;
      frmGardesh.Show();
    }

    private void itmSoldalin_Click(object sender, EventArgs e)
    {
      frmSoldalin frmSoldalin = new frmSoldalin();
      frmSoldalin.Owner = this;
      frmSoldalin.Show();
    }

    private void itmTasir_Arz_Click(object sender, EventArgs e)
    {
      frmTasir_Arz frmTasirArz = new frmTasir_Arz();
      frmTasirArz.Owner = this;
      frmTasirArz.Show();
    }

    private void itmBastan_Hesab_Sod_Zyan_Click(object sender, EventArgs e)
    {
      // The profit-and-loss closing and the fiscal-year closing below each open their own form,
      // with no arguments and no check on what else is open.
      frmBastan_Hesab_Sod_Zyan hesabSodZyan = new frmBastan_Hesab_Sod_Zyan();
      hesabSodZyan.Owner = this;
      hesabSodZyan.Show();
    }

    private void itmBastan_SalMaly_Click(object sender, EventArgs e)
    {
      frmBastan_SaleMaly frmBastanSaleMaly = new frmBastan_SaleMaly();
      frmBastanSaleMaly.Owner = this;
      frmBastanSaleMaly.Show();
    }

    private void itmSetting_Fasl_Click(object sender, EventArgs e)
    {
      frmSetting_Fasl frmSettingFasl = new frmSetting_Fasl();
      frmSettingFasl.Owner = this;
      frmSettingFasl.Show();
    }

    private void itmReport_Fasl_Click(object sender, EventArgs e)
    {
      frmReport_Fasl frmReportFasl = new frmReport_Fasl();
      frmReportFasl.Owner = this;
      frmReportFasl.Show();
    }

    /// <summary>
    /// The signature spans several lines only because the name is long. It is wired to a click
    /// event the same way as the others.
    /// </summary>
    private void itmSetting_Samane_Modyan_Tarafhesab_Click(
      object sender,
      EventArgs e)
    {
      frmSetting_Samane_Modyan_Tarafhesab modyanTarafhesab = new frmSetting_Samane_Modyan_Tarafhesab();
      modyanTarafhesab.Owner = this;
      modyanTarafhesab.Show();
    }

    /// <summary>
    /// The doubled Click in the handler name is kept as it is, because the designer's event wiring
    /// refers to this exact name.
    /// </summary>
    private void itmSamane_Moadayan_Click_Click(object sender, EventArgs e)
    {
      frmSamane_Moadayan frmSamaneMoadayan = new frmSamane_Moadayan();
      frmSamaneMoadayan.Owner = this;
      frmSamaneMoadayan.Show();
    }

    private void itmSamane_Moadayan_Sam_Click(object sender, EventArgs e)
    {
      frmSamane_Moadayan_Sam frmSamaneMoadayanSam = new frmSamane_Moadayan_Sam();
      frmSamaneMoadayanSam.Owner = this;
      frmSamaneMoadayanSam.Show();
    }

    private void itmPish_Factor_Kharid_Click(object sender, EventArgs e)
    {
      // Purchase pre-invoice, purchase invoice and purchase return forms are each given a single
      // long. These handlers always pass zero.
      frmPish_Factor_Kharid frmPishFactorKharid = new frmPish_Factor_Kharid(0L);
      frmPishFactorKharid.Owner = this;
      frmPishFactorKharid.Show();
    }

    private void itmImport_Factor_Click(object sender, EventArgs e)
    {
      // frmImport_PishFactor is shared with itmImport_Factor1_Click. "Kharid" here and "Forosh"
      // there are the only differences between the two imports.
      frmImport_PishFactor frmImportPishFactor = new frmImport_PishFactor("Kharid");
      frmImportPishFactor.Owner = this;
      frmImportPishFactor.Show();
    }

    private void itmFactor_Kharid_Click(object sender, EventArgs e)
    {
      frmFactor_Kharid frmFactorKharid = new frmFactor_Kharid(0L);
      frmFactorKharid.Owner = this;
      frmFactorKharid.Show();
    }

    private void itmBargast_Az_Kharid_Click(object sender, EventArgs e)
    {
      frmBargasht_AZ_Kharid frmBargashtAzKharid = new frmBargasht_AZ_Kharid(0L);
      frmBargashtAzKharid.Owner = this;
      frmBargashtAzKharid.Show();
    }

    private void itmFactor_Kharid_List_Click(object sender, EventArgs e)
    {
      // The four purchase-side list handlers all use frmFactor_List and differ only in the string
      // passed in. The sales-side lists further down use a different class, Factor_Forosh_List.
      frmFactor_List frmFactorList = new frmFactor_List("Factor_Kharid");
      frmFactorList.Owner = this;
      frmFactorList.Show();
    }

    private void itmFactor_BargashtAz_Kharid_List_Click(object sender, EventArgs e)
    {
      frmFactor_List frmFactorList = new frmFactor_List("Factor_BargashtAz_Kharid");
      frmFactorList.Owner = this;
      frmFactorList.Show();
    }

    private void itmFactor_Talig_Kharid_List_Click(object sender, EventArgs e)
    {
      frmFactor_List frmFactorList = new frmFactor_List("Factor_Talig_Kharid");
      frmFactorList.Owner = this;
      frmFactorList.Show();
    }

    private void itmPish_Factor_Kharid_List_Click(object sender, EventArgs e)
    {
      frmFactor_List frmFactorList = new frmFactor_List("Pish_Factor_Kharid");
      frmFactorList.Owner = this;
      frmFactorList.Show();
    }

    private void itmPish_Factor_Forosh_Click(object sender, EventArgs e)
    {
      frmPish_Factor_Forosh frmPishFactorForosh = new frmPish_Factor_Forosh(0L);
      frmPishFactorForosh.Owner = this;
      frmPishFactorForosh.Show();
    }

    private void itmImport_Factor1_Click(object sender, EventArgs e)
    {
      frmImport_PishFactor frmImportPishFactor = new frmImport_PishFactor("Forosh");
      frmImportPishFactor.Owner = this;
      frmImportPishFactor.Show();
    }

    private void itmFactor_Forosh_Click(object sender, EventArgs e)
    {
      frmFactor_Forosh frmFactorForosh = new frmFactor_Forosh(0L);
      frmFactorForosh.Owner = this;
      frmFactorForosh.Show();
    }

    private void itmFactor_Forosh_Pro_Click(object sender, EventArgs e)
    {
      // frmFactor_Forosh_Pro is a separate class from frmFactor_Forosh. Both take a long, and both
      // handlers pass zero.
      frmFactor_Forosh_Pro frmFactorForoshPro = new frmFactor_Forosh_Pro(0L);
      frmFactorForoshPro.Owner = this;
      frmFactorForoshPro.Show();
    }

    private void itmBargast_Az_Forosh_Click(object sender, EventArgs e)
    {
      frmBargasht_AZ_Forosh frmBargashtAzForosh = new frmBargasht_AZ_Forosh(0L);
      frmBargashtAzForosh.Owner = this;
      frmBargashtAzForosh.Show();
    }

    private void itmPish_Factor_Forosh_List_Click(object sender, EventArgs e)
    {
      // The four sales-side lists share Factor_Forosh_List and differ only in their string. The
      // strings mirror the purchase-side ones, with Forosh in place of Kharid.
      Factor_Forosh_List factorForoshList = new Factor_Forosh_List("Pish_Factor_Forosh");
      factorForoshList.Owner = this;
      factorForoshList.Show();
    }

    private void itmFactor_BargashtAz_Forosh_List_Click(object sender, EventArgs e)
    {
      Factor_Forosh_List factorForoshList = new Factor_Forosh_List("Factor_BargashtAz_Forosh");
      factorForoshList.Owner = this;
      factorForoshList.Show();
    }

    private void itmFactor_Forosh_List_Click(object sender, EventArgs e)
    {
      Factor_Forosh_List factorForoshList = new Factor_Forosh_List("Factor_Forosh");
      factorForoshList.Owner = this;
      factorForoshList.Show();
    }

    private void itmFactor_Talig_Forosh_List_Click(object sender, EventArgs e)
    {
      Factor_Forosh_List factorForoshList = new Factor_Forosh_List("Factor_Talig_Forosh");
      factorForoshList.Owner = this;
      factorForoshList.Show();
    }

    private void itmPForosh_Khedmat_Click(object sender, EventArgs e)
    {
      frmPish_Forosh_Khedmat frmPishForoshKhedmat = new frmPish_Forosh_Khedmat(0L);
      frmPishForoshKhedmat.Owner = this;
      frmPishForoshKhedmat.Show();
    }

    private void itmForosh_Khedmat_Click(object sender, EventArgs e)
    {
      // Service sales and service returns open the same frmForosh_Khedmat class. The second
      // argument is a form-name string, the only thing that separates the two windows.
      frmForosh_Khedmat frmForoshKhedmat = new frmForosh_Khedmat(0L, "frmForosh_Khedmat");
      frmForoshKhedmat.Owner = this;
      frmForoshKhedmat.Show();
    }

    private void itmBargashtAz_Forosh_Khedmat_Click(object sender, EventArgs e)
    {
      frmForosh_Khedmat frmForoshKhedmat = new frmForosh_Khedmat(0L, "frmBargashtAz_Forosh_Khedmat");
      frmForoshKhedmat.Owner = this;
      frmForoshKhedmat.Show();
    }

    private void itmForosh_Khedmat_List_Click(object sender, EventArgs e)
    {
      // Only "frmForosh_Khedmat" is passed to the list form. No handler in this file opens it with
      // "frmBargashtAz_Forosh_Khedmat".
      frmList_Forosh_Khedmat frmListForoshKhedmat = new frmList_Forosh_Khedmat("frmForosh_Khedmat");
      frmListForoshKhedmat.Owner = this;
      frmListForoshKhedmat.Show();
    }

    private void itmZayeat_Click(object sender, EventArgs e)
    {
      frmFactor_Zayeat frmFactorZayeat = new frmFactor_Zayeat(0L);
      frmFactorZayeat.Owner = this;
      frmFactorZayeat.Show();
    }

    private void itmZayeat_List_Click(object sender, EventArgs e)
    {
      Factor_Zayeat_List factorZayeatList = new Factor_Zayeat_List();
      factorZayeatList.Owner = this;
      factorZayeatList.Show();
    }

    private void itmAm_D_Nz_Ma_Click(object sender, EventArgs e)
    {
      // Both deposit handlers open frmFactor_Amani with zero and a table-name string, and differ
      // only in that string.
      frmFactor_Amani frmFactorAmani = new frmFactor_Amani(0L, "tbl_Am_D_Nz_Ma");
      frmFactorAmani.Owner = this;
      frmFactorAmani.Show();
    }

    private void itmBAm_D_Nz_Ma_Click(object sender, EventArgs e)
    {
      frmFactor_Amani frmFactorAmani = new frmFactor_Amani(0L, "tbl_BAm_D_Nz_Ma");
      frmFactorAmani.Owner = this;
      frmFactorAmani.Show();
    }

    private void itmAmani_List_Click(object sender, EventArgs e)
    {
      // The deposit list receives the same string as itmAm_D_Nz_Ma_Click, not the one used by
      // itmBAm_D_Nz_Ma_Click.
      frmFactor_Amani_List factorAmaniList = new frmFactor_Amani_List("tbl_Am_D_Nz_Ma");
      factorAmaniList.Owner = this;
      factorAmaniList.Show();
    }

    private void itmMasraf_Click(object sender, EventArgs e)
    {
      frmMasraf frmMasraf = new frmMasraf(0L);
      frmMasraf.Owner = this;
      frmMasraf.Show();
    }

    private void itmList_Masraf_Click(object sender, EventArgs e)
    {
      frmList_Masraf frmListMasraf = new frmList_Masraf();
      frmListMasraf.Owner = this;
      frmListMasraf.Show();
    }

    private void itmErsal_Factor_Click(object sender, EventArgs e)
    {
      // The shipment form gets the same zeros and empty strings pattern as the receipt and payment
      // forms. Nothing from frmMain is passed to it.
      frmErsal_Factor frmErsalFactor = new frmErsal_Factor(0L, 0L, "", "");
      frmErsalFactor.Owner = this;
      frmErsalFactor.Show();
    }

    private void itmListErsal_Factor_Click(object sender, EventArgs e)
    {
      frmList_Ersal frmListErsal = new frmList_Ersal();
      frmListErsal.Owner = this;
      frmListErsal.Show();
    }

    private void itmRasid_Anbar_Click(object sender, EventArgs e)
    {
      // The warehouse handlers from here on come in pairs. Each entry form is given a long zero,
      // and each matching list form takes no arguments.
      frmRasid_Anbar frmRasidAnbar = new frmRasid_Anbar(0L);
      frmRasidAnbar.Owner = this;
      frmRasidAnbar.Show();
    }

    private void itmListRasid_Anbar_Click(object sender, EventArgs e)
    {
      frmList_Rasid_Anbar frmListRasidAnbar = new frmList_Rasid_Anbar();
      frmListRasidAnbar.Owner = this;
      frmListRasidAnbar.Show();
    }

    private void itmHavale_Anbar_Click(object sender, EventArgs e)
    {
      frmHavale_Anbar frmHavaleAnbar = new frmHavale_Anbar(0L);
      frmHavaleAnbar.Owner = this;
      frmHavaleAnbar.Show();
    }

    private void itmListHavale_Anbar_Click(object sender, EventArgs e)
    {
      frmList_Havale_Anbar frmListHavaleAnbar = new frmList_Havale_Anbar();
      frmListHavaleAnbar.Owner = this;
      frmListHavaleAnbar.Show();
    }

    private void itmEntegal_Beyn_Anbar_Click(object sender, EventArgs e)
    {
      frmEntegal_Beyn_Anbar frmEntegalBeynAnbar = new frmEntegal_Beyn_Anbar(0L);
      frmEntegalBeynAnbar.Owner = this;
      frmEntegalBeynAnbar.Show();
    }

    private void itmListEntegal_Beyn_Anbar_Click(object sender, EventArgs e)
    {
      frmList_Entegal_Beyn_Anbar frmListEntegalBeynAnbar = new frmList_Entegal_Beyn_Anbar();
      frmListEntegalBeynAnbar.Owner = this;
      frmListEntegalBeynAnbar.Show();
    }

    private void itmAnbar_Gardany_Click(object sender, EventArgs e)
    {
      // Unlike the other entry forms, this constructor receives the int literal 0, not 0L, so a
      // change to its parameter type needs this line to match.
      frmAnbar_Gardany frmAnbarGardany = new frmAnbar_Gardany(0);
      frmAnbarGardany.Owner = this;
      frmAnbarGardany.Show();
    }

    private void itmListAnbar_Gardany_Click(object sender, EventArgs e)
    {
      // The last handler follows the same pattern: a new instance, owned by frmMain, shown
      // modelessly, with no reference kept once the click ends.
      frmList_Anbar_Gardany frmListAnbarGardany = new frmList_Anbar_Gardany();
      frmListAnbarGardany.Owner = this;
      frmListAnbarGardany.Show();
    }
  }
}
