/*
 * Turns one saved payroll calculation into an accounting voucher. All writes go through the shared
 * DataAccessLayer.objTrans transaction and the con1 connection. The handler rereads tbl_Moh_Hog
 * and runs Check1. It then picks a free Number_S1 and a free ID_tbl_S1 and inserts the tbl_S1
 * header through S1_Class. Every line is written through the one form-level s2_class object, and
 * each block overwrites its properties before calling Insert_Taransaction, so a block that leaves
 * a property unset would carry over the previous line's value. The form-level tables dtSearch,
 * dtBime and dtVahedhaye_Sazemany are reloaded several times and hold different rows at different
 * stages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using DataLayer;
using ClassLayer;
using DorlaRex;
using ClassLayer.Amaliyat_Paye;
using System.Data.SqlClient;
using System.Timers;
using System.Net.Http;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dropbox.Api;
using Microsoft.Win32;

namespace EvlaLix.Hogog
{
    public partial class frmMohasebe : Form
    {
        /// <summary>
        /// Posts the voucher for calculation ID_tbl_Moh_Hog1: one header row, then debit and credit
        /// lines per unit, per insurance row and per employee row. Everything is committed together
        /// at the end. Any exception deletes the voucher and rolls the transaction back. Early
        /// exits for missing accounts call Delete_Sanad_Hogog and return.
        /// </summary>
        private void btnSabt_Sanad_Click(object sender, EventArgs e)
        {
           

            // This is declared outside the try so the catch and the early exits can pass it to
            // Delete_Sanad_Hogog. It stays 0 until a free header ID has been drawn.
            long ID_tbl_S1 = 0;

            try
            {

                // A negative Current_Index_Mah or a non-positive ID_tbl_Moh_Hog1 ends the handler
                // silently. No message is shown, no query runs and the cursor is still the
                // default.
                if (Current_Index_Mah < 0) return;
                if (ID_tbl_Moh_Hog1 <= 0) return;
                // The calculation row is read again from the database rather than trusted from the
                // form, because another form may have deleted it or posted it since it was loaded.
                dtSearch = S1_Class.select("select N_Moh,ID_tbl_S1 from tbl_Moh_Hog where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "");
                // The lookup is filtered by both the calculation ID and the current SalMaly. A
                // calculation from another SalMaly therefore counts as missing and is reported the
                // same way as a deleted one.
                if (dtSearch.Rows.Count <= 0)
                {
                    // The cursor has not been changed yet at this point, so returning straight
                    // after the message leaves the form in its normal state with nothing written.
                    MsgBox.ShowMessage(0, " محاسبه حقوق توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                    return;
                }
                // A nonzero ID_tbl_S1 on the calculation means a voucher is already linked to it,
                // and posting again would create a second one.
                if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                {
                    // The message includes N_Moh from the reread row, which identifies the
                    // calculation that already carries a voucher link.
                    MsgBox.ShowMessage(0, " برای محاسبه حقوق به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + " سند حسابداری توسط فرم دیگری صورت گرفته است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                    return;
                }



                // The wait cursor is set only after both reread checks pass. From here on, the
                // catch block sets it back to the default when an exception ends the posting.
                Cursor = Cursors.WaitCursor;
#region بررسی تنظیمات حسابداری حقوق
                // If Check1 fails, nothing has been written yet, so only the cursor needs
                // restoring.
                if (!Check1())
                {
                    Cursor = Cursors.Default;
                    return;
                }
                #endregion

                #region تولید شماره عطف سند

                // Number_S1 is the voucher's running number inside the SalMaly. It is chosen
                // separately from the ID_tbl_S1 key drawn in the second loop, so the two values
                // need not match.
                long Number_S1 = 0;
                // Exist_Number_S1 starts at 1 so the loop body runs at least once. Inside the
                // loop, 1 means the candidate is taken and the loop repeats, and 0 means the
                // candidate is free.
                int Exist_Number_S1 = 1;
                while (Exist_Number_S1 == 1)
                {
                    // MAX is taken only over tbl_S1 rows of the current SalMaly, so each SalMaly
                    // numbers its vouchers independently of the others.
                    dtSearch = S1_Class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "");
                    // MAX over no rows comes back as an empty value, so the first voucher of a
                    // SalMaly gets number 2. Otherwise the next number is MAX+1. Example: highest
                    // 57 gives 58.
                    if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Number_S1"].ToString() == "")
                        Number_S1 = 2;
                    else
                        Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;

                    // The candidate number is looked up again and the loop repeats while it
                    // already exists, so the header never reuses a Number_S1 within the same
                    // SalMaly.
                    dtSearch = S1_Class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "");
                    // When a row comes back, the loop runs again and recomputes MAX+1 from fresh
                    // data, so a number taken in the meantime is passed over on the next pass.
                    if (dtSearch.Rows.Count > 0)
                        Exist_Number_S1 = 1;
                    else
                        Exist_Number_S1 = 0;

                }

                // The flag is set back to 1 so the ID search loop below runs at least once.
                Exist_Number_S1 = 1;

                // This loop reuses Exist_Number_S1 as its retry flag. Number_S1 is already fixed
                // by now and is not changed inside this loop.
                while (Exist_Number_S1 == 1)
                {
                    // Each SalMaly has its own sequence object. A value drawn with NEXT VALUE FOR
                    // is consumed even when it is discarded below, so header IDs can have gaps.
                    string Seq_ID_tbl_S1 = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    // NEXT VALUE FOR is SQL Server syntax and returns one row with one new value
                    // per call, so each pass of the loop consumes exactly one sequence number.
                    dtSearch = S1_Class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_S1 + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // The value is parsed to long to match ID_tbl_S1. From here until the
                        // clear below, a catch would pass this drawn ID to Delete_Sanad_Hogog.
                        ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        // A sequence value can already exist in tbl_S1, so the loop keeps drawing
                        // until it finds an unused ID.
                        dtSearch = S1_Class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "");
                        // A row for this ID in the same SalMaly means the drawn value is already
                        // used, so another value is drawn on the next pass.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Exist_Number_S1 = 1;
                            // ID_tbl_S1 is cleared while a drawn value collides with an existing
                            // voucher. If anything throws during the search, the catch then passes
                            // 0 instead of the ID of a voucher this call does not own.
                            ID_tbl_S1 = 0;
                        }
                        else
                            Exist_Number_S1 = 0;

                    }
                    else
                    {
                        // Without a sequence value there is no header ID, and nothing has been
                        // written yet.
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // This exit comes before the header insert, so no voucher row exists yet
                        // and no Delete_Sanad_Hogog call is made here.
                        return;
                    }


                }


                #endregion


                #region ثبت سند حقوق

                // S1_Class is a form-level object. These assignments overwrite whatever an earlier
                // posting from this form left in it before Insert_Taransaction reads it.
                S1_Class._ID_tbl_S1 = ID_tbl_S1;
                S1_Class._Number_S1 = Number_S1;
                // The voucher date and creation date both come from txtDt.Text. The times come
                // from the local clock in HH:mm:ss.
                S1_Class._Date_S1 = txtDt.Text;
                S1_Class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The description is built from Current_Text_Mah between two fixed text fragments,
                // so every payroll voucher description differs only in the month text.
                S1_Class._Desc_S1 = " ثبت سند حقوق " + Current_Text_Mah + " ماه ";
                // Type_ES1, Type_S1, Vazyat_S1 and J_S1 are fixed values here. They are the same
                // on every voucher this handler creates, whichever calculation is posted.
                S1_Class._Type_ES1 = "Sayer";
                S1_Class._Type_S1 = "سایر سیستم ها";
                S1_Class._Vazyat_S1 = "موقت";
                S1_Class._J_S1 = 300;
                S1_Class._Date_C_S1 = txtDt.Text;
                S1_Class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The user ID is taken from the first row of dtPermissionUser, so that table must
                // have at least one row.
                S1_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // The header is inserted before any line because every line carries its ID_tbl_S1.
                // A false result throws so the catch rolls everything back.
                if (!S1_Class.Insert_Taransaction()) throw new Exception();

                // dtMohasebe_Hog holds one row per employee of this calculation. The unit and
                // insurance lines take the calculation ID from its first row, so an empty result
                // throws and the voucher is rolled back.
                dtMohasebe_Hog = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Moh_Hog", "Select", ID_tbl_Moh_Hog1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");

                // Unit rows are loaded for this calculation, and each row already carries the
                // summed amounts and the account columns for that unit.
                dtVahedhaye_Sazemany = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_VSzman", "Load_Hesab_In_Moh_Hg", long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                // The unit loop and the insurance loop use the form-level counter i. The employee
                // loop further down declares its own local i instead.
                for (i = 0; i < dtVahedhaye_Sazemany.Rows.Count; i++)
                {
                    // A unit without a salary expense account stops the posting. The header
                    // already inserted is removed before returning.
                    if (long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Hazine_Hogog"].ToString()) == 0)
                    {
                        MsgBox.ShowMessage(0, " حساب هزینه حقوق برای واحد سازمانی " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                        // Delete_Sanad_Hogog gets the header ID inserted above. The return then
                        // skips the link back to tbl_Moh_Hog, the log row and the commit.
                        Delete_Sanad_Hogog(ID_tbl_S1);
                        return;
                    }


                    // بدهکار هزینه حقوق
                    s2_class._Name_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Tafsl_Hazine_Hogog"].ToString();
                    // On unit lines the Hst name and code come from the unit's Tafsl columns, and
                    // the HsMt name and code come from its Moen columns.
                    s2_class._Code_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Tafsl_Hazine_Hogog"].ToString();
                    s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Moen_Hazine_Hogog"].ToString();
                    s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Hazine_Hogog"].ToString();
                    // The Kt and Gt codes are the first 4 and first 2 characters of the Moen code.
                    // Example: "110203" gives "1102" and "11". A Moen code shorter than 4
                    // characters throws here and the whole voucher is rolled back.
                    s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Hazine_Hogog"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Hazine_Hogog"].ToString().Substring(0, 2);
                    // For unit lines the Self_Hesab pair is taken from the unit row's Name_tbl_
                    // and ID_tbl_ columns. Per-employee lines further down set the name to
                    // tbl_TarafHesab and the ID to the employee's ID_tbl_TarafHesab.
                    s2_class._Name_tbl_Self_Hesab_S2 = dtVahedhaye_Sazemany.Rows[i]["Name_tbl_Hesab_Hazine_Hogog"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Hazine_Hogog"].ToString());
                    // The description adds the unit name after the month text, so each unit's
                    // salary debit can be told apart within the same voucher.
                    s2_class._Desc_S2 = " بابت حقوق و مزایای " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString();
                    // This debit is written for every unit row, with no check on the amount, so a
                    // unit with Mbg_Karkard 0 still gets a zero line.
                    s2_class._Bedehkar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Karkard"].ToString());
                    // Bestankar_S2 is set to 0 on purpose. s2_class is reused, and without this
                    // the credit amount of the previous line would be written again.
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    // Every line carries three source fields: the fixed form label, the table name
                    // tbl_Moh_Hog and an ID. Unit and insurance lines take the ID from the first
                    // calculation row, and per-employee lines take it from their own row.
                    s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                    // A false return is turned into an exception, so the catch handles a failed
                    // insert the same way as a database error.
                    if (!s2_class.Insert_Taransaction()) throw new Exception();



                    // بدهکار حساب باز خرید مرخصی
                    if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Baz_Kh_Morkhs"].ToString()) > 0)
                    {
                        // The buyout account is checked only when there is a positive amount to
                        // post, so units with no buyout may leave this account empty.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Kharid_Morakhasi"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب باز خرید مرخصی برای واحد سازمانی " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }


                        // The buyout line follows the same column pattern as the salary debit,
                        // using the Kharid_Morakhasi columns for names, codes and the Self_Hesab
                        // pair.
                        s2_class._Name_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Tafsl_Kharid_Morakhasi"].ToString();
                        s2_class._Code_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Tafsl_Kharid_Morakhasi"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Moen_Kharid_Morakhasi"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Kharid_Morakhasi"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Kharid_Morakhasi"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Kharid_Morakhasi"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtVahedhaye_Sazemany.Rows[i]["Name_tbl_Hesab_Kharid_Morakhasi"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Kharid_Morakhasi"].ToString());
                        s2_class._Desc_S2 = " بابت باز خرید مرخصی " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString();
                        // Bestankar is set to 0 right after, so the line is a pure debit of the
                        // buyout amount.
                        s2_class._Bedehkar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Baz_Kh_Morkhs"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }


                    #region بدهکار هزینه بیمه سهم سازمان(کارفرما)
                    // A nonzero amount is split by sign: positive goes to Bedehkar, negative goes
                    // to Bestankar with the sign removed. Example: −250,000 gives Bestankar
                    // 250,000.
                    if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Karfrma"].ToString()) != 0)
                    {
                        // The employer insurance account is required only when the unit's employer
                        // share is nonzero. A unit with a zero share can leave it empty.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Haz_Bim_Karfarma"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب بیمه سهم کارفرما برای واحد سازمانی " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        // The names, codes and Self_Hesab pair come from the unit's
                        // Haz_Bim_Karfarma columns. The Moen code must have at least 4 characters
                        // for the Kt and Gt slices.
                        s2_class._Name_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Tafsl_Haz_Bim_Karfarma"].ToString();
                        s2_class._Code_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Tafsl_Haz_Bim_Karfarma"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Moen_Haz_Bim_Karfarma"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Bim_Karfarma"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Bim_Karfarma"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Bim_Karfarma"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtVahedhaye_Sazemany.Rows[i]["Name_tbl_Hesab_Haz_Bim_Karfarma"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Haz_Bim_Karfarma"].ToString());
                        s2_class._Desc_S2 = " بابت بیمه سهم کارفرما " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString();
                        // Both sides are zeroed first so only the side chosen below carries an
                        // amount.
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Karfrma"].ToString()) > 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Karfrma"].ToString());
                        if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Karfrma"].ToString()) < 0)
                            s2_class._Bestankar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Karfrma"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بدهکار هزینه بیمه بیکاری
                    // Unemployment insurance follows the same sign rule as the employer share.
                    // Example: +80,000 gives Bedehkar 80,000, and −80,000 gives Bestankar 80,000.
                    if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Bikary"].ToString()) != 0)
                    {
                        // This account is checked only for a nonzero unemployment amount. A
                        // failure deletes the header and stops before any later unit is processed.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Haz_Bim_Bikar"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب بیمه بیکاری برای واحد سازمانی " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Tafsl_Haz_Bim_Bikar"].ToString();
                        s2_class._Code_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Tafsl_Haz_Bim_Bikar"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Moen_Haz_Bim_Bikar"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Bim_Bikar"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Bim_Bikar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Bim_Bikar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtVahedhaye_Sazemany.Rows[i]["Name_tbl_Hesab_Haz_Bim_Bikar"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Haz_Bim_Bikar"].ToString());
                        s2_class._Desc_S2 = " بابت سهم بیمه بیکاری " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        // Exactly one of the two assignments can run for a nonzero amount, so the
                        // line always has one side set and the other left at 0.
                        if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Bikary"].ToString()) > 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Bikary"].ToString());
                        if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Bikary"].ToString()) < 0)
                            s2_class._Bestankar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Bikary"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بدهکار هزینه بیمه درمان
                    // Health insurance uses the unit's Haz_Darman account with the same split: a
                    // positive amount is debited and a negative one is credited without its sign.
                    if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Darman"].ToString()) != 0)
                    {
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Haz_Darman"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب بیمه درمان برای واحد سازمانی " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Tafsl_Haz_Darman"].ToString();
                        s2_class._Code_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Tafsl_Haz_Darman"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Moen_Haz_Darman"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Darman"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Darman"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Darman"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtVahedhaye_Sazemany.Rows[i]["Name_tbl_Hesab_Haz_Darman"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Haz_Darman"].ToString());
                        s2_class._Desc_S2 = " بابت بیمه درمان " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        // Example: Mbg_Bime_Darman 120,000 gives Bedehkar 120,000 and Bestankar 0.
                        if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Darman"].ToString()) > 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Darman"].ToString());
                        if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Darman"].ToString()) < 0)
                            s2_class._Bestankar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Darman"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بدهکار هزینه مشاغل سخت و زیان آور
                    // The hard-job amount is posted against the unit's Haz_Mash_Sahkt account with
                    // the same sign split as the insurance lines above.
                    if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Mashagel"].ToString()) != 0)
                    {
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Haz_Mash_Sahkt"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب هزینه مشاغل سخت و زیان آور برای واحد سازمانی " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Tafsl_Haz_Mash_Sahkt"].ToString();
                        s2_class._Code_Hst_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Tafsl_Haz_Mash_Sahkt"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Nam_Moen_Haz_Mash_Sahkt"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Mash_Sahkt"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Mash_Sahkt"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[i]["Cd_Moen_Haz_Mash_Sahkt"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtVahedhaye_Sazemany.Rows[i]["Name_tbl_Hesab_Haz_Mash_Sahkt"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtVahedhaye_Sazemany.Rows[i]["ID_tbl_Hesab_Haz_Mash_Sahkt"].ToString());
                        s2_class._Desc_S2 = " بابت هزینه مشاغل سخت و زیان آور " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[i]["Nam_VSzman"].ToString();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        // Example: Mbg_Bime_Mashagel −40,000 leaves Bedehkar at 0 and gives
                        // Bestankar 40,000.
                        if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Mashagel"].ToString()) > 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Mashagel"].ToString());
                        if (double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Mashagel"].ToString()) < 0)
                            s2_class._Bestankar_S2 = double.Parse(dtVahedhaye_Sazemany.Rows[i]["Mbg_Bime_Mashagel"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion


                }
                #endregion

                #region بدهکار هزینه های کارفرمایی بیمه-بستانکار بدهی کارفرمایی بیمه

                // These lines are the other side of the unit insurance debits, so the signs are
                // reversed. A positive amount is credited and a negative one is debited. Example:
                // Mbg_Bime_Karfrma −250,000 gives Bedehkar 250,000.
                dtBime = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Bime", "Load_In_Moh_Hg", long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                // Insurance rows are loaded by the first calculation row's ID, and each row
                // carries its own summed Karfrma, Bikary and Darman amounts and its own accounts.
                for (i = 0; i < dtBime.Rows.Count; i++)
                {
                    if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Karfrma"].ToString()) != 0)
                    {
                        // The account check reads the insurance row's Saz_Bime account, and the
                        // message names the insurance by Nam_Bime rather than by unit.
                        if (long.Parse(dtBime.Rows[i]["ID_tbl_Hesab_Saz_Bime"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب بیمه سازمان(سهم کارفرما) برای " + dtBime.Rows[i]["Nam_Bime"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtBime.Rows[i]["Nam_Tafsl_Saz_Bime"].ToString();
                        s2_class._Code_Hst_S2 = dtBime.Rows[i]["Cd_Tafsl_Saz_Bime"].ToString();
                        s2_class._Name_HsMt_S2 = dtBime.Rows[i]["Nam_Moen_Saz_Bime"].ToString();
                        s2_class._Code_HsMt_S2 = dtBime.Rows[i]["Cd_Moen_Saz_Bime"].ToString();
                        s2_class._Code_HsKt_S2 = dtBime.Rows[i]["Cd_Moen_Saz_Bime"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBime.Rows[i]["Cd_Moen_Saz_Bime"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBime.Rows[i]["Name_tbl_Hesab_Saz_Bime"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBime.Rows[i]["ID_tbl_Hesab_Saz_Bime"].ToString());
                        // Insurance-row descriptions carry only the month text, with no unit name.
                        s2_class._Desc_S2 = " بابت بیمه سهم کارفرما " + Current_Text_Mah + " ماه ";
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        // Example: an employer share of 250,000 on this row gives Bestankar
                        // 250,000. That matches a unit debit of 250,000 when the unit and
                        // insurance totals agree.
                        if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Karfrma"].ToString()) > 0)
                            s2_class._Bestankar_S2 = double.Parse(dtBime.Rows[i]["Mbg_Bime_Karfrma"].ToString());
                        if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Karfrma"].ToString()) < 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtBime.Rows[i]["Mbg_Bime_Karfrma"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    // The Bikary share is checked against and posted to the same Saz_Bime account
                    // as the employer share. Only the Darman share uses its own account.
                    if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Bikary"].ToString()) != 0)
                    {
                        // This check repeats the Saz_Bime test, so an insurance row with a Bikary
                        // amount and no Saz_Bime account stops here even when its employer share
                        // is 0.
                        if (long.Parse(dtBime.Rows[i]["ID_tbl_Hesab_Saz_Bime"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب بیمه سهم بیکاری برای " + dtBime.Rows[i]["Nam_Bime"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }



                        s2_class._Name_Hst_S2 = dtBime.Rows[i]["Nam_Tafsl_Saz_Bime"].ToString();
                        s2_class._Code_Hst_S2 = dtBime.Rows[i]["Cd_Tafsl_Saz_Bime"].ToString();
                        s2_class._Name_HsMt_S2 = dtBime.Rows[i]["Nam_Moen_Saz_Bime"].ToString();
                        s2_class._Code_HsMt_S2 = dtBime.Rows[i]["Cd_Moen_Saz_Bime"].ToString();
                        s2_class._Code_HsKt_S2 = dtBime.Rows[i]["Cd_Moen_Saz_Bime"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBime.Rows[i]["Cd_Moen_Saz_Bime"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBime.Rows[i]["Name_tbl_Hesab_Saz_Bime"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBime.Rows[i]["ID_tbl_Hesab_Saz_Bime"].ToString());
                        s2_class._Desc_S2 = " بابت سهم بیمه بیکاری " + Current_Text_Mah + " ماه ";
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        // Example: Mbg_Bime_Bikary 60,000 gives Bestankar 60,000, and −60,000
                        // gives Bedehkar 60,000.
                        if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Bikary"].ToString()) > 0)
                            s2_class._Bestankar_S2 = double.Parse(dtBime.Rows[i]["Mbg_Bime_Bikary"].ToString());
                        if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Bikary"].ToString()) < 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtBime.Rows[i]["Mbg_Bime_Bikary"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    // Health insurance on the insurance row uses the separate Dar_Bime account and
                    // its own Tafsl and Moen columns.
                    if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Darman"].ToString()) != 0)
                    {
                        // A nonzero Darman amount with a zero Dar_Bime account ends the posting
                        // here, even when every Saz_Bime account is set.
                        if (long.Parse(dtBime.Rows[i]["ID_tbl_Hesab_Dar_Bime"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب بیمه درمان برای " + dtBime.Rows[i]["Nam_Bime"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }


                        s2_class._Name_Hst_S2 = dtBime.Rows[i]["Nam_Tafsl_Dar_Bime"].ToString();
                        s2_class._Code_Hst_S2 = dtBime.Rows[i]["Cd_Tafsl_Dar_Bime"].ToString();
                        s2_class._Name_HsMt_S2 = dtBime.Rows[i]["Nam_Moen_Dar_Bime"].ToString();
                        s2_class._Code_HsMt_S2 = dtBime.Rows[i]["Cd_Moen_Dar_Bime"].ToString();
                        s2_class._Code_HsKt_S2 = dtBime.Rows[i]["Cd_Moen_Dar_Bime"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBime.Rows[i]["Cd_Moen_Dar_Bime"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBime.Rows[i]["Name_tbl_Hesab_Dar_Bime"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBime.Rows[i]["ID_tbl_Hesab_Dar_Bime"].ToString());
                        s2_class._Desc_S2 = " بابت بیمه درمان " + Current_Text_Mah + " ماه ";
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        // The sign rule is reversed from the unit Darman debit, so a positive unit
                        // debit is matched here by a credit of the same size.
                        if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Darman"].ToString()) > 0)
                            s2_class._Bestankar_S2 = double.Parse(dtBime.Rows[i]["Mbg_Bime_Darman"].ToString());
                        if (double.Parse(dtBime.Rows[i]["Mbg_Bime_Darman"].ToString()) < 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtBime.Rows[i]["Mbg_Bime_Darman"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[0]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                }
                #endregion

                // These totals span all the loops for one employee and are reset at the start of
                // their own sections.
                double Mbg_Hozor_Gheyb_Jdl = 0;
                double Mbg_Ksr_Jdl_Kh_Morkhasi = 0;
                double Mbg_MzyMostr = 0;
                double Mbg_KosMostr = 0;



                // The cursor is set to wait again before the employee pass. It has been the wait
                // cursor since the Check1 step.
                Cursor = Cursors.WaitCursor;

                // This is the per-employee pass. Each row i produces its own debit, credit and
                // payable lines, tagged with that row's ID_tbl_Moh_Hog.
                for (int i = 0; i < dtMohasebe_Hog.Rows.Count; i++)
                {
                    // Only the first row of each lookup is used. An employee whose order,
                    // insurance or unit returns no row throws and the voucher is rolled back.
                    dtsodor_Hokm = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sdr_Hkm", "Load1", long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Sdr_Hkm"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");
                    // dtBime is reloaded for this employee's insurance, replacing the
                    // per-calculation insurance rows used above. Rows[0] below means this
                    // employee's insurance.
                    dtBime = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Bime", "Load", long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Bime"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                    // dtVahedhaye_Sazemany now holds only this employee's unit, read with
                    // Load_Hesab, so Rows[0] in the blocks below is that unit and not the first
                    // unit of the calculation.
                    dtVahedhaye_Sazemany = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_VSzman", "Load_Hesab", long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_VSzman"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");

                    // Only the first row of this attendance result is read below. An employee with
                    // no attendance row for Current_Index_Mah throws on the first benefit or
                    // deduction that needs it.
                    S1_Class.cmd1.Parameters.AddWithValue("ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
                    // The month is matched by Mh equal to Current_Index_Mah and the employee by
                    // the calculation row's ID_tbl_TarafHesab. The SalMaly is passed as the
                    // @ID_tbl_SalMaly parameter.
                    dtSabt_Karkard = S1_Class.select_Taransaction(@"select Karkard_Roz,Karkard_Sat,Karkard_Sat,Karkard
                                                    from tbl_Sabt_Karkard 
                                                    inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
                                                    where Mh=" + Current_Index_Mah + " AND tbl_Sabt_Karkard.ID_tbl_SalMaly=@ID_tbl_SalMaly and ID_tbl_TarafHesab=" + dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString() + "");

                    #region بدهکار هزینه اضافه کاری به ساعت
                    // Per-employee lines go to the unit's Moen account, with the employee's
                    // tbl_TarafHesab as the subsidiary account.
                    if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_PEzaf_Sat"].ToString()) > 0)
                    {
                        // The overtime account is checked on the employee's own unit, and only
                        // when the overtime amount is positive.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_Hesab_Haz_Ezaf_Saat"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب اضافه کاری ساعتی برای " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }
                        // On per-employee lines the Hst name and code are the employee's
                        // Name_TarafHesab and Code_TarafHesab, so each line names the person.
                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Haz_Ezaf_Saat"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Saat"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Saat"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Saat"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        // The description carries the employee code, the month text and the unit
                        // name, so lines of different employees on the same account stay
                        // distinguishable.
                        s2_class._Desc_S2 = " بابت اضافه کاری روز عادی (به ساعت) برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        // The overtime amount is posted as stored in the calculation row, with no
                        // rounding in this handler.
                        s2_class._Bedehkar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_PEzaf_Sat"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بدهکار هزینه اضافه کاری به ساعت در روز تعطیل
                    // Holiday overtime by the hour reads Mblg_PEzaf_Kar_Tatil_Sat, a column
                    // spelled differently from the other amount columns.
                    if (double.Parse(dtMohasebe_Hog.Rows[i]["Mblg_PEzaf_Kar_Tatil_Sat"].ToString()) > 0)
                    {
                        // A missing Ezaf_Tatil account on the employee's unit stops the posting
                        // when this employee has any positive holiday overtime.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_Hesab_Haz_Ezaf_Tatil"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب اضافه کاری تعطیلی برای " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }
                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Haz_Ezaf_Tatil"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Tatil"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Tatil"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Tatil"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " بابت اضافه کاری روزهای تعطیلی (به ساعت) برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        // Bestankar is cleared on the next line, so the holiday overtime line is a
                        // pure debit.
                        s2_class._Bedehkar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mblg_PEzaf_Kar_Tatil_Sat"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بدهکار هزینه کارکرد در روز تعطیل
                    // Work on holidays is posted to the same Ezaf_Tatil account as the holiday
                    // overtime above, so the same account check guards both.
                    if (double.Parse(dtMohasebe_Hog.Rows[i]["Mblg_PKar_Tatil_Sat"].ToString()) > 0)
                    {
                        // The same unit account is checked again here, so an employee with holiday
                        // work but no holiday overtime still needs Ezaf_Tatil set.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_Hesab_Haz_Ezaf_Tatil"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب اضافه کاری تعطیلی برای " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }
                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Haz_Ezaf_Tatil"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Tatil"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Tatil"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Ezaf_Tatil"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " بابت کارکرد روزهای تعطیلی(به ساعت) برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        // Holiday work and holiday overtime become two separate debit lines on the
                        // same account, each with its own description.
                        s2_class._Bedehkar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mblg_PKar_Tatil_Sat"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion



                    // The production line posts the sum of the two production columns as one
                    // amount. Example: 200,000 + 50,000 gives one debit of 250,000.
                    double Mbg_PEzafeTolid = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_PEzaf_Tld_Sat"].ToString()) + double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Ezafe_Tolid"].ToString());
                    #region بدهکار اضافه تولید
                    // The sum decides whether a line is written. Example: 0 + 50,000 posts 50,000,
                    // and 200,000 + (−50,000) posts 150,000.
                    if (Mbg_PEzafeTolid > 0)
                    {
                        // The production account check comes from the employee's unit and runs
                        // only when the combined amount is positive.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_Hesab_Ezaf_Tolid"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب اضافه تولید برای " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Ezaf_Tolid"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Ezaf_Tolid"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Ezaf_Tolid"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Ezaf_Tolid"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " بابت اضافه تولید برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        // The combined value is posted without rounding, unlike the benefit and
                        // deduction lines below.
                        s2_class._Bedehkar_S2 = Mbg_PEzafeTolid;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بدهکار ماموریت روزانه
                    // Daily mission pay is posted from Mbg_Mamoryat only when it is positive.
                    if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Mamoryat"].ToString()) > 0)
                    {
                        // A missing mission account on the employee's unit deletes the header and
                        // returns like the other per-employee checks.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_Hesab_Haz_Mamoryat"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب ماموریت روزانه برای " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Haz_Mamoryat"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Mamoryat"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Mamoryat"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Mamoryat"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " بابت ماموریت روزانه برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        // Bestankar is set to 0 on the next line, so the mission line is a pure
                        // debit of the stored amount.
                        s2_class._Bedehkar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Mamoryat"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بدهکار مزایای مستمر


                    // The procedure gets ID 0 and narrows its rows through the extra condition
                    // string, by employee, calculation row and order. Each row returned is one
                    // continuous benefit with its Mbg, flags, thresholds and expense account.
                    dtMzy_Mostar = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_MzyMostr", "Load_Mzy_In_M_H1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString() + " AND tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog=" + dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString() + " AND tbl_Aglm_Moh_Hog.ID_tbl_Sdr_Hkm=" + dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString(), "frmMohasebe");


                    // The benefit total is reset per employee. Continuous and non-continuous
                    // benefits both add to it before it enters the payable.
                    Mbg_MzyMostr = 0;
                    // Each benefit row is judged on its own through the rdoMzyMostr flags, and
                    // each one can produce at most one debit line.
                    for (int j = 0; j < dtMzy_Mostar.Rows.Count; j++)
                    {
                        // This is reset per item so the amount of the previous benefit is not
                        // posted again for this one.
                        Mbg_Hozor_Gheyb_Jdl = 0;
                        // A benefit with Mbg 0 or less is skipped entirely: no account check, no
                        // line and nothing added to Mbg_MzyMostr.
                        if (double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString()) > 0)
                        {
                            // This check uses an information icon and a different caption from the
                            // unit checks, but it ends the posting the same way.
                            if (long.Parse(dtMzy_Mostar.Rows[j]["ID_tbl_Hesab_Haz_MzyMostr"].ToString()) == 0)
                            {
                                MsgBox.ShowMessage(0, " حساب هزینه برای مزایای مستمر " + dtMzy_Mostar.Rows[j]["Nam_MzyMostr"].ToString() + " وارد نشده است ", "ثبت", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                                Delete_Sanad_Hogog(ID_tbl_S1);
                                return;
                            }

                            // rdoMzyMostr1 pays the full Mbg only when worked days and hours are
                            // strictly above the nonzero thresholds. Example: Day_MzyMostr 20 with
                            // Karkard_Roz 20 pays nothing, and 21 pays. When both thresholds are
                            // 0, it always pays.
                            if (Convert.ToBoolean(dtMzy_Mostar.Rows[j]["rdoMzyMostr1"].ToString()))//حضور بدون حداقل
                            {
                                // With both thresholds positive, both the days and the hours must
                                // be strictly above them. Example: Day 20, Houer 150, Karkard_Roz
                                // 25 and Karkard_Sat 150 pays nothing, because the hours are not
                                // above 150.
                                if (int.Parse(dtMzy_Mostar.Rows[j]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[j]["Houer_MzyMostr"].ToString()) > 0)
                                {
                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[j]["Day_MzyMostr"].ToString()) && int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[j]["Houer_MzyMostr"].ToString()))
                                    {
                                        Mbg_Hozor_Gheyb_Jdl = double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString());
                                    }
                                }
                                else if (int.Parse(dtMzy_Mostar.Rows[j]["Day_MzyMostr"].ToString()) > 0 && int.Parse(dtMzy_Mostar.Rows[j]["Houer_MzyMostr"].ToString()) == 0)
                                {
                                    // With only a day threshold, Karkard_Sat is ignored. Example:
                                    // Day 10 with Karkard_Roz 11 pays the full Mbg.
                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > int.Parse(dtMzy_Mostar.Rows[j]["Day_MzyMostr"].ToString()))
                                    {
                                        Mbg_Hozor_Gheyb_Jdl = double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString());
                                    }
                                }
                                else if (int.Parse(dtMzy_Mostar.Rows[j]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[j]["Houer_MzyMostr"].ToString()) > 0)
                                {
                                    // With only an hour threshold, Karkard_Roz is ignored and only
                                    // Karkard_Sat is compared.
                                    if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Sat"].ToString()) > int.Parse(dtMzy_Mostar.Rows[j]["Houer_MzyMostr"].ToString()))
                                    {
                                        Mbg_Hozor_Gheyb_Jdl = double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString());
                                    }
                                }
                                else if (int.Parse(dtMzy_Mostar.Rows[j]["Day_MzyMostr"].ToString()) == 0 && int.Parse(dtMzy_Mostar.Rows[j]["Houer_MzyMostr"].ToString()) == 0)
                                {
                                    Mbg_Hozor_Gheyb_Jdl = double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString());
                                }

                            }

                            // rdoMzyMostr2 adds the full Mbg only when Karkard_Roz reaches 31 for
                            // indexes 0–5, 30 for 6–11, or 29 for 12. It uses +=, so if
                            // rdoMzyMostr1 also matched, both amounts are summed. Any other index
                            // adds nothing.
                            if (Convert.ToBoolean(dtMzy_Mostar.Rows[j]["rdoMzyMostr2"].ToString()))//فی حکم ماهیانه
                            {
                                switch (Current_Index_Mah)
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                        {
                                            // Example: index 3 with Karkard_Roz 30 adds nothing,
                                            // because indexes 0 to 5 need 31 days.
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                            {
                                                Mbg_Hozor_Gheyb_Jdl += double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString());
                                            }
                                            break;
                                        }
                                    case 6:
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                            {
                                                Mbg_Hozor_Gheyb_Jdl += double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString());
                                            }
                                            break;
                                        }
                                    case 12:
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                            {
                                                Mbg_Hozor_Gheyb_Jdl += double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString());
                                            }
                                            break;
                                        }
                                }
                            }




                            // rdoMzyMostr3 assigns rather than adds. When it is set, it replaces
                            // whatever rdoMzyMostr1 or rdoMzyMostr2 produced for this item. The
                            // divisor depends on Current_Index_Mah. Example: index 2, Karkard_Roz
                            // 15 and Mbg 3,100,000 gives 15 × 3,100,000 / 31 = 1,500,000.
                            if (Convert.ToBoolean(dtMzy_Mostar.Rows[j]["rdoMzyMostr3"].ToString()))
                            {
                                switch (Current_Index_Mah)
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                        {
                                            // If Karkard_Roz is 0 or less, the assignment is
                                            // skipped and any amount from rdoMzyMostr1 or
                                            // rdoMzyMostr2 stays. An index outside 0 to 12 also
                                            // leaves the amount unchanged.
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                            {
                                                // The multiplication comes before the division and
                                                // uses double arithmetic, so the fraction is kept
                                                // until rounding. Example: 10 × 1,000,000 / 31 ≈
                                                // 322,580.65.
                                                Mbg_Hozor_Gheyb_Jdl = (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString())) / 31;
                                            }
                                            break;
                                        }
                                    case 6:
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                            {
                                                // Example: index 9, Karkard_Roz 20 and Mbg 900,000
                                                // give 20 × 900,000 / 30 = 600,000.
                                                Mbg_Hozor_Gheyb_Jdl = (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString())) / 30;
                                            }
                                            break;
                                        }
                                    case 12:
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                            {
                                                // Example: index 12 with Karkard_Roz 29 gives the
                                                // full Mbg, since 29 / 29 = 1.
                                                Mbg_Hozor_Gheyb_Jdl = (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtMzy_Mostar.Rows[j]["Mbg"].ToString())) / 29;
                                            }
                                            break;
                                        }
                                }
                            }

                            // The posted debit is the rounded amount, and anything that rounds to
                            // 0 (below 0.5) is not posted. The unrounded value is still added to
                            // Mbg_MzyMostr below.
                            if (Math.Round(Mbg_Hozor_Gheyb_Jdl) > 0)
                            {
                                // The benefit line is tagged to the employee through the Hst
                                // fields and the Self_Hesab pair, while its Moen account comes
                                // from the benefit row.
                                s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                                s2_class._Name_HsMt_S2 = dtMzy_Mostar.Rows[j]["Nam_Moen_Haz_MzyMostr"].ToString();
                                s2_class._Code_HsMt_S2 = dtMzy_Mostar.Rows[j]["Cd_Moen_Haz_MzyMostr"].ToString();
                                s2_class._Code_HsKt_S2 = dtMzy_Mostar.Rows[j]["Cd_Moen_Haz_MzyMostr"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtMzy_Mostar.Rows[j]["Cd_Moen_Haz_MzyMostr"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                // The description starts with the benefit's Nam_MzyMostr, so each
                                // benefit item gets a line of its own, named after that item.
                                s2_class._Desc_S2 = " بابت  " + dtMzy_Mostar.Rows[j]["Nam_MzyMostr"].ToString() + " برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + " " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                                // Math.Round uses round-half-to-even by default. Example:
                                // 322,580.5 becomes 322,580, and 322,581.5 becomes 322,582.
                                s2_class._Bedehkar_S2 = Math.Round(Mbg_Hozor_Gheyb_Jdl);
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                                s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                            }
                            // The unrounded amount is accumulated here, and Mbg_MzyMostr is
                            // rounded once when the payable is computed. The sum of the posted
                            // lines can therefore differ from it by rounding.
                            Mbg_MzyMostr += Mbg_Hozor_Gheyb_Jdl;
                        }
                    }


                    #endregion

                    #region بدهکار مزایای غیر مستمر
                    // This one result feeds both the non-continuous benefits here and the
                    // non-continuous deductions further down, told apart by Type_tbl. It is
                    // filtered by the employee of the order row.
                    dtGMzy_GKos = S1_Class.select_Taransaction(@"select ID_tbl,Type_tbl,Mbg
                                         from tbl_Ghyr_Mzy_Kos_Rialy 
                                         inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
                                         inner join tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy on tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy
                                         where Mh=" + Current_Index_Mah + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " AND ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString() + "");


                    // Every row of the shared result is visited, but only tbl_GMzyMostr rows with
                    // a positive Mbg are posted here. The tbl_GKosMostr rows are taken in the
                    // deductions section.
                    for (int j = 0; j < dtGMzy_GKos.Rows.Count; j++)
                    {
                        // Mbg_Ksr_Jdl_Kh_Morkhasi is reset per row so a skipped item posts
                        // nothing.
                        Mbg_Ksr_Jdl_Kh_Morkhasi = 0;
                        // Type_tbl is compared as an exact string, so a value with a different
                        // case or extra spaces is skipped by both this loop and the deduction
                        // loop.
                        if (dtGMzy_GKos.Rows[j]["Type_tbl"].ToString() == "tbl_GMzyMostr" && double.Parse(dtGMzy_GKos.Rows[j]["Mbg"].ToString()) > 0)
                        {
                            // The benefit's name and account come from Load_GMzy by the row's
                            // ID_tbl. Only Rows[0] is read, so an ID with no result throws and the
                            // voucher is rolled back.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GMzyMostr", "Load_GMzy", long.Parse(dtGMzy_GKos.Rows[j]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                            if (long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab_Haz_GMzyMostr"].ToString()) == 0)
                            {
                                MsgBox.ShowMessage(0, " حساب هزینه برای مزایای غیر مستمر " + dtSearch.Rows[0]["Nam_GMzyMostr"].ToString() + " وارد نشده است ", "ثبت", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                                Delete_Sanad_Hogog(ID_tbl_S1);
                                return;
                            }

                            // A non-continuous benefit is paid in full, but only when Karkard is
                            // above 0. Otherwise the amount stays 0 and no line is written.
                            if (double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) > 0)
                            {
                                // The benefit amount is taken whole, with no proration by days
                                // worked.
                                Mbg_Ksr_Jdl_Kh_Morkhasi = double.Parse(dtGMzy_GKos.Rows[j]["Mbg"].ToString());
                            }
                            if (Math.Round(Mbg_Ksr_Jdl_Kh_Morkhasi) > 0)
                            {
                                s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Nam_Moen_Haz_GMzyMostr"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Cd_Moen_Haz_GMzyMostr"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Cd_Moen_Haz_GMzyMostr"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Cd_Moen_Haz_GMzyMostr"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                s2_class._Desc_S2 = " بابت  " + dtSearch.Rows[0]["Nam_GMzyMostr"].ToString() + " برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + " " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                                // The rounded amount is posted, while the unrounded one is added
                                // to Mbg_MzyMostr below.
                                s2_class._Bedehkar_S2 = Math.Round(Mbg_Ksr_Jdl_Kh_Morkhasi);
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                                s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                            }
                            // Non-continuous benefits are added to the same total as the
                            // continuous ones, so they also raise the payable.
                            Mbg_MzyMostr += Mbg_Ksr_Jdl_Kh_Morkhasi;
                        }
                    }
                    #endregion



                    #region بدهکار نوبتکار/شبکار
                    // Mbg_PEzafeTolid is reused from here on as the running total of this
                    // employee's shift amounts (Mbg1). The production amount posted above is added
                    // to the payable from its two source columns, so neither is counted twice.
                    Mbg_PEzafeTolid = 0;
                    // Shift rows come from the employee's attendance record, joined to each shift
                    // through tbl_Aglm_NobatKar_Sabt_Karkard, for this month and SalMaly. The
                    // employee is taken from the order row.
                    dtSearch = S1_Class.select_Taransaction(@"select Mbg1,Nam_Nbt,chkBime_Nbt,Drsd_Nbt
                                                    from tbl_Sabt_Karkard 
                                                    inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
                                                    inner join tbl_Aglm_NobatKar_Sabt_Karkard on tbl_Aglm_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard=tbl_Aglm_NobatKar_Sabt_Karkard.ID_tbl_Aglm_Sabt_Karkard
                                                    inner join tbl_Nbt on tbl_Aglm_NobatKar_Sabt_Karkard.ID_tbl_Nbt=tbl_Nbt.ID_tbl_Nbt
                                                    where Mh=" + Current_Index_Mah + " AND tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " AND tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab=" + dtsodor_Hokm.Rows[0]["ID_tbl_TarafHesab"].ToString() + "");

                    // Each shift row with a positive Mbg1 becomes its own debit line and adds to
                    // the shift total used in the payable.
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        // Only shift rows with a positive Mbg1 are posted and added to the total.
                        // Zero or negative rows are ignored.
                        if (double.Parse(dtSearch.Rows[j]["Mbg1"].ToString()) > 0)
                        {
                            // The shift account belongs to the employee's unit, so every shift of
                            // that employee posts to the same Moen account.
                            if (long.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_Hesab_Haz_NobatKar"].ToString()) == 0)
                            {
                                MsgBox.ShowMessage(0, " حساب نوبتکار/شبکار برای " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                                Delete_Sanad_Hogog(ID_tbl_S1);
                                return;
                            }

                            s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Haz_NobatKar"].ToString();
                            s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_NobatKar"].ToString();
                            s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_NobatKar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_NobatKar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            // The description includes the shift name Nam_Nbt, so an employee with
                            // two shifts gets two lines that can be told apart.
                            s2_class._Desc_S2 = " بابت  " + dtSearch.Rows[j]["Nam_Nbt"].ToString() + " برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + " " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                            s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[j]["Mbg1"].ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                            s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                            Mbg_PEzafeTolid = Mbg_PEzafeTolid + double.Parse(dtSearch.Rows[j]["Mbg1"].ToString());
                        }
                    }
                    #endregion

                    #region بستانکار سهم بیمه پرداخته شده
                    // The insured share is posted here by sign. It is not subtracted in the
                    // payable formula and is netted only in the payable branch below.
                    if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString()) != 0)
                    {
                        // The account check reads this employee's insurance row loaded at the top
                        // of the loop, not the per-calculation insurance rows used earlier.
                        if (long.Parse(dtBime.Rows[0]["ID_tbl_Hesab_Saz_Bime_Karkon"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب بیمه سازمان(سهم کارکنان) برای " + dtBime.Rows[0]["Nam_Bime"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtBime.Rows[0]["Nam_Moen_Saz_Bime_Karkon"].ToString();
                        s2_class._Code_HsMt_S2 = dtBime.Rows[0]["Cd_Moen_Saz_Bime_Karkon"].ToString();
                        s2_class._Code_HsKt_S2 = dtBime.Rows[0]["Cd_Moen_Saz_Bime_Karkon"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBime.Rows[0]["Cd_Moen_Saz_Bime_Karkon"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " بابت هزینه سهم بیمه شده برای کارکنان " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        // Example: a share of 900,000 gives Bestankar 900,000, and −900,000 gives
                        // Bedehkar 900,000.
                        if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString()) > 0)
                            s2_class._Bestankar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString());
                        if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString()) < 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بستانکار مشاغل سخت و زیان آور
                    // Hard-job insurance is credited when positive and debited when negative,
                    // against the insurance row's Mash_Bime account.
                    if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Bime_Mashagel"].ToString()) != 0)
                    {
                        // The hard-job account here is the insurance row's Mash_Bime, not the
                        // unit's Haz_Mash_Sahkt debited in the unit section.
                        if (long.Parse(dtBime.Rows[0]["ID_tbl_Hesab_Mash_Bime"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب هزینه مشاغل سخت و زیان آور برای " + dtBime.Rows[0]["Nam_Bime"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtBime.Rows[0]["Nam_Moen_Mash_Bime"].ToString();
                        s2_class._Code_HsMt_S2 = dtBime.Rows[0]["Cd_Moen_Mash_Bime"].ToString();
                        s2_class._Code_HsKt_S2 = dtBime.Rows[0]["Cd_Moen_Mash_Bime"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBime.Rows[0]["Cd_Moen_Mash_Bime"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " بابت هزینه مشاغل سخت و زیان آور برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = 0;
                        if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Bime_Mashagel"].ToString()) > 0)
                            s2_class._Bestankar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Bime_Mashagel"].ToString());
                        if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Bime_Mashagel"].ToString()) < 0)
                            s2_class._Bedehkar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Bime_Mashagel"].ToString()) * (-1);
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    //همه اقلام کسورات
                    dtKos_Mostar = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_KosMostr", "Load_Kos_In_M_H1", GlobalVars.Global_ID_tbl_SalMaly, 0, "AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString() + " AND tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog=" + dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString() + " AND tbl_Aglm_Moh_Hog.ID_tbl_Sdr_Hkm=" + dtsodor_Hokm.Rows[0]["ID_tbl_Sdr_Hkm"].ToString(), "frmMohasebe");


                    #region بستانکار کسورات مستمر
                    // The deduction total is reset per employee. Continuous and non-continuous
                    // deductions both reduce the payable through it.
                    Mbg_KosMostr = 0;

                    // Each deduction row is judged on its own and can produce at most one credit
                    // line.
                    for (int j = 0; j < dtKos_Mostar.Rows.Count; j++)
                    {
                        Mbg_Ksr_Jdl_Kh_Morkhasi = 0;
                        // A deduction with Mbg 0 or less is skipped: no account check, no line and
                        // nothing added to Mbg_KosMostr.
                        if (double.Parse(dtKos_Mostar.Rows[j]["Mbg"].ToString()) > 0)
                        {
                            // A deduction with a positive amount and no expense account deletes
                            // the header and stops the posting.
                            if (long.Parse(dtKos_Mostar.Rows[j]["ID_tbl_Hesab_Haz_KosMostr"].ToString()) == 0)
                            {
                                MsgBox.ShowMessage(0, " حساب هزینه برای کسورات مستمر " + dtKos_Mostar.Rows[j]["Nam_KosMostr"].ToString() + " وارد نشده است ", "ثبت", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                                Delete_Sanad_Hogog(ID_tbl_S1);
                                return;
                            }

                            // rdoKosMostr1 takes the full Mbg when Karkard_Roz reaches 31, 30 or
                            // 29 by Current_Index_Mah, as for the benefits. rdoKosMostr2 below
                            // prorates by the same divisors. rdoKosMostr3 takes the full Mbg when
                            // Karkard is above 0. The later flags overwrite the earlier result.
                            if (Convert.ToBoolean(dtKos_Mostar.Rows[j]["rdoKosMostr1"].ToString()))
                            {
                                switch (Current_Index_Mah)
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                        {
                                            // Mbg_Ksr_Jdl_Kh_Morkhasi was just reset to 0, so this
                                            // += works as a plain assignment of the full Mbg.
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 31)
                                            {
                                                Mbg_Ksr_Jdl_Kh_Morkhasi += double.Parse(dtKos_Mostar.Rows[j]["Mbg"].ToString());
                                            }
                                            break;
                                        }
                                    case 6:
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 30)
                                            {
                                                Mbg_Ksr_Jdl_Kh_Morkhasi += double.Parse(dtKos_Mostar.Rows[j]["Mbg"].ToString());
                                            }
                                            break;
                                        }
                                    case 12:
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) >= 29)
                                            {
                                                Mbg_Ksr_Jdl_Kh_Morkhasi += double.Parse(dtKos_Mostar.Rows[j]["Mbg"].ToString());
                                            }
                                            break;
                                        }
                                }
                            }

                            // Proration example: index 7, Karkard_Roz 12 and Mbg 600,000 gives 12
                            // × 600,000 / 30 = 240,000.
                            if (Convert.ToBoolean(dtKos_Mostar.Rows[j]["rdoKosMostr2"].ToString()))
                            {
                                switch (Current_Index_Mah)
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                        {
                                            // Proration is skipped when Karkard_Roz is 0 or less,
                                            // so the value from rdoKosMostr1 is kept in that case.
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                            {
                                                // Example: index 0, Karkard_Roz 31 and Mbg 600,000
                                                // give 31 × 600,000 / 31 = 600,000, the full amount.
                                                Mbg_Ksr_Jdl_Kh_Morkhasi = (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[j]["Mbg"].ToString())) / 31;
                                            }
                                            break;
                                        }
                                    case 6:
                                    case 7:
                                    case 8:
                                    case 9:
                                    case 10:
                                    case 11:
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                            {
                                                Mbg_Ksr_Jdl_Kh_Morkhasi = (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[j]["Mbg"].ToString())) / 30;
                                            }
                                            break;
                                        }
                                    case 12:
                                        {
                                            if (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) > 0)
                                            {
                                                Mbg_Ksr_Jdl_Kh_Morkhasi = (int.Parse(dtSabt_Karkard.Rows[0]["Karkard_Roz"].ToString()) * double.Parse(dtKos_Mostar.Rows[j]["Mbg"].ToString())) / 29;
                                            }
                                            break;
                                        }
                                }
                            }

                            if (Convert.ToBoolean(dtKos_Mostar.Rows[j]["rdoKosMostr3"].ToString()))
                            {
                                // With Karkard at 0 or below, rdoKosMostr3 changes nothing and the
                                // earlier result is kept.
                                if (double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) > 0)
                                {
                                    Mbg_Ksr_Jdl_Kh_Morkhasi = double.Parse(dtKos_Mostar.Rows[j]["Mbg"].ToString());
                                }
                            }
                            // A deduction that rounds to 0 writes no line, but its unrounded
                            // amount is still added to the total below.
                            if (Math.Round(Mbg_Ksr_Jdl_Kh_Morkhasi) > 0)
                            {
                                s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                                s2_class._Name_HsMt_S2 = dtKos_Mostar.Rows[j]["Nam_Moen_Haz_KosMostr"].ToString();
                                s2_class._Code_HsMt_S2 = dtKos_Mostar.Rows[j]["Cd_Moen_Haz_KosMostr"].ToString();
                                s2_class._Code_HsKt_S2 = dtKos_Mostar.Rows[j]["Cd_Moen_Haz_KosMostr"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtKos_Mostar.Rows[j]["Cd_Moen_Haz_KosMostr"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                s2_class._Desc_S2 = " بابت  " + dtKos_Mostar.Rows[j]["Nam_KosMostr"].ToString() + " برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + " " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                                s2_class._Bedehkar_S2 = 0;
                                // Deductions are credits, so Bedehkar is set to 0 and only
                                // Bestankar carries the rounded amount.
                                s2_class._Bestankar_S2 = Math.Round(Mbg_Ksr_Jdl_Kh_Morkhasi);
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                                s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                            }
                            // The unrounded deduction goes into Mbg_KosMostr, which is rounded
                            // once in the payable.
                            Mbg_KosMostr += Mbg_Ksr_Jdl_Kh_Morkhasi;
                        }
                    }
                    #endregion

                    #region بستانکار کسورات غیر مستمر
                    // This re-walks the result loaded for the benefits, taking only the
                    // tbl_GKosMostr rows. Such a deduction applies in full when Karkard is above
                    // 0.
                    for (int j = 0; j < dtGMzy_GKos.Rows.Count; j++)
                    {
                        // The reset here means a GMzyMostr row, or a GKosMostr row that is
                        // skipped, adds 0 to Mbg_KosMostr.
                        Mbg_Ksr_Jdl_Kh_Morkhasi = 0;
                        // Only tbl_GKosMostr rows with a positive Mbg are posted in this section.
                        if (dtGMzy_GKos.Rows[j]["Type_tbl"].ToString() == "tbl_GKosMostr" && double.Parse(dtGMzy_GKos.Rows[j]["Mbg"].ToString()) > 0)
                        {
                            // The deduction's name and account come from Load_GKos by ID_tbl. An
                            // ID with no row throws on Rows[0] and the voucher is rolled back.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_GKosMostr", "Load_GKos", long.Parse(dtGMzy_GKos.Rows[j]["ID_tbl"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                            if (long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab_Haz_GKosMostr"].ToString()) == 0)
                            {
                                MsgBox.ShowMessage(0, " حساب هزینه برای کسورات غیر مستمر " + dtSearch.Rows[0]["Nam_GKosMostr"].ToString() + " وارد نشده است ", "ثبت", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                                Delete_Sanad_Hogog(ID_tbl_S1);
                                return;
                            }


                            // With Karkard at 0 or less, the amount stays 0, so no line is written
                            // and nothing is added to the total.
                            if (double.Parse(dtSabt_Karkard.Rows[0]["Karkard"].ToString()) > 0)
                            {
                                Mbg_Ksr_Jdl_Kh_Morkhasi = double.Parse(dtGMzy_GKos.Rows[j]["Mbg"].ToString());
                            }
                            if (Math.Round(Mbg_Ksr_Jdl_Kh_Morkhasi) > 0)
                            {
                                s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Nam_Moen_Haz_GKosMostr"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Cd_Moen_Haz_GKosMostr"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Cd_Moen_Haz_GKosMostr"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Cd_Moen_Haz_GKosMostr"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                s2_class._Desc_S2 = " بابت  " + dtSearch.Rows[0]["Nam_GKosMostr"].ToString() + " برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + " " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                                s2_class._Bedehkar_S2 = 0;
                                // The rounded deduction is credited, while the unrounded one is
                                // added to Mbg_KosMostr below.
                                s2_class._Bestankar_S2 = Math.Round(Mbg_Ksr_Jdl_Kh_Morkhasi);
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                                s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                            }
                            // Non-continuous deductions are added to the same total as the
                            // continuous ones.
                            Mbg_KosMostr += Mbg_Ksr_Jdl_Kh_Morkhasi;
                        }
                    }

                    #endregion

                    #region بستانکار کسر تولید
                    // Mbg_Kasr_Tolid is credited here and also subtracted from the payable.
                    if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Kasr_Tolid"].ToString()) > 0)
                    {
                        // The production deduction account is checked on the employee's unit, only
                        // when Mbg_Kasr_Tolid is positive.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_Hesab_Haz_Kasr_Tolid"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب کسر تولید برای " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Haz_Kasr_Tolid"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Kasr_Tolid"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Kasr_Tolid"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Haz_Kasr_Tolid"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " بابت کسر تولید برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        s2_class._Bedehkar_S2 = 0;
                        // The amount is credited as stored. Negative values never reach this line,
                        // because of the > 0 guard above.
                        s2_class._Bestankar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Kasr_Tolid"].ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion


                    #region بستانکار مالیات حقوق
                    // Tax is credited per employee when positive and subtracted from the payable.
                    if (double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Mal"].ToString()) > 0)
                    {
                        // The tax account is the unit's Edare_Darayi column, checked only when
                        // this employee has a positive tax amount.
                        if (long.Parse(dtVahedhaye_Sazemany.Rows[0]["ID_tbl_Hesab_Edare_Darayi"].ToString()) == 0)
                        {
                            MsgBox.ShowMessage(0, " حساب مالیات حقوق برای " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                            Delete_Sanad_Hogog(ID_tbl_S1);
                            return;
                        }

                        s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Edare_Darayi"].ToString();
                        s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Edare_Darayi"].ToString();
                        s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Edare_Darayi"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Edare_Darayi"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " مالیات حقوق برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();
                        s2_class._Bedehkar_S2 = 0;
                        // Tax is credited as stored, unrounded, and the same value is subtracted
                        // when the payable is computed.
                        s2_class._Bestankar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Mal"].ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region بستانکار پرداختنی اید و حقوق دستمزد

                    // Payable before advances and before the insured share. It is the gross items,
                    // plus the rounded shift total, plus the rounded benefit total, minus the
                    // rounded deduction total, minus tax and Mbg_Kasr_Tolid. Example: Mbg_Karkard
                    // 10,000,000, Mbg_PEzaf_Sat 1,000,000, benefits 2,000,000, deductions 500,000,
                    // Mbg_Mal 300,000 and the rest 0 gives 12,200,000.
                    double Mbg_Pardakhtani = Math.Round(double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Karkard"].ToString()) + double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_PEzaf_Sat"].ToString()) + double.Parse(dtMohasebe_Hog.Rows[i]["Mblg_PEzaf_Kar_Tatil_Sat"].ToString()) + double.Parse(dtMohasebe_Hog.Rows[i]["Mblg_PKar_Tatil_Sat"].ToString()) + double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_PEzaf_Tld_Sat"].ToString()) + double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Mamoryat"].ToString()) + double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Baz_Kh_Morkhs"].ToString()) + Math.Round(Mbg_PEzafeTolid) + double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Ezafe_Tolid"].ToString()) + Math.Round(Mbg_MzyMostr) - Math.Round(Mbg_KosMostr) - double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Mal"].ToString()) - double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Kasr_Tolid"].ToString()));



                    // dg.Rows[i] is read with the same index as dtMohasebe_Hog.Rows[i]. The grid
                    // must hold the same rows in the same order, or the Ksr_Mos flag of one
                    // employee is applied to another. A grid with fewer rows throws and the
                    // voucher is rolled back.
                    if (dg.Rows[i].Cells["Ksr_Mos"].Value != null && dg.Rows[i].Cells["Ksr_Mos"].Value.ToString() != "" && dg.Rows[i].Cells["Ksr_Mos"].Value.ToString() != "0" && (dg.Rows[i].Cells["Ksr_Mos"].Value.ToString() == "1" || Convert.ToBoolean(dg.Rows[i].Cells["Ksr_Mos"].Value.ToString())))
                    {
                        {
                            // The whole Mbg_Mos is taken off the payable. Each settlement row
                            // below then gets its own credit line at that advance's Mbg.
                            Mbg_Pardakhtani = Mbg_Pardakhtani - double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Mos"].ToString());



                            // One credit line is written per advance settled in this calculation
                            // row. No rows means the payable is reduced but no advance line is
                            // written.
                            dtSearch = S1_Class.select_Taransaction(@"select * from tbl_Aglm_Tasviye_Ms_In_Moh_Hog where ID_tbl_Aglm_Moh_Hog=" + dtMohasebe_Hog.Rows[i]["ID_tbl_Aglm_Moh_Hog"].ToString() + "");

                            // Each settlement row names one advance through ID_tbl_Aglm_Ms.
                            // Several rows give several credit lines for the same employee.
                            for (int j = 0; j < dtSearch.Rows.Count; j++)
                            {
                                // The advance is loaded by the settlement row's ID_tbl_Aglm_Ms.
                                // Its Mbg, TarafHesab, Mh1 and Mosa account are all read from
                                // Rows[0] of this result.
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Ms", "Load_With_Hsb_Sazm1", 0, GlobalVars.Global_ID_tbl_SalMaly, "and ID_tbl_Aglm_Ms=" + dtSearch.Rows[j]["ID_tbl_Aglm_Ms"].ToString() + "", "frmPardakht1");
                                // An advance with no Mosa account stops the posting, and the
                                // message names the unit taken from the settlement row.
                                if (long.Parse(dtSearch1.Rows[0]["ID_tbl_Hesab_Mosa"].ToString()) == 0)
                                {
                                    MsgBox.ShowMessage(0, " حساب مساعده برای " + dtSearch.Rows[j]["Nam_VSzman"].ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                                    Delete_Sanad_Hogog(ID_tbl_S1);
                                    // This path throws instead of returning, so the catch also
                                    // runs Delete_Sanad_Hogog and rolls back the transaction.
                                    throw new Exception();
                                }

                                s2_class._Name_Hst_S2 = dtSearch1.Rows[0]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch1.Rows[0]["Code_TarafHesab"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Nam_Moen_Mosa"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch1.Rows[0]["Cd_Moen_Mosa"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch1.Rows[0]["Cd_Moen_Mosa"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch1.Rows[0]["Cd_Moen_Mosa"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                // The Self_Hesab ID here comes from the advance record's
                                // ID_tbl_TarafHesab, not from the calculation row.
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                // The description takes the advance's Mh1 and unit from the
                                // advance record, not from this calculation.
                                s2_class._Desc_S2 = " مساعده برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + dtSearch1.Rows[0]["Mh1"].ToString() + " ماه " + dtSearch1.Rows[0]["Nam_VSzman"].ToString();
                                s2_class._Bedehkar_S2 = 0;
                                // Each line carries that advance's own Mbg. The amount subtracted
                                // above is the calculation row's Mbg_Mos.
                                s2_class._Bestankar_S2 = double.Parse(dtSearch1.Rows[0]["Mbg"].ToString());
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                                s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());
                                // A failed advance insert throws inside the loop, so any advance
                                // lines already written for this employee are rolled back with the
                                // rest.
                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                            }


                        }
                    }



                    // These account and source fields are set once for the payable line. Only the
                    // amount columns depend on the branch below.
                    s2_class._Name_Hst_S2 = dtMohasebe_Hog.Rows[i]["Name_TarafHesab"].ToString();
                    // The payable line names the employee in the Hst fields and points the
                    // Self_Hesab pair at tbl_TarafHesab.
                    s2_class._Code_Hst_S2 = dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_TarafHesab"].ToString());

                    // The payable goes to the employee's unit Dastm_PA Moen account, and Kt and Gt
                    // are sliced from that code.
                    s2_class._Name_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Nam_Moen_Dastm_PA"].ToString();
                    s2_class._Code_HsMt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Dastm_PA"].ToString();
                    s2_class._Code_HsKt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Dastm_PA"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtVahedhaye_Sazemany.Rows[0]["Cd_Moen_Dastm_PA"].ToString().Substring(0, 2);

                    s2_class._Desc_S2 = " بابت حقوق و دستمزد پرداختنی برای پرسنل " + dtMohasebe_Hog.Rows[i]["Code_TarafHesab"].ToString() + "  " + Current_Text_Mah + " ماه " + dtVahedhaye_Sazemany.Rows[0]["Nam_VSzman"].ToString();

                    // The source ID is this employee's calculation row, so each payable line can
                    // be traced to one tbl_Aglm entry of the calculation.
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم محاسبه حقوق";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Moh_Hog";
                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtMohasebe_Hog.Rows[i]["ID_tbl_Moh_Hog"].ToString());

                    // With chkBime_Mzy true, the whole payable goes on this line: positive as
                    // credit, negative as debit. Otherwise Mbg_Sahm_Bimeshode is netted first.
                    // Example: payable 12,200,000 and share 900,000 gives a credit of 11,300,000.
                    // Payable 500,000 and share 900,000 gives a debit of 400,000.
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = 0;
                    // chkBime_Mzy is read from the order row loaded at the top of this employee's
                    // pass, not from the calculation row.
                    if (Convert.ToBoolean(dtsodor_Hokm.Rows[0]["chkBime_Mzy"].ToString()))
                    {
                        // A payable of exactly 0 matches neither branch, so both sides stay 0 and
                        // the line is not written.
                        if (Mbg_Pardakhtani > 0)
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Mbg_Pardakhtani;
                        }
                        if (Mbg_Pardakhtani < 0)
                        {
                            s2_class._Bedehkar_S2 = Mbg_Pardakhtani * (-1);
                            s2_class._Bestankar_S2 = 0;
                        }
                    }
                    else
                    {
                        // When the payable equals Mbg_Sahm_Bimeshode, neither branch assigns the
                        // amounts, so both stay zero and no line is written.
                        if (Mbg_Pardakhtani > double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString()))
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Mbg_Pardakhtani - double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString());
                        }
                        else if (Mbg_Pardakhtani < double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString()))
                        {
                            // Example: payable 500,000 and share 900,000 give Bedehkar 400,000, so
                            // the employee's account ends up owing the difference.
                            s2_class._Bedehkar_S2 = double.Parse(dtMohasebe_Hog.Rows[i]["Mbg_Sahm_Bimeshode"].ToString()) - Mbg_Pardakhtani;
                            s2_class._Bestankar_S2 = 0;
                        }
                    }

                    // The line is written only when one side exceeds 1. A zero or one-unit
                    // remainder produces no payable line.
                    if (s2_class._Bedehkar_S2 > 1 || s2_class._Bestankar_S2 > 1)
                        if (!s2_class.Insert_Taransaction()) throw new Exception();


                    #endregion
                }

                // Linking the header to the calculation is what the check at the top reads on the
                // next click. Without it the same calculation could be posted twice.
                Mohsbe_Hog_Class._ID_tbl_Moh_Hog = ID_tbl_Moh_Hog1;
                Mohsbe_Hog_Class._ID_tbl_S1 = ID_tbl_S1;
                // The update goes through the _Taransaction method, and a false result throws, so
                // the voucher is not committed without its link.
                if (!Mohsbe_Hog_Class.Update_ID_tbl_S1_Taransaction()) throw new Exception();

                // The log row is part of the transaction. If insert1 fails, the voucher is rolled
                // back rather than committed without a log entry.
                log_class._Log_Description = "";
                log_class._Log_Description += @"*ثبت سند حقوق*" + Environment.NewLine;
                log_class._Log_Description += "ماه : " + Current_Text_Mah + Environment.NewLine;
                // The log records ID_tbl_S1, the header key. Number_S1 is not logged.
                log_class._Log_Description += "عطف : " + ID_tbl_S1 + Environment.NewLine;
                // The form name is a fixed label, so every payroll voucher log row carries the
                // same form name.
                log_class._Form_Name = "فرم حقوق";
                if (!log_class.insert1()) throw new Exception();

                // Commit happens only after all lines, the link back to tbl_Moh_Hog and the log
                // row are written. Clearing objTrans afterwards stops the catch and later calls
                // from touching a finished transaction.
                DataAccessLayer.objTrans.Commit();
                // Dispose after Commit releases the transaction object before the reference is
                // cleared on the next line.
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // The view and delete buttons are enabled only after a successful commit, since
                // only then does a linked voucher exist.
                btnView_Sanad.Enabled = true;
                // The delete button is enabled together with view, because from this point the
                // calculation carries a voucher link.
                btnDel_Sanad.Enabled = true;
                Cursor = Cursors.Default;
                // The success message is shown after the cursor is restored, and only on the path
                // that reached the commit.
                MsgBox.ShowMessage(0, ".سند حسابداری حقوق با موفقیت ثبت گردید", "ثبت", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

            }
            catch (Exception E)
            {
                // ID_tbl_S1 is still 0 if the failure happened before a header ID was drawn.
                Delete_Sanad_Hogog(ID_tbl_S1);
                // The cursor is restored before the error message, so the user is not left with a
                // wait cursor while reading it.
                Cursor = Cursors.Default;
                // E.Message is shown as is. For the bare exceptions thrown after a false insert it
                // is the default System.Exception text, which names no account or line.
                MsgBox.ShowMessage(0, "" + E.Message + "", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                // objTrans is null when it was already committed and cleared, or when none was
                // open, so Rollback is attempted only on a live transaction.
                if (DataAccessLayer.objTrans != null)
                {
                    // Rollback undoes the header and every line written under this transaction,
                    // along with the link and log row if they were reached.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                }

            }
            finally
            {
                // This runs on every path, including the early returns and the error path, so con1
                // is closed whether or not the voucher was posted.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
