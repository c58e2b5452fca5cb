/*
 * Saves the form's tbl_Masraf record inside one database transaction. It inserts a new record when
 * ID_tbl_Masraf1 is 0 and updates the loaded one otherwise. Both paths validate the input and
 * write a masraf_class header. Each dg row becomes an Aglam_Factor_class line, priced from the
 * latest-price lookup or, failing that, the opening-balance lookup. Both paths then post an
 * s1_class header with one s2_class debit against the account in dg1 row 0 and one s2_class credit
 * per distinct ID_tbl_Anbar, and store attachments from GlobalVars.dtPeyvast_Factors. Success
 * commits DataAccessLayer.objTrans and sets Save_Final_Factor to "Is_Saved". An exception rolls
 * back, and the finally block closes DataAccessLayer.con1 on every exit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;
using FarsiMessageBox;
namespace EvlaLix.Anbar_Gardany
{
    public partial class frmMasraf : Form
    {
        #region Event
        #region btnSave_Click
        /// <summary>
        /// Control flow: the two validation checks can stop before any database write,
        /// ID_tbl_Masraf1 then picks the insert or update branch, and each branch ends with a
        /// commit, a status message and Load_Dt_Rasid. Save_Final_Factor is the only result a
        /// caller can read, and it is set only on the validation returns, the duplicate-number
        /// return and the two successful commits.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Sum of the rounded per-row amounts across all dg rows. It becomes J_S1 and the
            // single debit amount. Example: 3 × 1250.4 rounds to 3751, and 2 × 100 gives 200, so
            // the total is 3951.
            double total_price_factor = 0;
            // Reset at the start of each warehouse group in the credit loops, so it only ever
            // holds one ID_tbl_Anbar group's sum.
            double total_price_anbar_kala = 0;
            try
            {
                #region Error
                // Runs before any transaction work. A false result leaves the database untouched
                // and marks the save as failed for whoever reads Save_Final_Factor.
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return;
                }
                #endregion
                #region Check_Mojodi
                // Second gate, on item availability in the selected anbar. It fails the same way
                // as the text box check, with no database writes.
                if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return;
                }
                #endregion
                #region Save
                // A zero ID means no tbl_Masraf row exists yet for this form, so a full insert is
                // done. This branch ends with a return so the update block never also runs.
                if (ID_tbl_Masraf1 == 0)
                {
                    #region dtSearch
                    // Duplicate check on the sheet number within the current
                    // GlobalVars.Global_ID_tbl_SalMaly only. long.Parse normalises the text, e.g.
                    // " 0012 " becomes 12, and non-numeric text throws, which lands in the catch
                    // below.
                    dtSearch = masraf_class.select("select N_Masraf from tbl_Masraf where N_Masraf=" + long.Parse(txtN_Masraf.Text.Trim()).ToString() + " AND tbl_Masraf.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".شماره برگه مصرف تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // On a duplicate, Create_Number_Rasid is called before returning, and
                        // nothing has been written at this point.
                        Create_Number_Rasid();
                        Save_Final_Factor = "Not_Saved";
                        return;
                    }
                    #endregion
                    #region tbl_Masraf
                    masraf_class._N_Masraf = long.Parse(txtN_Masraf.Text.Trim());
                    masraf_class._Dc_Masraf = txtDc_Masraf.Text.Trim();
                    masraf_class._Dt_Masraf = txtDt_Masraf.Text.Trim();
                    // Creation date is converted with Tarikh_Shamsi.miladi_to_shamsi. The time
                    // uses the 24-hour HH:mm:ss format, e.g. 14:05:09.
                    masraf_class._Dt_C_Masraf = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    masraf_class._Tm_C_Masraf = DateTime.Now.ToString("HH:mm:ss");
                    // The header starts with no s1 link because the s1_class row is created later.
                    // Update_ID_tbl_S1_Taransaction fills it in once Variable_ID_tbl_S1 is known.
                    masraf_class._ID_tbl_S1 = 0;
                    // The user ID is taken from the first row of GlobalVars.dtPermissionUser, so
                    // that table must hold at least one row here.
                    masraf_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // Account fields are assigned only when dg1 row 0 carries a Cd_Moen_Masraf.
                    // With an empty code, masraf_class keeps whatever account values it already
                    // held.
                    if (dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim() != "")
                    {
                        masraf_class._Cd_Moen_Masraf = dg1["Cd_Moen_Masraf", 0].Value.ToString();
                        masraf_class._Cd_Tafsl_Masraf = dg1["Cd_Tafsl_Masraf", 0].Value.ToString();
                        #region Check_Tafsir_Pazir_Sarfasl
                        // Single quotes are doubled so a code containing one stays inside the
                        // N'...' literal. If no tbl_Sarfasl row matches, Rows[0] throws and the
                        // catch rolls back.
                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                             dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        // Tafsir_Pazir is read as the strings True/False. When false, the account
                        // reference points at the tbl_Sarfasl row itself and the Cd_Tafsl value is
                        // cleared. When true, the table name and ID come from dg1 row 0.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            masraf_class._Cd_Tafsl_Masraf = "";
                            masraf_class._Name_tbl_Hesab_Masraf = "tbl_Sarfasl";
                            masraf_class._ID_tbl_Hesab_Masraf = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            masraf_class._Name_tbl_Hesab_Masraf = dg1["Name_tbl_Hesab_Masraf", 0].Value.ToString();
                            masraf_class._ID_tbl_Hesab_Masraf = long.Parse(dg1["ID_tbl_Hesab_Masraf", 0].Value.ToString());
                        }
                        #endregion
                    }
                    // Every write in this handler reports failure as false, and throwing a bare
                    // Exception turns that into the single catch path that rolls back the
                    // transaction.
                    if (masraf_class.Insert_Taransaction() == false) throw new System.Exception();
                    // The new header ID is read back by number and year, taking Rows[0]. The pair
                    // is expected to match the row just inserted, and the duplicate check above is
                    // what keeps it unique within the year.
                    dtSearch = masraf_class.select_Taransaction("select ID_tbl_Masraf from tbl_Masraf where N_Masraf=" + long.Parse(txtN_Masraf.Text.Trim()).ToString()
  + " AND tbl_Masraf.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // From here on ID_tbl_Masraf1 is non-zero. The no-price return below resets it
                    // to 0. The catch resets it only when dtOld_Masraf is empty.
                    ID_tbl_Masraf1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Masraf"].ToString());
                    #endregion

                    #region tbl_Aglam_Masraf
                    // One line record per dg row. Aglam_Factor_class is a single reused object, so
                    // every field is assigned each pass rather than relying on earlier values.
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar", i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                        // Price, discount and tax-style fields are not used on this sheet. They
                        // are zeroed so values from a previous row or earlier use of the object do
                        // not carry into this insert.
                        Aglam_Factor_class._Fi_Bed_Haz = 0;
                        Aglam_Factor_class._Fi_Ba_Takh = 0;
                        Aglam_Factor_class._Fi_Ba_Haz = 0;
                        Aglam_Factor_class._M_T_Radf_K = 0;
                        Aglam_Factor_class._D_T_Radf_K = 0;
                        Aglam_Factor_class._MA_Radf_K = 0;
                        Aglam_Factor_class._AV_Radf_K = 0;
                        Aglam_Factor_class._M_AV_Radf_K = 0;
                        Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                        Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                        // Issue fields start at 0 and are filled below by whichever price lookup
                        // returned rows.
                        Aglam_Factor_class._M_KHLS = 0;
                        Aglam_Factor_class._Tedad_Sadere = 0;
                        Aglam_Factor_class._Fi_Sadere = 0;
                        Aglam_Factor_class._Mablagh_Sadere = 0;
                        // Two lookups per item in the current year. The first returns Mnd_Megdar,
                        // Mnd_Fi and Mnd_Mablagh. The second returns Avl_Td_Kala,
                        // Last_Bah_Tam_Kala and Mnd_Mablagh from the opening entries. The first
                        // takes precedence below.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly,
                            long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmMasraf");
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                            long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmMasraf");
                        // An item can be costed only if it has a last price or an opening balance.
                        // With neither, the form shows a warning, rolls back the transaction and
                        // returns.
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            // The message names the item and its 1-based row number, i + 1. The
                            // header insert already made is rolled back, and ID_tbl_Masraf1
                            // returns to 0 so the next click inserts again. Save_Final_Factor is
                            // not changed by this return.
                            MsgBox.ShowMessage(0, " برای کالای " + dg["Name_Kala", i].Value.ToString()
                                + " در ردیف " + (i + 1).ToString() + " هیچ فاکتوری و یا سندی ثبت نشده است ", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            if (DataAccessLayer.objTrans != null)
                            {
                                DataAccessLayer.objTrans.Rollback();
                                DataAccessLayer.objTrans.Dispose();
                                DataAccessLayer.objTrans = null;
                            }
                            ID_tbl_Masraf1 = 0;
                            return;
                        }
                        // Latest-price case. Example: Tedad 3, Mnd_Fi 1250.4, Mnd_Megdar 10 and
                        // Mnd_Mablagh 12504 give Mablagh_Sadere round(3751.2) = 3751, Mnd_Megdar 7
                        // and Mnd_Mablagh round(12504 − 3751.2) = 8753.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Tedad_Sadere = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - double.Parse(dg["Tedad", i].Value.ToString().Trim());
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            // The rounded amount is written back into dg's Mablagh_Bah_Radif so
                            // the warehouse credit loop can sum it. total_price_factor gets the
                            // same value, which keeps the debit equal to the sum of the credits.
                            dg["Mablagh_Bah_Radif", i].Value = Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            total_price_factor += Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // Opening-balance case, used only when the latest-price lookup
                            // returned no rows. It applies the same formulas with
                            // Last_Bah_Tam_Kala as the unit price and Avl_Td_Kala as the starting
                            // quantity.
                            Aglam_Factor_class._Tedad_Sadere = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - double.Parse(dg["Tedad", i].Value.ToString().Trim());
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            dg["Mablagh_Bah_Radif", i].Value = Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            total_price_factor += Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                        }
                        // The line is tied to its header by ID and by the type string
                        // "tbl_Masraf". The attachment rows use the same pair.
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_Masraf1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_Masraf";

                        // A failed insert throws so the header and earlier lines are rolled back
                        // together.
                        if (Aglam_Factor_class.Insert_Taransaction() == false) throw new System.Exception();
                        #region ID_tbl_F_Aglm
                        // The ID for this line is fetched by header and year and stored into dg's
                        // ID_tbl_F_Aglm cell. A later save of the same form then sees a non-zero
                        // value and takes the update branch for this row instead of inserting it
                        // again.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Masraf", "Select_ID_tbl_F_Aglm", ID_tbl_Masraf1,
                            GlobalVars.Global_ID_tbl_SalMaly, "", "frmMasraf");
                        dg["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                        #endregion

                    }
                    #endregion

                    #region tbl_S1
                    #region Last_Number_S1_And_S2
                    // Picks the next free Number_S1 in the year: MAX + 1, or 2 when the year has
                    // no rows yet. It re-checks that number and repeats while a row with it
                    // exists. Example: with a maximum of 57 it tries 58.
                    long Last_Number_S1 = 0;
                    int T = 1;
                    while (T == 1)
                    {
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            Last_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else
                            Last_Number_S1 = 2;//Ta soratabdaraye sabt nashavad
                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Last_Number_S1.ToString()
                              + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                            T = 1;
                        else
                            T = 0;
                    }
                    #endregion
                    #region Last_ID_tbl_S1
                    // Draws IDs from a per-year sequence, e.g. Seq_ID_tbl_S1_3 for year ID 3. Each
                    // draw advances the sequence, so an ID already used in tbl_S1 is skipped by
                    // drawing again. No result row raises the message and throws into the
                    // rollback.
                    int E = 1;
                    while (E == 1)
                    {
                        string Seq_ID_tbl_S1 = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_S1 + " AS Last_ID_tbl_S1");

                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                E = 1; Variable_ID_tbl_S1 = 0;
                            }
                            else
                                E = 0;
                        }
                        else
                        {
                            MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            throw new System.Exception();
                        }
                    }
                    #endregion
                    #region Insert_Tbl_S1
                    // The s1 header uses the sheet's own date from txtDt_Masraf and the creation
                    // time from the clock. J_S1 carries the total computed in the line loop, so
                    // the line loop must finish before this point.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Number_S1 = Last_Number_S1;
                    s1_class._Date_S1 = txtDt_Masraf.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = " برگه مصرف به شماره " + txtN_Masraf.Text.Trim();
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Vazyat_S1 = "موقت";
                    s1_class._J_S1 = total_price_factor;
                    s1_class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    if (s1_class.Insert_Taransaction() == false) throw new System.Exception();
                    #endregion
                    #region ID_tbl_S1_in_tbl_Masraf
                    // Links the header row to the s1 record now that both IDs exist. Because this
                    // runs inside the transaction, a later failure undoes both the link and the s1
                    // row.
                    masraf_class._ID_tbl_Masraf = ID_tbl_Masraf1;
                    masraf_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (masraf_class.Update_ID_tbl_S1_Taransaction() == false) throw new System.Exception();
                    #endregion
                    //S_2
                    #region Person_Dst_Bed
                    s2_class._Name_Hst_S2 = dg1["Nam_Tafsl_Masraf", 0].Value.ToString().Trim();
                    // Debit line against the expense account in dg1 row 0. The group codes are
                    // prefixes of Cd_Moen_Masraf: "110203" gives "1102" and "11". A code shorter
                    // than four characters makes Substring throw into the catch.
                    s2_class._Code_Hst_S2 = dg1["Cd_Tafsl_Masraf", 0].Value.ToString().Trim();
                    s2_class._Name_HsMt_S2 = dg1["Nam_Moen_Masraf", 0].Value.ToString().Trim();
                    s2_class._Code_HsMt_S2 = dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim();
                    s2_class._Code_HsKt_S2 = dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim().Substring(0, 2);

                    #region Check_Pazir_Tafsili_Hesab
                    // Same Tafsir_Pazir rule as the header. When false, the detail code and name
                    // are blanked and the line points at the tbl_Sarfasl row.
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                          dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        s2_class._Code_Hst_S2 = "";
                        s2_class._Name_Hst_S2 = "";
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        s2_class._Name_tbl_Self_Hesab_S2 = dg1["Name_tbl_Hesab_Masraf", 0].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg1["ID_tbl_Hesab_Masraf", 0].Value.ToString());
                    }
                    #endregion
                    s2_class._Desc_S2 = " بابت برگه مصرف به شماره " + txtN_Masraf.Text;
                    // A single debit of the whole rounded total, with no credit on the same line.
                    // The warehouse loop supplies the matching credits.
                    s2_class._Bedehkar_S2 = total_price_factor;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "برگه مصرف";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Masraf";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Masraf1;
                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                    #endregion
                    #region Anabar_Bes
                    //Nabayad hameye kalala ra zakhire konad baraye hamin rooy morede mogayese ra set mikonad
                    for (int i = 0; i < dg.Rows.Count; i++)
                        dg["Mogayese_Shode_Ast", i].Value = "False";
                    // Every row's Mogayese_Shode_Ast flag is first cleared to "False". Then each
                    // not-yet-marked row starts a group that marks and sums all later rows with
                    // the same ID_tbl_Anbar. Example: anbar 5, 7, 5 with amounts 100, 200, 50
                    // gives credits of 150 for anbar 5 and 200 for anbar 7. Row 2 is already
                    // marked, so it adds nothing.
                    bool Is_In_True_Row = false;
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        total_price_anbar_kala = 0;
                        Is_In_True_Row = false;
                        for (int j = i; j < dg.Rows.Count; j++)
                        {
                            if (int.Parse(dg["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(dg["ID_tbl_Anbar", j].Value.ToString())
                                && dg["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                            {
                                Is_In_True_Row = true;
                                dg["Mogayese_Shode_Ast", j].Value = "True";
                                // Thousands separators are stripped before parsing, since the cell
                                // may hold a formatted amount.
                                total_price_anbar_kala += double.Parse(dg["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", ""));

                            }

                        }
                        // Is_In_True_Row lets a group whose amounts sum to 0 still get its credit
                        // line. Rows already absorbed into an earlier group have a 0 total and a
                        // false flag, so they post nothing.
                        if (Math.Round(total_price_anbar_kala) != 0 || Is_In_True_Row)
                        {
                            // Loads the warehouse and its ledger account name through the join on
                            // Code_Hesab_Sarfasl_Moein_Anbar. Rows[0] requires the warehouse to
                            // have a matching tbl_Sarfasl account.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + dg["ID_tbl_Anbar", i].Value.ToString().Trim());


                            //S_2
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            // Credit line fields come from the warehouse row, with the same 4- and
                            // 2-character prefixes of its account code as in the debit line.
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            s2_class._Desc_S2 = " بابت برگه مصرف به شماره " + txtN_Masraf.Text;
                            s2_class._Bedehkar_S2 = 0;
                            // The group sum is built from values that are already rounded, so
                            // rounding here keeps the credits adding up exactly to the debit.
                            s2_class._Bestankar_S2 = Math.Round(total_price_anbar_kala);
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "برگه مصرف";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Masraf";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Masraf1;
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                        }
                    }
                    #endregion

                    #region Files
                    //Peivast fkatorha:
                    int count = 0;
                    // Attachments are optional. With a null GlobalVars.dtPeyvast_Factors nothing
                    // is stored. Each row's Byte_Files_F cell is cast directly to byte[].
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        count = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < count; i++)
                        {

                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])(GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"]);
                            files_F_class._ID_tbl_F = ID_tbl_Masraf1;
                            files_F_class._Type_tbl_F = "tbl_Masraf";
                            if (files_F_class.insert_Taransaction() == false) throw new System.Exception();
                        }
                    }

                    #endregion

                    // Commits every write since the header insert at once. objTrans is then
                    // disposed and set to null so the rollback checks in this handler see no open
                    // transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // Once committed, the sheet number text box is locked so the saved number
                    // cannot be edited on this form.
                    txtN_Masraf.Enabled = false;
                    LState.Text = "برگه مصرف ثبت گردید.";
                    MsgBox.ShowMessage(0, ".برگه مصرف ثبت گردید", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


                    // Reported to the caller before Load_Dt_Rasid runs, so the status reflects the
                    // commit even if the reload itself fails.
                    Save_Final_Factor = "Is_Saved";

                    //Haraat: 
                    //"در صورت ثبت اضافه کالا توسط این گزینه جهت برگشت آن به هیچ عنوان از حذف برگه مصرف استفاده نگردد در غیراینصورت بهم ریختگی در مانده کالاها بوجود خواهد امد" 
                    Load_Dt_Rasid();
                    // Required: ID_tbl_Masraf1 is now non-zero, so without this return the update
                    // block below would run straight after the insert.
                    return;
                    #endregion
                }
                #region Update
                // Update branch. Unlike the insert path, it does no duplicate-number check.
                if (ID_tbl_Masraf1 != 0)
                {
                    #region tbl_Masraf
                    masraf_class._N_Masraf = long.Parse(txtN_Masraf.Text.Trim());
                    masraf_class._Dc_Masraf = txtDc_Masraf.Text.Trim();
                    masraf_class._Dt_Masraf = txtDt_Masraf.Text.Trim();
                    // The header is updated by ID. The last-update date and time are written by a
                    // second call after the main update succeeds.
                    masraf_class._ID_tbl_Masraf = ID_tbl_Masraf1;
                    if (dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim() != "")
                    {
                        masraf_class._Cd_Moen_Masraf = dg1["Cd_Moen_Masraf", 0].Value.ToString();
                        masraf_class._Cd_Tafsl_Masraf = dg1["Cd_Tafsl_Masraf", 0].Value.ToString();
                        #region Check_Tafsir_Pazir_Sarfasl
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                             dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            masraf_class._Cd_Tafsl_Masraf = "";
                            masraf_class._Name_tbl_Hesab_Masraf = "tbl_Sarfasl";
                            masraf_class._ID_tbl_Hesab_Masraf = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            masraf_class._Name_tbl_Hesab_Masraf = dg1["Name_tbl_Hesab_Masraf", 0].Value.ToString();
                            masraf_class._ID_tbl_Hesab_Masraf = long.Parse(dg1["ID_tbl_Hesab_Masraf", 0].Value.ToString());
                        }
                        #endregion
                    }
                    // The two header calls are separate writes in the same transaction, so a
                    // failure in either rolls back both.
                    if (masraf_class.Update_Taransaction() == false) throw new System.Exception();
                    masraf_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    masraf_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    masraf_class._ID_tbl_Masraf = ID_tbl_Masraf1;
                    if (masraf_class.Update_LastUp_Taransaction() == false) throw new System.Exception();


                    #endregion

                    #region tbl_Aglam_Masraf
                    // Pricing and line fields follow the same rules as the insert path. The
                    // no-price return here rolls back but keeps ID_tbl_Masraf1, because the header
                    // already existed before this click. Save_Final_Factor is not changed.
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar", i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                        Aglam_Factor_class._Fi_Bed_Haz = 0;
                        Aglam_Factor_class._Fi_Ba_Takh = 0;
                        Aglam_Factor_class._Fi_Ba_Haz = 0;
                        Aglam_Factor_class._M_T_Radf_K = 0;
                        Aglam_Factor_class._D_T_Radf_K = 0;
                        Aglam_Factor_class._MA_Radf_K = 0;
                        Aglam_Factor_class._AV_Radf_K = 0;
                        Aglam_Factor_class._M_AV_Radf_K = 0;
                        Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                        Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                        Aglam_Factor_class._M_KHLS = 0;
                        Aglam_Factor_class._Tedad_Sadere = 0;
                        Aglam_Factor_class._Fi_Sadere = 0;
                        Aglam_Factor_class._Mablagh_Sadere = 0;
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly,
                            long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmMasraf");
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                            long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmMasraf");
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, " برای کالای " + dg["Name_Kala", i].Value.ToString()
                                + " در ردیف " + (i + 1).ToString() + " هیچ فاکتوری و یا سندی ثبت نشده است ", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            if (DataAccessLayer.objTrans != null)
                            {
                                DataAccessLayer.objTrans.Rollback();
                                DataAccessLayer.objTrans.Dispose();
                                DataAccessLayer.objTrans = null;
                            }
                            return;
                        }
                        if (dtSearch.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Tedad_Sadere = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - double.Parse(dg["Tedad", i].Value.ToString().Trim());
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            dg["Mablagh_Bah_Radif", i].Value = Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));

                            total_price_factor += Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Tedad_Sadere = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - double.Parse(dg["Tedad", i].Value.ToString().Trim());
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            dg["Mablagh_Bah_Radif", i].Value = Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                            total_price_factor += Math.Round(double.Parse(dg["Tedad", i].Value.ToString().Trim()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                        }
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_Masraf1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_Masraf";
                        // The row's ID_tbl_F_Aglm decides the action. A value of 0 means the row
                        // was added since the last save, so it is inserted and its new ID is read
                        // back into dg. Any other value updates that existing line in place.
                        if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) == 0)// Agar aghalm jadid bod
                        {
                            if (Aglam_Factor_class.Insert_Taransaction() == false) throw new System.Exception();
                            #region ID_tbl_F_Aglm
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Masraf", "Select_ID_tbl_F_Aglm", ID_tbl_Masraf1,
                                GlobalVars.Global_ID_tbl_SalMaly, "", "frmMasraf");
                            dg["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                            #endregion
                        }
                        else if (long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()) != 0)// Agar aghalm ghadimi bod
                        {
                            Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                            if (Aglam_Factor_class.Update_Taransaction() == false) throw new System.Exception();
                        }

                    }
                    #endregion

                    #region tbl_S1
                    // Variable_ID_tbl_S1 is not assigned on this path, so it must already hold the
                    // s1 ID of the loaded record. Number_S1 and the status fields are left as they
                    // were.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Date_S1 = txtDt_Masraf.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = " بابت برگه مصرف به شماره " + txtN_Masraf.Text;
                    s1_class._J_S1 = total_price_factor;
                    s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    if (s1_class.Update_Taransaction() == false) throw new System.Exception();
                    //Update_Last_Up_Tbl_S1
                    s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (s1_class.Update_LastUp_Taransaction() == false) throw new System.Exception();
                    #endregion
                    #region tbl_S2
                    // dt_Old_S must already hold the record's s2 lines. Only lines created from
                    // "tbl_Masraf" are deleted, and the debit and credit lines are then rebuilt
                    // from scratch with the new totals.
                    for (int j = 0; j < dt_Old_S.Rows.Count; j++)
                    {
                        if (dt_Old_S.Rows[j]["Created_By_Tb_N_S2"].ToString() == "tbl_Masraf")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[j]["ID_tbl_S2"].ToString());
                            if (s2_class.Delete_Taransaction() == false) throw new System.Exception();
                        }
                    }
                    //S_2

                    #region Person_Dst_Bed
                    s2_class._Name_Hst_S2 = dg1["Nam_Tafsl_Masraf", 0].Value.ToString().Trim();
                    // The rebuilt debit line follows the insert path: dg1 row 0 account, with 4-
                    // and 2-character prefixes of Cd_Moen_Masraf.
                    s2_class._Code_Hst_S2 = dg1["Cd_Tafsl_Masraf", 0].Value.ToString().Trim();
                    s2_class._Name_HsMt_S2 = dg1["Nam_Moen_Masraf", 0].Value.ToString().Trim();
                    s2_class._Code_HsMt_S2 = dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim();
                    s2_class._Code_HsKt_S2 = dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim().Substring(0, 2);

                    #region Check_Pazir_Tafsili_Hesab
                    // The Tafsir_Pazir lookup is repeated here because the account in dg1 may have
                    // changed since the record was loaded.
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                          dg1["Cd_Moen_Masraf", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        s2_class._Code_Hst_S2 = "";
                        s2_class._Name_Hst_S2 = "";
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        s2_class._Name_tbl_Self_Hesab_S2 = dg1["Name_tbl_Hesab_Masraf", 0].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg1["ID_tbl_Hesab_Masraf", 0].Value.ToString());
                    }
                    #endregion

                    s2_class._Desc_S2 = " بابت برگه مصرف به شماره " + txtN_Masraf.Text;
                    // The debit equals the newly summed total_price_factor from the update line
                    // loop, not the previously stored amount.
                    s2_class._Bedehkar_S2 = total_price_factor;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "برگه مصرف";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Masraf";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Masraf1;
                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                    #endregion
                    #region Anabar_Bes
                    //Nabayad hameye kalala ra zakhire konad baraye hamin rooy morede mogayese ra set mikonad
                    for (int i = 0; i < dg.Rows.Count; i++)
                        dg["Mogayese_Shode_Ast", i].Value = "False";
                    // Same one-credit-per-warehouse grouping as the insert path, run over the
                    // current dg rows and their freshly written Mablagh_Bah_Radif amounts.
                    bool Is_In_True_Row1 = false;
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        total_price_anbar_kala = 0;
                        Is_In_True_Row1 = false;
                        for (int j = i; j < dg.Rows.Count; j++)
                        {
                            if (int.Parse(dg["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(dg["ID_tbl_Anbar", j].Value.ToString())
                                && dg["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                            {
                                Is_In_True_Row1 = true;
                                dg["Mogayese_Shode_Ast", j].Value = "True";
                                total_price_anbar_kala += double.Parse(dg["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", ""));

                            }

                        }
                        if (Math.Round(total_price_anbar_kala) != 0 || Is_In_True_Row1)
                        {
                            // The warehouse account is looked up again inside the transaction for
                            // each group's first row.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + dg["ID_tbl_Anbar", i].Value.ToString().Trim());


                            //S_2
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            s2_class._Desc_S2 = " بابت برگه مصرف به شماره " + txtN_Masraf.Text;
                            s2_class._Bedehkar_S2 = 0;
                            // The rounded group sum again keeps the credits equal to the debit
                            // above.
                            s2_class._Bestankar_S2 = Math.Round(total_price_anbar_kala);
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "برگه مصرف";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Masraf";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Masraf1;
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                        }
                    }
                    #endregion

                    #region Files
                    //Peivast fkatorha:
                    int count = 0;
                    // Attachments are replaced only when GlobalVars.dtPeyvast_Factors is non-null.
                    // All stored files for this header and type are deleted, then every row is
                    // reinserted. With null, existing files stay as they are.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        files_F_class._ID_tbl_F = ID_tbl_Masraf1;
                        files_F_class._Type_tbl_F = "tbl_Masraf";
                        if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new System.Exception();
                        count = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < count; i++)
                        {

                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])(GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"]);
                            files_F_class._ID_tbl_F = ID_tbl_Masraf1;
                            files_F_class._Type_tbl_F = "tbl_Masraf";

                            if (files_F_class.insert_Taransaction() == false) throw new System.Exception();
                        }
                    }


                    #endregion

                    // Commits the header, line, s1, s2 and file changes together, then clears
                    // objTrans as in the insert path.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    LState.Text = "برگه مصرف ویرایش گردید.";
                    MsgBox.ShowMessage(0, ".برگه مصرف ویرایش گردید", "ویرایش", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


                    Save_Final_Factor = "Is_Saved";
                    // The record is reloaded after the edit, so the form shows the state just
                    // committed.
                    Load_Dt_Rasid();
                    #endregion
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                // An exception thrown after a false write result is a bare Exception, so
                // ex.Message is its default text rather than a specific reason.
                LState.Text = "عملیات با خطا مواجه گردید.";
                // With no loaded record in dtOld_Masraf, the save counts as a failed insert, and
                // resetting ID_tbl_Masraf1 makes the next click insert again. When editing a
                // loaded record, the ID is kept.
                if (dtOld_Masraf == null || dtOld_Masraf.Rows.Count <= 0)
                    ID_tbl_Masraf1 = 0;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Validation failures return before any transaction is used, so objTrans can be
                // null here and the rollback is skipped.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally { DataAccessLayer.con1.Close(); }
            #endregion

        }
        #endregion
        #endregion
    }
}
