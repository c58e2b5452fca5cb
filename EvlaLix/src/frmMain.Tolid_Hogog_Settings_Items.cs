/*
 * Links the main window's menu items to the program's other windows. Each Click handler builds a
 * new form, usually makes the main window (or the static Open_Forms.main_frm) its owner, and shows
 * it modelessly so the main window stays usable. Because every click creates a fresh instance,
 * choosing the same item twice opens two independent windows. Several handlers reuse one form
 * class and differ only in the string passed to its constructor, so that string decides which
 * variant the user gets. The handlers share no state with one another, read only
 * GlobalVars.dtPermissionUser and Open_Forms.main_frm, and none depends on another having run
 * first.
 */
using FarsiMessageBox;
using ClassLayer;
using System;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using Microsoft.Win32;
using System.Net.Http;
using Microsoft.Win32.TaskScheduler;
using RestSharp;
using RestSharp.Authenticators;
using EvlaLix.Settings;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Tolid;
using EvlaLix.Anbar_Gardany;
using EvlaLix.Hogog;
using EvlaLix.SmsEmail;
using System.Diagnostics.Eventing.Reader;

namespace EvlaLix
{
    public partial class frmMain : Form
    {
        void itmReCreate_Bah_Kala_Click(object sender, EventArgs e)
        {
            // Setting Owner before Show keeps the new window above the main window and makes it
            // minimize and close along with it. Show returns at once, so the handler ends while
            // the form stays open. Nearly every handler below follows this create, own, show
            // sequence.
            frmReCreate_Bah_Kala frm = new frmReCreate_Bah_Kala();
            frm.Owner = this;
            frm.Show();

        }
        void itmKardex_Kala_Click(object sender, EventArgs e)
        {
            // Both constructor arguments are fixed at zero, so every stock card opened from the
            // menu starts from the same constructor state. What zero selects is decided inside
            // frmKardeks_Kala.
            frmKardeks_Kala frm = new frmKardeks_Kala(0, 0);
            frm.Owner = this;
            frm.Show();

        }
        void itmBahaye_Tamam_Shode_Click(object sender, EventArgs e)
        {
            frmBahaye_Tamam_Shode frm = new frmBahaye_Tamam_Shode();
            frm.Owner = this;
            frm.Show();

        }
        void itmKardeks_Khedmat_Click(object sender, EventArgs e)
        {
            // The service card takes one argument where the goods card takes two. It is also fixed
            // at zero here.
            frmKardeks_Khedmat frm = new frmKardeks_Khedmat(0);
            frm.Owner = this;
            frm.Show();
        }
        #region tolid
        void itmKhat_Tld_Click(object sender, EventArgs e)
        {
            frmKhat_Tld frm = new frmKhat_Tld();
            frm.Owner = this;
            frm.Show();

        }
        void itmFormol_Tolid_Click(object sender, EventArgs e)
        {
            frmFormol_Tolid frm = new frmFormol_Tolid();
            frm.Owner = this;
            frm.Show();

        }

        void itmSarbar_Tld_Click(object sender, EventArgs e)
        {
            frmSarbar_Tld frm = new frmSarbar_Tld();
            frm.Owner = this;
            frm.Show();

        }

        void itmSend_Tld_Click(object sender, EventArgs e)
        {
            // The send and receive entry forms each take a zero. Their list windows,
            // frmListSend_Tld and frmList_Daryaft_Tld, take nothing and are separate classes
            // opened from separate items.
            frmSend_Tld frm = new frmSend_Tld(0);
            frm.Owner = this;
            frm.Show();

        }
        void itmList_Send_Tld_Click(object sender, EventArgs e)
        {
            frmListSend_Tld frm = new frmListSend_Tld();
            frm.Owner = this;
            frm.Show();

        }

        void itmDaryaft_Tld_Click(object sender, EventArgs e)
        {
            frmDaryaft_Tld frm = new frmDaryaft_Tld(0);
            frm.Owner = this;
            frm.Show();

        }
        void itmList_Daryaft_Tld_Click(object sender, EventArgs e)
        {
            frmList_Daryaft_Tld frm = new frmList_Daryaft_Tld();
            frm.Owner = this;
            frm.Show();

        }
        void itmSend_BronSepari_Click(object sender, EventArgs e)
        {
            // The same (0, "") pair is passed to frmDaryaft_BronSepari, frmTolid_Tak_Marhale,
            // frmSodor_Ahkam and frmReminder in this file, so all these entry forms are opened
            // from the menu in one uniform starting state.
            frmSend_BronSepari frm = new frmSend_BronSepari(0, "");
            frm.Owner = this;
            frm.Show();


        }
        void itmDaryaft_BronSepari_Click(object sender, EventArgs e)
        {
            frmDaryaft_BronSepari frm = new frmDaryaft_BronSepari(0, "");
            frm.Owner = this;
            frm.Show();


        }
        void itmList_Send_BronSepari_Click(object sender, EventArgs e)
        {
            // The list form's only input is the literal "tbl_BS_Tld". The compiler does not check
            // the text, so it must exactly match what frmList_BronSepari expects.
            frmList_BronSepari frm = new frmList_BronSepari("tbl_BS_Tld");
            frm.Owner = this;
            frm.Show();


        }

        void frmTolid_Tak_Marhale_Click(object sender, EventArgs e)
        {
            // Despite its frm prefix, this is an ordinary click handler with the usual (sender,
            // EventArgs) signature. It opens the single-stage production form in the (0, "")
            // state.
            frmTolid_Tak_Marhale frm = new frmTolid_Tak_Marhale(0, "");
            frm.Owner = this;
            frm.Show();
        }
        void frmList_Tolid_Tak_Marhale_Click(object sender, EventArgs e)
        {
            frmList_Tolid_Tak_Marhale frm = new frmList_Tolid_Tak_Marhale();
            frm.Owner = this;
            frm.Show();
        }
        void itmBaha_Kala_In_Tolid_Click(object sender, EventArgs e)
        {
            frmBaha_Kala_In_Tolid frm = new frmBaha_Kala_In_Tolid();
            frm.Owner = this;
            frm.Show();


        }
        void itmDefine_Project_Click(object sender, EventArgs e)
        {
            frmDefine_Project frm = new frmDefine_Project();
            frm.Owner = this;
            frm.Show();
        }
        void itmSend_Tld_Sofaresh_Click(object sender, EventArgs e)
        {
            // The order-based send, removal and receive entry forms below each take a single zero.
            // Their list forms take no arguments.
            frmSend_Tld_Sofaresh frm = new frmSend_Tld_Sofaresh(0);
            frm.Owner = this;
            frm.Show();


        }
        void itmList_Send_Tld_Sofaresh_Click(object sender, EventArgs e)
        {
            frmList_Send_Tld_Sofaresh frm = new frmList_Send_Tld_Sofaresh();
            frm.Owner = this;
            frm.Show();


        }
        void itmHaz_Send_Tld_Sofaresh_Click(object sender, EventArgs e)
        {
            frmHaz_Send_Tld_Sofaresh frm = new frmHaz_Send_Tld_Sofaresh(0);
            frm.Owner = this;
            frm.Show();


        }

        /// <summary>
        /// This is the only handler in the production region declared private explicitly. The
        /// others get the same private access by default, so the keyword changes nothing.
        /// </summary>
        private void itmfrmList_Haz_Send_Click(object sender, EventArgs e)
        {
            frmList_Haz_Send frm = new frmList_Haz_Send();
            frm.Owner = this;
            frm.Show();

        }

        void itmDaryaft_Tld_Sofaresh_Click(object sender, EventArgs e)
        {
            // The class opened here is frmDaryaft_Tld_Sofaresh_Sofaresh, with the suffix repeated.
            // Search for that exact name when tracing this window.
            frmDaryaft_Tld_Sofaresh_Sofaresh frm = new frmDaryaft_Tld_Sofaresh_Sofaresh(0);
            frm.Owner = this;
            frm.Show();

        }
        void itmList_Daryaft_Tld_Sofaresh_Click(object sender, EventArgs e)
        {
            frmList_Daryaft_Tld_Sofaresh frm = new frmList_Daryaft_Tld_Sofaresh();
            frm.Owner = this;
            frm.Show();


        }




        #endregion

        #region hogogh
        void itmtbl_MzyMostr_Click(object sender, EventArgs e)
        {
            // One form class, frmMazaya_Kosorat, serves four menu items. The handlers pass
            // "Mazayaye_Mostar", "Mazayaye_GMostar", "Kosorat_Mostar" and "Kosorat_GMostar", and
            // that string is the only thing that differs between them. A new variant needs a new
            // handler with a string the form recognises.
            frmMazaya_Kosorat frm = new frmMazaya_Kosorat("Mazayaye_Mostar");
            frm.Owner = this;
            frm.Show();
        }
        void itmtbl_GMzyMostr_Click(object sender, EventArgs e)
        {
            frmMazaya_Kosorat frm = new frmMazaya_Kosorat("Mazayaye_GMostar");
            frm.Owner = this;
            frm.Show();

        }
        void itmtbl_KosMostr_Click(object sender, EventArgs e)
        {
            frmMazaya_Kosorat frm = new frmMazaya_Kosorat("Kosorat_Mostar");
            frm.Owner = this;
            frm.Show();


        }
        void itmtbl_GKosMostr_Click(object sender, EventArgs e)
        {
            frmMazaya_Kosorat frm = new frmMazaya_Kosorat("Kosorat_GMostar");
            frm.Owner = this;
            frm.Show();

        }
        void itmtbl_Mhl_Khdmt_Click(object sender, EventArgs e)
        {
            // frmMahale_Sazeman follows the same pattern. Four handlers pass "MahaleKhedmat",
            // "Vahedhaye_Sazemany", "Mashagel_Sazemany" and "Reshte_Tahsily", and each item gets
            // the same class in a different mode.
            frmMahale_Sazeman frm = new frmMahale_Sazeman("MahaleKhedmat");
            frm.Owner = this;
            frm.Show();
        }
        private void itmtbl_VSzman_Click(object sender, EventArgs e)
        {
            frmMahale_Sazeman frm = new frmMahale_Sazeman("Vahedhaye_Sazemany");
            frm.Owner = this;
            frm.Show();

        }
        private void tbl_MshSzman_Click(object sender, EventArgs e)
        {
            // The handler name has no itm prefix, unlike its neighbours. The body still follows
            // the shared pattern.
            frmMahale_Sazeman frm = new frmMahale_Sazeman("Mashagel_Sazemany");
            frm.Owner = this;
            frm.Show();
        }
        void itmtbl_Rsht_Click(object sender, EventArgs e)
        {
            frmMahale_Sazeman frm = new frmMahale_Sazeman("Reshte_Tahsily");
            frm.Owner = this;
            frm.Show();
        }
        void itmtbl_VM_Click(object sender, EventArgs e)
        {
            // frmVam_Bime_Hokm is opened by four items with "Vam", "Bime", "Morakhasi" and
            // "NobatKary". The Hokm item does not use this class and opens frmHokm instead.
            frmVam_Bime_Hokm frm = new frmVam_Bime_Hokm("Vam");
            frm.Owner = this;
            frm.Show();
        }
        void itmtbl_Bim_Click(object sender, EventArgs e)
        {
            frmVam_Bime_Hokm frm = new frmVam_Bime_Hokm("Bime");
            frm.Owner = this;
            frm.Show();
        }
        void itmtbl_Morkhsi_Click(object sender, EventArgs e)
        {
            frmVam_Bime_Hokm frm = new frmVam_Bime_Hokm("Morakhasi");
            frm.Owner = this;
            frm.Show();
        }
        void itmtbl_Hokm_Click(object sender, EventArgs e)
        {
            // frmHokm takes no arguments. itmJadval_Sat_Kari_Click opens this same class in the
            // same way, so both items produce identical windows.
            frmHokm frm = new frmHokm();
            frm.Owner = this;
            frm.Show();
        }
        void itmtbl_Nbt_Click(object sender, EventArgs e)
        {
            frmVam_Bime_Hokm frm = new frmVam_Bime_Hokm("NobatKary");
            frm.Owner = this;
            frm.Show();
        }
        void itmCalc_Malyat_Click(object sender, EventArgs e)
        {
            // The tax-calculation and penalty-factor forms take no constructor input and open in a
            // fixed state.
            frmCalc_Malyat frm = new frmCalc_Malyat();
            frm.Owner = this;
            frm.Show();
        }

        void itmZarib_Jarime_Click(object sender, EventArgs e)
        {
            frmZarib_Jarime frm = new frmZarib_Jarime();
            frm.Owner = this;
            frm.Show();
        }
        void itmJadval_Sat_Kari_Click(object sender, EventArgs e)
        {
            frmHokm frm = new frmHokm();
            frm.Owner = this;
            frm.Show();
        }

        void itmSdr_Hkm_Click(object sender, EventArgs e)
        {
            // Opens the decree-issuing form in the (0, "") state. Its list counterpart,
            // frmList_Sodor_Ahkam, takes no arguments.
            frmSodor_Ahkam frm = new frmSodor_Ahkam(0, "");
            frm.Owner = this;
            frm.Show();
        }
        void itmList_Sodor_Ahkam_Click(object sender, EventArgs e)
        {
            frmList_Sodor_Ahkam frm = new frmList_Sodor_Ahkam();
            frm.Owner = this;
            frm.Show();
        }
        void itmKasar_Ezaf_Tolid_Click(object sender, EventArgs e)
        {
            // The production shortfall/surplus entry form and the non-continuous
            // benefits/deductions entry form each take a zero. Their lists open through frmLists1
            // below.
            frmKasar_Ezaf_Tolid frm = new frmKasar_Ezaf_Tolid(0);
            frm.Owner = this;
            frm.Show();
        }
        void frmMazaya_Kosorat_Gheyr_Mostamar_Click(object sender, EventArgs e)
        {
            frmMazaya_Kosorat_Gheyr_Mostamar frm = new frmMazaya_Kosorat_Gheyr_Mostamar(0);
            frm.Owner = this;
            frm.Show();
        }
         void itmList_Kasar_Ezaf_Tolid_Click(object sender, EventArgs e)
        {
            // These list forms are owned by Open_Forms.main_frm rather than this. The ownership is
            // correct only while that static holds the running main window. If it is null when the
            // menu is used, the form opens with no owner and does not close along with the main
            // window.
            frmLists1 frm = new frmLists1("tbl_Ksr_Ezf_Tld");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void frmList_Mazaya_Kosorat_Gheyr_Mostamar_Click(object sender, EventArgs e)
        {
            // The same frmLists1 class as the handler above is used here with the key
            // "tbl_Ghyr_Mzy_Kos_Rialy".
            frmLists1 frm = new frmLists1("tbl_Ghyr_Mzy_Kos_Rialy");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmSabt_Karkard_Click(object sender, EventArgs e)
        {
            // The work-record, advance, end-of-service, calculation and payment entry forms each
            // receive a zero and are owned by this window.
            frmSabt_Karkard frm = new frmSabt_Karkard(0);
            frm.Owner = this;
            frm.Show();
        }
        void itmMosaede_Click(object sender, EventArgs e)
        {
            frmMosaede frm = new frmMosaede(0);
            frm.Owner = this;
            frm.Show();
        }

        void itmPayanKar_Click(object sender, EventArgs e)
        {
            frmPayanKar frm = new frmPayanKar(0);
            frm.Owner = this;
            frm.Show();
        }

        void itmEydi_Click(object sender, EventArgs e)
        {
            frmEydi frm = new frmEydi(0);
            // Unlike the neighbouring entry forms, frmEydi takes Open_Forms.main_frm as its owner
            // rather than this.
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }

        void itmMohasebe_Click(object sender, EventArgs e)
        {
            frmMohasebe frm = new frmMohasebe(0);
            frm.Owner = this;
            frm.Show();
        }
        void itmPardakht_Hog_Click(object sender, EventArgs e)
        {
            frmPardakht_Hog frm = new frmPardakht_Hog(0);
            frm.Owner = this;
            frm.Show();
        }
        void itmList_Sabt_Karkard_Click(object sender, EventArgs e)
        {
            // These six handlers use frmLists, not frmLists1, and differ only in key:
            // "tbl_Sabt_Karkard", "tbl_Pyk", "tbl_Eyd", "tbl_Ms", "tbl_Moh_Hog" and
            // "tbl_Pardakht_Hog". A new list needs both a key and the right one of the two list
            // classes.
            frmLists frm = new frmLists("tbl_Sabt_Karkard");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmList_PayanKar_Click(object sender, EventArgs e)
        {
            frmLists frm = new frmLists("tbl_Pyk");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmList_Eydi_Click(object sender, EventArgs e)
        {
            frmLists frm = new frmLists("tbl_Eyd");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmList_Mosaede_Click(object sender, EventArgs e)
        {
            frmLists frm = new frmLists("tbl_Ms");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmList_Mohasebe_Click(object sender, EventArgs e)
        {
            frmLists frm = new frmLists("tbl_Moh_Hog");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmList_Pardakht_Hog_Click(object sender, EventArgs e)
        {
            frmLists frm = new frmLists("tbl_Pardakht_Hog");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmZakhire_Morakhasi_Click(object sender, EventArgs e)
        {
            // The leave-reserve and leave-buyback entry forms, and their shared list, all take
            // Open_Forms.main_frm as owner.
            frmZakhire_Morakhasi frm = new frmZakhire_Morakhasi(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmBazKharid_Morakhasi_Click(object sender, EventArgs e)
        {
            frmBazkh_Morakhasi frm = new frmBazkh_Morakhasi(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmList_Zakhire_BazKharid_Morakhasi_Click(object sender, EventArgs e)
        {
            frmList_Zakhire_BazKharid_Morakhasi frm = new frmList_Zakhire_BazKharid_Morakhasi();
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
        }
        void itmSanavat_Salyane_Click(object sender, EventArgs e)
        {
            // The annual seniority form takes no constructor input.
            frmSanavat_Salyane frm = new frmSanavat_Salyane();
            frm.Owner = this;
            frm.Show();
        }
        void itmDisk_Bime_Click(object sender, EventArgs e)
        {
            frmDisk_Bime frm = new frmDisk_Bime();
            // Owner assignment and Show are written on one line here. The order is still owner
            // first, then show.
            frm.Owner = this; frm.Show();
        }
        void itmView_Disk_Bime_Click(object sender, EventArgs e)
        {
            // Viewing the insurance disk uses a separate class from creating it. Neither takes
            // arguments.
            frmView_Disk_Bime frm = new frmView_Disk_Bime();
            frm.Owner = this; frm.Show();
        }
        void itmDisk_Malyat_Click(object sender, EventArgs e)
        {
            frmDisk_Malyat frm = new frmDisk_Malyat();
            frm.Owner = this;
            frm.Show();
        }
        void itmReport_Hog_Click(object sender, EventArgs e)
        {
            frmReport_Hog frm = new frmReport_Hog();
            frm.Owner = this; frm.Show();
        }





        #endregion

        #region frmSettings

        void itmSeting_Click(object sender, EventArgs e)
        {
            // ShowDialog makes the settings window modal and blocks this handler until it closes,
            // so the main window cannot be used meanwhile. No Owner is set, so WinForms uses the
            // currently active window as the dialog's owner.
            frmSettings frm = new frmSettings();
            frm.ShowDialog();
        }

        void itmNew_User_Click(object sender, EventArgs e)
        {
            frmUsers frm = new frmUsers(0);
            frm.Owner = this; frm.Show();
        }
        void itmChange_Password_Click(object sender, EventArgs e)
        {


            // The user id comes from the first row of GlobalVars.dtPermissionUser. That table must
            // hold at least one row, or Rows[0] throws. The "ID_tbl_Users" value must be an
            // integer in text form, or int.Parse throws FormatException; a null cell also fails.
            frmChange_Password frm = new frmChange_Password(int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()));
            frm.Owner = this; frm.Show();
        }
        void itmList_User_Click(object sender, EventArgs e)
        {
            frlmList_Users frm = new frlmList_Users();
            frm.Owner = this; frm.Show();
        }
        void itmCompany_Info_Click(object sender, EventArgs e)
        {
            // This is the only handler in the file that passes a fixed 1 instead of 0. The
            // company-info form therefore always opens with that value.
            frmCompanyy frm = new frmCompanyy(1);
            frm.Owner = this; frm.Show();
        }

        void itmTrans_Info_Click(object sender, EventArgs e)
        {
            frmTrans_Info frm = new frmTrans_Info();
            frm.Owner = this; frm.Show();

        }



        #region Backup itms



        void itmImport_TarafHesab_Click(object sender, EventArgs e)
        {
            // frmImport_Update_Kala is reused here with the mode string "TarafHesab", so this item
            // imports parties through the goods import form's class.
            frmImport_Update_Kala frm = new frmImport_Update_Kala("TarafHesab");
            frm.Owner = this;
            frm.Show();
        }
        void itmBackup_Click(object sender, EventArgs e)
        {
            // The main window goes to the constructor as its third argument and is also set as
            // Owner. The backup and restore items share frmBackup_Restore and differ only in the
            // "Backup" or "Restore" string.
            frmBackup_Restore frm = new frmBackup_Restore(0, "Backup", this);
            frm.Owner = this; frm.Show();


        }
        void itmRestore_Click(object sender, EventArgs e)
        {
            frmBackup_Restore frm = new frmBackup_Restore(0, "Restore", this);
            frm.Owner = this; frm.Show();
        }
        void itmListBackup_Click(object sender, EventArgs e)
        {
            // The backup list is qualified with the Settings namespace and also receives the main
            // window through its constructor.
            frmList_Backup frm = new Settings.frmList_Backup(this);
            frm.Owner = this; frm.Show();
        }
        void itmSchedules_Backup_Click(object sender, EventArgs e)
        {
            // The two scheduling items share frmSchedules_Backup. The first arguments,
            // "from_Sql_Job" and "From_Windows_Task", differ in capitalisation as well as wording,
            // so copy them exactly. The second argument is a Persian text that differs between the
            // two items.
            frmSchedules_Backup frm = new Settings.frmSchedules_Backup("from_Sql_Job", "تنظیمات اتوماتیک پشتیبانگیری با امکانات پایگاه داده");
            frm.Owner = this; frm.Show();
        }
        void itmSchedules_Backup1_Click(object sender, EventArgs e)
        {
            frmSchedules_Backup frm = new Settings.frmSchedules_Backup("From_Windows_Task", "تنظیمات اتوماتیک پشتیبانگیری با امکانات برنامه");
            frm.Owner = this; frm.Show();
        }
        #endregion
        #region Tools itms

        void itmCalender_Click(object sender, EventArgs e)
        {
        }

        void itmCalculator_Click(object sender, EventArgs e)
        {
            // Process.Start resolves "Calc.exe" through the system search path and returns without
            // waiting. If Windows cannot find the program, it throws Win32Exception, which
            // propagates out of this handler.
            Process.Start("Calc.exe");
        }

        void itmReminder_Click(object sender, EventArgs e)
        {
            // The reminder form takes the (0, "") pair, and its list counterpart takes no
            // arguments.
            frmReminder frm = new Settings.frmReminder(0, "");
            frm.Owner = this; frm.Show();
        }
        void itmList_Reminder_Click(object sender, EventArgs e)
        {
            frmList_Reminder frm = new Settings.frmList_Reminder();
            frm.Owner = this; frm.Show();
        }
        #endregion
        #region ABOUT
        void itmWebsite_Click(object sender, EventArgs e)
        {
            // MsgBox.ShowMessage comes from the FarsiMessageBox library. Here it shows a single OK
            // button with the Asterisk icon, and RightAlign suits the right-to-left Persian text.
            // The next line runs only after this call returns and passes the address to the shell,
            // which opens it in the default browser.
            MsgBox.ShowMessage(0, "www.vendor.example   : آدرس وب سایت", "وب سایت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }
        void itmAbout_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.Owner = this;
            frm.Show();
        }
        void itmUpdate_Click(object sender, EventArgs e)
        {
            // The about, update and software-identity windows each take no constructor input and
            // are owned by this window.
            frmUpdate frm = new frmUpdate();
            frm.Owner = this;
            frm.Show();
        }
        void itmSoftware_ID_Click(object sender, EventArgs e)
        {
            frmSoftware_Info frm = new frmSoftware_Info();
            frm.Owner = this;
            frm.Show();
        }


        #endregion
        #region Log Itms
        void itmList_SalMaly_Click(object sender, EventArgs e)
        {
            // The log-region items open fiscal-year listing, user-log deletion and database shrink
            // windows. All take no arguments.
            frmList_SalMaly frm = new frmList_SalMaly();
            frm.Owner = this;
            frm.Show();
        }
        void itmDelete_Log_Users_Click(object sender, EventArgs e)
        {
            frmDelete_Log_Users frm = new frmDelete_Log_Users();
            frm.Owner = this;
            frm.Show();
        }
        void itmShrink_Click(object sender, EventArgs e)
        {
            frmShrink frm = new frmShrink();

            frm.Owner = this; frm.Show();
        }
        #endregion

        #region sms and email
        void itmDefine_WebService_Click(object sender, EventArgs e)
        {
            // The web-service definition, email and SMS-template windows are owned by this window.
            // The email and SMS sending forms each receive a zero.
            frmDefine_WebService frm = new frmDefine_WebService();
            frm.Owner = this; frm.Show();
        }
        void itmSend_Email_Click(object sender, EventArgs e)
        {
            frmEmail_New frm = new frmEmail_New(0);
            frm.Owner = this; frm.Show();
        }
        void itmList_Email_Click(object sender, EventArgs e)
        {
            frmList_Email frm = new frmList_Email();
            frm.Owner = this; frm.Show();
        }
        void itmTamplate_Sms_Click(object sender, EventArgs e)
        {
            frmTamplate_Sms frm = new frmTamplate_Sms();
            frm.Owner = this; frm.Show();
        }
        void itmSend_Sms_Click(object sender, EventArgs e)
        {
            frmSend_Sms frm = new frmSend_Sms(0);
            frm.Owner = this; frm.Show();
        }

        #endregion
        #endregion
    }


}
